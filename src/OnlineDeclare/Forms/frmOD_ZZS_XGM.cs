/*
 * Builds the list of declaration sheets for the current taxpayer and period, and fills FarPoint
 * spreadsheet sheets with saved figures or header defaults. LoadOD_XMLFileInfo first reads a
 * catalog of sheet definitions into pubXMLFileLst and drops some by configuration. It then marks
 * sheets visible when they are mandatory or appear in the taxpayer's saved selections for the
 * period. Load_SB_Data finds the sheet whose Tag equals a sheet number, checks that entry's flags
 * in pubXMLFileLst, and sends the sheet to the loader for that number. The period helpers choose
 * seasonal or monthly strings from the company's ZZ_XGMLX setting, so every query and header
 * follows the same period type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread;
using System.IO;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.TaxService.Forms;
using System.Collections;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// frmOD_ZZS_XGM
    /// </summary>
    public partial class frmOD_ZZS_XGM : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 界面管理控件
        private System.Windows.Forms.Panel pnlFPSpread;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        public FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.SplitContainer scTBSM;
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
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;
        private System.Windows.Forms.Button btnTBSMClose;
        private System.Windows.Forms.ToolStripButton tsbExtrSvr;
        private System.Windows.Forms.ToolStripButton tsbExtract;
        private System.Windows.Forms.ToolStripButton tsbAddLine;
        private System.Windows.Forms.ToolStripButton tsbDeleteLine;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbDeclare;
        private System.Windows.Forms.ToolStripButton tsbFeedback;
        private System.Windows.Forms.ToolStripButton tsbSelectSheet;
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbJmXZDMXZ;
        private System.Windows.Forms.ToolStripButton tsbJmHelp;
        public System.Windows.Forms.ToolStripButton tsbGetData;
        private System.Windows.Forms.ToolStripButton tsbYJLSB;
        private System.Windows.Forms.ToolStripButton gzsbDeclare;
        private System.Windows.Forms.ToolStripButton tsbYBSB;
        /// <summary>
        /// Created together with the form instance rather than on demand.
        /// </summary>
        private frmOD_YBSB_ZZXGM_ZHCS frm = new frmOD_YBSB_ZZXGM_ZHCS() ;

        #endregion

        #region 变量
        /// <summary>
        /// The sheet definitions in catalog order, rebuilt by LoadOD_XMLFileInfo. Load_SB_Data
        /// reads and updates the IsLoadXML and IsLoadData flags on its entries, so it must be
        /// filled before any sheet is loaded.
        /// </summary>
        IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        /// <summary>
        /// Public flag for callers outside this class. The shown code never reads or writes it.
        /// </summary>
        public bool bIsClickSheet = false;
        private string sqsj = "";
        private bool isLoadJCSJ = false;
        private string Gz = "0";
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 构造
        public frmOD_ZZS_XGM()
        {
            InitializeComponent();
        }
        #endregion

        #region 表间关系
        /// <summary>
        /// Rebuilds pubXMLFileLst in three steps: load and sort the catalog, remove sheet numbers
        /// that the SW1 and SZQC settings exclude, then turn on visibility for sheets the taxpayer
        /// has selected for the period.
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            pubXMLFileLst.Clear();

            // Sorting by OrderNo before the entries are built fixes the sheet order for everything
            // that walks pubXMLFileLst by index.
            List<OD_BB_BXX> lstBXX = BLLInstance.CreateOD_BB_BXX().GetModelList(11);
            lstBXX = lstBXX.OrderBy(r => r.OrderNo).ToList();

            for (int i = 0; i < lstBXX.Count; i++)
            {
                // A sheet starts visible only when IsMust is 1. All load and edit flags start
                // false, so Load_SB_Data will refuse the sheet until another step sets IsLoadXML.
                OD_XMLFileInfoEx xml = new OD_XMLFileInfoEx() { OD_BB_BXX = lstBXX[i], PathAbsolute = Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", lstBXX[i].XmlPath), IsMust = lstBXX[i].IsMust == 1 ? true : false, IsVisible = lstBXX[i].IsMust == 1 ? true : false, IsLoadXML = false, IsLoadData = false, IsEditing = false };
                pubXMLFileLst.Add(xml);
            }

            // SW1 and SZQC are read once here, and the same values drive the filtering of both the
            // catalog and the selection list below.
            string sw1 = new OD_SB_Config().GetValue(EnumOD_SB_Config.SW1);
            string szqc = new OD_SB_Config().GetValue(EnumOD_SB_Config.SZQC);
            // An SW1 value of "01" removes sheet 121.
            if (sw1 != null && !string.IsNullOrEmpty(sw1))
            {
                if (sw1 == "01")
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 121)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                        }
                    }
                }
            }
            // SZQC decides which of sheets 130 and 132 stays. "Y" removes 130, while null, empty
            // or "N" removes 132 below. Any other non-empty value keeps both.
            if (szqc != null && !string.IsNullOrEmpty(szqc))
            {
                if (szqc == "Y")
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 130)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                        }
                    }
                }
            }
            if (szqc == null || szqc == "" || szqc == "N")
            {
                for (int i = 0; i < pubXMLFileLst.Count; i++)
                {
                    if (pubXMLFileLst[i].OD_BB_BXX.BDH == 132)
                    {
                        pubXMLFileLst.Remove(pubXMLFileLst[i]);
                    }
                }
            }

            // These are the saved selections for this taxpayer and the current period, with the
            // period string coming from GetSq. The same exclusions as above are then applied to
            // them.
            List<OD_BB_BXXSel> lstBXXSel = BLLInstance.CreateOD_BB_BXXSel().GetModelList(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 11, GetSq());
            if (sw1 != null && !string.IsNullOrEmpty(sw1))
            {
                if (sw1 == "01")
                {
                    for (int i = 0; i < lstBXXSel.Count; i++)
                    {
                        if (lstBXXSel[i].BDH == 121)
                        {
                            lstBXXSel.Remove(lstBXXSel[i]);
                        }
                    }
                }
            }
            if (szqc != null && !string.IsNullOrEmpty(szqc))
            {
                if (szqc == "Y")
                {
                    for (int i = 0; i < lstBXXSel.Count; i++)
                    {
                        if (lstBXXSel[i].BDH == 130)
                        {
                            lstBXXSel.Remove(lstBXXSel[i]);
                        }
                    }
                }
            }
            if (szqc == null || szqc == "" || szqc == "N")
            {
                for (int i = 0; i < lstBXXSel.Count; i++)
                {
                    if (lstBXXSel[i].BDH == 132)
                    {
                        lstBXXSel.Remove(lstBXXSel[i]);
                    }
                }
            }

            // A selection only sets IsVisible on a catalog entry with the same BDH. A selection
            // with no matching entry, for example one for a sheet removed above, changes nothing.
            for (int i = 0; i < lstBXXSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (lstBXXSel[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// GetSq and the helpers below all use the same rule. A ZZ_XGMLX of 30 picks the season
        /// form of the string, and every other value picks the month form.
        /// </summary>
        private string GetSq()
        {
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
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
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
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
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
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
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                return OD_SB_Date.SeasonStringLast;
            }
            else
            {
                return OD_SB_Date.MonthStringLast;
            }
        }

        /// <summary>
        /// Gives the period-span text written into the header of the main sheet.
        /// </summary>
        private string GetSpanString()
        {
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                return OD_SB_Date.SeasonSpanString;
            }
            else
            {
                return OD_SB_Date.MonthSpanString;
            }
        }
        /// <summary>
        /// Loads one sheet by its number. Each sheet's Tag must hold a boxed int, because the cast
        /// throws on null or on any other type.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // If no sheet's Tag matches, sv stays a new, detached SheetView. If several match, the
            // last one wins.
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)(fpSpread1.Sheets[i].Tag) == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // Throws when the sheet's catalog entry has not had its XML loaded. A sheet number
            // with no catalog entry passes this check.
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

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // The formula step runs on every call for a known sheet number, including
                    // repeat calls that return right after it.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    // IsLoadData makes the data load run only once per entry. It is set before the
                    // loader runs, so a second call stops here.
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            // Each sheet number maps to one loader. A number not listed here only gets the checks
            // above.
            if (inBDH == 120)
            {
                Load_ZZ_ZB(sv);
            }
            if (inBDH == 121)
            {
                Load_ZZ_FB01(sv);
            }
            if (inBDH == 122)
            {
                Load_ZZ_FB02(sv);
            }
            if (inBDH == 124)
            {
                Load_SB_FLZL6(sv);
            }
            if (inBDH == 123)
            {
                Load_SB_Jmxmb(sv);
            }
            if (inBDH == 130)
            {
                LoadOD_ZZ_XGM_Com_Fjsfb(sv);
            }
            if (inBDH == 132)
            {
                LoadOD_ZZ_XGM_DQDEZXSBB(sv);
            }

            // When FxIfCanEditMsg(1) returns false, the formula button is left checked.
            if (!OD_SB_Declare.FxIfCanEditMsg(1))
            {
                this.tsbFormula.Checked = true;
            }
        }

        /// <summary>
        /// Fills the main sheet. It writes header cells, restores the saved formula-check state and
        /// line values when a saved record exists for this period, and otherwise falls back to
        /// LoadSQSJ. The SW1 setting then decides which value column is locked.
        /// </summary>
        private void Load_ZZ_ZB(SheetView sv)
        {
            int BDH = (int)(sv.Tag);
            // sy is the saved record header for this taxpayer, sheet and period. A null value
            // means nothing has been saved yet.
            OD_BB_BSY sy = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, BDH, GetSq());
            sv.Cells[3, 0].Text = GetSpanString();
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH);
            if (sy != null)
            {
                // The fill date comes from the saved record's LRSJ, or from the current date when
                // no record exists.
                sv.Cells[3, 6].Text = string.Format("填表日期：{0}", Convert.ToDateTime((object)sy.LRSJ).ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[3, 6].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            }

            // With SZQC set to "Y", the block at rows 18–19 and columns 4–7 is locked and greyed
            // to the color 238,238,238.
            string ybsb = new OD_SB_Config().GetValue(EnumOD_SB_Config.SZQC);
            if (ybsb != null && !string.IsNullOrEmpty(ybsb))
            {
                if (ybsb == "Y")
                {
                    for (int i = 18; i <= 19; i++)
                    {
                        for (int j = 4; j <= 7; j++)
                        {
                            sv.Cells[i, j].Locked = true;
                            sv.Cells[i, j].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        }
                    }
                }
            }

            // An SFGSJY of 0 unchecks the formula button. A value of 1, or any other value, checks
            // it.
            if (sy != null)
            {
                if (sy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    // The handler is called directly so that it runs even when Checked already
                    // held the new value and no change event would be raised.
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else if (sy.SFGSJY == 0)
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                // BXH links the detail lines to the saved header record sy.
                IList<OD_ZZ_XGM_ZB> lstZB = BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH=" + sy.BXH);
                for (int i = 0; i < lstZB.Count; i++)
                {
                    if (!sv.Cells[lstZB[i].LC + 5, 4].Text.Contains("-"))
                    {
                        sv.Cells[lstZB[i].LC + 5, 4].Text = lstZB[i].BQYSHW.ToString();
                    }
                    if (!sv.Cells[lstZB[i].LC + 5, 5].Text.Contains("-"))
                    {
                        sv.Cells[lstZB[i].LC + 5, 5].Text = lstZB[i].BQYSFW.ToString();
                    }
                    if (!sv.Cells[lstZB[i].LC + 5, 6].Text.Contains("-"))
                    {
                        sv.Cells[lstZB[i].LC + 5, 6].Text = lstZB[i].LJYSHW.ToString();
                    }
                    if (!sv.Cells[lstZB[i].LC + 5, 7].Text.Contains("-"))
                    {
                        sv.Cells[lstZB[i].LC + 5, 7].Text = lstZB[i].LJYSFW.ToString();
                    }
                    // Every detail line writes to the same cell at row 3, column 5, so the last
                    // line in the list decides the value shown.
                    sv.Cells[3, 5].Text = lstZB[i].Bqxsbdcdxse.ToString();
                }
            }
            else
            {
                // When nothing is saved, formula checking is turned on before LoadSQSJ runs.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);

                this.LoadSQSJ();
            }

            // An SW1 of "01" locks column 5 over rows 6–27, and "02" locks column 4 over the same
            // rows. For any other value only the two cells in row 26 are unlocked, and the rest
            // keep the template's locking.
            string sw1 = new OD_SB_Config().GetValue(EnumOD_SB_Config.SW1);
            if (sw1 == "01")
            {
                for (int i = 6; i <= 27; i++)
                {
                    sv.Cells[i, 5].Locked = true;
                    sv.Cells[i, 5].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                }
            }
            else if (sw1 == "02")
            {
                for (int i = 6; i <= 27; i++)
                {
                    sv.Cells[i, 4].Locked = true;
                    sv.Cells[i, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                }
            }
            else
            {
                sv.Cells[26, 4].Locked = false;
                sv.Cells[26, 5].Locked = false;
            }
        }

        /// <summary>
        /// Fills attached sheet 121 the same way as the main sheet. Here each saved line feeds four
        /// stacked blocks of four columns.
        /// </summary>
        private void Load_ZZ_FB01(SheetView sv)
        {
            int BDH = (int)(sv.Tag);
            OD_BB_BSY sb = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, BDH, GetSq());
            // A ZZ_XGMLX of 20 writes the month span and 30 writes the season span. Any other
            // value leaves cell 1,0 as the template has it, unlike GetSq, which treats every
            // non-30 value as monthly.
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (sb != null)
                sv.Cells[1, 3].Text = string.Format("填表日期：{0}", Convert.ToDateTime((object)sb.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 3].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            // The formula state is restored by the same SFGSJY rule as in Load_ZZ_ZB.
            if (sb != null)
            {
                if (sb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else if (sb.SFGSJY == 0)
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_ZZ_XGM_FB01> lstZB = BLLInstance.CreateOD_ZZ_XGM_FB01().GetModelList("BXH=" + sb.BXH);
                for (int i = 0; i < lstZB.Count; i++)
                {
                    // The first block holds opening balance, current amount, first deduction and
                    // closing balance.
                    if (!sv.Cells[lstZB[i].LC + 5, 0].Text.Contains("-"))
                    {
                        sv.Cells[lstZB[i].LC + 5, 0].Text = lstZB[i].QCYE.ToString();
                    }
                    if (!sv.Cells[lstZB[i].LC + 5, 1].Text.Contains("-"))
                    {
                        sv.Cells[lstZB[i].LC + 5, 1].Text = lstZB[i].BQFSE.ToString();
                    }
                    if (!sv.Cells[lstZB[i].LC + 5, 2].Text.Contains("-"))
                    {
                        sv.Cells[lstZB[i].LC + 5, 2].Text = lstZB[i].BQKCE1.ToString();
                    }
                    if (!sv.Cells[lstZB[i].LC + 5, 3].Text.Contains("-"))
                    {
                        sv.Cells[lstZB[i].LC + 5, 3].Text = lstZB[i].QMYE.ToString();
                    }
                    // The second block holds the income total, second deduction, and the sales
                    // amounts with and without tax.
                    if (!sv.Cells[lstZB[i].LC + 9, 0].Text.Contains("-"))
                    {
                        sv.Cells[lstZB[i].LC + 9, 0].Text = lstZB[i].QBSR.ToString();
                    }
                    if (!sv.Cells[lstZB[i].LC + 9, 1].Text.Contains("-"))
                    {
                        sv.Cells[lstZB[i].LC + 9, 1].Text = lstZB[i].BQKCE2.ToString();
                    }
                    if (!sv.Cells[lstZB[i].LC + 9, 2].Text.Contains("-"))
                    {
                        sv.Cells[lstZB[i].LC + 9, 2].Text = lstZB[i].HSXSE.ToString();
                    }
                    if (!sv.Cells[lstZB[i].LC + 9, 3].Text.Contains("-"))
                    {
                        sv.Cells[lstZB[i].LC + 9, 3].Text = lstZB[i].BHSXSE.ToString();
                    }
                    // The third and fourth blocks take the L9–L16 fields in the same column order.
                    // As before, cells whose template text contains "-" are skipped.
                    if (!sv.Cells[lstZB[i].LC + 13, 0].Text.Contains("-"))
                    {
                        sv.Cells[lstZB[i].LC + 13, 0].Text = lstZB[i].L9Qcye.ToString();
                    }
                    if (!sv.Cells[lstZB[i].LC + 13, 1].Text.Contains("-"))
                    {
                        sv.Cells[lstZB[i].LC + 13, 1].Text = lstZB[i].L10Bqfse.ToString();
                    }
                    if (!sv.Cells[lstZB[i].LC + 13, 2].Text.Contains("-"))
                    {
                        sv.Cells[lstZB[i].LC + 13, 2].Text = lstZB[i].L11Bqkce.ToString();
                    }
                    if (!sv.Cells[lstZB[i].LC + 13, 3].Text.Contains("-"))
                    {
                        sv.Cells[lstZB[i].LC + 13, 3].Text = lstZB[i].L12Qmye.ToString();
                    }
                    if (!sv.Cells[lstZB[i].LC + 17, 0].Text.Contains("-"))
                    {
                        sv.Cells[lstZB[i].LC + 17, 0].Text = lstZB[i].L13Qbhssr.ToString();
                    }
                    if (!sv.Cells[lstZB[i].LC + 17, 1].Text.Contains("-"))
                    {
                        sv.Cells[lstZB[i].LC + 17, 1].Text = lstZB[i].L14Bqkce.ToString();
                    }
                    if (!sv.Cells[lstZB[i].LC + 17, 2].Text.Contains("-"))
                    {
                        sv.Cells[lstZB[i].LC + 17, 2].Text = lstZB[i].L15Hsxse.ToString();
                    }
                    if (!sv.Cells[lstZB[i].LC + 17, 3].Text.Contains("-"))
                    {
                        sv.Cells[lstZB[i].LC + 17, 3].Text = lstZB[i].L16Bhsxse.ToString();
                    }
                }
            }
            else
            {
                // With no saved record, this falls back to formula checking and LoadSQSJ, as on
                // the main sheet.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);

                this.LoadSQSJ();
            }
        }
        #endregion
    }
}
