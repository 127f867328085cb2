/*
 * Builds a spreadsheet report from per-company figures for a chosen year and month. Load turns the
 * rows of report-definition list 1001 into pubXMLFileLst, hands that list to FpSOperater to build
 * the workbook, and runs the active-sheet handler once. Shown then fills the company tree.
 * Selecting a node, or pressing Search, runs BindFPSpread, which fills only the sheet tagged 7001
 * and then locks every cell of the active sheet. A company with a parent gets its own saved rows;
 * a node whose PNSRSBH is "-" gets sums over every company below the tree's root nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System.IO;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using System.Xml.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmTW_OD_HZ_ZZ_CDD : Form
    {
        /// <summary>
        /// Shared description of each report sheet, rebuilt by LoadOD_XMLFileInfo and read by the
        /// FpSOperater calls and by Load_SB_Data.
        /// </summary>
        IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();

        /// <summary>
        /// Lets fpSpread1_ActiveSheetChanged run only when the Load handler has set it; the handler
        /// clears it at once, so later tab changes return at the guard.
        /// </summary>
        bool bIsClickSheet = false; 


        public frmTW_OD_HZ_ZZ_CDD()
        {
            InitializeComponent();
        }

        private void frmTW_OD_HZ_ZZ_CDD_Load(object sender, EventArgs e)
        {
            // The list must be filled before LoadSpreadSheetEx, which receives it.
            LoadOD_XMLFileInfo();            

            FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, pubXMLFileLst,true);

            // ActiveSheetChanged may not fire for the first sheet, so the flag is raised and the
            // handler is called directly to load it once.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // Both boxes are limited to 2000–2100 and 1–12, and today's date sets the period the
            // first query uses.
            nudYear.Value = DateTime.Today.Year;
            nudMonth.Value = DateTime.Today.Month;
        }

        private void frmTW_OD_HZ_ZZ_CDD_Shown(object sender, EventArgs e)
        {
            // Runs in Shown, after Load, so the workbook exists before the tree appears; the root
            // is the logged-in company's NSRSBH.
            Pelbevio.eTax.Common.Public.Sys_CompTree pubSys_CompTree = new Pelbevio.eTax.Common.Public.Sys_CompTree();
            pubSys_CompTree.ConstructTreeChild(this.tvComp, PublicInfo.Sys_Comp.NSRSBH, false);
        }

        void LoadOD_XMLFileInfo()
        {
            // Clearing first keeps a second call from adding duplicate entries.
            pubXMLFileLst.Clear();

            // Sorting by OrderNo sets the order of the list passed to the sheet loader.
            List<OD_BB_BXX> tmpHead = BLLInstance.CreateOD_BB_BXX().GetModelList(1001);
            tmpHead = tmpHead.OrderBy(r => r.OrderNo).ToList();

            for (int i = 0; i < tmpHead.Count; i++)
            {
                // IsMust == 1 drives both IsMust and IsVisible, so only mandatory reports start
                // visible; both load flags start false. The path is StartupPath\OnlineDeclare\BBBY
                // combined with the row's XmlPath.
                OD_XMLFileInfoEx tmp = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = tmpHead[i],
                    PathAbsolute = Path.Combine(System.Windows.Forms.Application.StartupPath + "\\" + "OnlineDeclare" + "\\" + "BBBY", tmpHead[i].XmlPath),
                    IsMust = (tmpHead[i].IsMust == 1),
                    IsVisible = (tmpHead[i].IsMust == 1),
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(tmp);
            }
        }

        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // No sheet, or a call not armed by the Load handler, does nothing.
            if ((fpSpread1.ActiveSheet == null) || (bIsClickSheet == false))
            { return; }
            bIsClickSheet = false;

            // Every sheet's Tag must hold an int, since the Tag is cast to int and passed on as
            // the report number (BDH).
            FpSOperater.LoadSpreadSheetActiveEx(this, this.fpSpread1, pubXMLFileLst);

            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
        }

        /// <summary>
        /// Throws when the list entry with this BDH still has IsLoadXML false. Entries start false,
        /// so this passes only if something sets the flag before the call. The sheet lookup keeps
        /// the last sheet whose Tag matches.
        /// </summary>
        void Load_SB_Data(int inBDH)
        {
            // 1、找到指定FarPoint的sheet
            FarPoint.Win.Spread.SheetView curSheet = new FarPoint.Win.Spread.SheetView();
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    curSheet = this.fpSpread1.Sheets[i];
                }
            }

            for (int i = 0; i < this.pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (pubXMLFileLst[i].IsLoadXML == false)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }
        }

        /// <summary>
        /// Also called with null arguments by tsbSearch_Click, which works because only
        /// SelectedNode is read. Once bound, every cell of the active sheet is locked, so the
        /// report is read-only.
        /// </summary>
        private void tvComp_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.tvComp.SelectedNode != null)
            {
                BindFPSpread(fpSpread1.ActiveSheet);
                for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
	            {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        fpSpread1.ActiveSheet.Cells[i, j].Locked = true;
                    }
	            }
            }
            else
            { 
                MessageEx.ShowWarnMsg("请选择一个节点"); 
            }
        }

        /// <summary>
        /// Only the sheet tagged 7001 is filled, and the selected node's Tag must be a
        /// Sys_CompTree. Rows 5–12 hold eight lines keyed by LC 0–7. Row 15 is the first detail row
        /// of the second table. Its totals row sits at RowCount-4, which is row 16 on a 20-row
        /// sheet.
        /// </summary>
        void BindFPSpread(FarPoint.Win.Spread.SheetView sv)
        {
            if ((int)sv.Tag == 7001)
            {
                Pelbevio.eTax.Common.Model.Sys_CompTree swComp = (Pelbevio.eTax.Common.Model.Sys_CompTree)this.tvComp.SelectedNode.Tag;
                // decimal.ToString gives no zero padding, so March 2024 becomes "2024-3"; the same
                // string is the SSSQ key used in the queries.
                string ssrq = nudYear.Value.ToString() + "-" + nudMonth.Value.ToString();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                // Removes rows added by AddLine in an earlier bind, always at index 15. For
                // example, 27 rows lose 7 and return to 20, leaving one detail row.
                if (sv.RowCount > 20)
                {
                    int n = sv.RowCount;
                    for (int i = 0; i < n - 20; i++)
                    {
                        sv.RemoveRows(sv.Rows[15].Index, 1);
                    }
                }
                sv.Cells[15, 0].Text = "";
                sv.Cells[1, 0].Text = string.Format("纳税人名称（公章）：{0}", swComp.NSRMC);
                sv.Cells[1, 5].Text = FormatSQ(ssrq);
                sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", swComp.NSRSBH);

                #region 集体填写
                // Any PNSRSBH other than "-" means the node is filled from its own rows for
                // reports 7001 and 7002 in this period.
                if (swComp.PNSRSBH != "-")
                {
                    OD_BB_BSY zzsySY = BLLInstance.CreateOD_BB_BSY().GetModel(swComp.NSRSBH, 7001, ssrq);
                    OD_BB_BSY zzsjxeSY = BLLInstance.CreateOD_BB_BSY().GetModel(swComp.NSRSBH, 7002, ssrq);

                    if (zzsySY != null)
                    {
                        IList<OD_TW_YJNZZSQK> tbQDList = BLLInstance.CreateOD_TW_YJNZZSQK().GetModelList("BXH = " + zzsySY.BXH);
                        for (int i = 0; i < tbQDList.Count; i++)
                        {
                            // Each item lands on row LC+5 in columns 1–8. Cells whose current text
                            // contains a dash are left as they are, here and in every fill below
                            // that checks for one.
                            if (!sv.Cells[tbQDList[i].LC + 5, 1].Text.Contains("-")) sv.Cells[tbQDList[i].LC + 5, 1].Text = tbQDList[i].XSE.ToString();
                            if (!sv.Cells[tbQDList[i].LC + 5, 2].Text.Contains("-")) sv.Cells[tbQDList[i].LC + 5, 2].Text = tbQDList[i].YSK.ToString();
                            if (!sv.Cells[tbQDList[i].LC + 5, 3].Text.Contains("-")) sv.Cells[tbQDList[i].LC + 5, 3].Text = tbQDList[i].YZL.ToString();
                            if (!sv.Cells[tbQDList[i].LC + 5, 4].Text.Contains("-")) sv.Cells[tbQDList[i].LC + 5, 4].Text = tbQDList[i].YJSE.ToString();
                            if (!sv.Cells[tbQDList[i].LC + 5, 5].Text.Contains("-")) sv.Cells[tbQDList[i].LC + 5, 5].Text = tbQDList[i].CBXSE.ToString();
                            if (!sv.Cells[tbQDList[i].LC + 5, 6].Text.Contains("-")) sv.Cells[tbQDList[i].LC + 5, 6].Text = tbQDList[i].SYSL.ToString();
                            if (!sv.Cells[tbQDList[i].LC + 5, 7].Text.Contains("-")) sv.Cells[tbQDList[i].LC + 5, 7].Text = tbQDList[i].CBSE.ToString();
                            if (!sv.Cells[tbQDList[i].LC + 5, 8].Text.Contains("-")) sv.Cells[tbQDList[i].LC + 5, 8].Text = tbQDList[i].BZ.ToString();
                        }
                    }
                    else
                    {
                        // No 7001 header record means rows 5–12 are blanked, keeping dash cells.
                        for (int i = 0; i < 8; i++)
                        {
                            if (!sv.Cells[i + 5, 1].Text.Contains("-")) sv.Cells[i + 5, 1].Text = "";
                            if (!sv.Cells[i + 5, 2].Text.Contains("-")) sv.Cells[i + 5, 2].Text = "";
                            if (!sv.Cells[i + 5, 3].Text.Contains("-")) sv.Cells[i + 5, 3].Text = "";
                            if (!sv.Cells[i + 5, 4].Text.Contains("-")) sv.Cells[i + 5, 4].Text = "";
                            if (!sv.Cells[i + 5, 5].Text.Contains("-")) sv.Cells[i + 5, 5].Text = "";
                            if (!sv.Cells[i + 5, 6].Text.Contains("-")) sv.Cells[i + 5, 6].Text = "";
                            if (!sv.Cells[i + 5, 7].Text.Contains("-")) sv.Cells[i + 5, 7].Text = "";
                            if (!sv.Cells[i + 5, 8].Text.Contains("-")) sv.Cells[i + 5, 8].Text = "";
                        }

                    }

                    if (zzsjxeSY != null)
                    {
                        IList<OD_TW_QDJXSEQK> tbQDList = BLLInstance.CreateOD_TW_QDJXSEQK().GetModelList("BXH = " + zzsjxeSY.BXH);
                        for (int i = 0; i < tbQDList.Count; i++)
                        {
                            // Every item after the first adds a detail row, and items are written
                            // at LC+15. With three items and LC 0, 1 and 2, rows 15–17 are used
                            // and totals move to row 18.
                            if (i > 0) AddLine();
                            sv.Cells[tbQDList[i].LC + 15, 0].Text = tbQDList[i].XH.ToString();
                            sv.Cells[tbQDList[i].LC + 15, 1].Text = tbQDList[i].PZZL.ToString();
                            sv.Cells[tbQDList[i].LC + 15, 3].Text = tbQDList[i].JE.ToString();
                            sv.Cells[tbQDList[i].LC + 15, 4].Text = tbQDList[i].JXSE.ToString();
                            sv.Cells[tbQDList[i].LC + 15, 6].Text = tbQDList[i].SKSBJJSFWF.ToString();
                            sv.Cells[tbQDList[i].LC + 15, 7].Text = tbQDList[i].RZJHYF.ToString();
                            sv.Cells[tbQDList[i].LC + 15, 8].Text = tbQDList[i].BZ.ToString();
                        }
                        // RowCount is read after the rows are added, so RowCount-4 is the totals
                        // row. An empty list writes "0".
                        sv.Cells[sv.RowCount - 4, 3].Text = tbQDList.Sum(o => o.JE).ToString();
                        sv.Cells[sv.RowCount - 4, 4].Text = tbQDList.Sum(o => o.JXSE).ToString();
                        sv.Cells[sv.RowCount - 4, 6].Text = tbQDList.Sum(o => o.SKSBJJSFWF).ToString();
                    }
                    else
                    {
                        // With no 7002 header record, the last detail row (RowCount-5) and the
                        // totals are blanked.
                        sv.Cells[sv.RowCount - 5, 0].Text = "";
                        sv.Cells[sv.RowCount - 5, 1].Text = "";
                        sv.Cells[sv.RowCount - 5, 3].Text = "";
                        sv.Cells[sv.RowCount - 5, 4].Text = "";
                        sv.Cells[sv.RowCount - 5, 6].Text = "";
                        sv.Cells[sv.RowCount - 5, 7].Text = "";
                        sv.Cells[sv.RowCount - 5, 8].Text = "";

                        sv.Cells[sv.RowCount - 4, 3].Text = "" ;
                        sv.Cells[sv.RowCount - 4, 4].Text = "";
                        sv.Cells[sv.RowCount - 4, 6].Text = "";
                    }
                }
                #endregion
                #region 汇总填写
                else
                {
                    // Collects the NSRSBH of the children and grandchildren of each root node, not
                    // of the roots. Each code is quoted, its single quotes are doubled, and a
                    // trailing comma is added. Codes A and B give 'A','B', once the last comma is
                    // removed.
                    StringBuilder strZJGS = new StringBuilder();
                    foreach (TreeNode tnJT in tvComp.Nodes)
                    {
                        foreach (TreeNode tnZJG in tnJT.Nodes)
                        {
                            strZJGS.Append("'" + (((Pelbevio.eTax.Common.Model.Sys_CompTree)tnZJG.Tag).NSRSBH ?? "").Replace("'", "''") + "',");
                            foreach (TreeNode tnZGS in tnZJG.Nodes)
                            {
                                strZJGS.Append("'" + (((Pelbevio.eTax.Common.Model.Sys_CompTree)tnZGS.Tag).NSRSBH ?? "").Replace("'", "''") + "',");
                            }
                        }
                    }
                    // No child companies leaves the sheet with only the cleared body and header
                    // text.
                    if (strZJGS.Length == 0) return;
                    strZJGS = strZJGS.Remove(strZJGS.ToString().LastIndexOf(","), 1);

                    // Takes all header records of these companies for the period, for any report
                    // number. Their BXH values select rows from both detail tables.
                    IList<OD_BB_BSY> bbSyList = BLLInstance.CreateOD_BB_BSY().GetModelList("NSRSBH in (" + strZJGS.ToString() + ") and SSSQ = '" + ssrq + "'");
                    if (bbSyList.Count < 1) return;
                    StringBuilder strBXHS = new StringBuilder();
                    foreach (OD_BB_BSY syMode in bbSyList)
                    {
                        strBXHS.Append("'" + syMode.BXH + "',");
                    }
                    strBXHS = strBXHS.Remove(strBXHS.ToString().LastIndexOf(","), 1);
                    IList<OD_TW_YJNZZSQK> yjnList = BLLInstance.CreateOD_TW_YJNZZSQK().GetModelList("BXH in (" + strBXHS.ToString() + ")");
                    IList<OD_TW_QDJXSEQK> jxseList = BLLInstance.CreateOD_TW_QDJXSEQK().GetModelList("BXH in (" + strBXHS.ToString() + ")");
                    // If either table has no rows, neither section is filled.
                    if ((yjnList.Count < 1) || (jxseList.Count < 1)) return;

                    // Each of rows 5–12 gets the sum over all companies for the items whose LC
                    // equals the row offset. Columns 3, 6 and 8 are blanked, not summed.
                    for (int i = 0; i < 8; i++)
                    {
                        if (!sv.Cells[i + 5, 1].Text.Contains("-")) sv.Cells[i + 5, 1].Text = yjnList.Where(o => o.LC == i).Sum(x => x.XSE).ToString();
                        if (!sv.Cells[i + 5, 2].Text.Contains("-")) sv.Cells[i + 5, 2].Text = yjnList.Where(o => o.LC == i).Sum(x => x.YSK).ToString();
                        if (!sv.Cells[i + 5, 3].Text.Contains("-")) sv.Cells[i + 5, 3].Text = "";
                        if (!sv.Cells[i + 5, 4].Text.Contains("-")) sv.Cells[i + 5, 4].Text = yjnList.Where(o => o.LC == i).Sum(x => x.YJSE).ToString();
                        if (!sv.Cells[i + 5, 5].Text.Contains("-")) sv.Cells[i + 5, 5].Text = yjnList.Where(o => o.LC == i).Sum(x => x.CBXSE).ToString();
                        if (!sv.Cells[i + 5, 6].Text.Contains("-")) sv.Cells[i + 5, 6].Text = "";
                        if (!sv.Cells[i + 5, 7].Text.Contains("-")) sv.Cells[i + 5, 7].Text = yjnList.Where(o => o.LC == i).Sum(x => x.CBSE).ToString();
                        if (!sv.Cells[i + 5, 8].Text.Contains("-")) sv.Cells[i + 5, 8].Text = "";
                    }

                    string[] strPZZLMC = new string[] { 
                        "增值税专用发票", "机动车销售统一发票", "货物运输业增值税专用发票", 
                        "海关进口增值税专用缴款书", "农产品收购发票或销售发票", "运输费用结算单据", 
                        "代扣代缴税收通用缴款书", "外贸企业进项税额抵扣证明" 
                    };
                    // Writes eight fixed rows, 15–22, numbered 1–8, each adding a row after the
                    // first. Each row sums JE, JXSE and SKSBJJSFWF over the items whose PZZL
                    // exactly equals the name written in column 1.
                    for (int i = 0; i < 8; i++)
                    {
                        if (i == 0)
                        {
                            sv.Cells[15, 0].Text = "1";
                        }
                        if (i > 0)
                        {
                           
                            AddLine();
                            sv.Cells[i + 15, 0].Text = (i+1).ToString();
                        }

                        sv.Cells[i + 15, 1].Text = strPZZLMC[i];
                        sv.Cells[i + 15, 3].Text = jxseList.Where(o => o.PZZL == sv.Cells[i + 15, 1].Text).Sum(x => x.JE).ToString();
                        sv.Cells[i + 15, 4].Text = jxseList.Where(o => o.PZZL == sv.Cells[i + 15, 1].Text).Sum(x => x.JXSE).ToString();
                        sv.Cells[i + 15, 6].Text = jxseList.Where(o => o.PZZL == sv.Cells[i + 15, 1].Text).Sum(x => x.SKSBJJSFWF).ToString();
                        sv.Cells[i + 15, 7].Text = "";
                        sv.Cells[i + 15, 8].Text = "";
                    }

                    // The totals sum the whole list, so an item whose PZZL matches none of the
                    // eight names counts here but in no row.
                    sv.Cells[sv.RowCount - 4, 3].Text = jxseList.Sum(o => o.JE).ToString();
                    sv.Cells[sv.RowCount - 4, 4].Text = jxseList.Sum(o => o.JXSE).ToString();
                    sv.Cells[sv.RowCount - 4, 6].Text = jxseList.Sum(o => o.SKSBJJSFWF).ToString();
                }
                #endregion
            }
        }

        /// <summary>
        /// Acts on the first sheet tagged 7001, whatever sheet the caller holds, and adds one row
        /// at a time.
        /// </summary>
        void AddLine()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 7001)
                {
                    FarPoint.Win.Spread.SheetView curSheetView = fpSpread1.Sheets[i];
                    // Inserting at RowCount-4 places the new row just above the totals. On 20 rows
                    // it goes in at 16, and the totals move to row 17.
                    curSheetView.AddRows(curSheetView.RowCount - 4, 1);

                    // Copies the full width of row 15 into the new row at RowCount-5, then blanks
                    // columns 0–8 so no values carry over.
                    curSheetView.CopyRange(15, 0, curSheetView.RowCount - 5, 0, 1, curSheetView.ColumnCount, false);
                    for (int j = 0; j <= 8; j++)
                    {
                        curSheetView.Cells[curSheetView.RowCount - 5, j].Text = "";
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Expects a four-digit year, one separator, then the month. "2024-2" gives 1 to 29 days of
        /// February 2024; "2023-2" ends on the 28th.
        /// </summary>
        private string FormatSQ(string SQ)
        {
            return string.Format("税款所属期： {0}年{1}月{2}日 至 {0}年{1}月{3}日",
                SQ.Substring(0, 4), SQ.Substring(5, SQ.Length - 5), "1",
                DateTime.DaysInMonth(int.Parse(SQ.Substring(0, 4)), int.Parse(SQ.Substring(5, SQ.Length - 5))));
        }

        private void tsbSearch_Click(object sender, EventArgs e)
        {
            // Re-binds for the currently selected node using the current year and month.
            tvComp_AfterSelect(null, null);
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            // The form's Text is passed as the name for the export.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

    }
}
