/*
 * Collects an out-of-town business tax certificate application on two spreadsheet grids. fpSpread1
 * holds fixed header cells, then detail rows starting at row 9, then three footer rows. fpSpread2
 * lists attachments. On first show the form loads both sheet templates, copies district, branch
 * and init values from a settings dialog, warns about overdue certificates, prefills taxpayer
 * data, and may disable editing and saving. The row helpers find marker rows by their text and
 * insert or remove rows above the trailing rows. tsbJC_Click reads the fields set on show, runs
 * remote checks, publishes attachment XML through SxParm, validates the grid and passes the
 * records to DetailForm2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class OutOfTownTaxCertApplicationForm : Form
    {
        /// <summary>
        /// 需代码里动态添加的行7下面的位置
        /// </summary>
        int cj_count = 0;
        /// <summary>
        /// 需代码里动态添加的行4下面的位置
        /// </summary>
        int cj_count1 = 0;
        /// <summary>
        /// 需代码里动态添加的要素
        /// </summary>
        int cj_count2 = 0;
        /// <summary>
        /// 外出经营初始化号
        /// </summary>
        string ls_wcjycsh = "";
        /// <summary>
        /// 行政区划名称代码
        /// </summary>
        string ls_xhqh_mc = "";
        /// <summary>
        /// District code from the settings dialog. tsbJC_Click compares it with slices of the
        /// taxpayer's tax office code and with the district of each open certificate, and sends it
        /// as xzqh_dm.
        /// </summary>
        string ls_xhqh_dm = "";
        /// <summary>
        /// 管辖分局名称代码
        /// </summary>
        string ls_jdxz_mc = "";
        /// <summary>
        /// Branch code from the settings dialog, sent unchanged as jdxz_dm in the application
        /// record.
        /// </summary>
        string ls_jdxz_dm = "";
        /// <summary>
        /// Set to "Y" in tsbJC_Click when any attachment row shows as uploaded, and passed to
        /// DetailForm2 as uploadFlag. Nothing in this class sets it back to empty, so it stays "Y"
        /// on later clicks.
        /// </summary>
        string ls_sfscbz = "";
        /// <summary>
        /// Industry code taken from Sys_Comp on show. Both industry lookups embed it in their query
        /// text.
        /// </summary>
        string ls_hydm = "";
        /// <summary>
        /// Business mode text from cell (6,1). tsbJC_Click sets it only after the header checks
        /// pass, and the construction-installation checks then read it.
        /// </summary>
        string ls_jyfs = "";
        /// <summary>
        /// Inner XML of the attachment grid as it stood after the last uploaded row was filled.
        /// DetailForm2 receives it.
        /// </summary>
        string ls_xml = "";
        /// <summary>
        /// "yc" from the settings dialog makes the Shown handler disable editing. tsbJC_Click also
        /// sets "yc" when it rejects a construction application in the same prefecture.
        /// </summary>
        string ls_ycts = "";
        /// <summary>
        /// Set by the industry lookup on show: "Y" when rows are found, "N" when none are found or
        /// the lookup throws, and left empty when the reply's Flag is false. tsbJC_Click reads it
        /// as three states.
        /// </summary>
        string ls_dalneren_bs = "";
        public OutOfTownTaxCertApplicationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form first shows. The sheet templates must be opened before any cell
        /// below is written, because every fixed cell address depends on their layout. The settings
        /// dialog then supplies the district, branch and init values. After that come the
        /// overdue-certificate query, the taxpayer prefill, the status gate and the industry lookup
        /// that sets ls_dalneren_bs.
        /// </summary>
        private void frmSX_WCJYSQ_Shown(object sender, EventArgs e)
        {
            // dt stays at the current time. dt1 is overwritten with each certificate's validity
            // end date so that the days elapsed since that date can be measured.
            DateTime dt = DateTime.Now;
            DateTime dt1 = DateTime.Now;
            //相比当前超过10天没注销标志
            int result = 0;
            // fpSpread1 gets the application template and fpSpread2 gets the attachment list.
            // tsbJC_Click later reads attachment status from column 7 and the file name from
            // column 10 of fpSpread2.
            string sheetPath1 = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\WCJY", "SSSX_WCJYSQ.xml");
            fpSpread1.Open(sheetPath1);
            string sheetPath2 = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\WCJY", "SSSX_WCJY_FJZL.xml");
            fpSpread2.Open(sheetPath2);
            fpSpread1.ActiveSheet.ColumnHeader.Visible = true;
            fpSpread1.ActiveSheet.RowHeader.Visible = true;
            fpSpread2.ActiveSheet.ColumnHeader.Visible = true;
            fpSpread2.ActiveSheet.RowHeader.Visible = true;
            // The dialog is modal, so its public fields are read only after it closes.
            InitialSettingsForm f_wcjy = new InitialSettingsForm();
            f_wcjy.ShowDialog();
            ls_wcjycsh = f_wcjy.ls_wcjycsh;
            ls_xhqh_mc = f_wcjy.ls_xhqh_mc;
            ls_xhqh_dm = f_wcjy.ls_xhqh_dm;
            ls_jdxz_mc = f_wcjy.ls_jdxz_mc;
            ls_jdxz_dm = f_wcjy.ls_jdxz_dm;
            ls_ycts = f_wcjy.ls_ycts;
            // Without an init number, or with the "yc" flag, the taxpayer cannot start an
            // application. The three toolbar buttons are disabled and nothing is queried or
            // prefilled.
            if (ls_wcjycsh == "" || ls_wcjycsh == null|| ls_ycts=="yc")
            {
                this.tsbAddLine.Enabled = false;
                this.tsbDeleteLine.Enabled = false;
                this.tsbSave.Enabled = false;
                return;
            }
            try
            {
                PackData_WCJYHX_CSH obj_WCJYHX_CSH = new PackData_WCJYHX_CSH();

                string ls_MXHX_CSH = SB_CompressStr.Compress(obj_WCJYHX_CSH.GetBwData());

                var reply = SxParm.GetTranSeq("0013");

                SxResult loadResult = new SxSoapClient().Submit_Request("SJJZ.ZM.CXNSRWCJYHDSSGLZMXXDJXH.Commom",
                    ls_MXHX_CSH);

                #region 成功
                XmlDocument xmlDoc = new XmlDocument();
                // The reply is parsed before Flag is tested. A reply that is not XML throws into
                // the empty catch below, which skips the failure branch and goes straight on to
                // prefilling.
                xmlDoc.LoadXml(loadResult.Value);
                XmlDocument document1 = new XmlDocument()
                {
                    InnerXml = xmlDoc.InnerXml,
                };
                XmlNode node1 = SBBW_XmlOpr.GetNodeByPath(document1, "tiripPackage/returnState/returnMessage");
                //获取外管证信息
                if (loadResult.Flag)
                {
                    XmlDocument xMoshi = new XmlDocument();
                    xMoshi.LoadXml(loadResult.Value);
                    XmlElement rootName = xMoshi.DocumentElement;
                    XmlNodeList node2 = rootName.GetElementsByTagName("wcjyzmkjWjzxxGridlb");
                    XmlNodeList node3 = rootName.GetElementsByTagName("wcjyzmkjWjzxxGridlb");
                    // zmyxqxz in each certificate row is read as the validity end date. An end
                    // date 12 days before today gives result 12, which is above 10, so a warning
                    // is shown. The loop breaks after the first warning and the form stays usable.
                    foreach (XmlNode node3sub in node3)
                    {
                        XmlNodeList document = ((XmlElement)node3sub).GetElementsByTagName("zmyxqxz");

                        if (document.Count == 1)
                        {
                            dt1 = Convert.ToDateTime(document[0].InnerText);

                            result = (dt - dt1).Days;

                            if (result > 10)
                            {
                                MessageEx.ShowWarnMsg(@"系统提示：" + System.Environment.NewLine +
                                                      "该纳税人存在逾期未核销的《外管证》");
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // A failed query shows the reply text and disables editing, so the taxpayer
                    // data is never prefilled.
                    MessageEx.ShowWarnMsg(@"系统提示：" + System.Environment.NewLine + loadResult.Value);
                    this.tsbAddLine.Enabled = false;
                    this.tsbDeleteLine.Enabled = false;
                    this.tsbSave.Enabled = false;
                    return;
                }
                #endregion
            }
            catch
            {
            }
            // Each code-valued cell keeps the code in Tag and the display text in Text.
            // tsbJC_Click reads both, so a changed address here must also be changed there.
            Sys_Comp finfo = PublicInfo.Sys_Comp;
            fpSpread1.ActiveSheet.Cells[1, 6].Text = finfo.NSRSBH;
            fpSpread1.ActiveSheet.Cells[1, 1].Text = finfo.NSRMC;
            fpSpread1.ActiveSheet.Cells[2, 1].Text = finfo.FxFddbrhfzrhyzxm;
            fpSpread1.ActiveSheet.Cells[2, 3].Tag = finfo.FxFddbrhfzrhyzsfzjzlDm;
            fpSpread1.ActiveSheet.Cells[2, 3].Text = TS_SX_CodeToText.TS_DM_SFZJLX(finfo.FxFddbrhfzrhyzsfzjzlDm);
            fpSpread1.ActiveSheet.Cells[2, 6].Text = finfo.FxFddbrhfzrhyzsfzjhm;
            fpSpread1.ActiveSheet.Cells[3, 1].Text = finfo.FxFddbrhfzrhyzxm;
            fpSpread1.ActiveSheet.Cells[3, 3].Text = "";
            // The init number goes into (4,1). tsbJC_Click reads it back as wcjydz.
            fpSpread1.ActiveSheet.Cells[4, 1].Text = ls_wcjycsh;
            fpSpread1.ActiveSheet.Cells[4, 6].Text = ls_jdxz_mc;
            fpSpread1.ActiveSheet.Cells[3, 6].Tag = finfo.FxDjzclxDm;
            fpSpread1.ActiveSheet.Cells[3, 6].Text = TS_SX_CodeToText.TS_DM_DJZCLX(finfo.FxDjzclxDm);//登记注册类型
            fpSpread1.ActiveSheet.Cells[5, 1].Text = "";
            fpSpread1.ActiveSheet.Cells[6, 6].Tag = finfo.HYDM;
            // The last row's column 6 is the application date, read as sqrq. Column 2 of that row
            // is the applicant, which must not be empty.
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 6].Text = DateTime.Now.ToString("yyyy-MM-dd");
            // Row 9 is the first detail row. Columns 4 and 6 hold the validity start and end
            // dates, which tsbJC_Click parses and compares.
            DateTimeCellType dtCellType = new DateTimeCellType();
            dtCellType.TimeDefault = DateTime.Now;
            fpSpread1.ActiveSheet.Cells[9, 4].CellType = dtCellType;
            fpSpread1.ActiveSheet.Cells[9, 6].CellType = dtCellType;
            ls_hydm = finfo.HYDM;
            // The test groups as (status is neither 03 nor 04) OR (flag is not "N"). Status "03"
            // with flag "N" passes. Status "05", or status "03" with flag "Y", disables editing
            // and returns before the industry lookup.
            if (finfo.FxNsrztDm != "03" && finfo.FxNsrztDm != "04" || finfo.kqccsztdjbz != "N")
            {
                MessageEx.ShowWarnMsg("系统提示：" + System.Environment.NewLine + "纳税人状态为非正常或不是跨区财产税登记纳税人，不能操作！");
                this.tsbAddLine.Enabled = false;
                this.tsbDeleteLine.Enabled = false;
                this.tsbSave.Enabled = false;
                return;
            }
            else
            {
                string aaa = "";
                try
                {
                    StringBuilder sb_jmba = new StringBuilder();
                    sb_jmba.Append("select HY_DM,HYMC,'','','','','','' from ZHPT.DM_GY_HY where ");
                    // A null code becomes empty, and single quotes are doubled so the value stays
                    // inside the quoted SQL literal.
                    sb_jmba.Append("HY_DM ='" + (ls_hydm ?? "").Replace("'", "''") + "' and MLDM='E' ");
                    SxResult loadResult = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom",
                        SB_CompressStr.Compress(sb_jmba.ToString()));
                    aaa = loadResult.Value;
                    #region 成功
                    XmlDocument xmlDoc = new XmlDocument();
                    // This parse throws on a non-XML reply, and the catch below then sets "N".
                    xmlDoc.LoadXml(loadResult.Value);
                    // When Flag is false neither branch runs, so ls_dalneren_bs keeps its empty
                    // initial value. tsbJC_Click then skips the same-district duplicate check but
                    // still applies the 180-day limit.
                    if (loadResult.Flag)
                    {
                        XmlDocument document0 = new XmlDocument();
                        document0.LoadXml(loadResult.Value);
                        XmlDocument document1 = new XmlDocument()
                        {
                            InnerXml = document0.InnerXml,
                        };
                        XmlNode node1 = SBBW_XmlOpr.GetNodeByPath(document1, "tiripPackage/returnState/returnMessage");
                        XmlElement rootName = document0.DocumentElement;
                        XmlNodeList jmbaXX = rootName.GetElementsByTagName("jmbaGridlb");
                        if (jmbaXX.Count > 0)
                        {
                            ls_dalneren_bs = "Y";
                        }
                        else
                        {
                            ls_dalneren_bs = "N";
                        }
                        return;
                    }

                    #endregion
                }
                catch
                {
                    // ls_dalneren_bs becomes "N" when this lookup throws or finds no rows, including on a
                    // non-XML reply. tsbJC_Click runs the same-district duplicate check only for "N" and
                    // skips the 180-day limit for "Y".
                    ls_dalneren_bs = "N";
                }
            }
        }

        /// <summary>
        /// Adds one blank detail row just above the three footer rows. With 13 rows, the single
        /// detail row 9 is pushed to row 10 and the footer moves to rows 11 to 13. Row 10 is then
        /// copied, formatting included, into the new row 9. Row 10 is cleared except column 5. The
        /// former contents stay on top and the blank row comes last in the block.
        /// </summary>
        private void AddGoodsRow()
        {
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            sheet.AddRows(sheet.RowCount - 4, 1);
            sheet.CopyRange(sheet.RowCount - 4, 0, sheet.RowCount - 5, 0, 1, sheet.ColumnCount, false);
            for (int i = 0; i <= sheet.ColumnCount - 1; i++)
            {
                if (i != 5)
                {
                    sheet.Cells[sheet.RowCount - 4, i].Text = "";
                }
            }
            // Rows from 4 through the second-last row are set back to height 29, because the
            // insert and copy can leave inserted rows at a different height.
            for (int i = 4; i <= fpSpread1.ActiveSheet.RowCount - 2; i++)
            {
                sheet.Cells[i, 0].Row.Height = 29;
            }
        }

        /// <summary>
        /// Same insert-copy-clear pattern as AddGoodsRow, but it assumes two rows after the block
        /// and clears every column. The marker rows are found again first because earlier inserts
        /// or deletes move them.
        /// </summary>
        private void AddServiceRow()
        {
            location();
            location1();
            location2();
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            sheet.AddRows(sheet.RowCount - 3, 1);
            sheet.CopyRange(sheet.RowCount - 3, 0, sheet.RowCount - 4, 0, 1, sheet.ColumnCount, false);
            for (int i = 0; i <= sheet.ColumnCount - 1; i++)
            {
                sheet.Cells[sheet.RowCount - 3, i].Text = "";
            }
            // Renumbers column 0 from two rows below the goods header. With cj_count 7, row 9
            // becomes "1" and row 10 becomes "2", down to the new blank row.
            for (int i = cj_count + 2; i <= sheet.RowCount - 3; i++)
            {
                sheet.Cells[i, 0].Row.Height = 29;
                fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - cj_count - 1).ToString();
            }
        }

        /// <summary>
        /// Appends a row after the current last row, copying it first and then clearing the moved
        /// row. Column 1 of the new last row gets the unit text "份". Heights are reset from two
        /// rows below the contract-amount marker.
        /// </summary>
        private void AddCopiesRow()
        {
            location1();
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            sheet.AddRows(sheet.RowCount - 1, 1);
            sheet.CopyRange(sheet.RowCount - 1, 0, sheet.RowCount - 2, 0, 1, sheet.ColumnCount, false);
            for (int i = 0; i <= sheet.ColumnCount - 1; i++)
            {
                if (i == 1)
                {
                    sheet.Cells[sheet.RowCount - 1, i].Text = "份";
                }
                else
                {
                    sheet.Cells[sheet.RowCount - 1, i].Text = "";
                }
            }
            for (int i = cj_count1 + 2; i <= sheet.RowCount - 1; i++)
            {
                sheet.Cells[i, 0].Row.Height = 29;
            }
        }

        /// <summary>
        /// Deletes the active detail row. Rows 9 to RowCount-4 are the detail block. RowCount must
        /// exceed 13, which is the size with one detail row, so the last remaining detail row can
        /// never be removed.
        /// </summary>
        private void DeleteLinePTFPJCCX()
        {
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;
            // Example: with 14 rows and row 10 active, row 10 is removed and 13 rows remain. A
            // header or footer row, or a sheet with exactly 13 rows, shows the refusal message
            // instead.
            if (fpSpread1.ActiveSheet.RowCount > 13)
            {
                if (sheet.ActiveCell.Row.Index >= 9 && sheet.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 4)
                {
                    if (sheet.RowCount > 11)
                    {
                        sheet.RemoveRows(sheet.ActiveCell.Row.Index, 1);
                    }
                    else
                    {
                        MessageEx.ShowOkMsg("系统提示：" + System.Environment.NewLine + "这一行不能删除！");
                    }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示：" + System.Environment.NewLine + "这一行不能删除！");
                }
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示：" + System.Environment.NewLine + "这一行不能删除！");
            }
        }
        /// <summary>
        /// Deletes the active row of the numbered block that begins two rows below the goods header
        /// and ends before the last three rows, then renumbers the rows left.
        /// </summary>
        private void DeleteLinePTFPJCCX1()
        {
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;
            // With cj_count 7 and 15 rows, rows 9 to 11 can be deleted. Row 12 and the rows below
            // it cannot.
            if (sheet.ActiveCell.Row.Index >= cj_count + 2 && sheet.ActiveCell.Row.Index < sheet.RowCount - 3)
            {
                if (sheet.RowCount > sheet.RowCount - 3)
                {
                    sheet.RemoveRows(sheet.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }
                // Sequence numbers are rebuilt after the removal, so the remaining rows run from 1
                // with no gaps.
                for (int i = cj_count + 2; i <= sheet.RowCount - 3; i++)
                {
                    fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - cj_count - 1).ToString();
                }
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
            }
        }

        /// <summary>
        /// Stores in cj_count the first row whose column 0 holds the goods-activity header. If no
        /// row matches, the previous value stays, and it starts at 0.
        /// </summary>
        private void location()
        {
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sheet.RowCount - 1; i++)
            {
                if (sheet.Cells[i, 0].Text == "外出经营活动情况(货物)")
                {
                    cj_count = i;
                    break;
                }
            }
        }
        /// <summary>
        /// Stores in cj_count1 the first row whose column 0 holds the contract-amount label. It has
        /// the same no-match behaviour as location.
        /// </summary>
        private void location1()
        {
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sheet.RowCount - 1; i++)
            {
                if (sheet.Cells[i, 0].Text == "* 合同开具金额")
                {
                    cj_count1 = i;
                    break;
                }
            }
        }
        /// <summary>
        /// Stores in cj_count2 the first row whose column 1 holds the taxable-service label. It has
        /// the same no-match behaviour as location.
        /// </summary>
        private void location2()
        {
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sheet.RowCount - 1; i++)
            {
                if (sheet.Cells[i, 1].Text == "应税劳务")
                {
                    cj_count2 = i;
                    break;
                }
            }
        }
        /// <summary>
        /// Checks an application and, only if every check passes, opens DetailForm2 with the
        /// collected records. Each rejection shows a message, closes the wait form where the code
        /// calls it, and returns at the first failing check.
        /// </summary>
        private void tsbJC_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            DateTime dt1 = DateTime.Now;
            string ls_date = "";
            // dt_nowdate is midnight on the first of the current month. A validity start anywhere
            // in the current month passes the later check, and any start in an earlier month is
            // rejected.
            ls_date = DateTime.Now.ToString("yyyy-MM-") + "01";
            DateTime dt_nowdate = Convert.ToDateTime(ls_date);
            string cxbw_wcjmp = "";
            string result1 = "";
            Sys_Comp sysinfo1 = PublicInfo.Sys_Comp;
            FarPoint.Win.Spread.SheetView sheet_15000_m = fpSpread1.ActiveSheet;
            //相比当前超过180天没注销标志
            int result = 0;
            // A construction-installation application from an office whose code starts with
            // neither listed 7-character prefix is checked for a same-prefecture location.
            if (sheet_15000_m.Cells[6, 1].Text.Trim().IndexOf("建筑安装") >= 0)
            {
                if (sysinfo1.FxZgswskfjDm.Substring(0, 7) != "1230833" && sysinfo1.FxZgswskfjDm.Substring(0, 7) != "1231081")
                {
                    // Characters 1 to 4 of the office code are compared with the first four
                    // district digits. For office code "11234567890" and district "123456", "1234"
                    // matches both, so the application is refused and ls_ycts becomes "yc".
                    if (ls_xhqh_dm.Substring(0, 4) == sysinfo1.FxZgswskfjDm.Substring(1, 4))//切分地级行政区划
                    {
                        WaitFormService.CloseWaitForm();
                        MessageEx.ShowWarnMsg(@"系统提示：" + System.Environment.NewLine + "纳税人在同一地级行政区范围内跨县（市、区）提供建筑服务的，不需要开具《外出经营税收管理证明》");
                        ls_ycts = "yc";
                        return;
                    }
                }
            }

            #region 查逾期未核销的《外管证》

            // The same-district duplicate check runs only when the industry lookup on show ended
            // with "N".
            if (ls_dalneren_bs == "N")
            {
                try
                {
                    // Characters 1 to 6 of the office code are compared with the whole district
                    // code, so an application for the district where the taxpayer is registered is
                    // refused.
                    if (ls_xhqh_dm == sysinfo1.FxZgswskfjDm.Substring(1, 6))
                    {
                        WaitFormService.CloseWaitForm();
                        MessageEx.ShowWarnMsg("系统提示：" + System.Environment.NewLine + "该纳税人不能在税务登记地进行外出经营活动申请《外管证》");
                        return;
                    }
                    PackData_WCJYSQ_SQ1 obj_SQin = new PackData_WCJYSQ_SQ1();
                    string ls_wcjycjgd = SB_CompressStr.Compress(obj_SQin.GetBwData());

                    var reply = SxParm.GetTranSeq("0013");
                    SxResult loadResult = new SxSoapClient().Submit_Request("SJJZ.ZM.CXWJZYKJWBYHXXXBYDJXH.Commom",
                        ls_wcjycjgd);
                    #region 判断查询成功
                    XmlDocument xmlDoc = new XmlDocument();
                    if (loadResult.Flag)
                    {
                        XmlDocument document0 = new XmlDocument();
                        // The raw reply is kept before parsing, so that the catch below can show
                        // it when parsing or traversal throws. If the call itself throws, it shows
                        // an empty string.
                        cxbw_wcjmp = loadResult.Value;
                        document0.LoadXml(loadResult.Value);
                        XmlElement rootName = document0.DocumentElement;
                        XmlNodeList node2 = rootName.GetElementsByTagName("wcjyzmdxxGridlb");
                        XmlNodeList node3 = rootName.GetElementsByTagName("wcjyzmdxxGridlb");
                        // Each open certificate row carries its business district in
                        // wcjydxzqhszDm. Any row equal to the chosen district stops the
                        // application.
                        foreach (XmlNode node3sub in node3)
                        {
                            XmlNodeList document = ((XmlElement)node3sub).GetElementsByTagName("wcjydxzqhszDm");
                            if (document.Count == 1)
                            {
                                if (document[0].InnerText == ls_xhqh_dm)
                                {
                                    WaitFormService.CloseWaitForm();
                                    MessageEx.ShowWarnMsg("系统提示：" + System.Environment.NewLine + "该纳税人在同一经营地存在尚未核销的《外管证》，不予受理");
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg(loadResult.Value);
                        WaitFormService.CloseWaitForm();
                        return;
                    }

                    #endregion
                }
                catch
                {
                    MessageEx.ShowWarnMsg(cxbw_wcjmp);
                    WaitFormService.CloseWaitForm();
                    return;
                }
            }
            #endregion
            try
            {
                // A result of "1" from Dbsx disables editing and stops the click. An exception
                // from Dbsx is ignored and the checks continue.
                if (Dbsx() == "1")
                {
                    this.tsbAddLine.Enabled = false;
                    this.tsbDeleteLine.Enabled = false;
                    this.tsbSave.Enabled = false;
                    return;
                }
            }
            catch
            {

            }
            string ls_sjdz = "";
            XmlDocument document1111 = new XmlDocument();
            // The first wjmxxxGrid child in FLZL.xml is the template. One clone is added for each
            // uploaded attachment row after the first. Uploaded rows then fill the children in
            // order, so rows 2, 3 and 4 all uploaded give three children, indexes 0 to 2.
            document1111.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, @"TaxManagement\SBMB\FLZL.xml"));
            XmlNode node111 = SBBW_XmlOpr.GetNodeByPath(document1111, "taxML/wjmxxxGrid");
            int ls_fjs = 0;
            for (int x = 2; x <= fpSpread2.ActiveSheet.RowCount - 1; x++)
            {
                if (fpSpread2.ActiveSheet.Cells[x, 7].Text == "已上传")
                {
                    if (ls_fjs > 0)
                    {
                        node111.AppendChild(node111.ChildNodes.Item(0).Clone());
                    }
                    ls_fjs++;
                }
            }
            ls_fjs = 0;

            for (int x = 2; x <= fpSpread2.ActiveSheet.RowCount - 1; x++)
            {
                string ls_filename;
                if (fpSpread2.ActiveSheet.Cells[x, 7].Text == "已上传")
                {
                    ls_sfscbz = "Y";
                    // Row 2 of the attachment sheet gets its own attachment code, and every later
                    // row shares a second code. These codes go into the first child of the grid
                    // row.
                    if (x == 2)
                    {
                        ls_sjdz = "00130004";
                    }
                    else
                    {
                        ls_sjdz = "00130003";
                    }
                    ls_filename = fpSpread2.ActiveSheet.Cells[x, 10].Text;
                    // Each grid row's children are filled in order: attachment code, the constant
                    // "1", then the file name from column 10 of the attachment sheet.
                    node111.ChildNodes[ls_fjs].ChildNodes.Item(0).InnerText = ls_sjdz;
                    node111.ChildNodes[ls_fjs].ChildNodes.Item(1).InnerText = "1";
                    node111.ChildNodes[ls_fjs].ChildNodes.Item(2).InnerText = ls_filename;
                    ls_fjs++;
                    result1 = result1 + ls_filename + ",";
                    ls_xml = node111.InnerXml;
                }
            }
            SxParm.wjmx = node111.InnerXml;
            // With uploaded files "a.pdf" and "b.pdf", result1 is "a.pdf,b.pdf," and the trailing
            // comma is removed. With none uploaded, wjbh is empty and wjmx holds the unfilled
            // template row.
            SxParm.wjbh = result1.EndsWith(",") ? result1.Substring(0, result1.Length - 1) : result1;
            fpSpread1.StopCellEditing();
            // The header fields are checked in this order: business mode, main industry, contract
            // counterparty and applicant. Only the first empty one is reported, and the row checks
            // run only when all four are filled.
            if (sheet_15000_m.Cells[6, 1].Text.ToString() == "" || sheet_15000_m.Cells[6, 1].Text.ToString() == null)
            {
                MessageEx.ShowWarnMsg("电子税务局系统提示：" + System.Environment.NewLine + "经营方式不能为空，请重新填写！");
                fpSpread1.ActiveSheet.SetActiveCell(6, 1);
            }
            else if (sheet_15000_m.Cells[6, 6].Text.ToString() == "" || sheet_15000_m.Cells[6, 6].Text.ToString() == null)
            {
                MessageEx.ShowWarnMsg("电子税务局系统提示：" + System.Environment.NewLine + "外出经营主行业不能为空，请重新填写！");
                fpSpread1.ActiveSheet.SetActiveCell(6, 6);
            }
            else if (sheet_15000_m.Cells[sheet_15000_m.RowCount - 2, 2].Text.ToString() == "" || sheet_15000_m.Cells[sheet_15000_m.RowCount - 2, 2].Text.ToString() == null)
            {
                MessageEx.ShowWarnMsg("电子税务局系统提示：" + System.Environment.NewLine + "合同对方企业名称不能为空，请重新填写！");
                fpSpread1.ActiveSheet.SetActiveCell(sheet_15000_m.RowCount - 2, 2);
            }
            else if (sheet_15000_m.Cells[sheet_15000_m.RowCount - 1, 2].Text.ToString() == "" || sheet_15000_m.Cells[sheet_15000_m.RowCount - 1, 2].Text.ToString() == null)
            {
                MessageEx.ShowWarnMsg("电子税务局系统提示：" + System.Environment.NewLine + "申请人不能为空，请重新填写！");
            }
            else
            {
                ls_jyfs = sheet_15000_m.Cells[6, 1].Text.ToString();
                // Each detail row from 9 to RowCount-4 is checked in this order: name, name length
                // of 160 or less, place, start, end, start against the month, start against end,
                // amount and duration.
                for (int i = 9; i <= sheet_15000_m.RowCount - 4; i++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, 0].Text == "" || fpSpread1.ActiveSheet.Cells[i, 0].Text == null)
                    {
                        MessageEx.ShowWarnMsg("电子税务局系统提示：" + System.Environment.NewLine + "货物或服务名称不能为空，请重新填写！");
                        fpSpread1.ActiveSheet.SetActiveCell(i, 0);
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 0].Text.ToString().Length > 160)
                    {
                        MessageEx.ShowWarnMsg("电子税务局系统提示：" + System.Environment.NewLine + "货物或服务名称不能超过160个字符，请重新填写！");
                        fpSpread1.ActiveSheet.SetActiveCell(i, 0);
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 2].Text == "" || fpSpread1.ActiveSheet.Cells[i, 2].Text == null)
                    {
                        MessageEx.ShowWarnMsg("电子税务局系统提示：" + System.Environment.NewLine + "外出经营地点不能为空，请重新填写！");
                        fpSpread1.ActiveSheet.SetActiveCell(i, 2);
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 4].Text == "" || fpSpread1.ActiveSheet.Cells[i, 4].Text == null)
                    {
                        MessageEx.ShowWarnMsg("电子税务局系统提示：" + System.Environment.NewLine + "有效期限起不能为空，请重新填写！");
                        fpSpread1.ActiveSheet.SetActiveCell(i, 4);
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 6].Text == "" || fpSpread1.ActiveSheet.Cells[i, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg("电子税务局系统提示：" + System.Environment.NewLine + "有效期限止不能为空，请重新填写！");
                        fpSpread1.ActiveSheet.SetActiveCell(i, 6);
                        return;
                    }
                    // The start date gets 23:50 appended. When the cells hold dates only and start
                    // and end fall on the same day, the start is later than the midnight end, and
                    // the row is rejected as start after end.
                    dt = Convert.ToDateTime(fpSpread1.ActiveSheet.Cells[i, 4].Text + " 23:50:00");
                    dt1 = Convert.ToDateTime(fpSpread1.ActiveSheet.Cells[i, 6].Text);

                    //限制有效期限起的时间不能小于当前系统日期
                    if (DateTime.Compare(dt, dt_nowdate) < 0)
                    {
                        MessageEx.ShowWarnMsg("系统提示：" + System.Environment.NewLine + "有效期限起不能小于当前日期月，请重新填写！");
                        fpSpread1.ActiveSheet.SetActiveCell(i, 4);
                        return;
                    }
                    if (DateTime.Compare(dt, dt1) > 0)
                    {
                        MessageEx.ShowWarnMsg("系统提示：" + System.Environment.NewLine + "有效期限起不能大于有效期限止，请重新填写！");
                        fpSpread1.ActiveSheet.SetActiveCell(i, 4);
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 7].Text == "" || fpSpread1.ActiveSheet.Cells[i, 7].Text == null)
                    {
                        MessageEx.ShowWarnMsg("电子税务局系统提示：" + System.Environment.NewLine + "合同金额不能为空或必须大于0，请填写合同金额！");
                        fpSpread1.ActiveSheet.SetActiveCell(i, 7);
                        return;
                    }
                    // Because the start is taken at 23:50, an end 181 days after the start gives a
                    // 180-day difference and passes. An end 182 days after gives 181 days and is
                    // rejected. Construction mode, or "Y" from the industry lookup, lifts the
                    // limit.
                    result = (dt1 - dt).Days;//开始日期和结束日期相差天
                    //限制有效期限最大180天
                    if (ls_dalneren_bs != "Y")
                    {
                        if (result > 180 && ls_jyfs.ToString().IndexOf("建筑安装") < 0)
                        {
                            MessageEx.ShowWarnMsg("系统提示：" + System.Environment.NewLine + "《外管证》有效期限一般不超过180天，请重新输入，要求重新录入截止日期。");
                            return;
                        }
                    }
                }
                // The construction-installation mode is accepted only when the industry lookup
                // returns rows. No rows, or an exception, rejects the application. A reply with
                // Flag false skips this check, and the submission continues.
                if (ls_jyfs.IndexOf("建筑安装") >= 0)
                {
                    string aaa = "";
                    try
                    {
                        StringBuilder sb_jmba = new StringBuilder();
                        sb_jmba.Append("select HY_DM,HYMC,'','','','','','' from ZHPT.DM_GY_HY where ");
                        sb_jmba.Append("HY_DM ='" + (ls_hydm ?? "").Replace("'", "''") + "' and MLDM='E' ");
                        SxResult loadResult = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom",
                            SB_CompressStr.Compress(sb_jmba.ToString()));
                        aaa = loadResult.Value;
                        #region 成功
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(loadResult.Value);
                        if (loadResult.Flag)
                        {
                            XmlDocument document0 = new XmlDocument();
                            document0.LoadXml(loadResult.Value);
                            XmlDocument document1 = new XmlDocument()
                            {
                                InnerXml = document0.InnerXml,
                            };
                            XmlNode node1 = SBBW_XmlOpr.GetNodeByPath(document1, "tiripPackage/returnState/returnMessage");
                            XmlElement rootName = document0.DocumentElement;
                            XmlNodeList jmbaXX = rootName.GetElementsByTagName("jmbaGridlb");
                            //非建筑业行业代码
                            if (jmbaXX.Count == 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "该纳税人国标行业非建筑业，经营方式不得选择建筑安装");
                                return;
                            }
                        }

                        #endregion
                    }
                    catch
                    {
                        MessageEx.ShowWarnMsg("系统提示", "该纳税人国标行业非建筑业，经营方式不得选择建筑安装");
                        return;
                    }
                }

                // The record is built from fixed cell addresses and the dialog values. Tag must be
                // set on (6,1), (3,6), (2,3) and (6,6), because ToString is called on each Tag.
                List<TS_WCJYSQ> ls_tssq_dd = new List<TS_WCJYSQ>();
                TS_WCJYSQ tssq_dd = new TS_WCJYSQ();
                tssq_dd = new TS_WCJYSQ
                {
                    nsrmc = sheet_15000_m.Cells[1, 1].Text,
                    nsrsbh = sheet_15000_m.Cells[1, 6].Text,
                    wcjydz = sheet_15000_m.Cells[4, 1].Text,
                    jyfs_dm = sheet_15000_m.Cells[6, 1].Tag.ToString(),
                    jyfs_name = sheet_15000_m.Cells[6, 1].Text,
                    djzclx = sheet_15000_m.Cells[3, 6].Text,
                    djzclx_dm = sheet_15000_m.Cells[3, 6].Tag.ToString(),
                    htje = sheet_15000_m.Cells[sheet_15000_m.RowCount - 3, 2].Text,
                    sqr = sheet_15000_m.Cells[sheet_15000_m.RowCount - 1, 2].Text,
                    sqrq = sheet_15000_m.Cells[sheet_15000_m.RowCount - 1, 6].Text,
                    fr = sheet_15000_m.Cells[2, 1].Text,
                    zjlx = sheet_15000_m.Cells[2, 3].Text,
                    zjlx_dm = sheet_15000_m.Cells[2, 3].Tag.ToString(),
                    zjhm = sheet_15000_m.Cells[2, 6].Text,
                    lxr = sheet_15000_m.Cells[3, 1].Text,
                    lxdh = sheet_15000_m.Cells[3, 3].Text,
                    hy = sheet_15000_m.Cells[6, 6].Text,
                    hy_dm = sheet_15000_m.Cells[6, 6].Tag.ToString(),
                    xzqh = ls_xhqh_mc,
                    xzqh_dm = ls_xhqh_dm,
                    jdxz = ls_jdxz_mc,
                    jdxz_dm = ls_jdxz_dm,
                    htfqymc = sheet_15000_m.Cells[sheet_15000_m.RowCount - 2, 2].Text,
                    htfnsrsbh = sheet_15000_m.Cells[sheet_15000_m.RowCount - 2, 6].Text,
                };
                fpSpread1.StopCellEditing();
                ls_tssq_dd.Add(tssq_dd);
                List<TS_WCJYSQ_LW> ls_tssq_lw = new List<TS_WCJYSQ_LW>();
                // One line item is built per detail row. Both dates are parsed again and written
                // as yyyy-MM-dd, whatever format the cell showed.
                for (int i = 9; i <= sheet_15000_m.RowCount - 4; i++)
                {
                    TS_WCJYSQ_LW tssq_lw = new TS_WCJYSQ_LW();

                    tssq_lw = new TS_WCJYSQ_LW
                    {
                        yslw = sheet_15000_m.Cells[i, 0].Text,
                        lwdd = sheet_15000_m.Cells[i, 2].Text,
                        yxqq = Convert.ToDateTime(sheet_15000_m.Cells[i, 4].Text).ToString("yyyy-MM-dd"),
                        yxqz = Convert.ToDateTime(sheet_15000_m.Cells[i, 6].Text).ToString("yyyy-MM-dd"),
                        htje = sheet_15000_m.Cells[i, 7].Text,
                    };
                    fpSpread1.StopCellEditing();
                    ls_tssq_lw.Add(tssq_lw);
                }
                // The application record, the line items, the last attachment XML and the upload
                // flag go to DetailForm2, which is shown modally.
                DetailForm2 F_WCJY = new DetailForm2()
                {
                    lst_sq = ls_tssq_dd,
                    lst_lw = ls_tssq_lw,
                    ls_xml=ls_xml,
                    uploadFlag=ls_sfscbz,
                };
                F_WCJY.ShowDialog();
            }
        }
        private void tsbExport_Click(object sender, EventArgs e)
        {
            int a = 0;
            // The marker-row scans refresh the cj_count fields. AddGoodsRow itself works only from
            // RowCount offsets, so the blank detail row always lands just above the three footer
            // rows.
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;
            AddGoodsRow();
            a = a + 1;
            if (a == 0)
            {
                MessageEx.ShowWarnMsg("系统提示：" + System.Environment.NewLine + "添加行失败，请点选想要添加行处，再进行添加！");
            }
        }
    }
}
