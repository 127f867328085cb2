/*
 * Drives the land appreciation tax declaration sheets: deleting detail lines, cell clicks that
 * open pickers or reload a saved declaration, the total-row formulas, fetching project details
 * from the tax service, and filling detail rows from the tax registration records. The sheet
 * tagged 21301001 has six header rows, detail rows from row 6, and twelve trailing rows, with the
 * total row at RowCount - 12. Nineteen rows is the bare layout with a single detail row.
 * LoadSfzrdxx and the column-2 click both draw on Sfzrdxx, and LoadSfzrdxx calls AddFormula after
 * adding rows because the SUM ranges are built from the current row count.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using System.Timers;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.DrawingSpace;
using System.Media;
using System.Drawing;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.Model;


namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_TDZZS : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Deletes the active detail row on sheet 21301001 only, keeping at least two rows in each
        /// of the three property-type groups.
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            // Row indexes of the first row of the second and third groups, found by their column-0
            // labels; the first group always starts at row 6.
            int hd_fp = 0;
            int hd_jzz = 0;

			// Ends any open edit so the cell text read below is what the user typed, not the value
			// from before the edit.
			fpSpread1.StopCellEditing();

			if (fpSpread1.ActiveSheet == null)
			{
				return;
			}
            if ((int)fpSpread1.ActiveSheet.Tag == 21301001)
            {
                SheetView sv = fpSpread1.ActiveSheet;
                // More than 24 rows means at least seven detail rows (24 = 6 header + 6 detail +
                // 12 trailing), so at least one group has a spare row. A blank column 0 limits
                // deletion to a row that is not the labelled first row of a group, so a group
                // label is never removed.
                if (sv.RowCount > 24 && sv.ActiveCell.Row.Index < sv.RowCount - 12 && sv.ActiveCell.Row.Index > 5 && sv.Cells[sv.ActiveCell.Row.Index, 0].Text == "")
                {
                    // The scan stops before the total row at RowCount - 12, so footer text can't
                    // be taken for a group label.
                    for (int i = 7; i < sv.RowCount - 12; i++)
                    { 
                        if (sv.Cells[i, 0].Text == "非普通住宅")
                        {
                            hd_fp = i;
                        }
                        if (sv.Cells[i, 0].Text == "其他类型房地产")
                        {
                            hd_jzz = i;
                        }
                    }
                    // The group's size is read from the RowSpan of its labelled first cell. A span
                    // of 2 or less means that deleting any row would leave fewer than two.
                    if (sv.ActiveCell.Row.Index >= 6 && sv.ActiveCell.Row.Index < hd_fp && sv.Cells[6, 0].RowSpan <= 2)
                    {
                        MessageBox.Show("普通住宅类型不能少于两行！");
                        return;

                    }
                    // Rows from hd_fp up to just before hd_jzz belong to the second group, which
                    // is checked in the same way through its label cell's span.
                    if (sv.ActiveCell.Row.Index >= hd_fp && sv.ActiveCell.Row.Index < hd_jzz && sv.Cells[hd_fp, 0].RowSpan <= 2)
                    {

                        MessageBox.Show("非普通住宅类型不能少于两行！");
                        return;
                    }
                    // Everything from hd_jzz down to the total row is the third group.
                    if (sv.ActiveCell.Row.Index >= hd_jzz && sv.Cells[hd_jzz, 0].RowSpan <= 2)
                    {
                        MessageBox.Show("其他类型房地产不能少于两行！");
                        return;
                    }
                    // Removes exactly one row, so every later row, including the total row and
                    // footer, moves up by one.
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                else
                {
                    // Reached when the sheet is at or below 24 rows, or the row is a header,
                    // total, footer or labelled group row.
                    MessageBox.Show("该行不能被删除！");
                }
                fpSpread1.StopCellEditing();
            }
            fpSpread1.StopCellEditing();
        }

        /// <summary>
        /// 表格单元格单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            if ((int)fpSpread1.ActiveSheet.Tag == 21301001)
            {
                //项目名称——输入
                if (((e.Column == 6) || (e.Column == 1)) && e.Row == 2)
                {
                    // Row 2, column 1 holds the project name and column 6 its code. Clicking
                    // either opens the project picker for tax item 10113, filtered by the current
                    // taxpayer id.
                    frmTS_TDZZSXMXX frmtdzzs = new frmTS_TDZZSXMXX("10113", PublicInfo.Sys_Comp.G3_djxh);
                    frmtdzzs.Owner = this;
                    frmtdzzs.ShowDialog();

                    // A null CodeName after the dialog means nothing was chosen. The name, code
                    // and the columns filled from hbsr, swsr, xssr and yjse are then blanked on
                    // every detail row.
                    if (frmtdzzs.CodeName == null)
                    {
                        fpSpread1.ActiveSheet.Cells[2, 1].Text = "";
                        fpSpread1.ActiveSheet.Cells[2, 6].Text = "";

                        for (int i = 6; i < fpSpread1.ActiveSheet.RowCount - 12; i++)
                        {
                            fpSpread1.ActiveSheet.Cells[i, 5].Text = "";
                            fpSpread1.ActiveSheet.Cells[i, 6].Text = "";
                            fpSpread1.ActiveSheet.Cells[i, 7].Text = "";
                            fpSpread1.ActiveSheet.Cells[i, 10].Text = "";
                        }
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[2, 1].Text = frmtdzzs.CodeName.Name.ToString();
                        fpSpread1.ActiveSheet.Cells[2, 6].Text = frmtdzzs.CodeName.Code.ToString();

                        // Looks up the saved declaration header for this taxpayer, sheet 21301001,
                        // period strSQ and the chosen project code. Its BXH keys both the detail
                        // rows and the main record loaded below.
                        TS_BB_BSY XmbhModel = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21301001, strSQ, frmtdzzs.CodeName.Code.ToString());
                        if (XmbhModel != null)
                        {
                            //查询变动数据
                            IList<TS_TDZZS_21301001> TDZZSdata = BLLFactory.BLLInstance.CreateTS_TDZZS_21301001().GetModelList("BXH=" + XmbhModel.BXH + " ");

                            // Saved rows are written starting at row 6, one per record; the lines
                            // after the first are removed first (as on loading), and a line is
                            // added (as 增加行 does) where the sheet has fewer data rows.
                            if (TDZZSdata.Count > 0)
                            {
                                // RemoveRows(7, RowCount - 19) trims the sheet back to the 19-row
                                // layout. For example, 22 rows lose rows 7–9, leaving row 6 as the
                                // only detail row.
                                if (fpSpread1.ActiveSheet.RowCount > 19) fpSpread1.ActiveSheet.RemoveRows(7, fpSpread1.ActiveSheet.RowCount - 19);
                                for (int i = 0; i < TDZZSdata.Count; i++)
                                {
                                    // After trimming, the total row sits at index 7. Record i = 1
                                    // targets row 7 (= RowCount - 12), so a line is added first.
                                    // Each later record triggers the same check.
                                    if (i + 6 >= fpSpread1.ActiveSheet.RowCount - 12) tsbAddLine_Click(null, null);
                                    // The Tag keeps the looked-up code-list object, not just the
                                    // text. The column-2 picker later walks up rows to find this
                                    // Tag.
                                    fpSpread1.ActiveSheet.Cells[i + 6, 0].Tag = BLLFactory.BLLInstance.CreateTS_BB_ComLst().GetModel("zspm", TDZZSdata[i].fclx);
                                    TS_BB_ComLst pmModel = fpSpread1.ActiveSheet.Cells[i + 6, 0].Tag as TS_BB_ComLst;
                                    fpSpread1.ActiveSheet.Cells[i + 6, 0].Text = pmModel.Name.ToString();

                                    fpSpread1.ActiveSheet.Cells[i + 6, 2].Tag = BLLFactory.BLLInstance.CreateTS_BB_ComLst().GetModel("zszm", TDZZSdata[i].fclxzm);
                                    TS_BB_ComLst zmModel = fpSpread1.ActiveSheet.Cells[i + 6, 2].Tag as TS_BB_ComLst;
                                    fpSpread1.ActiveSheet.Cells[i + 6, 2].Text = zmModel.Name.ToString();

                                    fpSpread1.ActiveSheet.Cells[i + 6, 4].Text = TDZZSdata[i].yssr.ToString();
                                    fpSpread1.ActiveSheet.Cells[i + 6, 5].Text = TDZZSdata[i].hbsr.ToString();
                                    fpSpread1.ActiveSheet.Cells[i + 6, 6].Text = TDZZSdata[i].swsr.ToString();
                                    fpSpread1.ActiveSheet.Cells[i + 6, 7].Text = TDZZSdata[i].xssr.ToString();
                                    // The stored rate is a fraction shown as a percentage, so 0.03
                                    // becomes 3.
                                    fpSpread1.ActiveSheet.Cells[i + 6, 8].Text = (TDZZSdata[i].yzl * 100).ToString();
                                    fpSpread1.ActiveSheet.Cells[i + 6, 9].Text = TDZZSdata[i].ynse.ToString();
                                    fpSpread1.ActiveSheet.Cells[i + 6, 10].Text = TDZZSdata[i].yjse.ToString();
                                    fpSpread1.ActiveSheet.Cells[i + 6, 11].Text = TDZZSdata[i].ybse.ToString();
                                }
                            }

                            //加载主表主要数据
                            IList<TS_DSSBB_MAIN> dssbbmodel = BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + XmbhModel.BXH);
                            if (dssbbmodel.Count > 0)
                            {
                                // tbrq is expected as an eight-character yyyyMMdd string and
                                // becomes yyyy年MM月dd日. A shorter value throws from Substring.
                                this.fpSpread1.ActiveSheet.Cells[1, 6].Text = dssbbmodel[0].tbrq.Substring(0, 4) + "年" + dssbbmodel[0].tbrq.Substring(4, 2) + "月" + dssbbmodel[0].tbrq.Substring(6, 2) + "日";
                                this.fpSpread1.ActiveSheet.Cells[1, 0].Text = string.Format("税款所属期：{0}年{1}月{2}日 至 {3}年{4}月{5}日", dssbbmodel[0].sqq.Substring(0, 4), dssbbmodel[0].sqq.Substring(4, 2), dssbbmodel[0].sqq.Substring(6, 2), dssbbmodel[0].sqz.Substring(0, 4), dssbbmodel[0].sqz.Substring(4, 2), dssbbmodel[0].sqz.Substring(6, 2));
                                // Row RowCount - 8 is the signature line in the footer. It is
                                // addressed from the bottom, so it stays correct whatever number
                                // of detail rows were added above.
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 1].Text = dssbbmodel[0].sqr;
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 4].Text = dssbbmodel[0].fddbr;
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 7].Text = dssbbmodel[0].dlr;
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 11].Text = dssbbmodel[0].bz;
                            }
                        }
                        else
                        {
                            // With no saved declaration for the chosen project, only the four
                            // amount columns are blanked. The property type, item and rate cells
                            // are left as they were.
                            for (int i = 6; i < fpSpread1.ActiveSheet.RowCount - 12; i++)
                            {
                                fpSpread1.ActiveSheet.Cells[i, 5].Text = "";
                                fpSpread1.ActiveSheet.Cells[i, 6].Text = "";
                                fpSpread1.ActiveSheet.Cells[i, 7].Text = "";
                                fpSpread1.ActiveSheet.Cells[i, 10].Text = "";
                            }
                        }
                    }

                    // Runs after every project pick or cancel, with whatever code is now in row 2,
                    // column 6, including an empty one.
                    FpSOperater.DeclareLocked(fpSpread1, "10113", strSQ, fpSpread1.ActiveSheet.Cells[2, 6].Text);

                    // A red foreground on the title cell is read as the locked state. Declare,
                    // save, extract and clear are then disabled together, and they are re-enabled
                    // whenever the cell is not red.
                    if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
                    {
                        tsbDeclare.Enabled = false;
                        tsbSave.Enabled = false;
                        tsbExtract.Enabled = false;
                        tsbClear.Enabled = false;
                    }
                    else
                    {
                        tsbDeclare.Enabled = true;
                        tsbSave.Enabled = true;
                        tsbExtract.Enabled = true;
                        tsbClear.Enabled = true;
                    }
                }
            }
            // Column 2 on a detail row opens the item picker. The row range excludes the header
            // and everything from the total row down.
            if ((int)fpSpread1.ActiveSheet.Tag == 21301001 && e.Column == 2 && e.Row >= 6 && e.Row < fpSpread1.ActiveSheet.RowCount - 12)
            {
                //房产类型子目——从该行房产类型（增加的行取上一行的）的税费种认定子目中选择
                TS_BB_ComLst fclx = null;
                // Walks upward from the clicked row to the nearest row whose column-0 Tag holds a
                // code-list object. For example, a click on row 9 checks rows 9, 8, 7 and 6,
                // stopping at the first one found.
                for (int r = e.Row; r >= 6 && fclx == null; r--)
                    fclx = fpSpread1.ActiveSheet.Cells[r, 0].Tag as TS_BB_ComLst;
                List<string> zszm = new List<string>();
                // Collects distinct non-empty item codes from the current registrations. Only
                // those whose product code matches the property type found above are kept, or all
                // of them when no type was found, so a duplicate code is offered once.
                foreach (TS_SFZRDXXB rd in Sfzrdxx())
                    if ((fclx == null || rd.ZSPM_DM == fclx.Code) && !string.IsNullOrEmpty(rd.ZSZM_DM) && !zszm.Contains(rd.ZSZM_DM))
                        zszm.Add(rd.ZSZM_DM);
                frmTS_BB_ComLst_Only frmzm = new frmTS_BB_ComLst_Only(zszm);
                frmzm.Owner = this;
                if (frmzm.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result changes the cell. Its Tag and Text both come from the code
                    // list entry for the picked code.
                    TS_BB_ComLst zmModel = BLLFactory.BLLInstance.CreateTS_BB_ComLst().GetModel("zszm", frmzm.CodeName.Code);
                    fpSpread1.ActiveSheet.Cells[e.Row, 2].Tag = zmModel;
                    fpSpread1.ActiveSheet.Cells[e.Row, 2].Text = zmModel.Name;
                }
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 21302001)
            {
                // On sheet 21302001, columns 7, 9 and 11 of rows 40, 42 and 44 take a reduction
                // code. The dialog is given the spread and the cell position, and this handler
                // only blanks the cell when nothing is chosen.
                if (((e.Column == 7) || (e.Column == 9) || (e.Column == 11)) && (e.Row == 40 || e.Row == 42 || e.Row == 44))
                {
                    frmTS_BB_ComLstset frmcomset = new frmTS_BB_ComLstset("tdzzs_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                    frmcomset.Owner = this;
                    frmcomset.ShowDialog();
                    if (frmcomset.CodeName == null)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                    }
                }
            }

            // Sheets 21303001 to 21307001 repeat the same reduction-code picker, each at its own
            // fixed cells.
            if ((int)fpSpread1.ActiveSheet.Tag == 21303001)
            {
                if (e.Column == 7 && e.Row == 36)
                {
                    frmTS_BB_ComLstset frmcomset = new frmTS_BB_ComLstset("tdzzs_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                    frmcomset.Owner = this;
                    frmcomset.ShowDialog();
                    if (frmcomset.CodeName == null)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                    }
                }
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 21304001)
            {
                if (((e.Column == 8) || (e.Column == 9) || (e.Column == 10)) && (e.Row == 23 || e.Row == 25 || e.Row == 27))
                {
                    frmTS_BB_ComLstset frmcomset = new frmTS_BB_ComLstset("tdzzs_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                    frmcomset.Owner = this;
                    frmcomset.ShowDialog();
                    if (frmcomset.CodeName == null)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                    }
                }
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 21305001)
            {
                if (((e.Column == 8) || (e.Column == 9) || (e.Column == 11)) && (e.Row == 39 || e.Row == 41 || e.Row == 43))
                {
                    frmTS_BB_ComLstset frmcomset = new frmTS_BB_ComLstset("tdzzs_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                    frmcomset.Owner = this;
                    frmcomset.ShowDialog();
                    if (frmcomset.CodeName == null)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                    }
                }
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 21306001)
            {
                if (e.Column == 4 && e.Row == 38)
                {
                    frmTS_BB_ComLstset frmcomset = new frmTS_BB_ComLstset("tdzzs_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                    frmcomset.Owner = this;
                    frmcomset.ShowDialog();
                    if (frmcomset.CodeName == null)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                    }
                }
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 21307001)
            {
                if (e.Column == 7 && e.Row == 36)
                {
                    frmTS_BB_ComLstset frmcomset = new frmTS_BB_ComLstset("tdzzs_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                    frmcomset.Owner = this;
                    frmcomset.ShowDialog();
                    if (frmcomset.CodeName == null)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// 为合计行添加公式
        /// </summary>
        /// <param name="sv"></param>
        private void AddFormula(SheetView sv)
        {
            // The total row is always RowCount - 12. Formulas use A1 notation, where zero-based
            // row 6 is row 7, and column I (the rate) is left out of the totals.
            if ((int)sv.Tag == 21301001)
            {
                //添加公式
                if (sv.RowCount == 19)//只有合计行，没有计税数据
                {
                    // With 19 rows the only detail row is row 7 in A1 terms, so each total simply
                    // mirrors that cell.
                    sv.Cells[sv.RowCount - 12, 4].Formula = "E7";
                    sv.Cells[sv.RowCount - 12, 5].Formula = "F7";
                    sv.Cells[sv.RowCount - 12, 6].Formula = "G7";
                    sv.Cells[sv.RowCount - 12, 7].Formula = "H7";
                    sv.Cells[sv.RowCount - 12, 9].Formula = "J7";
                    sv.Cells[sv.RowCount - 12, 10].Formula = "K7";
                    sv.Cells[sv.RowCount - 12, 11].Formula = "L7";
                }
                else
                {
                    // The upper bound RowCount - 12, read as an A1 row, is the last detail row.
                    // For example, at 22 rows the total row is index 10, and E7:E10 covers detail
                    // rows 6–9.
                    sv.Cells[sv.RowCount - 12, 4].Formula = "SUM(E7:E" + (sv.RowCount - 12).ToString() + ")";
                    sv.Cells[sv.RowCount - 12, 5].Formula = "SUM(F7:F" + (sv.RowCount - 12).ToString() + ")";
                    sv.Cells[sv.RowCount - 12, 6].Formula = "SUM(G7:G" + (sv.RowCount - 12).ToString() + ")";
                    sv.Cells[sv.RowCount - 12, 7].Formula = "SUM(H7:H" + (sv.RowCount - 12).ToString() + ")";
                    sv.Cells[sv.RowCount - 12, 9].Formula = "SUM(J7:J" + (sv.RowCount - 12).ToString() + ")";
                    sv.Cells[sv.RowCount - 12, 10].Formula = "SUM(K7:K" + (sv.RowCount - 12).ToString() + ")";
                    sv.Cells[sv.RowCount - 12, 11].Formula = "SUM(L7:L" + (sv.RowCount - 12).ToString() + ")";
                }
            }
        }

        /// <summary>
        /// Extraction applies only to sheet 21301001. On other sheets the button does nothing.
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            if ((int)fpSpread1.ActiveSheet.Tag == 21301001)
            {
                Extract_Tdzzsdata();
            }

        }

        /// <summary>
        /// 获取土地增值税项目信息
        /// </summary>
        private void Extract_Tdzzsdata()
        {
            try
            {
                // XmlResolver is null, so loading the request template does not fetch external
                // DTDs or entities.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\TaxMLBw_HXZG_DJ_TDZZSXM.xml"));

                XmlNode xmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");
                // The first child under taxML receives the taxpayer id. The rest of the template
                // is sent unchanged.
                xmlNode.ChildNodes[0].InnerText = PublicInfo.Sys_Comp.G3_djxh;
                string response = xmlDoc.InnerXml;
                DsParm.GetTranSeq("TZXM");

                // The request XML is compressed before submission. Flag reports whether the call
                // succeeded, and Value holds either the reply XML or the failure text.
                DsResult queryResult = new DsSoap().Submit_Request("SJJZ.DJ.QUERYTDZZS.Commom", SB_CompressStr.Compress(response));
                if (queryResult.Flag)
                {
                    string returnCode = string.Empty;
                    string errMsg = string.Empty;

                    try
                    {
                        // The same XmlDocument is reused for the reply. Invalid reply XML stops
                        // extraction with a warning and a log entry.
                        xmlDoc.LoadXml(queryResult.Value);
                    }
                    catch (Exception ex2)
                    {
                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("提取失败 错误信息：局端返回报文格式错误！");
                        Log.Error("加载项目查询返回报文异常", ex2);
                        return;
                    }

                    List<TS_TDZZSXMXX> tdzzsxmInfoList = new List<TS_TDZZSXMXX>();
                    //得到节点 tdzzsxmAllxxGrid
                    xmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/tdzzsxmAllxxGrid");
                    // Each child of tdzzsxmAllxxGrid is one project. Its fields are read from the
                    // descendants of that child's first element.
                    if (xmlNode.ChildNodes.Count > 0)
                    {
                        for (int i = 0; i < xmlNode.ChildNodes.Count; i++)
                        {
                            TS_TDZZSXMXX tdzzsxmModel = new TS_TDZZSXMXX();
                            tdzzsxmModel = new TS_TDZZSXMXX
                            {
                                TDZZSXMUUID = string.Empty,
                                DJXH = string.Empty,
                                TDZZSXMBH = string.Empty,
                                TDZZSXMMC = string.Empty,
                                XZQHSZ_DM = string.Empty,
                                JDXZ_DM = string.Empty,
                                XXDZ = string.Empty,
                                KHYH = string.Empty,
                                YHZH = string.Empty,
                                XMJSQSSJ = string.Empty,
                                XMJSZZSJ = string.Empty,
                                ZYSCB = 0,
                                DWYSCB = 0,
                                KFTDZMJ = 0,
                                KFJZZMJ = 0,
                                FDCZRHTMC = string.Empty,
                                XMSZDDFSWJG_DM = string.Empty,
                                ZGSWSKFJ_DM = string.Empty,
                                TDZZSXMZT_DM = string.Empty
                            };
                            try
                            {
                                // A missing required tag makes Item(0) null and throws. The catch
                                // below then shows the message and returns before anything is
                                // stored, so one bad record blocks the whole batch.
                                tdzzsxmModel.TDZZSXMUUID = ((XmlElement)xmlNode.ChildNodes[i].ChildNodes[0]).GetElementsByTagName("tdzzsxmuuid").Item(0).InnerText.ToString();
                                tdzzsxmModel.DJXH = ((XmlElement)xmlNode.ChildNodes[i].ChildNodes[0]).GetElementsByTagName("djxh").Item(0).InnerText.ToString();
                                tdzzsxmModel.TDZZSXMBH = ((XmlElement)xmlNode.ChildNodes[i].ChildNodes[0]).GetElementsByTagName("tdzzsxmbh").Item(0).InnerText.ToString();
                                tdzzsxmModel.TDZZSXMMC = ((XmlElement)xmlNode.ChildNodes[i].ChildNodes[0]).GetElementsByTagName("tdzzsxmmc").Item(0).InnerText.ToString();
                                tdzzsxmModel.XZQHSZ_DM = ((XmlElement)xmlNode.ChildNodes[i].ChildNodes[0]).GetElementsByTagName("xzqhszDm").Item(0).InnerText.ToString();
                                tdzzsxmModel.JDXZ_DM = ((XmlElement)xmlNode.ChildNodes[i].ChildNodes[0]).GetElementsByTagName("jdxzDm").Item(0).InnerText.ToString();
                                tdzzsxmModel.XXDZ = ((XmlElement)xmlNode.ChildNodes[i].ChildNodes[0]).GetElementsByTagName("xxdz").Item(0).InnerText.ToString();
                                tdzzsxmModel.KHYH = ((XmlElement)xmlNode.ChildNodes[i].ChildNodes[0]).GetElementsByTagName("khyh").Item(0).InnerText.ToString();
                                tdzzsxmModel.YHZH = ((XmlElement)xmlNode.ChildNodes[i].ChildNodes[0]).GetElementsByTagName("yhzh").Item(0).InnerText.ToString();
                                // Only the first ten characters of the start time are kept, for
                                // example the date part of a value such as yyyy-MM-dd hh:mm:ss.
                                tdzzsxmModel.XMJSQSSJ = ((XmlElement)xmlNode.ChildNodes[i].ChildNodes[0]).GetElementsByTagName("xmjsqssj").Item(0).InnerText.ToString().Substring(0, 10);

                                // The end time is optional. If it is missing or too short, the
                                // field keeps the string.Empty set in the initializer.
                                try
                                {
                                    tdzzsxmModel.XMJSZZSJ = ((XmlElement)xmlNode.ChildNodes[i].ChildNodes[0]).GetElementsByTagName("xmjszzsj").Item(0).InnerText.ToString().Substring(0, 10);
                                }
                                catch
                                {
                                }

                                // The four cost and area amounts go through
                                // GetDecimalFromCellText, which turns the reply text into
                                // decimals.
                                tdzzsxmModel.ZYSCB = TS_DataConvert.GetDecimalFromCellText(((XmlElement)xmlNode.ChildNodes[i].ChildNodes[0]).GetElementsByTagName("zyscb").Item(0).InnerText.ToString());
                                tdzzsxmModel.DWYSCB = TS_DataConvert.GetDecimalFromCellText(((XmlElement)xmlNode.ChildNodes[i].ChildNodes[0]).GetElementsByTagName("dwyscb").Item(0).InnerText.ToString());
                                tdzzsxmModel.KFTDZMJ = TS_DataConvert.GetDecimalFromCellText(((XmlElement)xmlNode.ChildNodes[i].ChildNodes[0]).GetElementsByTagName("kftdzmj").Item(0).InnerText.ToString());
                                tdzzsxmModel.KFJZZMJ = TS_DataConvert.GetDecimalFromCellText(((XmlElement)xmlNode.ChildNodes[i].ChildNodes[0]).GetElementsByTagName("kfjzzmj").Item(0).InnerText.ToString());
                                tdzzsxmModel.FDCZRHTMC = ((XmlElement)xmlNode.ChildNodes[i].ChildNodes[0]).GetElementsByTagName("fdczrhtmc").Item(0).InnerText.ToString();
                                tdzzsxmModel.XMSZDDFSWJG_DM = ((XmlElement)xmlNode.ChildNodes[i].ChildNodes[0]).GetElementsByTagName("xmszddfswjgDm").Item(0).InnerText.ToString();

                                // The branch office code and the project status code are also
                                // optional and default to string.Empty when absent.
                                try
                                {
                                    tdzzsxmModel.ZGSWSKFJ_DM = ((XmlElement)xmlNode.ChildNodes[i].ChildNodes[0]).GetElementsByTagName("zgswskfjDm").Item(0).InnerText.ToString();
                                }
                                catch
                                {
                                }

                                try
                                {
                                    tdzzsxmModel.TDZZSXMZT_DM = ((XmlElement)xmlNode.ChildNodes[i].ChildNodes[0]).GetElementsByTagName("tdzzsxmztDm").Item(0).InnerText.ToString();
                                }
                                catch
                                {
                                }

                                // The store is updated only after every record has parsed, with
                                // the full list and the taxpayer id passed to DeleteAddTran in one
                                // call.
                                tdzzsxmInfoList.Add(tdzzsxmModel);
                            }
                            catch (Exception ex3)
                            {
                                MessageEx.ShowWarnMsg(ex3.Message);
                                return;
                            }
                        }
                        //将返回的数据更新到本地数据库
                        BLLFactory.BLLInstance.CreateTS_TDZZSXMXX().DeleteAddTran(PublicInfo.Sys_Comp.G3_djxh, tdzzsxmInfoList);

                        Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("土地增值税项目信息提取完成！");

                    }
                    else
                    {
                        // A reply with an empty grid writes nothing locally and only warns.
                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("没有该用户的土地增值税项目信息！");
                    }
                }
                else
                {
                    // A failed submission shows the Value text from the service beside the failure
                    // message.
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("提取土地增值税项目失败！ " + queryResult.Value);
                }
            }
            catch (Exception ex)
            {
                // Any other exception, such as a missing template file or an error from the store,
                // surfaces as a warning with its message.
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg(ex.Message);
            }
        }

        /// <summary>
        /// 本期有效的土地增值税（预征，品目1011305…）税费种认定
        /// </summary>
        private IList<TS_SFZRDXXB> Sfzrdxx()
        {
            // periodStart and periodEnd are yyyyMMdd strings turned into yyyy-MM-dd, so they
            // compare as text against the registration validity dates.
            string qdate = periodStart.Substring(0, 4) + "-" + periodStart.Substring(4, 2) + "-" + periodStart.Substring(6, 2);
            string zdate = periodEnd.Substring(0, 4) + "-" + periodEnd.Substring(4, 2) + "-" + periodEnd.Substring(6, 2);
            // Keeps valid registrations for item 10113 whose product code starts with 1011305, and
            // only those whose validity starts on or before the period start and ends on or after
            // the period end. Single quotes are doubled so values stay inside their SQL literals,
            // and results are ordered by product code.
            return BLLFactory.BLLInstance.CreateTS_SFZRDXXB().GetModelList("djxh = '" + (PublicInfo.Sys_Comp.G3_djxh ?? string.Empty).Replace("'", "''") + "' and zsxm_dm = '10113' and zspm_dm like '1011305%' and yxbz = 'Y' and rdyxqq <= '" + qdate.Replace("'", "''") + "' AND rdyxqz >= '" + zdate.Replace("'", "''") + "' order by zspm_dm");
        }

        /// <summary>
        /// 加载税费种认定信息
        /// </summary>
        private void LoadSfzrdxx()
        {
            // Commits any open edit before rows are removed, so the removal does not happen during
            // an edit.
            this.fpSpread1.StopCellEditing();
            SheetView sv = this.fpSpread1.ActiveSheet;
            // Reloads the detail rows from the registrations, but only on sheet 21301001.
            if ((int)fpSpread1.ActiveSheet.Tag == 21301001)
            {
                //加载前，先删除已缴税种行（记录数大于19）
                if (sv.RowCount > 19)
                {
                    // Trims back to the 19-row layout so that row 6 is the only detail row before
                    // filling.
                    fpSpread1.ActiveSheet.RemoveRows(7, sv.RowCount - 19);
                }

                //加载税费种认定信息
                IList<TS_SFZRDXXB> crcmodel = Sfzrdxx();
                if (crcmodel.Count > 0)
                {
                    for (int i = 0; i < crcmodel.Count; i++)
                    {
                        // The first record reuses row 6. Each later one needs a new row inserted
                        // above the total row.
                        if (i != 0)
                        {
                            // Inserting at RowCount - 12 puts the new row just above the total
                            // row. For example, going from 19 to 20 rows makes the new row index
                            // 7.
                            sv.AddRows(sv.RowCount - 12, 1);
                            // Copies the previous detail row (RowCount - 14) onto the new one
                            // (RowCount - 13), including formatting, not just data. The new row
                            // gets the same cell setup, and columns 0, 2 and 8 are then
                            // overwritten.
                            sv.CopyRange(sv.RowCount - 14, 0, sv.RowCount - 13, 0, 1, sv.ColumnCount, false);
                        }
                        // Product and item cells keep their code-list objects in Tag, so the
                        // column-2 picker and later code can find the codes behind the shown
                        // names.
                        sv.Cells[i + 6, 0].Tag = BLLFactory.BLLInstance.CreateTS_BB_ComLst().GetModel("zspm", crcmodel[i].ZSPM_DM);
                        TS_BB_ComLst pmModel = sv.Cells[i + 6, 0].Tag as TS_BB_ComLst;
                        sv.Cells[i + 6, 0].Text = pmModel.Name.ToString();

                        sv.Cells[i + 6, 2].Tag = BLLFactory.BLLInstance.CreateTS_BB_ComLst().GetModel("zszm", crcmodel[i].ZSZM_DM);
                        TS_BB_ComLst zmModel = sv.Cells[i + 6, 2].Tag as TS_BB_ComLst;
                        sv.Cells[i + 6, 2].Text = zmModel.Name.ToString();

                        // The registered rate fraction is shown as a percentage in the same column
                        // the saved-data loader fills from yzl.
                        sv.Cells[i + 6, 8].Text = (crcmodel[i].SLHDWSE * 100).ToString();
                    }
                    // Runs only when at least one registration was found, and rebuilds the totals
                    // to span the rows just added.
                    AddFormula(fpSpread1.ActiveSheet);
                }
            }
        }
    }
}
