/*
 * Drives a Windows Forms filing screen for the cigarette wholesale consumption tax, in which each
 * sheet of one spread shows one report table whose number sits in the sheet's Tag and is matched
 * against the entries of pubXMLFileLst. On Shown the table list is built from report metadata and
 * configuration, the sheets are created, and the bIsClickSheet flag lets
 * fpSpread1_ActiveSheetChanged load a sheet's layout and, on its first activation, its stored data
 * through Load_SB_Data. Saving reads cells into models keyed on a header record (BXH) per
 * taxpayer, table and period, creating that header on first save and then replacing all detail
 * rows under it. Edits mark a table unsaved, which makes the declare button refuse to file until a
 * save clears the mark, and filed tables are relocked after sheet switches and after filing. A
 * separate correction path checks the period, asks a web service for the first filing's
 * identifiers and amount, and resubmits only when the new amount is not lower.
 */
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using NPOI.HSSF.UserModel;
using System.Xml;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// Beyond pubXMLFileLst and bIsClickSheet the form keeps little state of its own: sheet
    /// contents are read from and written to stores reached through BLLInstance, keyed on the
    /// taxpayer id in PublicInfo.Sys_Comp.NSRSBH and the current period string. Its public
    /// IsEditing, UpdateSBState and changeEventTrigger methods let outside code ask about unsaved
    /// tables, relock filed tables and replay a cell change.
    /// </summary>
    public class frmOD_Xfs_Jy : Form, IFormState, IOD_SB_DeclareState
    {

        #region  字段
        /// <summary>
        /// One entry per report table, in OrderNo order, holding the metadata row plus IsMust,
        /// IsVisible, IsLoadXML, IsLoadData and the other flags that the FpSOperater helpers read
        /// and write, such as the unsaved-edit state. Sheets are matched to entries by comparing
        /// BDH with the sheet Tag, and tsbSelect_Click swaps the whole list for the one the
        /// selection dialog returns.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        /// <summary>
        /// 表示是单击表签
        /// </summary>
        bool bIsClickSheet = false;
        #endregion

        /// <summary>
        /// Only the designer layout and event wiring happen here; the table list and the sheets are
        /// built later, in frmOD_Xfs_Jy_Shown.
        /// </summary>
        public frmOD_Xfs_Jy()
        {
            InitializeComponent();
        }
        // 取属期
        private string GetSq()
        {
            // A value of "30" means quarterly periods. Any other value means monthly.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30")
            {
                // Each period helper below repeats this same SB_SQ test on its own, and GetYJN,
                // GetSQ and many inline blocks do as well, so all of them must agree on the
                // quarterly code.
                return OD_SB_Date.SeasonString;
            }
            else
            {
                return OD_SB_Date.MonthString;
            }
        }
        //取属期起
        private string GetSqL()
        {
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30")
            {
                // The L strings serve as the prior-period key: LoadXfsJySQSJ picks MonthStringL or
                // SeasonStringL inline, in the same way, to find last period's saved sheet 240.
                return OD_SB_Date.SeasonStringL;
            }
            else
            {
                return OD_SB_Date.MonthStringL;
            }
        }

        //取属期配置文件属期
        private string GetSqP()
        {
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30")
            {
                return OD_SB_Date.SeasonStringP;
            }
            else
            {
                return OD_SB_Date.MonthStringP;
            }
        }

        //取属期初始定位时间
        private string GetSqLast()
        {
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30")
            {
                return OD_SB_Date.SeasonStringLast;
            }
            else
            {
                return OD_SB_Date.MonthStringLast;
            }
        }

        //取属期
        private string GetSpanString()
        {
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30")
            {
                // The span text is the period range written into the title cell of sheet 242, both
                // on a fresh load and again when a saved sheet is reopened.
                return OD_SB_Date.SeasonSpanString;
            }
            else
            {
                return OD_SB_Date.MonthSpanString;
            }
        }

        /// <summary>
        /// 加载表格报表
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Clearing first makes the rebuild start from an empty list even when the same list
            // object is reused between calls.
            pubXMLFileLst.Clear();

            //获取所有表格
            var lst = BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_UISZDM.消费税_卷烟批发);
            // Sorting by OrderNo fixes the order of the sheets, and Save_SB_All and
            // tsbExport_Click index pubXMLFileLst by sheet position for their progress text, so
            // the two orders must match.
            lst = lst.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lst.Count; i++)
            {
                if (PublicInfo.Sys_Comp.QYDM == 22)
                {
                    // For QYDM 22, table 241 is left out. The i-- keeps the loop from skipping the
                    // element that moved into the freed slot.
                    if (lst[i].BDH == 241) //存量户的申报表里有一张卷烟批发企业月份销售明细清单，去掉即可
                    {
                        lst.Remove(lst[i]);
                        i--;
                        continue;
                    }
                }
                // Each new entry starts with IsLoadXML and IsLoadData false, so the first
                // activation of its sheet loads the layout and stored data; PathAbsolute joins the
                // application folder's OnlineDeclare\BBBY directory with the table's relative
                // XmlPath.
                OD_XMLFileInfoEx temp = new OD_XMLFileInfoEx
                {
                    OD_BB_BXX = lst[i]
                    ,
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", lst[i].XmlPath)
                    ,
                    IsMust = lst[i].IsMust == 1 ? true : false
                    ,
                    IsVisible = lst[i].IsMust == 1 ? true : false //初始加载全都是必填表
                    ,
                    IsLoadXML = false
                    ,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(temp);
            }

            // "Y" removes table 242 from the list. An empty, missing or "N" value removes table
            // 2401 instead.
            string temp1 = new OD_SB_Config().GetValue(EnumOD_SB_Config.isbhdjgrsds);
            if (temp1 != null && !string.IsNullOrEmpty(temp1))
            {
                if (temp1 == "Y")
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 242)
                        {

                            pubXMLFileLst.Remove(pubXMLFileLst[i]);

                        }
                    }
                }
            }

            if (temp1 == null || temp1 == "" || temp1 == "N")
            {
                for (int i = 0; i < pubXMLFileLst.Count; i++)
                {
                    if (pubXMLFileLst[i].OD_BB_BXX.BDH == 2401)
                    {

                        pubXMLFileLst.Remove(pubXMLFileLst[i]);
                    }
                }
            }
            //执行 报表操作 ***************************************************************************************
            // 取属期
            string sq = OD_SB_Date.MonthString;
            // This is the same period choice GetSq makes; the stored selection is keyed by
            // taxpayer, tax kind and this period string.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }

            // Tables the taxpayer selected for this period are made visible in addition to the
            // required ones.
            var visibleLst = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.消费税_卷烟批发, sq);

            // For each selected table the inner loop stops at the first entry with the same BDH; a
            // selection for a table that is not in the list, such as one removed above, changes
            // nothing.
            for (int i = 0; i < visibleLst.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (visibleLst[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
            if (temp1 != null && !string.IsNullOrEmpty(temp1))
            {
                if (temp1 == "Y")
                {
                    for (int i = 0; i < visibleLst.Count; i++)
                    {
                        if (visibleLst[i].BDH == 242)
                        {

                            visibleLst.Remove(visibleLst[i]);
                        }
                    }
                }
            }
            if (temp1 == null || temp1 == "" || temp1 == "N")
            {
                for (int i = 0; i < visibleLst.Count; i++)
                {
                    if (visibleLst[i].BDH == 2401)
                    {

                        visibleLst.Remove(visibleLst[i]);
                    }
                }
            }
        }

        /// <summary>
        /// 加载指定表格的数据
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {
            #region 根据BDH，找到对应的表格

            // A fresh SheetView is the fallback when no sheet carries this Tag; the loop does not
            // stop at a match, so if two sheets shared a Tag the later one would be used.
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // Each sheet's Tag holds its table number, which is how sheets are matched to the
                // report list throughout.
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            // This pass only enforces the precondition that the layout is loaded; the entry is
            // looked up again in the separate loop below.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (pubXMLFileLst[i].IsLoadXML == false)
                    {
                        // The sheet layout must be loaded from its XML before data is put into it.
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            //加载公式数据
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // Load_FormulaEn receives the toggle button and the whole list, so the formula
                    // setup for this table is in place before any of the data loaders below run.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    // Formula settings are applied on every call, but data is loaded only once per
                    // sheet.
                    if (pubXMLFileLst[i].IsLoadData == true)
                    {
                        return;
                    }

                    // Marking the entry loaded here means later activations of this sheet skip the
                    // loaders below and keep whatever the user has typed since the first load.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            #endregion
            //卷烟消费税纳税申报表（批发）
            if (inBDH == 240)
            {
                #region 表1
                // Only tables 240, 241 and 242 have data loaders; any other table number, such as
                // 2401, gets its formulas applied above but no stored data.
                Load_YLPF_NSZB(sv);
                #endregion
            }
            //卷烟批发企业月份销售明细清单
            if (inBDH == 241)
            {
                Load_YLPF_XSQD(sv);
            }
            //消费税附加税
            if (inBDH == 242)
            {
                LoadOD_XF_Com_Fjsfb_JYPF(sv);
            }
        }


        /// <summary>
        /// <para>（BDXML208008  <comment>消费税卷烟批发企业月份*销售明细清单-卷烟批发消费税纳税申报表（批发）</comment>）</para>
        /// </summary>
        /// <param name="sv"></param>
        private void Load_YLPF_NSZB(SheetView sv)
        {
            // 取属期
            string sq = OD_SB_Date.MonthString;
            // The period string picks which saved header record belongs to this form's current
            // period; SaveSheet1 computes it the same way, so load and save meet on one record.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }

            // A null header means table 240 was never saved for this taxpayer and period, which
            // sends control to the else branch at the end and the prior-period copy.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 240, sq);

            //设置纳税人信息
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            // In quarterly mode the season span replaces the month span just written to the title
            // cell.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            // The name and taxpayer id come from the logged-in company record on every load, not
            // from saved data.
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 4].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);


            // A saved sheet shows the LRSJ time of its last save, which SaveSheet1 refreshes on
            // every save; an unsaved sheet shows today's date instead.
            if (bsy != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            if (bsy != null)
            {
                // Setting Checked raises CheckedChanged only when the value actually changes, so
                // the handler is also called directly to apply the saved SFGSJY state in every
                // case.
                if (bsy.SFGSJY == 1)
                {
                    //公式控制 /公式校验
                    tsbFormula.Checked = true;
                    //事件发生入口 用户切换数据用 隐藏控件数据所展示
                    tsbFormula_CheckedChanged(null, null);

                }
                else
                {
                    //公式控制 /公式校验
                    tsbFormula.Checked = false;
                    //事件发生入口 用户切换数据用 隐藏控件数据所展示
                    tsbFormula_CheckedChanged(null, null);
                }
                // The filter puts the header's BXH into the query text, so only the detail rows
                // written under this one header come back.
                IList<OD_XF_JYPF_NSSBPF> list = BLLInstance.CreateOD_XF_JYPF_NSSBPF().GetModelList("BXH=" + bsy.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    // Records are placed by list position, not by LC. This assumes the store
                    // returns LC 1 to 9 in order, as SaveSheet1 writes them.
                    if (i >= 0 && i < 2)
                    {
                        // Positions 0 and 1 fill quantity, amount and tax in columns 2 to 4 at row
                        // LC+4; for example LC 2 lands on row 6.
                        if (!sv.Cells[list[i].LC + 4, 2].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 4, 2].Text = list[i].XSSL.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 4, 3].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 4, 3].Text = list[i].XSE.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 4, 4].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 4, 4].Text = list[i].YNSE.ToString();
                        }
                    }
                    // Positions 2 and 3 write only the tax into column 1 at row LC+4, so LC 3 and
                    // 4 land on rows 7 and 8; later positions take the shifted branch.
                    if (i >= 2 && i < list.Count)
                    {
                        if (i <= 3)
                        {
                            if (!sv.Cells[list[i].LC + 4, 1].Text.Contains("--"))
                            {
                                sv.Cells[list[i].LC + 4, 1].Text = list[i].YNSE.ToString();
                            }
                        }
                        else
                        {
                            // This is the same one-row shift as in SaveSheet1, so LC 5 appears on
                            // row 10.
                            if (!sv.Cells[list[i].LC + 5, 1].Text.Contains("--"))
                            {
                                sv.Cells[list[i].LC + 5, 1].Text = list[i].YNSE.ToString();
                            }
                        }

                    }
                }
            }
            else
            {
                //公式控制 /公式校验
                tsbFormula.Checked = true;
                //事件发生入口 用户切换数据用 隐藏控件数据所展示
                tsbFormula_CheckedChanged(null, null);
                // With no saved sheet for this period, LoadJY copies selected tax amounts from
                // last period's saved sheet 240 into the fresh form.
                LoadJY();
            }


        }
        /// <summary>
        /// xmlString：260307	卷烟批发企业月份销售明细清单	表1批发
        /// 加载 金额
        /// </summary>
        private void LoadJY()
        {
            // Load_YLPF_NSZB reaches the prior-period copy only through this wrapper, and only
            // when table 240 has no saved header for the current period.
            LoadXfsJySQSJ();
        }

        /// <summary>
        /// 根据前期 对应数据加载本期数据
        /// </summary>
        private void LoadXfsJySQSJ()
        {
            // The active sheet is used rather than a passed sheet; the Tag test below keeps the
            // copy from landing on any sheet other than 240.
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)fpSpread1.ActiveSheet.Tag == 240)
            {
                int bdh = 240;
                OD_BB_BSY model240 = null;
                // The L period string is the lookup key for last period's header, chosen in the
                // same quarterly-or-monthly mode as the current period.
                string sqLast = OD_SB_Date.MonthStringL;
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30")
                {
                    sqLast = OD_SB_Date.SeasonStringL;
                }

                // Only last period's header for table 240 is looked up here; nothing from tables
                // 241 or 242 is carried forward.
                model240 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sqLast);

                // Without a saved sheet 240 for the prior period, the sheet is left as loaded.
                if (model240 == null)
                {
                    return;
                }
                IList<OD_XF_JYPF_NSSBPF> xf_jypf_nssbpf = new List<OD_XF_JYPF_NSSBPF>();
                if (model240 != null)
                {
                    xf_jypf_nssbpf = BLLInstance.CreateOD_XF_JYPF_NSSBPF().GetModelList("BXH=" + model240.BXH);
                }


                // Only LC 5, 6 and 7 are copied, into column 1 of rows 10, 11 and 12, which is the
                // same LC+5 placement Load_YLPF_NSZB and SaveSheet1 use; every other line of the
                // fresh sheet stays as loaded.
                for (int i = 0; i < xf_jypf_nssbpf.Count; i++)
                {
                    //固定数字代表代表 应纳税额是在 本期页面 （单位：参考参考 卷烟批发消费税纳税人  应纳税额）
                    if (xf_jypf_nssbpf[i].LC == 5)
                    {
                        sv.Cells[10, 1].Text = xf_jypf_nssbpf[i].YNSE.ToString();
                    }
                    //固定数字代表代表 应纳税额是在 本期页面 （单位：参考参考 卷烟批发消费税纳税人  应纳税额）
                    if (xf_jypf_nssbpf[i].LC == 6)
                    {
                        sv.Cells[11, 1].Text = xf_jypf_nssbpf[i].YNSE.ToString();
                    }
                    //固定数字代表代表 应纳税额是在 本期页面 （单位：参考参考 卷烟批发消费税纳税人  应纳税额）
                    if (xf_jypf_nssbpf[i].LC == 7)
                    {
                        sv.Cells[12, 1].Text = xf_jypf_nssbpf[i].YNSE.ToString();
                    }
                }
            }
        }


        /// <summary>
        /// <para>(BDXML212265 <comment>月份销售明细清单-表1批发</comment>)</para>
        /// </summary>
        /// <param name="sv"></param>
        private void Load_YLPF_XSQD(SheetView sv)
        {
            // 取属期
            string sq = OD_SB_Date.MonthString;
            // The header for table 241 is looked up with the same period key that SaveSheet2 uses
            // when it creates it.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 241, sq);
            // Unlike sheet 240, this sheet's header area gets the taxpayer id and the fill date
            // but not the taxpayer name.
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);

            if (bsy != null)
                sv.Cells[1, 3].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 3].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (bsy != null)
            {
                // As for sheet 240, the saved formula-check flag is applied before the saved rows
                // are written.
                if (bsy.SFGSJY == 1)
                {
                    //公式控制 /公式校验
                    tsbFormula.Checked = true;
                    //事件发生入口 用户切换数据用 隐藏控件数据所展示
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    //公式控制 /公式校验
                    tsbFormula.Checked = false;
                    //事件发生入口 用户切换数据用 隐藏控件数据所展示
                    tsbFormula_CheckedChanged(null, null);
                }
                // Each record lands on row LC+2 whatever its list position, while the AddRows
                // calls are driven by list position; the two agree when LC runs 1, 2, 3 in order,
                // as SaveSheet2 writes it.
                IList<OD_XF_JYPF_NSSBPFMXB> list = BLLInstance.CreateOD_XF_JYPF_NSSBPFMXB().GetModelList("BXH=" + bsy.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    // The sheet already holds one data row. A row is added for each record after
                    // the first except the last, so the last record lands on the row the template
                    // already provides below the data rows.
                    if (i >= 1 && i < list.Count - 1)
                    {
                        // For three records one row is added, at position 1, so the records go to
                        // rows 3, 4 and 5; for one or two records no row is added at all.
                        AddRows();
                    }

                    // Each record goes to row LC+2, so LC 1 lands on row 3, the first data row.
                    // Cells showing "--" are fixed and never overwritten.
                    if (!sv.Cells[list[i].LC + 2, 0].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 2, 0].Text = list[i].XH.ToString();
                    }

                    if (!sv.Cells[list[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 2, 1].Text = list[i].JYLXMC.ToString();
                    }

                    if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 2, 2].Text = list[i].SPTM.ToString();
                    }

                    if (!sv.Cells[list[i].LC + 2, 3].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 2, 3].Text = list[i].JYPHGG.ToString();
                    }

                    if (!sv.Cells[list[i].LC + 2, 4].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 2, 4].Text = list[i].JYLBMC.ToString();
                    }

                    if (!sv.Cells[list[i].LC + 2, 5].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 2, 5].Text = list[i].XSJG.ToString();
                    }

                    if (!sv.Cells[list[i].LC + 2, 6].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 2, 6].Text = list[i].XSSL.ToString();
                    }

                    if (!sv.Cells[list[i].LC + 2, 7].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 2, 7].Text = list[i].XSE.ToString();
                    }

                    if (!sv.Cells[list[i].LC + 2, 8].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 2, 8].Text = list[i].BZ.ToString();
                    }
                    // Ending edit mode after each record keeps the spread from holding a
                    // half-entered cell while the next record's row is added and filled.
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                //公式控制 /公式校验
                tsbFormula.Checked = true;
                //事件发生入口 用户切换数据用 隐藏控件数据所展示
                tsbFormula_CheckedChanged(null, null);
            }


        }

        /// <summary>
        /// Sheet 242 has per-levy data rows starting at row 10, a totals row at RowCount-7 and a
        /// shared answers row at RowCount-6; this loader writes the answers to the fixed row 14
        /// while Check_Data and the save read them at RowCount-6, and the two coincide when the
        /// sheet has 20 rows. It fills the sheet either with defaults and configured rates or from
        /// the saved header and detail records.
        /// </summary>
        private void LoadOD_XF_Com_Fjsfb_JYPF(SheetView sv)
        {
            // Any exception, from a lookup or a conversion, ends the load early and is only
            // logged, so the sheet can be left partly filled without a message to the user.
            try
            {
                string sq = GetSq();
                OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 242, sq);
                // Header cells are filled from the company record first; when a saved header
                // exists, the branch below overwrites most of them with the saved values.
                sv.Cells[2, 0].Text = GetSpanString();
                sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                // The registration-type cell shows its text name followed by the code, separated
                // by a single space.
                sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                // The industry lookup may find nothing, in which case the cell is set to empty
                // text rather than left with whatever it held.
                OD_BB_DM_HYDMMX ydm = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                if (ydm != null)
                {
                    sv.Cells[4, 14].Text = ydm.MC + " " + ydm.DM;
                }
                else
                {
                    sv.Cells[4, 14].Text = "";
                }
                sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                // The legal representative's id number and the contact phone come straight from
                // the company record on every load.
                sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();
                // Agent name and address sit three rows from the bottom, so they stay on the right
                // row however many data rows are added above them.
                sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                if (bsy == null)
                {
                    #region 3加载默认的账
                    // The default levy code is looked up under the key "xfs" and turned into its
                    // display name; if either step yields empty text, row 10 keeps the name it
                    // already had.
                    string code = AnanlysisQC.Fjsf_ZSPMDM("xfs");
                    if (!string.IsNullOrEmpty(code))
                    {
                        string zspm = OD_BB_CodeToText.OD_DM_ZSPM(code);
                        if (!string.IsNullOrEmpty(zspm))
                        {
                            //第一个sheet
                            sv.Cells[10, 0].Text = zspm;
                        }
                    }
                    #endregion
                    #region 4税率
                    // The three configured rates go into column 11 of rows 10 to 12 as percent
                    // figures; the save divides them by 100 before storing.
                    string se = new OD_SB_Config().GetValue(EnumOD_SB_Config.XFS_CJSSL);
                    sv.Cells[10, 11].Text = se;

                    string se1 = new OD_SB_Config().GetValue(EnumOD_SB_Config.Jyffj);
                    sv.Cells[11, 11].Text = se1;

                    string se2 = new OD_SB_Config().GetValue(EnumOD_SB_Config.Dfjyffj);
                    sv.Cells[12, 11].Text = se2;
                    #endregion
                    // This block only runs when no sheet 242 has been saved for the period yet. A
                    // saved sheet is reloaded from the store below.
                    if ((int)sv.Tag == 242)
                    {
                        if ((int)sv.Tag == 242)
                        {
                            // IFCZ gives "Y" only if the sheet is in the list and marked visible.
                            // Otherwise the base is left blank.
                            if (IFCZ(240) == "Y")
                            {
                                OD_BB_BSY bsyHZ = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 240, sq);
                                if (bsyHZ != null)
                                {
                                    List<OD_XF_JYPF_NSSBPF> listHZ = BLLInstance.CreateOD_XF_JYPF_NSSBPF().GetModelList("BXH = " + bsyHZ.BXH);
                                    if (listHZ != null && listHZ.Count > 0)
                                    {
                                        // The line 8 tax of the main return is copied into rows 10
                                        // to 12, column 4, as the base for all three surtaxes.
                                        // This only happens when sheet 240 is selected and already
                                        // saved for the period.
                                        object SPYNSE = Convert.ToDecimal(listHZ.Find(o => o.LC == 8).YNSE);

                                        sv.Cells[10, 4].Text = SPYNSE.ToString();
                                        sv.Cells[11, 4].Text = SPYNSE.ToString();
                                        sv.Cells[12, 4].Text = SPYNSE.ToString();
                                    }
                                }
                            }
                        }
                    }
                    #region 加载纳税人标识 实体操作
                    //A	登记注册类型:*小规模纳税人（工业）*
                    //B	登记注册类型:*小规模纳税人（其他）*
                    //C	登记注册类型:*小规模纳税人（商业）*
                    //D	登记注册类型:*一般纳税人*
                    //E	登记注册类型:*不区分小规模纳税人或一般纳税人*
                    //F	*不定期纳税人*
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        // Category 1 answers "否"; categories 2, 3 and every other value answer
                        // "是".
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
                    #endregion

                    // Raising the change handler by hand reruns the row amounts and totals after
                    // the defaults are filled in.
                    FarPoint.Win.Spread.ChangeEventArgs ex = new FarPoint.Win.Spread.ChangeEventArgs(null, 10, 2);
                    // Row 10, column 2 is not the answer cell at RowCount-6, column 9, so the
                    // handler skips its reminders and only reruns Cumulative_OD_XF_Com_Fjsfb.
                    fpSpread1_Change(null, ex);

                    // Pending UI messages are processed before the edit is committed, so the cell
                    // values written above are settled first.
                    Application.DoEvents();
                    fpSpread1.StopCellEditing();
                }
                //再次加载出来是打开的操作
                else if (bsy != null)
                {
                    // A reopened sheet restores its own saved formula-check flag, while a sheet
                    // without saved detail rows is forced back on in the else branch below.
                    if (bsy.SFGSJY == 1)
                    {
                        //公式控制 /公式校验
                        tsbFormula.Checked = true;
                        //事件发生入口 用户切换数据用 隐藏控件数据所展示
                        tsbFormula_CheckedChanged(null, null);

                    }
                    else
                    {
                        //公式控制 /公式校验
                        tsbFormula.Checked = false;
                        //事件发生入口 用户切换数据用 隐藏控件数据所展示
                        tsbFormula_CheckedChanged(null, null);
                    }
                    // Header fields live in one store and the per-row figures in another, both
                    // keyed on the same BXH, matching the two replace calls in
                    // SaveOD_XF_Com_Fjsfb_JYPF.
                    IList<OD_XF_Com_Fjsfb_1> list = BLLInstance.CreateOD_XF_Com_Fjsfb_1().GetModelList("BXH = " + bsy.BXH);
                    IList<OD_XF_Com_Fjsfb_2> list1 = BLLInstance.CreateOD_XF_Com_Fjsfb_2().GetModelList("BXH = " + bsy.BXH);

                    //切换显示  /直接加载表
                    if (list.Count > 0)
                    {
                        // The saved header overrides the company-record values written above,
                        // except the date cell, which again gets today's date.
                        sv.Cells[1, 1].Text = string.Format(PublicInfo.Sys_Comp.NSRSBH);
                        sv.Cells[2, 0].Text = GetSpanString();
                        sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        sv.Cells[3, 6].Text = list[0].MC;
                        // DJLB goes in through Value rather than Text, so the choice cell gets the
                        // stored number back, -1 when it was saved unset.
                        sv.Cells[3, 17].Value = list[0].DJLB;
                        sv.Cells[4, 6].Text = list[0].DJZCLXDM;
                        sv.Cells[4, 14].Text = list[0].SSHYDM;
                        sv.Cells[4, 18].Text = list[0].SFZJLXDM;
                        sv.Cells[5, 6].Text = list[0].SFZJHM;
                        sv.Cells[5, 15].Text = list[0].LXFS;
                        sv.Cells[14, 1].Text = list[0].NSRQZ;
                        sv.Cells[sv.RowCount - 3, 6].Text = list[0].DLRQZ.ToString();
                        sv.Cells[sv.RowCount - 3, 16].Text = list[0].DLRSFZH.ToString();
                    }

                    // Saved rows are laid back from row 10 in store order, and the loop also stops
                    // before the totals row, so records beyond the sheet's current data rows are
                    // not shown.
                    if (list1.Count > 0)
                    {
                        // The 合计 row (RowCount - 7) is saved as the last record: it is not loaded as a line, so
                        // it keeps its name and empty bases, and the change call below works out its sums.
                        for (int i = 0; i < list1.Count() && i + 10 < sv.RowCount - 7; i++)
                        {
                            // Each row's editable cells depend on which tax its levy belongs to.
                            // White cells are open and grey cells are locked.
                            if (OD_BB_CodeToText.OD_DM_ZSPM_LB(list1[i].SFZLX) == "增值税")
                            {
                                sv.Cells[i + 10, 2].Locked = false;
                                sv.Cells[i + 10, 2].BackColor = Color.FromArgb(255, 255, 255);

                                sv.Cells[i + 10, 3].Locked = false;
                                sv.Cells[i + 10, 3].BackColor = Color.FromArgb(255, 255, 255);

                                sv.Cells[i + 10, 4].Locked = true;
                                sv.Cells[i + 10, 4].BackColor = Color.FromArgb(238, 238, 238);

                                sv.Cells[i + 10, 7].Locked = true;
                                sv.Cells[i + 10, 7].BackColor = Color.FromArgb(238, 238, 238);

                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(list1[i].SFZLX) == "营业税")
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
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(list1[i].SFZLX) == "消费税")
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

                            // The cell Tag keeps the levy code while the text shows its name; the
                            // save converts the displayed name back to a code through
                            // OD_BB_TextToCode.
                            sv.Cells[i + 10, 0].Tag = list1[i].SFZLX.ToString();
                            sv.Cells[i + 10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(list1[i].SFZLX.ToString());

                            if (!sv.Cells[i + 10, 2].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 2].Text = list1[i].YBZZS.ToString();
                            }

                            if (!sv.Cells[i + 10, 3].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 3].Text = list1[i].MDSE.ToString();
                            }

                            if (!sv.Cells[i + 10, 4].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 4].Text = list1[i].XFSE.ToString();
                            }

                            if (!sv.Cells[i + 10, 7].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 7].Text = list1[i].YYSE.ToString();
                            }

                            if (!sv.Cells[i + 10, 8].Text.Contains("--"))
                            {
                                // HJ, the saved row total, is restored as stored; the change call
                                // after the loop recomputes only the column-20 figures and the
                                // totals row.
                                sv.Cells[i + 10, 8].Text = list1[i].HJ.ToString();
                            }

                            if (!sv.Cells[i + 10, 11].Text.Contains("--"))
                            {
                                // This reverses the divide-by-100 done on save: a stored 0.07
                                // shows as 7.
                                sv.Cells[i + 10, 11].Text = (list1[i].SLHZSL * 100).ToString();
                            }

                            if (!sv.Cells[i + 10, 14].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 14].Text = list1[i].BQYNSE.ToString();
                            }

                            if (!sv.Cells[i + 10, 15].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 15].Text = list1[i].JMXZDM.ToString();
                            }

                            if (!sv.Cells[i + 10, 18].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 18].Text = list1[i].JME.ToString();
                            }


                            // The shared answers in row 14 are stored on each detail row, and the
                            // first row's copy is shown.
                            sv.Cells[14, 9].Value = list1[0].BY1;

                            sv.Cells[14, 14].Text = list1[0].BY2;

                            sv.Cells[14, 18].Text = list1[0].BY3;

                            sv.Cells[14, 22].Text = list1[0].BY4;

                            if (!sv.Cells[i + 10, 20].Text.Contains("--"))
                            {
                                // BY5 holds the per-row column-20 figure, which the save stores
                                // with thousands separators removed.
                                sv.Cells[i + 10, 20].Text = list1[i].BY5.ToString();
                            }


                            if (!sv.Cells[i + 10, 21].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 21].Text = list1[i].BQYJSE.ToString();
                            }

                            if (!sv.Cells[i + 10, 22].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 22].Text = list1[i].BQYBTSE.ToString();
                            }
                        }

                        // This reruns the row amounts and totals once all rows are filled. A null
                        // argument skips the reminder logic in the handler.
                        fpSpread1_Change(null, null);
                    }
                    else
                    {
                        //公式控制 /公式校验
                        tsbFormula.Checked = true;
                        //事件发生入口 用户切换数据用 隐藏控件数据所展示
                        tsbFormula_CheckedChanged(null, null);
                    }
                }

                // When this configuration value is set, it overrides the levy name in row 10 on
                // every load.
                string se3 = new OD_SB_Config().GetValue(EnumOD_SB_Config.JZFS_ZSPM);
                // The configured code is shown by its levy name in row 10, and this runs after
                // both the default and the saved path, so it wins over either.
                if (!string.IsNullOrEmpty(se3))
                {
                    //第一个sheet
                    sv.Cells[10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(se3);
                }


                // Category 1 always shows "否", and that cell is locked against changes.
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {

                    sv.Cells[14, 9].Text = "否";
                    // Locking only the single answer cell at row 14, column 9 leaves the rest of
                    // that row editable.
                    FpSOperater.LockBlock(sv, 14, 14, 9, 9);
                }
            }
            catch (Exception ex)
            {
                // The log entry names the sheet; the exception is not rethrown, so Load_SB_Data
                // continues as if the load had succeeded.
                Log.Error("消费税附加税费表", ex);
            }
        }
        #region 校验
        /// <summary>
        /// 校验表格数据
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {
            // Ending edit mode first commits any cell still being typed, so the checks below read
            // its final text.
            fpSpread1.StopCellEditing();

            #region 相关表都必填表
            // The detail-list checks for table 241 apply whatever the formula-check toggle says.
            if ((int)sv.Tag == 241)
            {
                // The detail list needs type and category values from row 3 down to RowCount-4.
                if (!FpSOperater.IsCellEmpty(sv, 3, 1, sv.RowCount - 4))
                {
                    // Each check shows one warning and returns false at its first failure, so the
                    // user sees only the first problem on the sheet.
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n卷烟类型没有填写数据，不能保存！");
                    return false;
                }
                if (!FpSOperater.IsCellEmpty(sv, 3, 4, sv.RowCount - 4))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n卷烟类别没有填写数据，不能保存！");
                    return false;
                }
            }
            #endregion
            #region 公式校验
            // The header and row checks for sheet 242 only run while formula checking is on.
            if (tsbFormula.Checked)
            {
                if ((int)sv.Tag == 242)
                {
                    // The messages use the visible 1-based row numbers, so index 3 is reported as
                    // 第4行, index 4 as 第5行 and index 5 as 第6行.
                    if (sv.Cells[3, 6].Text == "" || sv.Cells[3, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 4 + "行" + "名称不能为空，请选择名称！");
                        return false;
                    }
                    if (sv.Cells[3, 17].Text == "" || sv.Cells[3, 17].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 4 + "行" + "登记类别不能为空，请选择登记！");
                        return false;
                    }
                    if (sv.Cells[4, 18].Text == "" || sv.Cells[4, 18].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行" + "身份证件类型不能为空，请选择身份证件类型！");
                        return false;
                    }
                    if (sv.Cells[4, 6].Text == "" || sv.Cells[4, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行" + "登记注册类型不能为空，请选择登记注册类型！");
                        return false;
                    }
                    if (sv.Cells[4, 14].Text == "" || sv.Cells[4, 14].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行" + "所属行业不能为空，请选择所属行业！");
                        return false;
                    }
                    if (sv.Cells[4, 14].Text == "" || sv.Cells[4, 14].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行" + "所属行业不能为空，请选择所属行业！");
                        return false;
                    }
                    if (sv.Cells[5, 6].Text == "" || sv.Cells[5, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 6 + "行" + "身份证件号码不能为空，请选择身份证件号码！");
                        return false;
                    }
                    if (sv.Cells[5, 15].Text == "" || sv.Cells[5, 15].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 6 + "行" + "联系方式不能为空，请选择联系方式！");
                        return false;
                    }


                    #region 特殊操作 减免性质代码 行级操作

                    // Each data row with a relief amount above zero needs a relief code. The
                    // amount already paid and the relief amount may not exceed the tax due in
                    // column 14.
                    for (int i = 10; i <= sv.RowCount - 7; i++)
                    {
                        // A relief amount above zero without a relief code fails; a zero amount or
                        // an empty cell needs no code.
                        if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text) > 0.00M)
                        {
                            if (sv.Cells[i, 15].Text == "" || sv.Cells[i, 15].Text == null)
                            {
                                // The row number in the message is the index plus one, so a
                                // problem at index 10 is reported as 第11行.
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行" + "减免性质代码不能为空，请选择减免性质代码！");
                                return false;
                            }

                        }
                        if (sv.Cells[i, 21].Text != "" && sv.Cells[i, 21].Text != null)
                        {
                            // Convert.ToDecimal throws on text that is not a number; both callers
                            // run this check inside a try block and report a general save error in
                            // that case.
                            if (Convert.ToDecimal(sv.Cells[i, 21].Text.ToString()) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行" + "本期已缴税（费）额不应大于本期应纳税（费）额");
                                return false;
                            }
                        }
                        if (sv.Cells[i, 18].Text != "" && sv.Cells[i, 18].Text != null)
                        {
                            if (Convert.ToDecimal(sv.Cells[i, 18].Text.ToString()) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "减免额必须小于等于本期应纳税（费）额");
                                return false;
                            }
                        }
                    }
                    // An unset choice, a negative value, or text that does not parse as an integer
                    // all count as "not chosen".
                    if (sv.Cells[sv.RowCount - 6, 9].Value == null)
                    {
                        MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                        return false;
                    }
                    try
                    {
                        if (int.Parse(sv.Cells[sv.RowCount - 6, 9].Value.ToString()) < 0)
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
                    #endregion
                }
            }
            #endregion
            // Sheets tagged anything other than 241 or 242 pass without any check.
            return true;
        }
        #endregion
        /// <summary>
        /// 保存报表
        /// </summary>
        private void Save_SB_All()
        {
            // A progress form exists from the start so that the catch block always has one to
            // close.
            frmProgress frmPro = new frmProgress();
            try
            {
                #region MyRegion

                frmPro = new frmProgress()
                {
                    ProValue = 0
                    ,
                    Text = "正在保存报表..."
                };

                // Every sheet is activated in turn through the same path a tab click takes, so any
                // sheet not opened yet gets its data loaded before the checks run; the progress
                // text indexes pubXMLFileLst by sheet position, which relies on the list and the
                // sheets sharing one order.
                for (int i = 0; i < fpSpread1.Sheets.Count; ++i)
                {
                    // The progress runs in whole percent by integer division. For example, 3
                    // sheets show 0, 33 and 66.
                    frmPro.ProValue = ((i * 100) / fpSpread1.Sheets.Count);
                    frmPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // The flag has to be set before each switch. Otherwise the handler below
                        // returns without loading the sheet.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A failure on one sheet is logged and the loop moves on to the next
                        // sheet.
                        Log.Error(ex);
                    }
                }
                frmPro.Close();
                // 先校验所有表，只要有一个表没通过校验，其他表都不保存  及客户端提示操作
                for (int i = 0; i < fpSpread1.Sheets.Count; ++i)
                {
                    // The entry is found by matching the sheet Tag, not by sheet position.
                    OD_XMLFileInfoEx temp = pubXMLFileLst.Where(t => t.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag).FirstOrDefault();
                    // Sheets that were never loaded have nothing to check and are skipped.
                    if (temp.IsLoadData == false)
                    {
                        continue;
                    }
                    // The first sheet that fails its check is brought to the front, and no sheet
                    // at all is saved in that run.
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                #endregion


                frmPro = new frmProgress()
                {
                    ProValue = 0
                    ,
                    Text = "正在保存报表..."
                };
                // This second progress form is shown while the sheets are actually saved.
                frmPro.Show();

                for (int i = 0; i < fpSpread1.Sheets.Count; ++i)
                {
                    frmPro.ProValue = ((i * 100) / fpSpread1.Sheets.Count);
                    frmPro.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    // Each sheet is routed by its Tag; a sheet tagged 2401 has no branch here and
                    // is saved only by tsbSave_Click, though it is still marked clean below.
                    if ((int)fpSpread1.Sheets[i].Tag == 240)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 241)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 242)
                    {
                        SaveOD_XF_Com_Fjsfb_JYPF(fpSpread1.Sheets[i]);
                    }

                    // A saved sheet is marked clean, so filing no longer refuses it as unsaved.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                frmPro.Close();
                // Activate returns focus to this form after the progress window closes and before
                // the success message.
                Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                // The progress form is closed on failure too; sheets saved before the error stay
                // saved, because each sheet's save writes its own records.
                frmPro.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // The log entry is written even when the save stopped on a check or failed.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-卷烟批发-全部保存数据");

        }

        /// <summary>
        /// 卷烟消费税纳税申报表（批发）
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet1(SheetView sheet)
        {
            // The Tag is used for the formula-state lookup, while the header itself is fetched and
            // created with the literal 240.
            int bdh = (int)sheet.Tag;
            //获取属期
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }
            // This is the same header lookup as Load_YLPF_NSZB, so load and save agree on which
            // record belongs to the current period.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 240, sq);

            // On the first save a header record is created and then read back. The stored record
            // supplies the BXH that the detail rows are keyed on.
            if (bsy == null)
            {
                bsy = new OD_BB_BSY();
                bsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                bsy.BDH = 240;
                bsy.SSSQ = sq;
                bsy.LRSJ = DateTime.Now;
                bsy.QSSJ = string.Empty;
                bsy.JZSJ = string.Empty;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Add(bsy);

                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 240, sq);
            }

            if (bsy != null)
            {
                // LRSJ is refreshed on every save, and Load_YLPF_NSZB shows it as the fill date.
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);

                List<OD_XF_JYPF_NSSBPF> list = new List<OD_XF_JYPF_NSSBPF>();
                // Exactly nine records are built, LC 1 to 9, whatever the sheet shows, so the
                // store holds a full set for this header after each save.
                for (int i = 1; i <= 9; i++)
                {
                    OD_XF_JYPF_NSSBPF model = new OD_XF_JYPF_NSSBPF();
                    if (i >= 1 && i <= 2)
                    {
                        model = new OD_XF_JYPF_NSSBPF();
                        model.BXH = bsy.BXH;
                        model.LC = i;
                        // LC 1 and 2 read quantity, amount and tax from columns 2 to 4 of row
                        // LC+4, so LC 1 is row 5.
                        model.XSSL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 2].Text);
                        model.XSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 3].Text);
                        model.YNSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 4].Text);
                    }
                    if (i >= 3 && i <= 9)
                    {
                        model = new OD_XF_JYPF_NSSBPF();
                        model.BXH = bsy.BXH;
                        model.LC = i;
                        // Lines 3 to 9 carry only a tax amount. Quantity and sales are stored from
                        // a null cell text.
                        model.XSSL = OD_DataConvert.GetDecimalFromCellText((string)null);
                        model.XSE = OD_DataConvert.GetDecimalFromCellText((string)null);
                        // From LC 5 on, the rows shift by one. For example, LC 5 reads row 10, so
                        // one sheet row between LC 4 (row 8) and LC 5 is not stored. Load and the
                        // prior-period copy use the same offset.
                        if (i > 4)
                        {
                            model.YNSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 1].Text);
                        }
                        else
                        {
                            model.YNSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 1].Text);
                        }
                    }
                    fpSpread1.StopCellEditing();
                    list.Add(model);
                }
                // The detail rows stored under this BXH are replaced as a whole by the rows built
                // here.
                BLLInstance.CreateOD_XF_JYPF_NSSBPF().DeleteAddTran(bsy.BXH, list);

            }
            // The operation log is written after every call, including when the header could not
            // be read back.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-卷烟批发-卷烟消费税纳税申报表（批发）-保存数据");
        }

        /// <summary>
        /// 月份销售明细清单
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet2(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            //获取属期
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 241, sq);
            // The first save creates the table 241 header the same way SaveSheet1 does for 240,
            // then reads it back to obtain its BXH.
            if (bsy == null)
            {
                bsy = new OD_BB_BSY();
                bsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                bsy.BDH = 241;
                bsy.SSSQ = sq;
                bsy.LRSJ = DateTime.Now;
                bsy.QSSJ = string.Empty;
                bsy.JZSJ = string.Empty;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Add(bsy);

                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 241, sq);
            }

            if (bsy != null)
            {
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);

                List<OD_XF_JYPF_NSSBPFMXB> list = new List<OD_XF_JYPF_NSSBPFMXB>();

                // LC runs 1 to RowCount-3 and reads row LC+2. For example, 6 rows give LC 1 to 3
                // from rows 3 to 5, so the bottom row is saved as the last item. Load puts it back
                // at the same place.
                int lastRow = sheet.Rows.Count - 3;
                for (int i = 1; i <= lastRow; i++)
                {
                    OD_XF_JYPF_NSSBPFMXB model = new OD_XF_JYPF_NSSBPFMXB();
                    model.BXH = bsy.BXH;
                    model.LC = i;
                    // Text cells are stored as shown; the type and category names are also
                    // converted to codes through OD_BB_TextToCode, so both the name and the code
                    // are kept.
                    model.XH = sheet.Cells[i + 2, 0].Text.ToString();
                    model.JYLXMC = sheet.Cells[i + 2, 1].Text.ToString();
                    model.JYLXDM = OD_BB_TextToCode.OD_XF_JYPF_NSSBPFMXB_JYLXDM(sheet.Cells[i + 2, 1].Text.ToString());
                    model.SPTM = sheet.Cells[i + 2, 2].Text.ToString();
                    model.JYPHGG = sheet.Cells[i + 2, 3].Text.ToString();
                    model.JYLBMC = sheet.Cells[i + 2, 4].Text.ToString();
                    model.JYLBDM = OD_BB_TextToCode.OD_XF_JYPF_NSSBPFMXB_JYLBDM(sheet.Cells[i + 2, 4].Text.ToString());
                    // Price, quantity and amount go through GetDecimalFromCellText, the same
                    // parser the other savers use for number cells.
                    model.XSJG = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 5].Text);
                    model.XSSL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 6].Text);
                    model.XSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 7].Text);
                    model.BZ = sheet.Cells[i + 2, 8].Text.ToString();
                    fpSpread1.StopCellEditing();
                    list.Add(model);
                }
                // The whole detail list is replaced, so rows deleted on the sheet disappear from
                // storage too.
                BLLInstance.CreateOD_XF_JYPF_NSSBPFMXB().DeleteAddTran(bsy.BXH, list);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-卷烟批发-卷烟批发企业月份销售明细清单-保存数据");
        }

        private void SaveOD_XF_Com_Fjsfb_JYPF(SheetView sv)
        {
            int bdh = (int)sv.Tag;

            // GetSq chooses the same period key that LoadOD_XF_Com_Fjsfb_JYPF used, so the
            // reloaded sheet finds this header.
            string sq = GetSq();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 242, sq);

            if (bsy == null)
            {
                bsy = new OD_BB_BSY();
                bsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                bsy.BDH = 242;
                bsy.SSSQ = sq;
                bsy.LRSJ = DateTime.Now;
                bsy.QSSJ = string.Empty;
                bsy.JZSJ = string.Empty;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Add(bsy);

                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 242, sq);
            }

            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);

                List<OD_XF_Com_Fjsfb_1> _list1 = new List<OD_XF_Com_Fjsfb_1>();
                List<OD_XF_Com_Fjsfb_2> _list2 = new List<OD_XF_Com_Fjsfb_2>();

                // One header model is built per save, from the header block and the signature
                // rows.
                OD_XF_Com_Fjsfb_1 model1 = new OD_XF_Com_Fjsfb_1();
                model1.BXH = bsy.BXH;
                // The header's LC depends on the current row count, so it changes when data rows
                // are added or removed.
                model1.LC = sv.RowCount - 5;
                // The name is stored as typed; Check_Data requires it to be non-empty only while
                // formula checking is on.
                model1.MC = sv.Cells[3, 6].Text;

                if (sv.Cells[3, 17].Value != null)
                {
                    try
                    {

                        // A choice that is unset, "-1", or not an integer is saved as -1.
                        if ((sv.Cells[3, 17].Value).ToString() != "-1")
                        {
                            // The unboxing cast throws unless the cell holds a boxed int, and the
                            // catch below turns that into -1.
                            model1.DJLB = (int)sv.Cells[3, 17].Value;
                        }
                        else
                        {
                            model1.DJLB = -1;
                        }
                    }
                    catch
                    {
                        model1.DJLB = -1;
                    }
                }
                else
                {
                    model1.DJLB = -1;
                }
                // Codes and contact text are trimmed before storage; on reload they go back into
                // the same cells.
                model1.DJZCLXDM = sv.Cells[4, 6].Text.Trim();
                model1.SSHYDM = sv.Cells[4, 14].Text.Trim();
                model1.SFZJLXDM = sv.Cells[4, 18].Text.Trim();
                model1.SFZJHM = sv.Cells[5, 6].Text.Trim();
                model1.LXFS = sv.Cells[5, 15].Text.Trim();
                model1.NSRQZ = sv.Cells[sv.RowCount - 3, 1].Text.Trim();  //授权人签字名
                model1.DLRQZ = sv.Cells[sv.RowCount - 3, 6].Text.Trim();  //代理人签字名
                model1.DLRSFZH = sv.Cells[sv.RowCount - 3, 16].Text.Trim();  //代理人 身份证件号码
                fpSpread1.StopCellEditing();
                _list1.Add(model1);

                // The loop runs through RowCount-7 inclusive, so the totals row is stored as the
                // last detail record; LC is the row index plus one, so row 10 becomes LC 11.
                for (int i = 10; i <= sv.RowCount - 7; i++)
                {
                    OD_XF_Com_Fjsfb_2 model2 = new OD_XF_Com_Fjsfb_2();
                    model2.BXH = bsy.BXH;
                    model2.LC = i + 1;
                    // The levy code is rebuilt from the displayed name, and the name itself is
                    // kept as well in SFZMC.
                    model2.SFZLX = OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[i, 0].Text);
                    model2.SFZMC = sv.Cells[i, 0].Text;
                    model2.YBZZS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                    model2.MDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                    model2.XFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                    model2.YYSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                    model2.HJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                    // The sheet shows the rate as a percentage but the store keeps a fraction. A
                    // cell reading 7 is saved as 0.07, rounded to 6 places. Loading multiplies by
                    // 100 again, so the two must stay paired.
                    model2.SLHZSL = Math.Round(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text) / 100M, 6, MidpointRounding.AwayFromZero);
                    model2.BQYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                    // The relief name and the relief code fields both take the same column-15
                    // text.
                    model2.JMXZMC = sv.Cells[i, 15].Text;
                    model2.JMXZDM = sv.Cells[i, 15].Text;
                    model2.JME = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text);

                    if (sv.Cells[sv.RowCount - 6, 9].Value != null)
                    {
                        try
                        {

                            // The same rule as for DJLB applies here: unset or unreadable saves as
                            // "-1". The value is copied onto every detail row.
                            if ((sv.Cells[sv.RowCount - 6, 9].Value).ToString() != "-1")
                            {
                                model2.BY1 = (sv.Cells[sv.RowCount - 6, 9].Value).ToString();
                            }
                            else
                            {
                                model2.BY1 = "-1";
                            }
                        }
                        catch
                        {
                            model2.BY1 = "-1";
                        }
                    }
                    else
                    {
                        model2.BY1 = "-1";
                    }
                    // Thousands separators are stripped so that "1,234.50" is stored as "1234.50".
                    if (sv.Cells[sv.RowCount - 6, 14].Text.Trim().Contains(","))
                    {
                        model2.BY2 = sv.Cells[sv.RowCount - 6, 14].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        model2.BY2 = sv.Cells[sv.RowCount - 6, 14].Text.Trim();
                    }
                    if (sv.Cells[sv.RowCount - 6, 18].Text.Trim().Contains(","))
                    {
                        model2.BY3 = sv.Cells[sv.RowCount - 6, 18].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        model2.BY3 = sv.Cells[sv.RowCount - 6, 18].Text.Trim();
                    }
                    if (sv.Cells[sv.RowCount - 6, 22].Text.Trim().Contains(","))
                    {
                        model2.BY4 = sv.Cells[sv.RowCount - 6, 22].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        model2.BY4 = sv.Cells[sv.RowCount - 6, 22].Text.Trim();
                    }
                    // Column 20 is read per row, unlike BY2 to BY4, which repeat the same
                    // answer-row cells on every detail record.
                    if (sv.Cells[i, 20].Text.Trim().Contains(","))
                    {
                        model2.BY5 = sv.Cells[i, 20].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        model2.BY5 = sv.Cells[i, 20].Text.Trim();
                    }
                    model2.BQYJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 21].Text);
                    model2.BQYBTSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 22].Text);
                    fpSpread1.StopCellEditing();
                    _list2.Add(model2);
                }

                // The header row and the detail rows are replaced as two separate calls.
                BLLInstance.CreateOD_XF_Com_Fjsfb_1().DeleteAddTran(bsy.BXH, _list1);
                BLLInstance.CreateOD_XF_Com_Fjsfb_2().DeleteAddTran(bsy.BXH, _list2);


            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税—城建税、教育费附加、地方教育附加税（费）申报表-保存数据");
        }
        /// <summary>
        /// Saves a sheet tagged 2401 in the same header-then-replace pattern as the other savers,
        /// with detail rows taken from row 4 down to the bottom row; tsbSave_Click is its caller.
        /// </summary>
        private void SaveOD_XF_Com_dqdqzxsbb_JYPF(SheetView sv)
        {
            fpSpread1.StopCellEditing();
            int bdh = (int)sv.Tag;

            string sq = GetSq();
            // The lookup uses the literal 2401 while a new header is created and re-read with the
            // sheet's Tag; the two agree because only a sheet tagged 2401 reaches this method.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 2401, sq);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY();
                bsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                bsy.BDH = bdh;
                bsy.SSSQ = sq;
                bsy.LRSJ = DateTime.Now;
                bsy.JZSJ = string.Empty;
                bsy.QSSJ = string.Empty;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            }

            if (bsy != null)
            {
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);
                List<OD_XF_Com_dqdezxsbb> list = new List<OD_XF_Com_dqdezxsbb>();

                // LC i reads row i+3, so LC 1 is row 4 and the last LC, RowCount-4, is the bottom
                // row; for example 6 rows give LC 1 and 2 from rows 4 and 5.
                for (int i = 1; i <= sv.RowCount - 4; i++)
                {

                    OD_XF_Com_dqdezxsbb model = new OD_XF_Com_dqdezxsbb();
                    model.BXH = bsy.BXH;
                    model.LC = i;
                    // The levy item, name and subitem texts are stored trimmed and without the
                    // "--" test the number cells get.
                    model.ZSXM = sv.Cells[i + 3, 0].Text.Trim();
                    model.ZSPM = sv.Cells[i + 3, 1].Text.Trim();
                    model.ZSZM = sv.Cells[i + 3, 2].Text.Trim();
                    // Cells marked "--" leave the model field at its default value.
                    if (!sv.Cells[i + 3, 3].Text.Contains("--"))
                    {
                        model.YSX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 3].Text);
                    }
                    if (!sv.Cells[i + 3, 4].Text.Contains("--"))
                    {
                        model.JSYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 4].Text);
                    }
                    if (!sv.Cells[i + 3, 5].Text.Contains("--"))
                    {
                        // Date cells are parsed with GetDatetimeFromCellText2, unlike the decimal
                        // cells around them.
                        model.SKSSQQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 5].Text);
                    }
                    if (!sv.Cells[i + 3, 6].Text.Contains("--"))
                    {
                        model.SKSSQZ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 6].Text);
                    }
                    if (!sv.Cells[i + 3, 7].Text.Contains("--"))
                    {
                        model.HDJSYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 7].Text);
                    }
                    if (!sv.Cells[i + 3, 8].Text.Contains("--"))
                    {
                        model.SLZSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 8].Text);
                    }
                    if (!sv.Cells[i + 3, 9].Text.Contains("--"))
                    {
                        model.BQYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 9].Text);
                    }
                    if (!sv.Cells[i + 3, 10].Text.Contains("--"))
                    {
                        model.HDYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 10].Text);
                    }
                    // The relief text is stored in every case, even when the cell shows "--".
                    model.JMXZ = sv.Cells[i + 3, 11].Text.Trim();
                    if (!sv.Cells[i + 3, 12].Text.Contains("--"))
                    {
                        model.JMSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 12].Text);
                    }
                    if (!sv.Cells[i + 3, 13].Text.Contains("--"))
                    {
                        model.BQYJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 13].Text);
                    }
                    if (!sv.Cells[i + 3, 14].Text.Contains("--"))
                    {
                        model.BQYBTSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 14].Text);
                    }
                    if (!sv.Cells[i + 3, 15].Text.Contains("--"))
                    {
                        model.BY1 = sv.Cells[i + 3, 15].Text;
                    }
                    // This fixed tag marks the rows as written by this sheet kind.
                    model.XFSLB = "OD_XF_Com_dqdqzxsbb_JYPF";
                    list.Add(model);
                }
                // The whole set under this BXH is replaced, so rows removed from the sheet
                // disappear from the store too.
                BLLInstance.CreateOD_XF_Com_dqdezxsbb().DeleteAddTran(bsy.BXH, list);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-消费税卷烟批发- 定期定额自行申报表-保存数据");
            }
        }

        /// <summary>
        /// 判断表是否存在检索操作
        /// </summary>
        /// <param name="bdh"></param>
        /// <returns></returns>
        private string IFCZ(int bdh)
        {
            // The check looks only at the in-memory list, not at saved data, so a table that is
            // visible but never saved still answers "Y".
            string result = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible == true)
                    {
                        result = "Y";
                    }
                }
            }
            // The result is "Y" when the table is listed and visible, and "N" otherwise.
            return result;
        }

        #region 事件处理

        private void frmOD_Xfs_Jy_Load(object sender, EventArgs e)
        {
            // The instructions panel starts hidden; tsbTBSM_Click and tsbDeclare_Click are what
            // open it.
            scTBSM.Panel2Collapsed = true;
            // The lower panel is placed at two thirds of the height using integer division. For
            // example, 725 gives 241 * 2 = 482.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            // Without this, binding would add a column for every public property of the bound
            // items beside the designer's columns.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            //默认隐藏操作
            tsbFeedback.Visible = false;
        }

        private void frmOD_Xfs_Jy_Shown(object sender, EventArgs e)
        {
            //加载操作
            //加载表格报表
            LoadOD_XMLFileInfo();
            // The sheets are built from the list just loaded; the last argument is true here and
            // false when tsbSelect_Click rebuilds the sheets.
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            // Setting the flag makes the following call load the sheet that is active after the
            // build, since no tab click has happened yet.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
        }

        //保存Click方法
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Ending edit mode first puts the cell being typed into the sheet before it is checked
            // and saved.
            fpSpread1.StopCellEditing();

            try
            {
                // Only the active sheet is checked and saved here, unlike Save_SB_All, which
                // checks every loaded sheet before saving any.
                if (Check_Data(fpSpread1.ActiveSheet))
                {
                    if ((int)fpSpread1.ActiveSheet.Tag == 240)
                    {
                        SaveSheet1(fpSpread1.ActiveSheet);
                    }
                    if ((int)fpSpread1.ActiveSheet.Tag == 241)
                    {
                        SaveSheet2(fpSpread1.ActiveSheet);
                    }
                    if ((int)fpSpread1.ActiveSheet.Tag == 242)
                    {
                        SaveOD_XF_Com_Fjsfb_JYPF(fpSpread1.ActiveSheet);
                    }
                    // Table 2401 can be saved only from here; Save_SB_All has no branch for it.
                    if ((int)fpSpread1.ActiveSheet.Tag == 2401)
                    {
                        SaveOD_XF_Com_dqdqzxsbb_JYPF(fpSpread1.ActiveSheet);
                    }

                    MessageEx.ShowOkMsg("保存成功！");
                    // The clean flag is written after the success message, and only when the check
                    // passed and no save threw.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
        }
        //保存全部Click方法
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // A pending edit is committed before Save_SB_All starts switching between sheets.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }
        //申报Click方法
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // 判断是否有数据没有，如果没有保存，则提示不能申报，要求先保存
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                // Filing is refused while any table carries the unsaved-edit flag set by
                // fpSpread1_EditChange or tsbFormula_Click.
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
            }
            else
            {

                // The declaration dialog gets the same voucher code that the correction path uses
                // when it queries the service.
                frmOD_SB_Declare df = new frmOD_SB_Declare();
                df.xfslb = "BDA0610017";

                df.EnumOD_SB_SZ = EnumOD_SB_SZLB.消费税_卷烟批发;
                // ShowDialog blocks until the dialog closes, so LstReport and LstResult are read
                // only after filing has finished or been abandoned.
                df.ShowDialog();
                // Required tables that are still unsaved are listed, and the list of check results
                // is opened.
                List<OD_SB_SBReport> lstMust = df.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
                if (lstMust.Count > 0)
                {
                    dgvBXX.DataSource = lstMust;
                    tcInfo.SelectedTab = tpBXX;
                }
                // When both lists have entries, the results tab is selected last and so is the one
                // left showing.
                if (df.LstResult.Count > 0)
                {
                    dgvSHJG.DataSource = df.LstResult;
                    tcInfo.SelectedTab = tpSHJG;
                }

                // The lower panel is opened and the instructions button shown pressed whenever
                // either list has content.
                if (lstMust.Count > 0 || df.LstResult.Count > 0)
                {
                    scTBSM.Panel2Collapsed = false;
                    tsbTBSM.Checked = true;
                }

                string sq = OD_SB_Date.MonthString;
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30")
                {
                    sq = OD_SB_Date.SeasonString;
                }
                // DeclareLocked is called after every close of the dialog, whatever the outcome,
                // with the tax kind number as text and the current period.
                FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.消费税_卷烟批发).ToString(), sq);
            }
        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmOD_SB_Result().ShowDialog();
        }

        //增加行
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;

            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            // Table 241 gets a new list row, table 242 gets a new levy row with its totals
            // recomputed, and table 2401 gets a new row above its bottom row.
            if ((int)fpSpread1.ActiveSheet.Tag == 241)
            {
                AddRows();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 242)
            {
                tsbAddLine_OD_XF_Com_Fjsfb();
                Cumulative_OD_XF_Com_Fjsfb();
            }
            if ((int)sv.Tag == 2401)
            {
                tsbAddLine_OD_XF_Com_dqdqzxsbb_JYPF();
            }
            // Calling the edit-mode handler rebuilds the totals formulas of sheet 241 so they
            // cover the new row; on other sheets it does nothing.
            fpSpread1_EditModeOn(null, null);
        }
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 241)
            {
                fpSpread1.StopCellEditing();
                SheetView sv = fpSpread1.ActiveSheet;
                //4到最后第二行都删除的操作
                if (sv.RowCount > 5 && sv.ActiveCell.Row.Index < sv.RowCount - 1)
                {
                    // The active row is removed only while more than five rows remain and it is
                    // not the last row, which holds the totals.
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                fpSpread1.StopCellEditing();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 242)
            {
                fpSpread1.StopCellEditing();
                SheetView sv = fpSpread1.ActiveSheet;
                // Only data rows strictly between row 9 and RowCount-6 can go, and only while more
                // than 17 rows exist. This keeps the fixed header and footer blocks and one data
                // row.
                if (sv.RowCount > 17 && sv.ActiveCell.Row.Index < sv.RowCount - 6 && sv.ActiveCell.Row.Index > 9)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowWarnMsg("最后一行不能被删除！");
                }
                fpSpread1.StopCellEditing();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 2401)
            {
                SheetView sv = fpSpread1.ActiveSheet;
                // The row count is taken before any removal and bounds which active rows may be
                // removed.
                int temp = fpSpread1.ActiveSheet.RowCount;
                // Rows 4 to RowCount-2 can be removed while more than 6 rows exist. The row
                // formulas are then rebuilt and recalculated, because removing a row shifts the
                // row references.
                if (sv.RowCount > 6 && fpSpread1.ActiveSheet.ActiveRowIndex >= 4 && fpSpread1.ActiveSheet.ActiveRowIndex <= temp - 2)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    AddLineFormula();
                    FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)sv.Tag);
                    changeEventTrigger(4, 3);
                }
                else
                {
                    MessageEx.ShowWarnMsg("最后一行不能被删除！");
                }

                fpSpread1.StopCellEditing();
            }
            fpSpread1.StopCellEditing();
        }
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Clearing the sheet is only allowed when editing is permitted. The refill keeps cells
            // marked "--" and puts the configured rates back.
            if (!OD_SB_Declare.FxIfCanEditMsg(34))
                return;
            // The sheet is cleared only after the user confirms with OK.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // FpSOperater.ClearData clears the sheet first; for sheet 242 the loop below then
                // blanks levy rows 10 to 13 in columns 2 to 22, sparing "--" cells.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                SheetView sv = fpSpread1.ActiveSheet;
                if ((int)sv.Tag == 242)
                {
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


                    string se = new OD_SB_Config().GetValue(EnumOD_SB_Config.XFS_CJSSL);
                    sv.Cells[10, 11].Text = se;

                    string se1 = new OD_SB_Config().GetValue(EnumOD_SB_Config.Jyffj);
                    sv.Cells[11, 11].Text = se1;

                    string se2 = new OD_SB_Config().GetValue(EnumOD_SB_Config.Dfjyffj);
                    sv.Cells[12, 11].Text = se2;

                    #region 加载纳税人标识 实体操作
                    //A	登记注册类型:*小规模纳税人（工业）*
                    //B	登记注册类型:*小规模纳税人（其他）*
                    //C	登记注册类型:*小规模纳税人（商业）*
                    //D	登记注册类型:*一般纳税人*
                    //E	登记注册类型:*不区分小规模纳税人或一般纳税人*
                    //F	*不定期纳税人*
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        // Categories other than 1, 2 and 3 leave the answer cell as cleared,
                        // whereas the loader answers "是" for them.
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
                    #endregion
                }
            }
        }

        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            #region
            // The sheet only reloads when the switch came from a tab click or an explicit flag.
            // The flag is cleared below, so other activations do nothing.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet) { return; }
            SheetView sv = fpSpread1.ActiveSheet;
            // The extract button appears on every sheet except 240 and 241.
            if ((int)fpSpread1.ActiveSheet.Tag == 240 || (int)fpSpread1.ActiveSheet.Tag == 241)
            {
                tsbExtract.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;
            }
            // Row editing and the Excel template tools are shown only on sheet 241.
            if ((int)fpSpread1.ActiveSheet.Tag == 241)
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
                tsbExcelDownload.Visible = true;
                tsbExcelImport.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
                tsbExcelDownload.Visible = false;
                tsbExcelImport.Visible = false;
            }

            // Sheet 242 has formula checking switched on every time it is activated.
            if ((int)sv.Tag == 242)
            {
                tsbFormula.Visible = false;
                tsbFormula.Checked = true;
            }
            else
            {
                tsbFormula.Visible = true;
            }
            // The formula-check button is always hidden at the end, whatever the branch above set.
            tsbFormula.Visible = false;
            // Clearing the flag before the loaders run means any activation raised while loading
            // does not start a second load.
            bIsClickSheet = false;


            // This call must come first, because Load_SB_Data throws when the entry's IsLoadXML is
            // still false.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);


            // Sheet data is loaded on first activation only. After that only the formulas are
            // re-applied, as Load_SB_Data returns early.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            // The instructions text shown below the spread follows the active table number.
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            string temp = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30")
            {
                temp = OD_SB_Date.SeasonString;
            }
            // Sheets already filed for the period are locked again after each switch.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.消费税_卷烟批发).ToString(), temp);



            FarPoint.Win.Spread.CellType.DateTimeCellType ds = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            // One shared date cell type is assigned to every date cell. Its default time is taken
            // when the sheet is activated.
            ds.TimeDefault = DateTime.Now;
            // Every cell of the active sheet is visited, so the work grows with rows times columns
            // on each activation.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].CellType is FarPoint.Win.Spread.CellType.DateTimeCellType)
                    {
                        fpSpread1.ActiveSheet.Cells[i, j].CellType = ds;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 月份销售明细清单增加行
        /// </summary>
        private void AddRows()
        {
            // The row is always added to the sheet tagged 241, found by Tag, whichever sheet is
            // active.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 241)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 2, 1);
                    // A new row is inserted above the last two rows and takes the format of the
                    // row above it. Both rows are renumbered, and the new row's values are
                    // cleared. Data rows start at index 3, so with 6 rows before the call the new
                    // row sits at index 5 with serial 3, and the row above it gets serial 2.
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    sv.Cells[sv.RowCount - 2, 0].Text = (sv.RowCount - 4).ToString();
                    sv.Cells[sv.RowCount - 3, 0].Text = (sv.RowCount - 5).ToString();
                    for (int j = 1; j < sv.ColumnCount; j++)
                    {
                        // Column 0 is skipped here because it holds the serial number just
                        // written.
                        sv.Cells[sv.RowCount - 2, j].Text = "";
                    }
                    break;
                }
            }
        }

        //打印
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        //按回车
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            // SendWait blocks until the Tab key has been processed, so focus has moved before the
            // handler returns.
            if (e.KeyCode == Keys.Return)
            {
                // Pressing Enter moves to the next cell like Tab.
                SendKeys.SendWait("{Tab}");
            }
        }

        //切换 Sheet 按钮
        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            // Only the flag is set here; Save_SB_All and tsbExport_Click call this with null
            // arguments so that their own sheet switches load data.
            bIsClickSheet = true;
        }

        //选择报表
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            IList<OD_XMLFileInfoEx> lst = new List<OD_XMLFileInfoEx>();

            // The selection dialog is opened for the current period.
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }

            // The list is reloaded before the dialog opens, so the dialog starts from the stored
            // selection.
            frmOD_BB_SelEx df = new frmOD_BB_SelEx(sq);
            // 20110314 加载表格日期跟着刷新
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // The old list is kept aside so that a cancelled dialog restores it with its load and
            // edit flags intact.
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();

            df.pubXMLFileInfoLst = this.pubXMLFileLst;
            df.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.消费税_卷烟批发;

            // On OK the dialog's list becomes the form's list and the sheets are rebuilt from it.
            if (df.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> subList = df.pubXMLFileInfoLst;
                for (int i = 0; i < subList.Count; ++i)
                {
                    // Only tables ticked in the dialog are looked at, and the dialog's list then
                    // replaces the form's list.
                    if (subList[i].IsVisible == false)
                    {
                        continue;
                    }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == subList[i].OD_BB_BXX.BJC && pubXMLFileLst[i].IsVisible == false)
                        {
                            lst.Add(subList[i]);
                            break;
                        }
                    }
                }
                // Entries built by LoadOD_XMLFileInfo above start with IsLoadData false, so sheets
                // rebuilt from them load their stored data again when next activated.
                pubXMLFileLst = subList;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        //清空数据
        private void ClearData()
        {
            // Only cells whose Tag is the text "1" are cleared; all other cells keep their
            // content.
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

            // The active cell is moved one cell down and right and then back, so it ends where it
            // started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        //判断该纳税人是否存有未保存的数据
        public bool IsEditing()
        {
            // Reports whether any table still carries the unsaved-edit flag.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        //单元格值发生改变
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            #region
            // Any edit marks the active sheet as unsaved.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)this.fpSpread1.ActiveSheet.Tag, true);
            #endregion

        }
        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
            // Only sheet 241 has its totals formulas rebuilt; the totals sit in the last row,
            // columns 6 and 7, which are G and H in A1 terms.
            if ((int)fpSpread1.ActiveSheet.Tag == 241)
            {
                int rowCount = fpSpread1.ActiveSheet.RowCount;
                // With 5 or fewer rows there is a single data row, so the totals simply mirror G4
                // and H4.
                if (rowCount <= 5)
                {
                    for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 6)
                            (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i]).Formula = "G4";
                        else if (i == 7)
                            (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i]).Formula = "H4";
                    }
                }
                else
                {
                    // For more rows the formulas sum from A1 row 4 to RowCount-1, just above the
                    // totals; for example 7 rows give SUM(G4:G6) in row 7.
                    for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 6)
                            (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i]).Formula = "SUM(G4:G" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                        else if (i == 7)
                            (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i]).Formula = "SUM(H4:H" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                    }
                }
            }
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frmPro = new frmProgress();
            try
            {
                frmPro = new frmProgress()
                {
                    ProValue = 0
                    ,
                    Text = "正在保存报表..."
                };
                frmPro.Show();
                // Every sheet is activated first so that each one is loaded before the whole
                // spread is exported.
                for (int i = 0; i < fpSpread1.Sheets.Count; ++i)
                {
                    frmPro.ProValue = ((i * 100) / fpSpread1.Sheets.Count);
                    // The progress text takes the short name from pubXMLFileLst by sheet position.
                    frmPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                frmPro.Close();

            }
            catch (Exception ex)
            {
                frmPro.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                // On failure the export is skipped; per-sheet errors are logged inside the loop
                // and do not reach this catch.
                return;
            }
            // The whole spread is exported under the form's title text.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        /// <summary>
        /// 填报说明
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button's checked state and the lower panel's visibility always move together
            // here.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Changing Checked raises CheckedChanged, which stores the new state for the active
            // table and turns its formulas on or off.
            tsbFormula.Checked = !tsbFormula.Checked;
            // Toggling formula checking counts as an edit, so the sheet has to be saved again
            // before filing.
            fpSpread1_EditChange(null, null);
        }
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {

            #region 写入公式校验状态 存储属性的设置
            // The check state is stored per sheet before the formulas are turned on or off.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            //公式校验合计
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);

            // Red text marks checking as on, black as off.
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
            #endregion

        }

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            #region
            // Runs after each binding of the missing-tables grid to fill in its display-only
            // columns.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport temp = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                // The name column shows the short name followed by BSM in parentheses.
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", temp.OD_BB_BXX.BJC, temp.OD_BB_BXX.BSM);
                if (temp.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (temp.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    // Unsaved tables show a red cross in the saved column.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
            #endregion
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_Xfs_Jy_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            //快捷键esc
            if (e.KeyCode == Keys.Escape)
            {
                // Escape toggles full screen both ways through the same button handler.
                tsbFullScreen_Click(null, null);
            }
        }

        public void UpdateSBState()
        {
            // 取属期
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }
            // Lets outside callers relock filed tables for the current period after the filing
            // state changes.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.消费税_卷烟批发).ToString(), sq);
        }

        private void tsbExtract_Click(object sender, EventArgs e)
        {
            #region 金额提取方法

            //属期获取
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }

            SheetView sv = fpSpread1.ActiveSheet;
            // Extraction acts only on sheet 242; on other sheets the button does nothing.
            if ((int)sv.Tag == 242)
            { //税率读取
                // The rates are reset from configuration every time, overwriting any rates typed
                // into column 11.
                string se = new OD_SB_Config().GetValue(EnumOD_SB_Config.XFS_CJSSL);
                sv.Cells[10, 11].Text = se;

                //税率读取
                string se1 = new OD_SB_Config().GetValue(EnumOD_SB_Config.Jyffj);
                sv.Cells[11, 11].Text = se1;

                //税率读取
                string se2 = new OD_SB_Config().GetValue(EnumOD_SB_Config.Dfjyffj);
                sv.Cells[12, 11].Text = se2;

                if ((int)sv.Tag == 242)
                {
                    if ((int)sv.Tag == 242)
                    {
                        if (IFCZ(240) == "Y")
                        {
                            OD_BB_BSY bsyHZ = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 240, sq);
                            if (bsyHZ != null)
                            {
                                List<OD_XF_JYPF_NSSBPF> listHZ = BLLInstance.CreateOD_XF_JYPF_NSSBPF().GetModelList("BXH = " + bsyHZ.BXH);
                                if (listHZ != null && listHZ.Count > 0)
                                {
                                    object SPYNSE = Convert.ToDecimal(listHZ.Find(o => o.LC == 8).YNSE);

                                    sv.Cells[10, 4].Text = SPYNSE.ToString();
                                    sv.Cells[11, 4].Text = SPYNSE.ToString();
                                    sv.Cells[12, 4].Text = SPYNSE.ToString();
                                }

                            }
                        }
                    }

                }
                // The change handler is raised so that the row amounts and totals follow the
                // extracted figures.
                ChangeEventArgs ex = new ChangeEventArgs(null, 10, 4);
                // The event carries row 10, column 4, so the reminder branch is skipped and only
                // the totals are recomputed.
                fpSpread1_Change(null, ex);

                Application.DoEvents();
                fpSpread1.StopCellEditing();
            }
            #endregion
        }
        /// <summary>
        /// 导入Excel或XML数据
        /// </summary>
        private void ExcelImport()
        {

            // Import applies only to sheet 241; on other sheets nothing happens.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 241)
            {
                OpenFileDialog dlg = new OpenFileDialog();
                // The filter offers .xls workbooks and .xml files, and the branch below is chosen
                // by extension compared in lower case.
                dlg.Filter = "Excel 文件(*.xls)|*.xls|XML 文件(*.xml)|*.xml";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (Path.GetExtension(dlg.FileName).Trim().ToLower() == ".xls")
                    {
                        // The workbook is read from the first worksheet only.
                        FileStream fs = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read);
                        // HSSFWorkbook reads only the binary .xls format.
                        HSSFWorkbook wk = new HSSFWorkbook(fs);
                        HSSFSheet sheet = (HSSFSheet)wk.GetSheetAt(0);

                        // 从第一行开始读数据，第一行为标题
                        for (int j = 1; j <= sheet.LastRowNum; j++)
                        {
                            // Workbook row j goes to sheet row j+2, so row 1 of the workbook, the
                            // first after the title, fills sheet row 3.
                            HSSFRow row = (HSSFRow)sheet.GetRow(j);

                            // From the second workbook row on a sheet row is added first; unlike
                            // the XML path, existing rows are not removed before an Excel import.
                            if (j > 1)
                            {
                                AddRows();
                            }
                            for (int i = 0; i < 9; i++)
                            {
                                // Only the first 9 columns are copied. Cells that are exactly "--"
                                // are left alone.
                                if (sv.Cells[j + 2, i].Text != "--")
                                {
                                    // A missing Excel cell clears the sheet cell, so an import
                                    // does not keep stale values.
                                    if (row.GetCell(i) == null)
                                    {
                                        sv.Cells[j + 2, i].Text = string.Empty;
                                    }
                                    else
                                    {
                                        sv.Cells[j + 2, i].Text = HSSFOp.GetCellString(row.Cells[i]);
                                    }
                                }
                            }
                        }
                        // Only the Excel branch writes the import to the operation log.
                        new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-卷烟批发-卷烟批发月份销售明细清单-导入数据");

                    }
                    else if (Path.GetExtension(dlg.FileName).Trim().ToLower() == ".xml")
                    {
                        XmlDocument xdoc = new XmlDocument();
                        // With no resolver, external entities and DTDs referenced by the imported
                        // file are not fetched.
                        xdoc.XmlResolver = null;
                        xdoc.Load(dlg.FileName);
                        // Only the first element with this tag is read; if none exists the file is
                        // rejected with a warning.
                        XmlNodeList list = xdoc.GetElementsByTagName("sbbXfs2008YlxfsJypfYfXsmx");
                        if (list.Count > 0)
                        {


                            // Existing list rows are reduced to one empty data row before the XML
                            // rows are written.
                            DeleteRow(sv);

                            // Every child except the last becomes a data row starting at index 3.
                            // The last child holds only the two totals, written to columns 6 and
                            // 7.
                            for (int j = 0; j < list[0].ChildNodes.Count; j++)
                            {
                                XmlNode node = list[0].ChildNodes[j];
                                // With n children, n-1 detail rows fill rows 3 to n+1 and the
                                // totals go to row n+2, the last row; for example 3 children fill
                                // rows 3 and 4 and put the totals on row 5.
                                if (j != list[0].ChildNodes.Count - 1)
                                {
                                    if (j >= 1)
                                    {
                                        AddRows();
                                    }
                                    if (!sv.Cells[j + 3, 0].Text.Contains("--"))
                                    {
                                        // The serial number is rebuilt from the position rather
                                        // than read from the file.
                                        sv.Cells[j + 3, 0].Text = (j + 1).ToString();
                                    }
                                    if (!sv.Cells[j + 3, 1].Text.Contains("--"))
                                    {
                                        // The detail nodes are read by position: 3 is the type
                                        // code, 0 and 1 are text, 2 is the category code, and 4 to
                                        // 7 are the price, quantity, amount and remark. The file
                                        // must keep this child order.
                                        sv.Cells[j + 3, 1].Text = OD_BB_CodeToText.OD_XF_JYPF_NSSBPFMXB_JYLXMC(node.ChildNodes[3].InnerText);
                                    }
                                    if (!sv.Cells[j + 3, 2].Text.Contains("--"))
                                    {
                                        sv.Cells[j + 3, 2].Text = node.ChildNodes[0].InnerText;
                                    }
                                    if (!sv.Cells[j + 3, 3].Text.Contains("--"))
                                    {
                                        sv.Cells[j + 3, 3].Text = node.ChildNodes[1].InnerText;
                                    }
                                    if (!sv.Cells[j + 3, 4].Text.Contains("--"))
                                    {
                                        sv.Cells[j + 3, 4].Text = OD_BB_CodeToText.OD_XF_JYPF_NSSBPFMXB_JYLBMC(node.ChildNodes[2].InnerText);
                                    }
                                    if (!sv.Cells[j + 3, 5].Text.Contains("--"))
                                    {
                                        sv.Cells[j + 3, 5].Text = node.ChildNodes[4].InnerText;
                                    }
                                    if (!sv.Cells[j + 3, 6].Text.Contains("--"))
                                    {
                                        sv.Cells[j + 3, 6].Text = node.ChildNodes[5].InnerText;
                                    }
                                    if (!sv.Cells[j + 3, 7].Text.Contains("--"))
                                    {
                                        sv.Cells[j + 3, 7].Text = node.ChildNodes[6].InnerText;
                                    }
                                    if (!sv.Cells[j + 3, 8].Text.Contains("--"))
                                    {
                                        sv.Cells[j + 3, 8].Text = node.ChildNodes[7].InnerText;
                                    }
                                }
                                else
                                {
                                    if (!sv.Cells[j + 3, 6].Text.Contains("--"))
                                    {
                                        sv.Cells[j + 3, 6].Text = node.ChildNodes[0].InnerText;
                                    }
                                    if (!sv.Cells[j + 3, 7].Text.Contains("--"))
                                    {
                                        sv.Cells[j + 3, 7].Text = node.ChildNodes[1].InnerText;
                                    }
                                }
                                fpSpread1.StopCellEditing();
                            }
                        }
                        else
                        {
                            MessageEx.ShowWarnMsg("文件格式不符，无法导入！");
                        }
                    }
                }
            }

        }
        private void DeleteRow(SheetView sv)
        {
            // The count is captured once, so the loop bound does not shrink as rows are removed;
            // for example 8 rows lead to three removals at index 4, leaving 5.
            int count = sv.Rows.Count;
            // Rows are removed at index 4 until 5 rows remain. This leaves one data row at index 3
            // above the totals row, and that row's values are then cleared.
            for (int j = 4; j < count; j++)
            {
                if (count > 5 && j < count - 1)
                {
                    sv.Rows[4].Remove();
                }
            }
            // Columns 0, 1 and 4 of the remaining data row are not cleared here; the XML import
            // overwrites them next.
            sv.Cells[3, 2].Text = string.Empty;
            sv.Cells[3, 3].Text = string.Empty;
            sv.Cells[3, 5].Text = string.Empty;
            sv.Cells[3, 6].Text = string.Empty;
            sv.Cells[3, 7].Text = string.Empty;
            sv.Cells[3, 8].Text = string.Empty;
        }
        //导入
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch
            {
                // Any import error gives one general message, and the exception details are not
                // shown.
                MessageEx.ShowErrorMsg("导入数据发生错误！");
            }
        }

        private void ExcelDownload()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel 文件(*.xls)|*.xls";
            byte[] Filebuffer = Encoding.Default.GetBytes("消费税-卷烟-月份销售明细清单-下载模板");
            FileStream fs;
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                default: throw new Exception("表代号错误");
                case 241:
                    //取属期
                    string sq = OD_SB_Date.MonthString;
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30")
                    {
                        sq = OD_SB_Date.SeasonString;
                    }
                    // The suggested file name and the dialog title both start with the period
                    // string.
                    dlg.FileName = dlg.Title = sq + "消费税-卷烟-月份销售明细清单-模板";
                    // Only table 241 has a template. Any other sheet throws, and the caller
                    // reports that as an error.
                    Filebuffer = Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources.XF_JY;
                    break;
            }
            if (dlg.ShowDialog() == DialogResult.OK)
            {

                // An existing file at the chosen path is overwritten.
                fs = new FileStream(dlg.FileName, FileMode.Create, FileAccess.Write);
                // The template resource bytes are written out unchanged.
                fs.Write(Filebuffer, 0, Filebuffer.Length);
                fs.Close();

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
                MessageEx.ShowErrorMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // Only sheet 242 reacts to changes; change events on every other sheet end here.
            if ((int)fpSpread1.ActiveSheet.Tag == 242)
            {
                //增值税减征优惠处理 优免金额的 特殊性加载
                if (e != null && e.Row == sv.RowCount - 6 && e.Column == 9)
                {
                    // The answer is read as an object, and Convert.ToInt32 below turns it into a
                    // number for the checks, throwing if it is not numeric.
                    object reductionChoice = sv.Cells[sv.RowCount - 6, 9].Value;


                    // Category 1 is reminded when it answers 0, and categories 2 and 3 when they
                    // answer 1; the message is only informational and the value is kept.
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        if (reductionChoice != null)
                        {
                            if (Convert.ToInt32(reductionChoice) == 0)
                            {
                                MessageEx.ShowInfoMsg("“增值税一般纳税人不适用增值税小规模纳税人减征政策，是否确定要申报减征优惠”");
                            }
                        }
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 2)
                    {
                        if (reductionChoice != null)
                        {
                            if (Convert.ToInt32(reductionChoice) == 1)
                            {
                                MessageEx.ShowInfoMsg("“增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记的，自逾期次月起不再适用减征优惠”");
                            }
                        }
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 3)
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

                // Totals are recomputed on every change to sheet 242, whichever cell changed; the
                // direct calls elsewhere in this form rely on that.
                Cumulative_OD_XF_Com_Fjsfb();

            }

        }

        private void tsbAddLine_OD_XF_Com_Fjsfb()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)fpSpread1.ActiveSheet.Tag == 242)
            {
                // A row is inserted above the footer block at RowCount-7 and takes the layout of
                // the row above it. Its values are then blanked, except for the last column.
                sv.AddRows(sv.RowCount - 7, 1);
                // For example, with 20 rows the new row goes in at index 13 and copies row 12, and
                // the totals row moves down to 14.
                sv.CopyRange(sv.RowCount - 9, 0, sv.RowCount - 8, 0, 1, sv.ColumnCount, false);


                for (int j = 0; j < sv.ColumnCount - 1; j++)
                {
                    sv.Cells[sv.RowCount - 8, j].Text = "";
                }
            }
        }
        private void Cumulative_OD_XF_Com_Fjsfb()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)fpSpread1.ActiveSheet.Tag == 242)
            {
                // All seven accumulators start at zero, and the three bR values carry over between
                // passes of the loop below.
                decimal BQYNSE = 0.00M;
                decimal JME = 0.00M;
                decimal BQYJSE = 0.00M;
                decimal BQYBTSE = 0.00M;
                decimal bRJME = 0.00M;
                decimal bRBQYJSE = 0.00M;
                decimal bRBQYBTSE = 0.00M;
                // The per-row amounts in column 20 are only recomputed when the choice cell has a
                // value. If it is null, the old column-20 figures stay and are only summed.
                object ggg = sv.Cells[sv.RowCount - 6, 9].Value;
                if (ggg != null)
                {
                    // This loop runs through RowCount-7 inclusive, but the totals row's column-20
                    // value is overwritten by the sum written afterwards.
                    for (int l = 10; l <= sv.RowCount - 7; l++)
                    {
                        // bRJME takes column 14 and bRBQYJSE column 18 of the same row.
                        bRJME = OD_DataConvert.GetDecimalFromCellText(sv.Cells[l, 14].Text);
                        bRBQYJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[l, 18].Text);
                        if (Convert.ToInt32(ggg) == 0)
                        {
                            // When the choice cell at row RowCount-6, column 9 holds 0, each row
                            // gets half of (column 14 minus column 18), rounded to 2 places with
                            // halves away from zero. For example, 100.00 and 20.00 give 40.00.
                            // When it holds 1, the row gets 0.00. Any other value keeps the
                            // previous row's result, because bRBQYBTSE is not reset inside the
                            // loop.
                            bRBQYBTSE = Math.Round((bRJME - bRBQYJSE) * 0.5M, 2, MidpointRounding.AwayFromZero);
                        }
                        else if (Convert.ToInt32(ggg) == 1)
                        {
                            bRBQYBTSE = 0.00M;
                        }
                        sv.Cells[l, 20].Text = bRBQYBTSE.ToString();
                    }
                }
                // The totals sum data rows 10 up to RowCount-8. They are written into row
                // RowCount-7, so that row is kept out of its own sum.
                for (int i = 10; i < sv.RowCount - 7; i++)
                {
                    BQYNSE += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                    JME += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text);
                    // The column-20 total sums the per-row figures just computed, while column 22
                    // sums whatever the rows already hold.
                    BQYJSE += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 20].Text);
                    BQYBTSE += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 22].Text);
                }

                // The four totals are written as plain decimal text without number formatting.
                sv.Cells[sv.RowCount - 7, 14].Text = Convert.ToString(BQYNSE);
                sv.Cells[sv.RowCount - 7, 18].Text = Convert.ToString(JME);
                sv.Cells[sv.RowCount - 7, 20].Text = Convert.ToString(BQYJSE);
                sv.Cells[sv.RowCount - 7, 22].Text = Convert.ToString(BQYBTSE);
            }
        }

        private void RemoveRows_OD_XF_Com_Fjsfb()
        {
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            // For example, 20 rows lose rows 11 to 13 on the first pass; later passes see 17 rows
            // and remove nothing.
            for (int i = 10; i <= sv.RowCount - 6; i++)
            {
                if (fpSpread1.ActiveSheet.RowCount > 17)
                {
                    // The extra data rows after row 11 are removed in one call, leaving the sheet
                    // at 17 rows. Row 10 is then emptied.
                    fpSpread1.ActiveSheet.RemoveRows(11, fpSpread1.ActiveSheet.RowCount - 17);
                }
            }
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

        private void tsbAddLine_OD_XF_Com_dqdqzxsbb_JYPF()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)fpSpread1.ActiveSheet.Tag == 2401)
            {
                // The new row enters at RowCount-3 and receives a copy of the row below it, the
                // old last data row pushed down to RowCount-2, which is then blanked except for
                // its last column.
                sv.AddRows(sv.RowCount - 2, 1);
                sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                for (int j = 0; j < sv.ColumnCount - 1; j++)
                {
                    sv.Cells[sv.RowCount - 2, j].Text = "";
                }
            }
        }

        #endregion

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {

            fpSpread1.StopCellEditing();
            var sv = fpSpread1.ActiveSheet;

            //消费税附加税
            if ((int)sv.Tag == 242)
            {
                // Relief-code pickers open only from column 15 of the data rows, from row 10 up to
                // but not including the totals row at RowCount-7.
                if (e.Column == 15 && (e.Row >= 10 && e.Row < fpSpread1.ActiveSheet.RowCount - 7))
                {
                    // The first five characters of the levy code choose which relief-code list
                    // opens.
                    if (!string.IsNullOrEmpty(sv.Cells[e.Row, 0].Text) && OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[e.Row, 0].Text).Substring(0, 5) == "10109")
                    {
                        // The first five characters of the levy code choose one of three lists, so
                        // Substring needs a code at least five characters long; the picker
                        // receives the spread, row and column and is shown modally with this form
                        // as owner.
                        frmOD_BB_ComLstset frm = new frmOD_BB_ComLstset("cjs_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                    else if (!string.IsNullOrEmpty(sv.Cells[e.Row, 0].Text) && OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[e.Row, 0].Text).Substring(0, 5) == "30203")
                    {
                        frmOD_BB_ComLstset frm = new frmOD_BB_ComLstset("jyffj_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                    else if (!string.IsNullOrEmpty(sv.Cells[e.Row, 0].Text) && OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[e.Row, 0].Text).Substring(0, 5) == "30216")
                    {
                        frmOD_BB_ComLstset frm = new frmOD_BB_ComLstset("dfjyffj_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                }
            }

            //消费税及附加税
            if ((int)sv.Tag == 2401)
            {
                // On sheet 2401 the picker opens from column 11 of rows 4 to RowCount-2, and only
                // after FxIfCanEditMsg allows editing.
                if (e.Column == 11 && (e.Row >= 4 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2))
                {
                    if (!OD_SB_Declare.FxIfCanEditMsg(1)) return;

                    frmOD_BB_ComLst s = new frmOD_BB_ComLst(fpSpread1, e.Row, e.Column);
                    string index = sv.Cells[e.Row, 0].Text.Trim();
                    if (!string.IsNullOrEmpty(index))
                    {
                        // The levy name picks the relief list type. Unmatched or empty names fall
                        // back to "dqdejm".
                        if (index.Contains("个人所得税"))
                        {
                            s.Type = "grsds_dqdejm";
                        }
                        else if (index.Contains("城市维护建设税"))
                        {
                            s.Type = "cjs_dqdejm";
                        }
                        else if (index.Contains("教育费附加"))
                        {
                            s.Type = "jyffj_dqdejm";
                        }
                        else if (index.Contains("地方教育附加"))
                        {
                            s.Type = "dfjyffj_dqdejm";
                        }
                        else
                        {
                            s.Type = "dqdejm";
                        }
                    }
                    else
                    {
                        s.Type = "dqdejm";
                    }
                    s.Owner = this;
                    s.ShowDialog();
                }
            }

        }

        #region 更正申报
        /// <summary>
        /// 更正申报Click方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gzsbDeclare_Click_Click(object sender, EventArgs e)
        {
            #region 校验公共部分
            #region 校验是否为当前有效属期
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            // The month and year are cut from fixed positions of the "yyyy-MM-dd" text, so that
            // format must not change.
            int nowMonth = int.Parse(today.Substring(5, 2));
            int nowYear = int.Parse(today.Substring(0, 4));

            int sqMonth;
            //判断增值税适用不同天期类型的属期
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30")
            {
                // In quarterly mode only January, April, July and October are checked. A
                // correction started in any other month skips this period check entirely.
                switch (nowMonth)
                {
                    case 1:
                    case 4:
                    case 7:
                    case 10:

                        //季申报期：1月属期为上季度的属期 3 6 9 12 特制 零点操作
                        sqMonth = int.Parse(OD_SB_Date.SeasonEndString.Substring(5, 2).ToString());
                        // December is mapped to 0 so that a January run (nowMonth - 1 = 0) still
                        // matches a period ending in December. For example, running in April with
                        // a quarter ending in month 3 passes, since 4 - 1 = 3.
                        if (sqMonth == 12)
                        {
                            sqMonth = 0;
                        }
                        if (nowMonth - 1 != sqMonth)
                        {
                            MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                            return;
                        }
                        break;
                }
            }
            //按月操作
            else
            {
                // The month comes from characters 5 and 6 of MonthEndString, which therefore must
                // begin with a yyyy-MM date.
                sqMonth = int.Parse(OD_SB_Date.MonthEndString.Substring(5, 2).ToString());
                // Monthly mode has the same rule. For example, running in March needs a period
                // that ends in month 2, and running in January needs one that ends in month 12.
                if (sqMonth == 12)
                {
                    sqMonth = 0;
                }
                if (nowMonth - 1 != sqMonth)
                {
                    MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                    return;
                }
            }
            #endregion
            #region 本地申报状态为申报成功时须先重置
            // The cached list of filing records is searched for this form's voucher code.
            List<FxSbqcxx> list = FxObjTemp.pubFxSbqcxx;
            FxSbqcxx model = list.FirstOrDefault(o => o.YzpzzlDm == "BDA0610017");

            // A correction is refused while the local record for this voucher code still says
            // filing succeeded. The user has to reset it first.
            if (model != null && model.SbResult == "申报成功")
            {
                MessageEx.ShowWarnMsg("请先重置本地申报状态！");
                return;
            }
            #endregion
            #endregion



            #region 主代码操作
            try
            {
                //申报更正请求(DJXH, SBUUID, SCENCE_CS)

                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                //获取属期
                string sq = OD_SB_Date.MonthString;
                string start = "";
                string end = "";

                // Start and end dates come from the same quarterly-or-monthly choice as the period
                // string.
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30")
                {
                    sq = OD_SB_Date.SeasonString;
                    start = OD_SB_Date.SeasonStartString;
                    end = OD_SB_Date.SeasonEndString;
                }
                else
                {
                    //获取属期
                    sq = OD_SB_Date.MonthString;
                    start = OD_SB_Date.MonthStartString;
                    end = OD_SB_Date.MonthEndString;
                }
                // The request template is read from the OnlineDeclare\SBMBG3 folder under the
                // application directory.
                xml.Load(Application.StartupPath + "\\OnlineDeclare\\SBMBG3\\Gz.xml");
                // The whole template is taken as text so that its placeholders can be replaced by
                // plain string substitution.
                string str_sendtoserver = xml.InnerXml.ToString();
                str_sendtoserver = str_sendtoserver.Replace("---sssqq---", start);
                str_sendtoserver = str_sendtoserver.Replace("---sssqz---", end);
                str_sendtoserver = str_sendtoserver.Replace("---yzpzzldm---", "BDA0610017");


                // The first call asks the service for the identifiers of the original filing. The
                // second call sends the corrected return together with those identifiers.
                FxResult result = new FxSoap().RunSbNew(FxServiceID.SB_Sbuuidcx, str_sendtoserver, GetYJN());

                // On a failed lookup the service's message is shown and logged, and nothing is
                // submitted.
                if (result.Flag) //返回成功，解析返回的xml
                {
                    xml = new XmlDocument();
                    xml.XmlResolver = null;
                    xml.InnerXml = result.Value.ToString();
                    // GetNodeByPath locates nsrxxVO under the taxML root of the reply.
                    XmlNode root = XmlOpr.GetNodeByPath(xml, "taxML/nsrxxVO");
                    // The seven values are read by child position, not by name. The reply's
                    // nsrxxVO children must therefore arrive in this order.
                    string pzxh = root.ChildNodes.Item(0).InnerText;//凭证序号
                    string sbuuid = root.ChildNodes.Item(1).InnerText;//SBUUID
                    string scenceCs = root.ChildNodes.Item(2).InnerText;//场次
                    string djxh = root.ChildNodes.Item(3).InnerText;//登记序号
                    string sbrq1 = root.ChildNodes.Item(4).InnerText;//申报日期
                    string yzpzzlDm = root.ChildNodes.Item(5).InnerText;//凭证种类
                    string sbsxDm = root.ChildNodes.Item(6).InnerText;//申报属性dm
                    //获取当前原始申报 税额
                    XmlNodeList nodes = xml.GetElementsByTagName("ybtse");
                    // The first filing's amount is the text of the first child of the first ybtse
                    // element in the reply.
                    string ysbtse = nodes[0].ChildNodes.Item(0).InnerText.ToString();
                    // The seven identifiers are wrapped into a block that is spliced into the new
                    // return before submitting.
                    string strNsrxxVO = PostNsrxxVO(pzxh, sbuuid, scenceCs, djxh, sbrq1, yzpzzlDm, sbsxDm);
                    //获取税费信息
                    string xml1 = new SB_PackData_XFNew().GetBwData(GetYJN());
                    // Pd yields "0" when the amount cannot be read, so an unreadable return is
                    // compared as zero.
                    string newxml = Pd(xml1);
                    //和申报后的税额进行对比，对比成功后进行业务操作
                    if (Convert.ToDouble(newxml) >= Convert.ToDouble(ysbtse))
                    {
                        try
                        {
                            // The built block ends with its own closing taxML tag. Replacing the
                            // payload's closing tag therefore places nsrxxVO inside the root
                            // element.
                            xml1 = xml1.Replace("</taxML>", strNsrxxVO);
                            //申报
                            FxResult result1 = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzXfs", xml1, GetYJN());
                            // A successful call can still carry a rejection, which is checked
                            // before success is reported.
                            if (result1.Flag)
                            {
                                try
                                {
                                    xml = new XmlDocument();
                                    xml.XmlResolver = null;
                                    xml.InnerXml = result1.Value;
                                    XmlNode rootWbcscj_resp = XmlOpr.GetNodeByPath(xml, "taxML/SBWbcsHqbdxxJgVO/bdjg");
                                    XmlNode rootWbcscjNrgrid_item = XmlOpr.GetNodeByPath(xml, "taxML/SBWbcsHqbdxxJgVO/SBWbcsHqbdxxJgNrGrid");
                                    StringBuilder sb = new StringBuilder();
                                    // A "N" result means the service rejected the data. Each
                                    // rejection item contributes its first four children as two
                                    // lines to the message.
                                    if (rootWbcscj_resp != null && rootWbcscj_resp.InnerText == "N")
                                    {
                                        for (int i = 0; i < rootWbcscjNrgrid_item.ChildNodes.Count; i++)
                                        {
                                            XmlNode xx = rootWbcscjNrgrid_item.ChildNodes[i];
                                            sb.AppendLine();
                                            sb.Append(xx.ChildNodes[0].InnerText);
                                            sb.AppendLine(xx.ChildNodes[1].InnerText);
                                            sb.Append(xx.ChildNodes[2].InnerText);
                                            sb.AppendLine(xx.ChildNodes[3].InnerText);
                                        }
                                        // The rejection text is shown in the result dialog as a
                                        // failed result, and the method returns without recording
                                        // anything.
                                        frmOD_SB_DeclareRst rst = new frmOD_SB_DeclareRst() { FxResult = new FxResult() { Flag = false, Value = sb.ToString() } };
                                        rst.ShowDialog();
                                        return;
                                    }
                                }
                                catch (Exception) { throw; }

                                MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                //写入申报管理数据
                                WriteSBGL("消费税", "1", GetSQ("消费税"));
                                // After recording the filing, the welcome form's list is rebuilt
                                // and the open list form is refreshed if it implements
                                // IFxRfsQingce.
                                new frmODWelcome().ConstructFxQingce();
                                var z1 = FxObjTemp.FrmQingce as IFxRfsQingce;
                                if (z1 != null) z1.RefreshQc();
                                // Filed tables of the current period are locked at once.
                                FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.消费税_卷烟批发).ToString(), GetSQ("消费税"));
                            }
                            else
                            {
                                // A failed submit shows the service's own result in the result
                                // dialog.
                                new frmOD_SB_DeclareRst() { FxResult = result1 }.ShowDialog();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageEx.ShowErrorMsg("申报过程出错！\r\n" + ex.Message + "\r\n");//执行错误跳转页面
                        }
                    }
                    else
                    {
                        // A lower corrected amount is refused, and the message shows both amounts
                        // as numbers.
                        MessageEx.ShowWarnMsg("您更正的应补退税额" + Convert.ToDouble(newxml) + "元必须大于等于您第一次申报成功的应补退税额" + Convert.ToDouble(ysbtse) + "元！");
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
                // Errors outside the inner try are only logged; the user sees no message.
                Log.Error(ex);


            }
            #endregion
        }
        private string GetSQ(string SZ)
        {
            // Only "消费税" is recognised; any other tax name yields null.
            switch (SZ)
            {
                case "消费税":
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30") return OD_SB_Date.SeasonString;
                    return OD_SB_Date.MonthString;


                default: return null;
            }
        }

        private EnumMonthSeasonYear GetYJN()
        {
            // The quarterly code maps to the season value and every other setting to the month
            // value, matching the other period helpers.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30")
            {
                return EnumMonthSeasonYear.季度;
            }
            else
            {
                return EnumMonthSeasonYear.月份;
            }


        }

        /// <summary>
        /// 变换报文
        /// </summary>
        /// <returns></returns>
        private string PostNsrxxVO(string pzxh, string sbuuid, string scenceCs, string djxh, string sbrq1, string yzpzzlDm, string sbsxDm1)
        {
            // The values are inserted without XML escaping, so they must not contain markup
            // characters.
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
            sb.Append("</taxML>");
            return sb.ToString();
        }

        /// <summary>
        /// 解析返回值
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        private string Pd(string xml)
        {
            double el = 0;
            try
            {
                XmlDocument xmlDoc1 = new XmlDocument();
                xmlDoc1.XmlResolver = null;
                xmlDoc1.InnerXml = xml;
                // The amount is the fifth child of the first sbsjxxForm2 element; a missing
                // element or child throws, is logged, and leaves the result at 0.
                XmlNodeList xmlNode1 = xmlDoc1.GetElementsByTagName("sbsjxxForm2");
                string sy = xmlNode1[0].ChildNodes.Item(4).InnerText.ToString();
                el = Convert.ToDouble(sy);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            // The number is turned back into text, which the caller converts to double again for
            // its comparison.
            return el.ToString();
        }

        /// <summary>
        /// 查询条件中的文本值转义单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubling single quotes keeps a value inside its quoted SQL literal. A null value
            // stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 本地申报资料库增加申报数据
        /// </summary>
        /// <param name="SZ">税种</param>
        /// <param name="qjlsh">是否启用流水0不自动增加 1自动增加</param>
        /// <param name="sssq">属期</param>
        private void WriteSBGL(string SZ, string qjlsh, string sssq)
        {
            //判断是季度  还是按月
            EnumMonthSeasonYear temp = GetYJN();
            //获取当前的属期
            string sss = FxOdConvert.GetYzpmdmFromOD(SZ, temp); ;
            //判断是否重复
            IList<OD_SB_SBXX> lst = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and ZSXM_DM='{1}' and SSSQ='{2}'", SqlText(PublicInfo.Sys_Comp.NSRSBH), SqlText(sss), SqlText(sssq)));
            // Every local filing record for this taxpayer, tax code and period is deleted before
            // the new one is added.
            foreach (OD_SB_SBXX item in lst)
            {
                //删除原先的属期数据
                OD_SB_SBXX item1 = item;
                BLLInstance.CreateOD_SB_SBXX().Delete(item1.BXH);
            }

            #region 填充SB_SBXX
            // qjlsh1 becomes the CLYCDM value: "0" when running numbering is off and "1" when it
            // is on.
            string qjlsh1 = "0";
            // With running numbering on, the new number is the highest existing QJLSH plus one.
            // For example, existing 7, 12 and 9 give 13. With no existing records, the incoming
            // "1" is kept.
            if (qjlsh == "1")
            {
                qjlsh1 = "1";
                IList<OD_SB_SBXX> sblst = BLLInstance.CreateOD_SB_SBXX().GetModelList("");
                if (sblst != null && sblst.Count > 0)
                {
                    // The ordering runs on the numeric value of QJLSH. Convert.ToInt64 throws if
                    // the highest value is not a number.
                    sblst = sblst.OrderBy(o => { long v; long.TryParse(o.QJLSH, out v); return v; }).ToList();
                    qjlsh = (Convert.ToInt64(sblst[sblst.Count - 1].QJLSH) + 1).ToString();
                }
            }
            // Most amounts are zero and most codes empty; ZZSQ is the last day of the month held
            // by OD_SB_Date, built with DaysInMonth, so a 30-day month ends on day 30.
            OD_SB_SBXX model = new OD_SB_SBXX()
            {
                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                PZZL_DM = "",
                ZSXM_DM = sss,
                SSSQ = sssq,
                QJLSH = qjlsh,
                SBBZ = 1,
                JZPath = "",
                SBRQ = DateTime.Now,
                QSSQ = OD_SB_Date.MonthDate,
                ZZSQ = new DateTime(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt, DateTime.DaysInMonth(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt)),
                MSXSE = 0.00M,
                CKMSXSE = 0.00M,
                CKMDTXSE = 0.00M,
                QMLDS = 0.00M,
                QBXSSR = 0.00M,
                YSXSSR = 0.00M,
                YNSE = 0.00M,
                YJSE = 0.00M,
                YBTSE = 0.00M,
                JMSR = 0.00M,
                JMSE = 0.00M,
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
                KKJE = 0.00M,
                CLTIMESTAMP = OD_SB_Date.MonthDate,
                CLYCDM = qjlsh1,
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
                JMZT = string.Empty
            };
            // Only the consumption tax name leads to a new record; for any other name the old
            // records are deleted above and nothing is added.
            if (SZ == "消费税")
            {
                // The SZLB value is copied from the report metadata record numbered 214.
                model.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(214).SZLB;

                model.PZZL_DM = "296";
                //判断是否重复
                IList<OD_SB_SBXX> lst1 = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", SqlText(PublicInfo.Sys_Comp.NSRSBH), SqlText(model.PZZL_DM), SqlText(model.SSSQ)));

                // A second clean-up removes records with the same voucher type and period before
                // the add.
                foreach (OD_SB_SBXX item in lst1)
                {
                    //删除原先的属期数据
                    OD_SB_SBXX item1 = item;
                    BLLInstance.CreateOD_SB_SBXX().Delete(item1.BXH);
                }
                BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// 触发指定单元格的变更事件
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        public void changeEventTrigger(int row, int col)
        {
            // Replays a cell change through fpSpread1_Change with the given row and column and a
            // null sender, as if the cell had been edited.
            ChangeEventArgs ex = new ChangeEventArgs(null, row, col);
            fpSpread1_Change(null, ex);
        }

        /// <summary>
        /// 移除行后重设相应的行公式
        /// </summary>
        private void AddLineFormula()
        {
            var sv = fpSpread1.ActiveSheet;
            //消费税及附加税
            if ((int)sv.Tag == 2401)
            {
                int RowCount = sv.RowCount;

                // With 6 rows there is one data row, index 4, so only its formula is set.
                if (RowCount == 6)
                {
                    sv.Cells[4, 14].Formula = string.Format("J5-M5-N5");
                }
                else
                {
                    // Rows 4 to RowCount-2 each get a formula on their own A1 row, and the last
                    // row is left as it is.
                    for (int i = 4; i < sv.RowCount - 1; i++)
                    {
                        // Each row's column 14 is set to J-M-N of its own row. Index 4 is A1 row
                        // 5, so it gets J5-M5-N5.
                        sv.Cells[i, 14].Formula = "J" + (i + 1) + "-M" + (i + 1) + "-N" + (i + 1);
                    }
                }
            }
        }

        #region 控件
        /// <summary>
        /// Container for designer components; Dispose releases it when the form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbDeclare;
        private System.Windows.Forms.ToolStripButton tsbFeedback;
        private System.Windows.Forms.ToolStripButton tsbAddLine;
        private System.Windows.Forms.ToolStripButton tsbDeleteLine;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbExtract;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.SplitContainer scTBSM;
        /// <summary>
        /// The single spread holds every table as one sheet, and each sheet's Tag is its table
        /// number.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        /// <summary>
        /// Formula-check toggle; its Checked state is stored per table and restored from SFGSJY
        /// when a saved table loads.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.TabControl tcInfo;
        private System.Windows.Forms.TabPage tpTBSM;
        private System.Windows.Forms.TextBox txtTBSM;
        private System.Windows.Forms.TabPage tpBXX;
        /// <summary>
        /// Lists tables that are required but still unsaved after filing; it is bound in
        /// tsbDeclare_Click.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOD_BB_BXXBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsMust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsSaved;
        private System.Windows.Forms.TabPage tpSHJG;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        /// <summary>
        /// Shows the check results returned by the declaration dialog.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;
        private System.Windows.Forms.ToolStripButton tsbExcelDownload;
        private System.Windows.Forms.ToolStripButton tsbExcelImport;
        /// <summary>
        /// The correction-filing button; its Click runs gzsbDeclare_Click_Click.
        /// </summary>
        private System.Windows.Forms.ToolStripButton gzsbDeclare_Click;
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not when the form is
            // finalized.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化界面控件
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOD_Xfs_Jy));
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
            this.gzsbDeclare_Click = new System.Windows.Forms.ToolStripButton();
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
            this.colOD_BB_BXXBSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.gzsbDeclare_Click,
            this.tsbFeedback,
            this.tsbFormula,
            this.tsbTBSM,
            this.tsbPrint,
            this.tsbExport,
            this.tsbFullScreen});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1321, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSelect
            // 
            this.tsbSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelect.Image")));
            this.tsbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new System.Drawing.Size(93, 24);
            this.tsbSelect.Text = "选择报表";
            this.tsbSelect.Click += new System.EventHandler(this.tsbSelect_Click);
            // 
            // tsbExcelDownload
            // 
            this.tsbExcelDownload.Image = Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources.Excel;
            this.tsbExcelDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcelDownload.Name = "tsbExcelDownload";
            this.tsbExcelDownload.Size = new System.Drawing.Size(93, 24);
            this.tsbExcelDownload.Text = "模板下载";
            this.tsbExcelDownload.Click += new System.EventHandler(this.tsbExcelDownload_Click);
            // 
            // tsbExcelImport
            // 
            this.tsbExcelImport.Image = Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources.Excel;
            this.tsbExcelImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcelImport.Name = "tsbExcelImport";
            this.tsbExcelImport.Size = new System.Drawing.Size(63, 24);
            this.tsbExcelImport.Text = "导入";
            this.tsbExcelImport.Click += new System.EventHandler(this.tsbExcelImport_Click);
            // 
            // tsbExtract
            // 
            this.tsbExtract.Image = ((System.Drawing.Image)(resources.GetObject("tsbExtract.Image")));
            this.tsbExtract.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExtract.Name = "tsbExtract";
            this.tsbExtract.Size = new System.Drawing.Size(63, 24);
            this.tsbExtract.Text = "提取";
            this.tsbExtract.Click += new System.EventHandler(this.tsbExtract_Click);
            // 
            // tsbAddLine
            // 
            this.tsbAddLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddLine.Image")));
            this.tsbAddLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddLine.Name = "tsbAddLine";
            this.tsbAddLine.Size = new System.Drawing.Size(78, 24);
            this.tsbAddLine.Text = "增加行";
            this.tsbAddLine.Click += new System.EventHandler(this.tsbAddLine_Click);
            // 
            // tsbDeleteLine
            // 
            this.tsbDeleteLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteLine.Image")));
            this.tsbDeleteLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteLine.Name = "tsbDeleteLine";
            this.tsbDeleteLine.Size = new System.Drawing.Size(78, 24);
            this.tsbDeleteLine.Text = "删除行";
            this.tsbDeleteLine.Click += new System.EventHandler(this.tsbDeleteLine_Click);
            // 
            // tsbClear
            // 
            this.tsbClear.Image = ((System.Drawing.Image)(resources.GetObject("tsbClear.Image")));
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(63, 24);
            this.tsbClear.Text = "重填";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(63, 24);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbDeclare
            // 
            this.tsbDeclare.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeclare.Image")));
            this.tsbDeclare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeclare.Name = "tsbDeclare";
            this.tsbDeclare.Size = new System.Drawing.Size(63, 24);
            this.tsbDeclare.Text = "申报";
            this.tsbDeclare.Click += new System.EventHandler(this.tsbDeclare_Click);
            // 
            // gzsbDeclare_Click
            // 
            this.gzsbDeclare_Click.Image = Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._10;
            this.gzsbDeclare_Click.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.gzsbDeclare_Click.Name = "gzsbDeclare_Click";
            this.gzsbDeclare_Click.Size = new System.Drawing.Size(93, 24);
            this.gzsbDeclare_Click.Text = "更正申报";
            this.gzsbDeclare_Click.Click += new System.EventHandler(this.gzsbDeclare_Click_Click);
            // 
            // tsbFeedback
            // 
            this.tsbFeedback.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeedback.Image")));
            this.tsbFeedback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeedback.Name = "tsbFeedback";
            this.tsbFeedback.Size = new System.Drawing.Size(63, 24);
            this.tsbFeedback.Text = "反馈";
            this.tsbFeedback.Click += new System.EventHandler(this.tsbFeedback_Click);
            // 
            // tsbFormula
            // 
            this.tsbFormula.Checked = true;
            this.tsbFormula.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbFormula.Image = Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources.Formula;
            this.tsbFormula.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFormula.Name = "tsbFormula";
            this.tsbFormula.Size = new System.Drawing.Size(93, 24);
            this.tsbFormula.Text = "公式校验";
            this.tsbFormula.CheckedChanged += new System.EventHandler(this.tsbFormula_CheckedChanged);
            this.tsbFormula.Click += new System.EventHandler(this.tsbFormula_Click);
            // 
            // tsbTBSM
            // 
            this.tsbTBSM.Image = Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._15;
            this.tsbTBSM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTBSM.Name = "tsbTBSM";
            this.tsbTBSM.Size = new System.Drawing.Size(93, 24);
            this.tsbTBSM.Text = "填报说明";
            this.tsbTBSM.Click += new System.EventHandler(this.tsbTBSM_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(63, 24);
            this.tsbPrint.Text = "打印";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbExport
            // 
            this.tsbExport.Image = ((System.Drawing.Image)(resources.GetObject("tsbExport.Image")));
            this.tsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new System.Drawing.Size(63, 24);
            this.tsbExport.Text = "导出";
            this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
            // 
            // tsbFullScreen
            // 
            this.tsbFullScreen.Image = Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._29;
            this.tsbFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFullScreen.Name = "tsbFullScreen";
            this.tsbFullScreen.Size = new System.Drawing.Size(63, 24);
            this.tsbFullScreen.Text = "全屏";
            this.tsbFullScreen.Click += new System.EventHandler(this.tsbFullScreen_Click);
            // 
            // scTBSM
            // 
            this.scTBSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTBSM.Location = new System.Drawing.Point(0, 27);
            this.scTBSM.Margin = new System.Windows.Forms.Padding(4);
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
            this.scTBSM.Size = new System.Drawing.Size(1321, 725);
            this.scTBSM.SplitterDistance = 409;
            this.scTBSM.SplitterWidth = 5;
            this.scTBSM.TabIndex = 15;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, 运输发票, Row 0, Column 0, ";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Margin = new System.Windows.Forms.Padding(4);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(1321, 409);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.TabStripRatio = 0.8D;
            this.fpSpread1.EditModeOn += new System.EventHandler(this.fpSpread1_EditModeOn);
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
            this.tcInfo.Margin = new System.Windows.Forms.Padding(4);
            this.tcInfo.Name = "tcInfo";
            this.tcInfo.SelectedIndex = 0;
            this.tcInfo.Size = new System.Drawing.Size(1321, 311);
            this.tcInfo.TabIndex = 2;
            // 
            // tpTBSM
            // 
            this.tpTBSM.Controls.Add(this.txtTBSM);
            this.tpTBSM.Location = new System.Drawing.Point(4, 4);
            this.tpTBSM.Margin = new System.Windows.Forms.Padding(4);
            this.tpTBSM.Name = "tpTBSM";
            this.tpTBSM.Padding = new System.Windows.Forms.Padding(4);
            this.tpTBSM.Size = new System.Drawing.Size(1313, 282);
            this.tpTBSM.TabIndex = 0;
            this.tpTBSM.Text = "填报说明";
            this.tpTBSM.UseVisualStyleBackColor = true;
            // 
            // txtTBSM
            // 
            this.txtTBSM.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTBSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTBSM.Location = new System.Drawing.Point(4, 4);
            this.txtTBSM.Margin = new System.Windows.Forms.Padding(4);
            this.txtTBSM.Multiline = true;
            this.txtTBSM.Name = "txtTBSM";
            this.txtTBSM.ReadOnly = true;
            this.txtTBSM.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTBSM.Size = new System.Drawing.Size(1305, 274);
            this.txtTBSM.TabIndex = 0;
            // 
            // tpBXX
            // 
            this.tpBXX.Controls.Add(this.dgvBXX);
            this.tpBXX.Location = new System.Drawing.Point(4, 4);
            this.tpBXX.Margin = new System.Windows.Forms.Padding(4);
            this.tpBXX.Name = "tpBXX";
            this.tpBXX.Padding = new System.Windows.Forms.Padding(4);
            this.tpBXX.Size = new System.Drawing.Size(1313, 282);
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
            this.colOD_BB_BXXBSM,
            this.colIsMust,
            this.colIsSaved});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(4, 4);
            this.dgvBXX.Margin = new System.Windows.Forms.Padding(4);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new System.Drawing.Size(1305, 274);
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
            this.colOrderNo.Width = 62;
            // 
            // colOD_BB_BXXBSM
            // 
            this.colOD_BB_BXXBSM.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colOD_BB_BXXBSM.DataPropertyName = "OD_BB_BXX.BSM";
            this.colOD_BB_BXXBSM.HeaderText = "报表名称";
            this.colOD_BB_BXXBSM.Name = "colOD_BB_BXXBSM";
            this.colOD_BB_BXXBSM.ReadOnly = true;
            this.colOD_BB_BXXBSM.Width = 92;
            // 
            // colIsMust
            // 
            this.colIsMust.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsMust.HeaderText = "是否必填表";
            this.colIsMust.Name = "colIsMust";
            this.colIsMust.ReadOnly = true;
            this.colIsMust.Width = 107;
            // 
            // colIsSaved
            // 
            this.colIsSaved.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsSaved.HeaderText = "是否已保存";
            this.colIsSaved.Name = "colIsSaved";
            this.colIsSaved.ReadOnly = true;
            this.colIsSaved.Width = 107;
            // 
            // tpSHJG
            // 
            this.tpSHJG.Controls.Add(this.dgvSHJG);
            this.tpSHJG.Location = new System.Drawing.Point(4, 4);
            this.tpSHJG.Margin = new System.Windows.Forms.Padding(4);
            this.tpSHJG.Name = "tpSHJG";
            this.tpSHJG.Padding = new System.Windows.Forms.Padding(4);
            this.tpSHJG.Size = new System.Drawing.Size(1313, 282);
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
            this.dgvSHJG.Location = new System.Drawing.Point(4, 4);
            this.dgvSHJG.Margin = new System.Windows.Forms.Padding(4);
            this.dgvSHJG.MultiSelect = false;
            this.dgvSHJG.Name = "dgvSHJG";
            this.dgvSHJG.ReadOnly = true;
            this.dgvSHJG.RowTemplate.Height = 23;
            this.dgvSHJG.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSHJG.Size = new System.Drawing.Size(1305, 274);
            this.dgvSHJG.TabIndex = 30;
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
            // frmOD_Xfs_Jy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1321, 752);
            this.Controls.Add(this.scTBSM);
            this.Controls.Add(this.toolStrip1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmOD_Xfs_Jy";
            this.Text = "消费税卷烟批发";
            this.Load += new System.EventHandler(this.frmOD_Xfs_Jy_Load);
            this.Shown += new System.EventHandler(this.frmOD_Xfs_Jy_Shown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.frmOD_Xfs_Jy_PreviewKeyDown);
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
    }
}
