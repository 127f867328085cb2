/*
 * Builds a read-only summary report of value-added-tax figures for a company and its subordinate
 * companies, shown in a spreadsheet beside a company tree. On load, report definitions are read
 * into pubXMLFileLst and turned into spreadsheet sheets, and the period selectors are set to the
 * current year and month. When the form is shown, the root of the company tree is bound, and
 * selecting it fills the active sheet. Filling runs only for the sheet tagged 7001: it writes the
 * header, widens the detail block to eight rows once, then sums the stored figures of the selected
 * company's children and grandchildren for the chosen period into fixed cell positions. The
 * toolbar re-runs that fill, exports, prints or toggles full screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.IO;
using Sys_CompTree = Pelbevio.eTax.Common.Model.Sys_CompTree;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmTW_OD_HZ_ZZ_HS : Form
    {
        public frmTW_OD_HZ_ZZ_HS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Labels for the eight detail rows (15 to 22) of the 7001 sheet, in row order. Stored
        /// records are matched on PZZL against these exact strings, so any change here must match
        /// the stored values and still hold eight entries, because callers index it from 0 to 7.
        /// </summary>
        private string[] pzsz = new string[] {"增值税专用发票", "机动车销售统一发票",
            "货物运输业增值税专用发票", "海关进口增值税专用缴款书", "农产品收购发票或销售发票", "运输费用结算单据", "代扣代缴税收通用缴款书", "外贸企业进项税额抵扣证明"};

        /// <summary>
        /// 报备文件列表
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        /// <summary>
        /// 是否点击Sheet标签
        /// </summary>
        private bool bIsClickSheet = false;

        /// <summary>
        /// Order matters: the file list must exist before the sheets are built from it, and the
        /// sheets must exist before the active sheet is loaded and before Shown triggers the first
        /// fill.
        /// </summary>
        private void frmTW_OD_HZ_ZZ_HS_Load(object sender, EventArgs e)
        {
            //加载上下文
            LoadOD_XMLFileInfo();
            //依据上下文创建续表
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // Opens the gate and calls the handler directly, so the first active sheet is loaded
            // once even though no sheet change has happened.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            // These values become the tax period used by the first fill in the Shown handler,
            // which runs after Load.
            nudYear.Value = DateTime.Today.Year;
            nudMonth.Value = DateTime.Today.Month;
        }

        /// <summary>
        /// Only the top-level company in the hierarchy of the logged-in company is added, as a
        /// single root; its descendants are reached through the report query rather than as tree
        /// nodes.
        /// </summary>
        private void frmTW_OD_HZ_ZZ_HS_Shown(object sender, EventArgs e)
        {
            #region 绑定组织树

            this.tvComp.Nodes.Clear();
            // Walks up from the current company's taxpayer number to the topmost one, whose record
            // then supplies the node's text and Tag.
            string topNsrsbh = Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_CompTree().GetTopNsrsbh(PublicInfo.Sys_Comp.NSRSBH);
            Sys_CompTree model = Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_CompTree().GetModel(topNsrsbh);
            if (model != null)
            {
                TreeNode node = new TreeNode()
                {
                    ImageIndex = 0,
                    Name = string.Format("tn{0}", model.NSRSBH),
                    SelectedImageIndex = 0,
                    Text = model.NSRMC,
                    Tag = model,
                };

                //树根
                tvComp.Nodes.Add(node);
            }

            // Setting SelectedNode raises AfterSelect, which performs the first fill of the active
            // sheet; if no root record was found, the tree stays empty and nothing is filled.
            if (tvComp.Nodes.Count > 0)
                tvComp.SelectedNode = tvComp.Nodes[0];

            #endregion
        }

        /// <summary>
        /// Rebuilds pubXMLFileLst from the report definitions of group 1001, sorted by OrderNo so
        /// the sheets appear in that order.
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            pubXMLFileLst.Clear();

            List<OD_BB_BXX> xmls = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(1001);
            xmls = xmls.OrderBy(r => r.OrderNo).ToList();

            for (int i = 0; i < xmls.Count; i++)
            {
                // A definition with IsMust equal to 1 is both required and visible; any other
                // value makes it neither. Its XML path is resolved under the OnlineDeclare\BBBY
                // folder beside the executable. Both load flags start false.
                OD_XMLFileInfoEx xml = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = xmls[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", xmls[i].XmlPath),
                    IsMust = xmls[i].IsMust == 1 ? true : false,
                    IsVisible = xmls[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false,
                };

                pubXMLFileLst.Add(xml);
            }
        }

        //报表体系对应的报备信息
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Runs nothing without an active sheet or while the gate is closed.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
                return;

            // The gate is closed before loading, so a sheet change raised during the load does not
            // start a second load.
            bIsClickSheet = false;

            //加载当前激活页对应的上下文
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            // The sheet's Tag holds its report number (BDH), used to check that the matching
            // definition was loaded.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
        }

        /// <summary>
        /// Throws if any definition whose BDH equals inBDH still has IsLoadXML false after the
        /// active-sheet load.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            SheetView sv = new SheetView();
            //取得报表
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            for (int i = 0; i < pubXMLFileLst.Count; i++)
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
        /// Refills the active sheet for the selected company and the chosen year and month, then
        /// locks every cell so the summary cannot be edited. The search button calls this with null
        /// arguments, which are not used.
        /// </summary>
        private void tvComp_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (tvComp.SelectedNode != null)
            {
                BindFPSpread(fpSpread1.ActiveSheet);
                for (int j = 0; j < fpSpread1.ActiveSheet.RowCount; j++)
                {
                    for (int k = 0; k < fpSpread1.ActiveSheet.ColumnCount; k++)
                    {
                        fpSpread1.ActiveSheet.Cells[j, k].Locked = true;
                    }
                }
            }
            else
            {
                MessageEx.ShowWarnMsg("请选择一个节点");
            }
        }

        /// <summary>
        /// Acts only on the sheet tagged 7001. Rows 5 to 12 hold the eight declared-amount lines
        /// and rows 15 to 22 the eight voucher-type lines, with the voucher total four rows above
        /// the bottom. A cell whose text still contains "-" after the clean-up below is treated as
        /// a fixed marker and is never overwritten in rows 5 to 12.
        /// </summary>
        private void BindFPSpread(SheetView sv)
        {
            if ((int)sv.Tag == 7001)
            {
                Sys_CompTree tn = (Sys_CompTree)tvComp.SelectedNode.Tag;
                // Builds the period string without zero padding, for example 2024 and 3 give
                // "2024-3"; FormatSQ and the SSSQ query both depend on this form.
                string ssq = nudYear.Value.ToString() + "-" + nudMonth.Value.ToString();
                FpSOperater.ClearData(sv);
                // Figures left in rows 5 to 12 by an earlier bind are cleared, so a negative
                // amount is not taken for a "-" marker below.
                for (int i = 0; i < 8; i++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        decimal d;
                        if (sv.Cells[i + 5, k].Text.Contains("-") && decimal.TryParse(sv.Cells[i + 5, k].Text, out d))
                        {
                            sv.Cells[i + 5, k].Text = "";
                        }
                    }
                }
                #region 染表头
                // A row count of 20 means the template still has its single detail row; seven
                // inserted copies give the eight voucher rows numbered 1 to 8, so the detail block
                // is widened only once per sheet.
                if (sv.RowCount == 20)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        if (i < 7)
                        {
                            // AddLine inserts before the total row, so after seven calls rows 15
                            // to 22 are detail rows and the total row moves from 16 to 23, still
                            // four rows above the bottom.
                            AddLine();
                        }
                        sv.Cells[i + 15, 0].Text = (i + 1).ToString();
                    }
                }
                // Header cells take the selected company's name and taxpayer number, and the
                // period text from FormatSQ.
                sv.Cells[1, 0].Text = string.Format("纳税人名称（公章）：{0}", tn.NSRMC);
                sv.Cells[1, 5].Text = FormatSQ(ssq);
                sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", tn.NSRSBH);
                #endregion
                #region 染数据
                StringBuilder setNsrsbh = new StringBuilder();
                // All company records are fetched and filtered in memory to find the children of
                // the selected company and, for each child, its own children; deeper levels and
                // the selected company itself are not included.
                List<Sys_CompTree> lst = Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_CompTree().GetModelList(string.Empty);
                List<Sys_CompTree> children = lst.FindAll(o => o.PNSRSBH == tn.NSRSBH);
                foreach (var n1 in children)
                {
                    //找孙级
                    List<Sys_CompTree> children1 = lst.FindAll(o => o.PNSRSBH == n1.NSRSBH);
                    // Each taxpayer number is quoted with single quotes doubled, producing a list
                    // such as 'A','B', for the SQL IN clause below.
                    setNsrsbh.Append("'" + n1.NSRSBH.ToString().Replace("'", "''") + "',");
                    foreach (var n2 in children1)
                    {
                        setNsrsbh.Append("'" + n2.NSRSBH.ToString().Replace("'", "''") + "',");
                    }
                }
                // With no subordinate companies the sheet shows zeros rather than blanks.
                if (children.Count < 1)//没有下级
                {
                    SheetInitialize(sv);
                }
                else
                {
                    // Removes the trailing comma; this branch runs only when at least one child
                    // was appended, so a comma exists.
                    setNsrsbh = setNsrsbh.Remove(setNsrsbh.ToString().LastIndexOf(","), 1);
                    // Report headers of the collected companies for exactly this period string;
                    // their BXH values key the two detail queries below.
                    List<OD_BB_BSY> BB_BSYs = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModelList("NSRSBH in (" + setNsrsbh.ToString() + ") and SSSQ = '" + ssq + "'");
                    if (BB_BSYs.Count < 1)//没有报表数据
                    {
                        SheetInitialize(sv);
                    }
                    else
                    {
                        // The BXH list is built the same way as the taxpayer list, quoted and
                        // comma-separated, and is non-empty because BB_BSYs has at least one item.
                        StringBuilder setBXH = new StringBuilder();
                        foreach (OD_BB_BSY o in BB_BSYs)
                        {
                            setBXH.Append("'" + Convert.ToString(o.BXH).Replace("'", "''") + "',");
                        }
                        setBXH = setBXH.Remove(setBXH.ToString().LastIndexOf(","), 1);
                        List<OD_TW_YJNZZSQK> list1 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_TW_YJNZZSQK().GetModelList("BXH in (" + setBXH.ToString() + ")");
                        List<OD_TW_QDJXSEQK> list2 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_TW_QDJXSEQK().GetModelList("BXH in (" + setBXH.ToString() + ")");
                        // Declared amounts are summed across all matched reports by line number:
                        // row i+5 takes records with LC equal to i, so two records with LC 0 and
                        // XSE 100 and 50 put their sum of 150 in row 5, column 1. Columns 3, 6 and
                        // 8 are always blanked here.
                        if (list1.Count > 0)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                if (!sv.Cells[i + 5, 1].Text.Contains("-"))
                                {
                                    sv.Cells[i + 5, 1].Text = list1.Where(o => o.LC == i).Sum(x => x.XSE).ToString();
                                }
                                if (!sv.Cells[i + 5, 2].Text.Contains("-"))
                                {
                                    sv.Cells[i + 5, 2].Text = list1.Where(o => o.LC == i).Sum(x => x.YSK).ToString();
                                }
                                if (!sv.Cells[i + 5, 3].Text.Contains("-"))
                                {
                                    sv.Cells[i + 5, 3].Text = "";
                                }
                                if (!sv.Cells[i + 5, 4].Text.Contains("-"))
                                {
                                    sv.Cells[i + 5, 4].Text = list1.Where(o => o.LC == i).Sum(x => x.YJSE).ToString();
                                }
                                if (!sv.Cells[i + 5, 5].Text.Contains("-"))
                                {
                                    sv.Cells[i + 5, 5].Text = list1.Where(o => o.LC == i).Sum(x => x.CBXSE).ToString();
                                }
                                if (!sv.Cells[i + 5, 6].Text.Contains("-"))
                                {
                                    sv.Cells[i + 5, 6].Text = "";
                                }
                                if (!sv.Cells[i + 5, 7].Text.Contains("-"))
                                {
                                    sv.Cells[i + 5, 7].Text = list1.Where(o => o.LC == i).Sum(x => x.CBSE).ToString();
                                }
                                if (!sv.Cells[i + 5, 8].Text.Contains("-"))
                                {
                                    sv.Cells[i + 5, 8].Text = "";
                                }
                            }
                        }
                        else
                        {
                            // When reports exist but hold no declared amounts, the cells are left
                            // blank, unlike the zeros written by SheetInitialize.
                            for (int i = 0; i < 8; i++)
                            {
                                if (!sv.Cells[i + 5, 1].Text.Contains("-"))
                                {
                                    sv.Cells[i + 5, 1].Text = "";
                                }
                                if (!sv.Cells[i + 5, 2].Text.Contains("-"))
                                {
                                    sv.Cells[i + 5, 2].Text = "";
                                }
                                if (!sv.Cells[i + 5, 3].Text.Contains("-"))
                                {
                                    sv.Cells[i + 5, 3].Text = "";
                                }
                                if (!sv.Cells[i + 5, 4].Text.Contains("-"))
                                {
                                    sv.Cells[i + 5, 4].Text = "";
                                }
                                if (!sv.Cells[i + 5, 5].Text.Contains("-"))
                                {
                                    sv.Cells[i + 5, 5].Text = "";
                                }
                                if (!sv.Cells[i + 5, 6].Text.Contains("-"))
                                {
                                    sv.Cells[i + 5, 6].Text = "";
                                }
                                if (!sv.Cells[i + 5, 7].Text.Contains("-"))
                                {
                                    sv.Cells[i + 5, 7].Text = "";
                                }
                                if (!sv.Cells[i + 5, 8].Text.Contains("-"))
                                {
                                    sv.Cells[i + 5, 8].Text = "";
                                }
                            }
                        }
                        // Each voucher row is labelled from pzsz first, and its label text is then
                        // the PZZL key for summing JE, JXSE and SKSBJJSFWF into columns 3, 4 and
                        // 6.
                        if (list2.Count > 0)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                sv.Cells[i + 15, 1].Text = pzsz[i];
                                sv.Cells[i + 15, 3].Text = list2.Where(o => o.PZZL == sv.Cells[i + 15, 1].Text).Sum(x => x.JE).ToString();
                                sv.Cells[i + 15, 4].Text = list2.Where(o => o.PZZL == sv.Cells[i + 15, 1].Text).Sum(x => x.JXSE).ToString();
                                sv.Cells[i + 15, 6].Text = list2.Where(o => o.PZZL == sv.Cells[i + 15, 1].Text).Sum(x => x.SKSBJJSFWF).ToString();
                                sv.Cells[i + 15, 7].Text = "";
                                sv.Cells[i + 15, 8].Text = "";
                            }
                            // The total row sums every record in list2, including any whose PZZL
                            // matches none of the eight labels, so it can exceed the sum of the
                            // detail rows.
                            sv.Cells[sv.RowCount - 4, 3].Text = list2.Sum(o => o.JE).ToString();
                            sv.Cells[sv.RowCount - 4, 4].Text = list2.Sum(o => o.JXSE).ToString();
                            sv.Cells[sv.RowCount - 4, 6].Text = list2.Sum(o => o.SKSBJJSFWF).ToString();
                        }
                        else
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                sv.Cells[i + 15, 1].Text = pzsz[i];
                                sv.Cells[i + 15, 3].Text = "";
                                sv.Cells[i + 15, 4].Text = "";
                                sv.Cells[i + 15, 6].Text = "";
                                sv.Cells[i + 15, 7].Text = "";
                                sv.Cells[i + 15, 8].Text = "";
                            }
                            sv.Cells[sv.RowCount - 4, 3].Text = "";
                            sv.Cells[sv.RowCount - 4, 4].Text = "";
                            sv.Cells[sv.RowCount - 4, 6].Text = "";
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Fills the figure cells with "0.00", leaves the remark columns (column 8 of the top
        /// block, columns 7 and 8 of the voucher rows) empty, and relabels the voucher rows. It
        /// writes rows 15 to 22, so it relies on the detail block having been widened.
        /// </summary>
        private void SheetInitialize(SheetView sv)
        {
            for (int i = 0; i < 8; i++)
            {
                if (!sv.Cells[i + 5, 1].Text.Contains("-"))
                {
                    sv.Cells[i + 5, 1].Text = "0.00";
                }
                if (!sv.Cells[i + 5, 2].Text.Contains("-"))
                {
                    sv.Cells[i + 5, 2].Text = "0.00";
                }
                if (!sv.Cells[i + 5, 3].Text.Contains("-"))
                {
                    sv.Cells[i + 5, 3].Text = "0.00";
                }
                if (!sv.Cells[i + 5, 4].Text.Contains("-"))
                {
                    sv.Cells[i + 5, 4].Text = "0.00";
                }
                if (!sv.Cells[i + 5, 5].Text.Contains("-"))
                {
                    sv.Cells[i + 5, 5].Text = "0.00";
                }
                if (!sv.Cells[i + 5, 6].Text.Contains("-"))
                {
                    sv.Cells[i + 5, 6].Text = "0.00";
                }
                if (!sv.Cells[i + 5, 7].Text.Contains("-"))
                {
                    sv.Cells[i + 5, 7].Text = "0.00";
                }
                if (!sv.Cells[i + 5, 8].Text.Contains("-"))
                {
                    sv.Cells[i + 5, 8].Text = "";
                }

                sv.Cells[i + 15, 1].Text = pzsz[i];
                sv.Cells[i + 15, 3].Text = "0.00";
                sv.Cells[i + 15, 4].Text = "0.00";
                sv.Cells[i + 15, 6].Text = "0.00";
                sv.Cells[i + 15, 7].Text = "";
                sv.Cells[i + 15, 8].Text = "";
            }
            sv.Cells[sv.RowCount - 4, 3].Text = "0.00";
            sv.Cells[sv.RowCount - 4, 4].Text = "0.00";
            sv.Cells[sv.RowCount - 4, 6].Text = "0.00";
        }

        /// <summary>
        /// Expects "yyyy-M" or "yyyy-MM" as built in BindFPSpread: the first four characters are
        /// the year and everything after the dash is the month. For "2024-2" it returns 税款所属期：
        /// 2024年2月1日 至 2024年2月29日, with the last day taken from DaysInMonth.
        /// </summary>
        private string FormatSQ(string SQ)
        {
            return string.Format("税款所属期： {0}年{1}月{2}日 至 {0}年{1}月{3}日", SQ.Substring(0, 4), SQ.Substring(5, SQ.Length - 5),
              "1"
              , DateTime.DaysInMonth(int.Parse(SQ.Substring(0, 4)), int.Parse(SQ.Substring(5, SQ.Length - 5)))
                );
        }

        /// <summary>
        /// Works on the first sheet tagged 7001 and stops after it.
        /// </summary>
        private void AddLine()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 7001)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    // Inserts a row just above the last four rows, so the new row sits at index
                    // RowCount - 5 once RowCount has grown by one; for a 20-row sheet it goes in
                    // at 16.
                    sv.AddRows(sv.RowCount - 4, 1);
                    // Copies row 15 into the new row so it takes the detail-row layout, then
                    // clears the text of columns 0 to 8, leaving the copied format without the
                    // copied values.
                    sv.CopyRange(15, 0, sv.RowCount - 5, 0, 1, sv.ColumnCount, false);
                    for (int k = 0; k <= 8; k++)
                    {
                        sv.Cells[sv.RowCount - 5, k].Text = "";
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Re-runs the fill for the current node, picking up any change to the year or month
        /// selectors.
        /// </summary>
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            tvComp_AfterSelect(null, null);
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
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
