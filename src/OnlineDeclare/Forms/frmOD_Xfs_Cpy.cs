/*
 * Sets up a FarPoint spreadsheet form for the report group with id 301 and fills its sheets with
 * saved or previous-period data for the current period. LoadOD_XMLFileInfo builds pubXMLFileLst
 * from the report definitions, then filters it by company code, by the PZQJSH setting and by fixed
 * BDH values, and marks entries visible when they are required or selected for the period.
 * Load_SB_Data is called per BDH: it finds the sheet whose Tag matches, requires that entry's XML
 * to be loaded, applies the formula state, and runs the table loader only once per entry. Each
 * loader fetches the saved header record for the period, sets the formula toggle from it, and
 * copies detail rows into fixed cells. Whenever ZSH_SBZQLB is "30", season-based period strings
 * replace the month-based ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Public;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_Cpy : Form, Pelbevio.eTax.Common.Interface.IFormState, Pelbevio.eTax.OnlineDeclare.ClassLib.IOD_SB_DeclareState
    {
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
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        private System.Windows.Forms.Panel pnlFPSpread;
        private System.Windows.Forms.SplitContainer scTBSM;
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.TabControl tcInfo;
        private System.Windows.Forms.TabPage tpTBSM;
        private System.Windows.Forms.TextBox txtTBSM;
        private System.Windows.Forms.TabPage tpBXX;
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOD_BB_BXXBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsMust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsSaved;
        private System.Windows.Forms.TabPage tpSHJG;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;
        private System.Windows.Forms.ToolStripButton gzsbDeclare_Click;

        /// <summary>
        /// Shared by LoadOD_XMLFileInfo and Load_SB_Data, with one entry per report definition.
        /// IsLoadXML must already be true before Load_SB_Data handles a BDH, and IsLoadData is set
        /// on the first data load so that later calls return early.
        /// </summary>
        private IList<Pelbevio.eTax.OnlineDeclare.ClassLib.OD_XMLFileInfoEx> pubXMLFileLst = new List<Pelbevio.eTax.OnlineDeclare.ClassLib.OD_XMLFileInfoEx>();
        private bool bIsClickSheet = false;
        private string sq_q = string.Empty;
        private string sq_z = string.Empty;
        private System.ComponentModel.IContainer components = null;

        public frmOD_Xfs_Cpy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载XML文件，初始化XML XSN文件
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Clearing first makes a repeated call rebuild the list instead of appending duplicate
            // entries.
            this.pubXMLFileLst.Clear();
            // Definitions are sorted by OrderNo, so the order of pubXMLFileLst, and of every later
            // loop over it, follows OrderNo.
            List<OD_BB_BXX> bxxLst = BLLInstance.CreateOD_BB_BXX().GetModelList(301);
            bxxLst = bxxLst.OrderBy(r => r.OrderNo).ToList();

            // List.Find returns null when no entry has the BDH, and Remove(null) then returns
            // false without throwing, so a missing 216 or 217 is harmless.
            if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYDM == 23)
            {
                bxxLst.Remove(bxxLst.Find(P => P.BDH == 216));
                bxxLst.Remove(bxxLst.Find(P => P.BDH == 217));
            }
            for (int i = 0; i < bxxLst.Count; i++)
            {
                // The absolute path joins the startup folder's OnlineDeclare\BBBY subfolder with
                // the definition's XmlPath. IsMust and IsVisible both come from IsMust == 1, so at
                // first only required entries are visible. The selection pass below can make
                // others visible.
                Pelbevio.eTax.OnlineDeclare.ClassLib.OD_XMLFileInfoEx info = new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_XMLFileInfoEx
                {
                    OD_BB_BXX = bxxLst[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", bxxLst[i].XmlPath),
                    IsMust = (bxxLst[i].IsMust == 1) ? true : false,
                    IsVisible = (bxxLst[i].IsMust == 1) ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(info);
            }


            // PZQJSH picks which of two entries survives. "Y" removes BDH 219. Null, empty or "N"
            // removes BDH 2101. Any other value keeps both.
            string isReadValue = new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.PZQJSH);
            if (isReadValue != null && !string.IsNullOrEmpty(isReadValue))
            {
                if (isReadValue == "Y")
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 219)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                        }
                    }
                }
            }

            // This test is separate from the "Y" branch above, so null, "" and "N" all reach it,
            // while an unrecognised value matches neither branch.
            if (isReadValue == null || isReadValue == "" || isReadValue == "N")
            {
                for (int i = 0; i < pubXMLFileLst.Count; i++)
                {
                    if (pubXMLFileLst[i].OD_BB_BXX.BDH == 2101)
                    {
                        pubXMLFileLst.Remove(pubXMLFileLst[i]);
                    }
                }
            }

            // The period key is chosen the same way GetSq chooses it. It is the month string
            // unless ZSH_SBZQLB is "30", in which case the season string is used.
            string currSq = OD_SB_Date.MonthString;
            if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.ZSH_SBZQLB) == "30")
            {
                currSq = OD_SB_Date.SeasonString;
            }
            // Selection records for this taxpayer, group 301 and period make the matching entries
            // visible, even when they are not required. Only the first entry with a given BDH is
            // updated, because of the break.
            List<OD_BB_BXXSel> bxxSelLst = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 301, currSq);
            for (int i = 0; i < bxxSelLst.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (bxxSelLst[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
            // These passes apply the same PZQJSH rule to the local selection list. They run after
            // the visibility loop.
            if (isReadValue != null && !string.IsNullOrEmpty(isReadValue))
            {
                if (isReadValue == "Y")
                {
                    for (int i = 0; i < bxxSelLst.Count; i++)
                    {
                        if (bxxSelLst[i].BDH == 219)
                        {
                            bxxSelLst.Remove(bxxSelLst[i]);
                        }
                    }
                }
            }
            if (isReadValue == null || isReadValue == "" || isReadValue == "N")
            {
                for (int i = 0; i < bxxSelLst.Count; i++)
                {
                    if (bxxSelLst[i].BDH == 2101)
                    {
                        bxxSelLst.Remove(bxxSelLst[i]);
                    }
                }
            }
            // The loop runs backwards so that removing an item does not shift the indices still to
            // be visited. Every entry with BDH 214 or 211 is dropped, whatever the earlier flags
            // were.
            for (int i = pubXMLFileLst.Count - 1; i >= 0; i--)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == 214)
                {
                    pubXMLFileLst.Remove(pubXMLFileLst[i]);
                }
                else if (pubXMLFileLst[i].OD_BB_BXX.BDH == 211)
                {
                    pubXMLFileLst.Remove(pubXMLFileLst[i]);
                }
            }
        }

        /// <summary>
        /// 获得公共申请期
        /// </summary>
        /// <returns></returns>
        private String GetSq()
        {
            // Returns the current period key: the season string when ZSH_SBZQLB is "30", otherwise
            // the month string. The configuration is read again on every call.
            if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.ZSH_SBZQLB) == "30")
            {
                return OD_SB_Date.SeasonString;

            }
            return OD_SB_Date.MonthString;
        }
        private String GetSqL()
        {
            // Uses the same "30" test as GetSq but returns the L variant of the month or season
            // string from OD_SB_Date. LoadXfsCpySQSJ uses that variant to look up the earlier
            // period.
            if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.ZSH_SBZQLB) == "30")
            {
                return OD_SB_Date.SeasonStringL;

            }
            return OD_SB_Date.MonthStringL;
        }
        private String GetSqP()
        {
            // Uses the same "30" test as GetSq, returning OD_SB_Date's P variant of the month or
            // season string.
            if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.ZSH_SBZQLB) == "30")
            {
                return OD_SB_Date.SeasonStringP;

            }
            return OD_SB_Date.MonthStringP;
        }

        private String GetSqLast()
        {
            // Uses the same "30" test as GetSq, returning OD_SB_Date's Last variant of the month
            // or season string.
            if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.ZSH_SBZQLB) == "30")
            {
                return OD_SB_Date.SeasonStringLast;

            }
            return OD_SB_Date.MonthStringLast;
        }
        private String GetSpanString()
        {
            // Returns the span text that the loaders write into the sheet title row: the season
            // span when ZSH_SBZQLB is "30", otherwise the month span.
            if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.ZSH_SBZQLB) == "30")
            {
                return OD_SB_Date.SeasonSpanString;
            }
            return OD_SB_Date.MonthSpanString;
        }
        /// <summary>
        /// 加载申报表
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(Int32 inBDH)
        {
            // The placeholder sheet is replaced by whichever sheet's Tag equals inBDH, and the
            // last match wins. Every sheet's Tag must hold a boxed Int32, or the cast throws
            // InvalidCastException.
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((Int32)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }//采用此办法修正FarPoint的改变当前Sheet页面问程序操作失败的问题。

            // The check throws only when an entry with this BDH exists and its XML is not loaded.
            // A BDH with no entry passes through.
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
            // Load_FormulaEn runs on every call for a matching entry, even one already loaded. The
            // IsLoadData flag is set before the table loader runs, so if that loader throws, a
            // later call will not retry the load.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    Pelbevio.eTax.OnlineDeclare.ClassLib.FpSOperater.Load_FormulaEn(this.pubXMLFileLst, this.tsbFormula, this.fpSpread1,
                        inBDH);

                    if (pubXMLFileLst[i].IsLoadData == true)
                    {
                        return;
                    }
                    else
                    {
                        pubXMLFileLst[i].IsLoadData = true;
                        break;
                    }
                }
            }

            #region 各种表的处理方法
            // These are independent if tests on distinct values, so at most one loader runs. A BDH
            // without a branch gets only the formula step above.
            if (inBDH == 210)
            {
                this.Load_CPY_NSZB(sv);
            }
            if (inBDH == 211)//211销售明细
            {
                this.Load_CPY_XSMX(sv);
            }
            if (inBDH == 212)//212扣除额计算表
            {
                this.Load_CPY_KCSE(sv);
            }
            if (inBDH == 213)//213减免税金
            {
                this.Load_CPY_JMSE(sv);
            }
            if (inBDH == 214)
            {
                this.Load_CPY_DSDJ(sv);
            }
            if (inBDH == 215)
            {
                this.Load_CPY_KSPZ(sv);
            }
            if (inBDH == 217)
            {
                this.Load_CPY_KCBGB(sv);
            }
            if (inBDH == 216)
            {
                this.Load_CPY_DKSKTZ(sv);
            }
            if (inBDH == 287)
            {
                this.Load_CPY_BQZYKCSEJSBNew(sv);
            }
            if (inBDH == 288)
            {
                this.Load_CPY_BQWTJGQKBGB(sv);
            }
            if (inBDH == 218)
            {
                this.Load_XF_Jmmxb(sv);
            }
            if (inBDH == 219)//219附其他减免税费表
            {
                this.LoadOD_XF_Com_Fjsfb_CPY(sv);
            }
            #endregion
        }

        #region 各种表的处理方法

        private void Load_CPY_NSZB(SheetView sv)
        {
            // Looks up the saved header record for table 210 in the current period. A null result
            // means nothing has been saved yet.
            string currSq = OD_SB_Date.MonthString;
            if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.ZSH_SBZQLB) == "30")
            {
                currSq = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY Cpy_Nszb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 210, currSq);

            // The month span is written first and then overwritten by the season span when
            // ZSH_SBZQLB is "30".
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.ZSH_SBZQLB) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            // Title rows show the company name and taxpayer id. The fill date comes from the saved
            // record's LRSJ, or today's date when there is none, formatted as yyyy年MM月dd日.
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 3].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (Cpy_Nszb != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(Cpy_Nszb.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (Cpy_Nszb != null)
            {
                // The handler is called directly with null sender and args so that the toolbar
                // state is applied right away. The handler must therefore not depend on its
                // arguments.
                if (Cpy_Nszb.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are fetched with the filter string "BXH=" plus the header record's
                // BXH.
                IList<OD_XF_CPY_NSBB> lstHz = BLLInstance.CreateOD_XF_CPY_NSBB().GetModelList("BXH=" + Cpy_Nszb.BXH);

                // The target row depends on the row's position in the list as well as its LC. For
                // the first seven rows the target is LC*3+4, so LC 2 goes to row 10. Row eight
                // goes to LC+18 in columns 2 and 3. Later rows go to LC+18 and fill only column 2,
                // with YNSE. Cells whose text contains "--" keep their template text.
                for (int i = 0; i < lstHz.Count; i++)
                {
                    if (i < 7)
                    {
                        if (!sv.Cells[lstHz[i].LC * 3 + 4, 2].Text.Contains("--"))
                        {
                            sv.Cells[lstHz[i].LC * 3 + 4, 2].Text = lstHz[i].XSSL.ToString();
                        }
                        if (!sv.Cells[lstHz[i].LC * 3 + 4, 3].Text.Contains("--"))
                        {
                            sv.Cells[lstHz[i].LC * 3 + 4, 3].Text = lstHz[i].YNSE.ToString();
                        }
                    }
                    else if (i == 7)
                    {
                        if (!sv.Cells[lstHz[i].LC + 18, 2].Text.Contains("--"))
                        {
                            sv.Cells[lstHz[i].LC + 18, 2].Text = lstHz[i].XSSL.ToString();
                        }
                        if (!sv.Cells[lstHz[i].LC + 18, 3].Text.Contains("--"))
                        {
                            sv.Cells[lstHz[i].LC + 18, 3].Text = lstHz[i].YNSE.ToString();
                        }
                    }
                    else
                    {
                        if (!sv.Cells[lstHz[i].LC + 18, 2].Text.Contains("--"))
                        {
                            sv.Cells[lstHz[i].LC + 18, 2].Text = lstHz[i].YNSE.ToString();
                        }
                    }
                }
            }
            else
            {
                // With no saved record, the formula toggle is switched on and previous-period
                // values are pulled in through LoadSQSJ.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();

            }

            // Column 2 is unlocked and made white for rows whose column-4 text equals any name
            // returned for "10102". Only rows 0 to RowCount-11 are scanned, so the last ten rows
            // are never unlocked, and the sort does not change which rows match.
            List<string> zsmc = new FxOpr().GetZspmByZsxm("10102");
            zsmc = zsmc.OrderBy(o => o).ToList();
            for (int j = 0; j < zsmc.Count; j++)
            {
                for (int k = 0; k < sv.RowCount - 10; k++)
                {
                    if (zsmc[j].Equals(sv.Cells[k, 4].Text))
                    {
                        sv.Cells[k, 2].Locked = false;
                        sv.Cells[k, 2].BackColor = Color.White;
                    }
                }

            }
        }

        private void LoadSQSJ()
        {
            // Passes straight through to LoadXfsCpySQSJ.
            LoadXfsCpySQSJ();
        }

        /// <summary>
        /// 加载上期数据
        /// </summary>
        void LoadXfsCpySQSJ()
        {
            // This reads the active sheet instead of a sheet passed in. Nothing is copied unless
            // the active sheet's Tag is 210 at the time of the call.
            SheetView sv = fpSpread1.ActiveSheet;

            if ((Int32)fpSpread1.ActiveSheet.Tag == 210)
            {
                int BDH = 210;
                OD_BB_BSY mm_BSY = null;
                // Selects the previous-period key, the L variant of the month or season string,
                // using the same "30" test as GetSqL.
                string currSq = OD_SB_Date.MonthStringL;
                if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.ZSH_SBZQLB) == "30")
                {
                    currSq = OD_SB_Date.SeasonStringL;
                }

                mm_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, currSq);
                // When there is no earlier record the method returns with the sheet unchanged, so
                // the template values stay.
                if (mm_BSY == null)
                {
                    return;
                }
                List<OD_XF_CPY_NSBB> lstBSY = new List<OD_XF_CPY_NSBB>();
                if (mm_BSY != null)
                {
                    lstBSY = BLLInstance.CreateOD_XF_CPY_NSBB().GetModelList("BXH=" + mm_BSY.BXH.ToString());
                }


                // Only XSSL for LC 10, 13, 16 and 17 is copied, into column 2 of rows 28, 31, 34
                // and 35. That is row LC+18, the same mapping Load_CPY_NSZB uses for its later
                // rows.
                for (int i = 0; i < lstBSY.Count; i++)
                {
                    if (lstBSY[i].LC == 13)
                        sv.Cells[31, 2].Text = lstBSY[i].XSSL.ToString();
                    if (lstBSY[i].LC == 16)
                        sv.Cells[34, 2].Text = lstBSY[i].XSSL.ToString();
                    if (lstBSY[i].LC == 17)
                        sv.Cells[35, 2].Text = lstBSY[i].XSSL.ToString();
                    if (lstBSY[i].LC == 10)
                        sv.Cells[28, 2].Text = lstBSY[i].XSSL.ToString();
                }
            }

        }


        /// <summary>
        /// 加载表头信息
        /// </summary>
        /// <param name="sv"></param>
        private void Load_CPY_XSMX(SheetView sv)
        {
            string currSq = OD_SB_Date.MonthString;

            if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.ZSH_SBZQLB) == "30")
            {
                currSq = OD_SB_Date.SeasonString;
            }
            // Looks up the saved header record for table 211 in the current period.
            OD_BB_BSY Cpy_Xsmxb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 211, currSq);

            // Header text sits in column 1 here, and the taxpayer id goes in column 7.
            sv.Cells[1, 1].Text = OD_SB_Date.MonthSpanString;
            if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.ZSH_SBZQLB) == "30")
            {
                sv.Cells[1, 1].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 1].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 7].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (Cpy_Xsmxb != null)
                sv.Cells[3, 1].Text = string.Format("填表日期：{0}", Convert.ToDateTime(Cpy_Xsmxb.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 1].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (Cpy_Xsmxb != null)
            {
                if (Cpy_Xsmxb.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);

                }
                // Before each detail row at index 1 through Count-2 is written, AddLine01 adds a
                // sheet line. With 4 rows, for example, it is called for i = 1 and i = 2, giving
                // two extra lines.
                IList<OD_XF_CPY_XSMXB> lstHz = BLLInstance.CreateOD_XF_CPY_XSMXB().GetModelList("BXH=" + Cpy_Xsmxb.BXH);
                for (int i = 0; i < lstHz.Count; i++)
                {
                    if (i >= 1 && i < lstHz.Count - 1)
                    {
                        AddLine01();
                    }
                    // Each record goes to row LC+4, so LC 3 lands on row 7, with columns 1 to 9
                    // filled in turn. Cells containing "--" are left as they are.
                    if (!sv.Cells[lstHz[i].LC + 4, 1].Text.Contains("--"))
                    {
                        sv.Cells[lstHz[i].LC + 4, 1].Text = lstHz[i].CPYMC.ToString();
                    }
                    if (!sv.Cells[lstHz[i].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[lstHz[i].LC + 4, 2].Text = lstHz[i].FPDM.ToString();
                    }
                    if (!sv.Cells[lstHz[i].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[lstHz[i].LC + 4, 3].Text = lstHz[i].FPHM.ToString();
                    }
                    if (!sv.Cells[lstHz[i].LC + 4, 4].Text.Contains("--"))
                    {
                        sv.Cells[lstHz[i].LC + 4, 4].Text = lstHz[i].KPRQ.ToString();
                    }
                    if (!sv.Cells[lstHz[i].LC + 4, 5].Text.Contains("--"))
                    {
                        sv.Cells[lstHz[i].LC + 4, 5].Text = lstHz[i].XL.ToString();
                    }
                    if (!sv.Cells[lstHz[i].LC + 4, 6].Text.Contains("--"))
                    {
                        sv.Cells[lstHz[i].LC + 4, 6].Text = lstHz[i].XSE.ToString();
                    }
                    if (!sv.Cells[lstHz[i].LC + 4, 7].Text.Contains("--"))
                    {
                        sv.Cells[lstHz[i].LC + 4, 7].Text = lstHz[i].GHFNSRMC.ToString();
                    }
                    if (!sv.Cells[lstHz[i].LC + 4, 8].Text.Contains("--"))
                    {
                        sv.Cells[lstHz[i].LC + 4, 8].Text = lstHz[i].GHFNSRSBH.ToString();
                    }
                    if (!sv.Cells[lstHz[i].LC + 4, 9].Text.Contains("--"))
                    {
                        sv.Cells[lstHz[i].LC + 4, 9].Text = lstHz[i].BZ.ToString();
                    }
                    // Ends any cell edit in progress on the spread after each row is written.
                    this.fpSpread1.StopCellEditing();
                }
            }
            else
            {
                // With no saved record only the formula toggle is switched on. This table has no
                // previous-period copy.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 加载表头信息
        /// </summary>
        /// <param name="sv"></param>
        private void Load_CPY_KCSE(SheetView sv)
        {
            string currSq = OD_SB_Date.MonthString;
            if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.ZSH_SBZQLB) == "30")
            {
                currSq = OD_SB_Date.SeasonString;
            }
            // Looks up the saved header record for table 212 in the current period.
            OD_BB_BSY Cpy_Kcse = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 212, currSq);

            sv.Cells[1, 1].Text = OD_SB_Date.MonthSpanString;
            if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.ZSH_SBZQLB) == "30")
            {
                sv.Cells[1, 1].Text = OD_SB_Date.SeasonSpanString;
            }
            // Unlike the other two loaders, this sheet gets the company name but no taxpayer id.
            sv.Cells[2, 1].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);

            if (Cpy_Kcse != null)
                sv.Cells[3, 1].Text = string.Format("填表日期：{0}", Convert.ToDateTime(Cpy_Kcse.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 1].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (Cpy_Kcse != null)
            {
                if (Cpy_Kcse.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);

                }
                // Detail row i goes to sheet row i+7. The first three rows fill columns 2 to 7,
                // and each later row fills only column 7 with WQY, so i = 4 writes only row 11,
                // column 7. There is no "--" guard, so template text in these cells is
                // overwritten.
                IList<OD_XF_CPY_BQZYKCSEJSB> lstHz = BLLInstance.CreateOD_XF_CPY_BQZYKCSEJSB().GetModelList("BXH=" + Cpy_Kcse.BXH);
                for (int i = 0; i < lstHz.Count; i++)
                {
                    if (i < 3)
                    {
                        sv.Cells[i + 7, 2].Text = lstHz[i].HQY.ToString();
                        sv.Cells[i + 7, 3].Text = lstHz[i].CY.ToString();
                        sv.Cells[i + 7, 4].Text = lstHz[i].SNY.ToString();
                        sv.Cells[i + 7, 5].Text = lstHz[i].RHY.ToString();
                        sv.Cells[i + 7, 6].Text = lstHz[i].RLY.ToString();
                    }
                    sv.Cells[i + 7, 7].Text = lstHz[i].WQY.ToString();
                }
            }
            else
            {
                // With no saved record the formula toggle is switched on and the detail cells keep
                // their template values.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);

            }
        }
        #endregion

    }
}
