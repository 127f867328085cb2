/*
 * Runs a withholding-registration cancellation entry form on two FarPoint Spread grids: fpSpread1
 * holds the main sheet and fpSpread2 lists the attachments. When the form is shown, both grids
 * load their XML templates. A chain of eligibility checks then runs against a remote SOAP service,
 * and the first failure warns the user and disables buttons. The row routines find the sheet's
 * sections by scanning column 0 for marker texts, whose indices are kept in the cj_count fields.
 * Attachments are uploaded over FTP and marked in fpSpread2. The pre-check handler turns the
 * uploaded attachments and the sheet rows into XML and model lists and opens frmSX_ZXDJ_KJSKDJ_MX
 * with them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using System.IO;
using Pelbevio.eTax.OnlineDeclare.ClassLib;



namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_ZXDJ_KJSKDJ : Form
    {
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbAddLine;
        private System.Windows.Forms.ToolStripButton tsbDeleteLine;
        private FarPoint.Win.Spread.SheetView sheetView1;
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Row indices of the "税务资料种类", "税务证件类型" and "税务登记种类" marker rows, set by location(),
        /// location1() and location2(). Each starts at 0 and keeps its last value if its marker
        /// text is not found, so the location methods must be called again after rows are inserted
        /// or removed.
        /// </summary>
        int cj_count = 0;
        int cj_count1 = 0;
        int cj_count2 = 0;

        string ls_wcjycsh = "";
        string ls_xhqh_mc = "";
        string ls_xhqh_dm = "";
        string ls_jdxz_mc = "";
        string ls_jdxz_dm = "";
        string ls_sfscbz = "";    //是否上传
        string ls_hydm = "";
        string ls_jyfs = "";
        /// <summary>
        /// Holds the inner XML of the attachment grid. tsbJC_Click sets it after each uploaded row
        /// is filled in and passes it to the detail dialog.
        /// </summary>
        string ls_xml = "";
        string ls_ycts = "";
        string ls_dalneren_bs = "";
        string cs_bsr_zjhm = "";
        string cs_bsr_zjlx = "";
        string cs_bsrxm = "";
        public frmSX_ZXDJ_KJSKDJ()
        {
            InitializeComponent();
        }

         

        /// <summary>
        /// 窗体加载打开前用来调用数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSX_ZXDJ_KJSKD_Shown(object sender, EventArgs e)
        {
            // Every exit path, including the catch, closes the wait form that is opened on the
            // next line.
            try
            {
                 
                WaitFormService.CreateWaitForm();
                //列报的xml模板
                Sys_Comp sc = PublicInfo.Sys_Comp;
                // The templates come from a fixed subfolder under the application's startup
                // directory. Opening a template replaces whatever each grid held before.
                string filepath = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\ZXDJ", "SSSX_ZXDJ_KJSKDJ.xml");
                fpSpread1.Open(filepath);
                string filepath1 = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\ZXDJ", "SSSX_ZXDJ_KJSKDJ_FLZL.xml");
                fpSpread2.Open(filepath1);

                // Only status codes "03" and "06" pass. Any other status disables all three
                // toolbar buttons, while the later checks disable only Save.
                if (sc.FxNsrztDm != "03" && sc.FxNsrztDm != "06")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n纳税人状态为非正常或注销户，不能操作！");
                    tsbAddLine.Enabled = false;
                    tsbDeleteLine.Enabled = false;
                    tsbSave.Enabled = false;
                    WaitFormService.CloseWaitForm();
                    return;
                }
                // The checks run one at a time, and each one returns early, so a failure stops the
                // service calls that come after it.
                if (HasWithholdingRecord() == "0")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n纳税人没有扣缴税款资格，不能操作！");

                    tsbSave.Enabled = false;
                    WaitFormService.CloseWaitForm();
                    return;
                }
                // This check reports "0" both for an unfinished case and for any service or parse
                // error, so an unreachable service also blocks saving.
                if (HasUnprocessedViolationCase() == "0")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n监控纳税人是否存在税收违法行为处理流程未处理完毕，不能操作！");

                    tsbSave.Enabled = false;
                    WaitFormService.CloseWaitForm();
                    return;
                }
                // HasOutstandingTaxDebt returns "1" when it hits an exception, so an error here
                // blocks saving just as a real debt does.
                if (HasOutstandingTaxDebt() == "1")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n监控纳税人有欠税，不能操作！");

                    tsbSave.Enabled = false;
                    WaitFormService.CloseWaitForm();
                    return;
                }
                if (CheckWsbRecords() == "1")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n监控纳税人有未申报信息，不能操作！");

                    tsbSave.Enabled = false;
                    WaitFormService.CloseWaitForm();
                    return;
                }

                // Runs only after every check has passed. InitializeSheetData then fills the
                // header cells that tsbJC_Click reads later.
                GetBwData_jcswzl();

                InitializeSheetData();

                WaitFormService.CloseWaitForm();
            }
            catch
            {
                // Exceptions are swallowed without a message, so the sheet can be left partly
                // filled.
                WaitFormService.CloseWaitForm();
            }
        } 

        /// <summary>
        /// 在末尾添加一行
        /// </summary>
        private void AddLinePTFPJCCX()
        {
            // Inserts a row just above the last row. The old last row's contents and formatting
            // are copied into the new row, and then the last row is cleared except for column 5.
            // Example: with 10 rows, a row is inserted at index 9, the old row 9 moves to 10 and
            // is copied back into 9, and then row 10 is blanked.
            FpSpread fpcc = this.fpSpread1;
            SheetView sv = fpcc.ActiveSheet;
            fpcc.StopCellEditing();
            sv.AddRows(sv.RowCount - 1, 1);
            sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);

            for (int col = 0; col <= sv.ColumnCount - 1; col++)
            {
                if (col != 5)
                {
                    sv.Cells[sv.RowCount - 1, col].Text = "";
                }
            }

            // Resets row heights from row 4 down to the second-to-last row, which covers the rows
            // the insert has just shifted.
            for (int i = 4; i <= fpSpread1.ActiveSheet.RowCount - 2; i++)
            {
                sv.Cells[i, 0].Row.Height = 29;
            }
        }
        /// <summary>
        /// Inserts and copies in the same way as AddLinePTFPJCCX. The only difference is that the
        /// height reset starts at the given row and runs through the last row.
        /// </summary>
        private void AddLineFromRow(int row)
        {
            FpSpread fpcc = this.fpSpread1;
            SheetView sv = fpcc.ActiveSheet;
            fpcc.StopCellEditing();
             
            sv.AddRows(sv.RowCount - 1, 1);
            sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);

            for (int col = 0; col <= sv.ColumnCount - 1; col++)
            {
                if (col != 5)
                {
                    sv.Cells[sv.RowCount - 1, col].Text = "";
                }
            }


            for (int i = row; i <= fpSpread1.ActiveSheet.RowCount - 1; i++)
            {
                sv.Cells[i, 0].Row.Height = 29;
            }
        }
        /// <summary>
        /// Refreshes the marker indices and inserts a row four rows from the bottom, copying the
        /// row above it into the new row. Example: with 20 rows, the new row is 16 and takes the
        /// formatting of row 15. Its text is then cleared in every column.
        /// </summary>
        private void AddLineAfterTaxIdRows()
        {
            location();
            location1();
            location2();

            FpSpread fpcc = this.fpSpread1;
            SheetView sv = fpcc.ActiveSheet;
            fpcc.StopCellEditing();
            sv.AddRows(sv.RowCount - 4, 1);
            sv.CopyRange(sv.RowCount - 6, 0, sv.RowCount - 5, 0, 1, sv.ColumnCount, false);


            for (int col = 0; col <= sv.ColumnCount - 1; col++)
            {
                sv.Cells[sv.RowCount - 5, col].Text = "";

            }
            for (int i = 0; i <= sv.RowCount - 1; i++)
            {
                sv.Cells[i, 0].Row.Height = 29;
            }
        }

        /// <summary>
        /// Inserts a row two rows below the "税务证件类型" marker. The row just below the marker is
        /// copied into it, and then its text is cleared. Example: with the marker at 10, new row 12
        /// copies row 11.
        /// </summary>
        private void AddLineAfterTaxDataRows()
        {

            location();
            location1();
            location2();
            FpSpread fpcc = this.fpSpread1;
            SheetView sv = fpcc.ActiveSheet;
            fpcc.StopCellEditing();
            sv.AddRows(cj_count1 + 2, 1);
            sv.CopyRange(cj_count1 + 1, 0, cj_count1 + 2, 0, 1, sv.ColumnCount, false);

            for (int col = 0; col <= sv.ColumnCount - 1; col++)
            {
                sv.Cells[cj_count1 + 2, col].Text = "";

            }
            // Uses the "税务资料种类" index that was found before the insert, so the height reset stops
            // one row short of that marker's new position.
            for (int i = cj_count1 + 1; i <= cj_count - 1; i++)
            {
                sv.Cells[i, 0].Row.Height = 29;
            }
        }
        //只要点选行即可进行删除
        private void DeleteLinePTFPJCCX()
        {
            // A row can be deleted only when the sheet has more than 13 rows and the active row
            // lies between 9 and RowCount-4. Example: with 15 rows, only rows 9 to 11 can be
            // removed.
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            FpSpread fpcc = this.fpSpread1;
            SheetView sv = fpcc.ActiveSheet;
            if (fpSpread1.ActiveSheet.RowCount > 13)
            {
                if (sv.ActiveCell.Row.Index >= 9 && sv.ActiveCell.Row.Index <= fpcc.ActiveSheet.RowCount - 4)
                {
                    if (sv.RowCount > 11)
                    {
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    }
                    else
                    {
                        MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
                        return;
                    }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
                }
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
            }
        }

        /// <summary>
        /// Deletes the active row only inside the block from two rows below the "税务资料种类" marker up
        /// to the fourth-to-last row. It then renumbers column 0 of that block from 1.
        /// </summary>
        void DeleteLinePTFPJCCX1()
        {
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            FpSpread fpcc = this.fpSpread1;
            SheetView sv = fpcc.ActiveSheet;
            if (sv.ActiveCell.Row.Index >= cj_count + 2 && sv.ActiveCell.Row.Index < sv.RowCount - 3)
            {
                if (sv.RowCount > sv.RowCount - 3)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }

                for (int i = cj_count + 2; i < sv.RowCount - 3; i++)
                {
                    // Example: with the marker at 20, row 22 gets "1", row 23 gets "2", and so on,
                    // so the numbering has no gaps after the removal.
                    fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - cj_count - 1).ToString();
                }
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
            }
        }

        /// <summary>
        /// 定位“税务资料种类”所在行
        /// </summary>
        private void location()
        {
            // Scans column 0 from the top and keeps the first exact match. This assumes the marker
            // text appears once and is not edited by the user.
            SheetView sv = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sv.RowCount - 1; i++)
            {
                if (sv.Cells[i, 0].Text == "税务资料种类")
                {
                    cj_count = i;
                    break;
                }
            }
        }

        private void location1()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sv.RowCount - 1; i++)
            {
                if (sv.Cells[i, 0].Text == "税务证件类型")
                {
                    cj_count1 = i;
                    break;
                }
            }
        }

        private void location2()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sv.RowCount - 1; i++)
            {
                if (sv.Cells[i, 0].Text == "税务登记种类")
                {
                    cj_count2 = i;
                    break;
                }
            }
        }

        /// <summary>
        /// 预检
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbJC_Click(object sender, EventArgs e)
        {

            // Holds the file number written for each uploaded attachment.
            string ls_wjbh = "";
            Sys_Comp sc = PublicInfo.Sys_Comp;

            // Any exception from here on is swallowed silently, so the detail dialog simply does
            // not open.
            try
            {

                FpSpread fpcc = this.fpSpread1;
                SheetView sv = fpcc.ActiveSheet;
                // Errors from the pending-item lookup are ignored, and the pre-check goes on as if
                // nothing were pending.
                try
                {
                    // "1" means a pending application exists. HasPendingWorkItem has already shown
                    // its details, so this only disables all three buttons and stops.
                    if (HasPendingWorkItem() == "1")
                    {

                        tsbAddLine.Enabled = false;
                        tsbDeleteLine.Enabled = false;

                        tsbSave.Enabled = false;
                        return;
                    }


                }
                catch
                { }

                //-----------------------【读取文件附件部分】------------------

                string ls_wjmx = "";
                XmlDocument xmlDoce_mx = new XmlDocument();
                // Loads a fresh attachment XML template on each click, so nodes cloned on an
                // earlier click do not carry over.
                xmlDoce_mx.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"TaxManagement\SBMB\FLZL.xml"));
                XmlNode ls_XmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoce_mx, "taxML/wjmxxxGrid");
                // One more child is cloned for each uploaded row after the first. Together with
                // the template's first child, this gives one node per uploaded row.
                int ls_wjxh = 0;
                // Rows 0 and 1 of fpSpread2 are headers. Column 7 holds the upload status text
                // that fpSpread2_ButtonClicked writes. Example: if rows 2 and 4 are uploaded, the
                // first match clones nothing and the second clones one node, which leaves two
                // children.
                for (int i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1;i++ )
                {
                    if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传")
                    {
                        if (ls_wjxh > 0)
                        {
                            ls_XmlNode.AppendChild(ls_XmlNode.ChildNodes.Item(0).Clone());
                        }
                        ls_wjxh++;
                    }
                }
                ls_wjxh = 0;
                // Stops at the first row marked "必报" in column 6 that is still "未上传". The message
                // shows that row's column 0 text as its row number.
                for (int i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
                {
                    if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "未上传" && fpSpread2.ActiveSheet.Cells[i, 6].Text == "必报")
                    {
                        string l = fpSpread2.ActiveSheet.Cells[i, 0].Text;
                        MessageEx.ShowWarnMsg("系统提示：\r\n 第" + l + "行报送要求为必报附列资料必报项没有上传，请上传后再点击确认按钮！");
                        return;
                    }
                }
                for (int i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
                {
                    if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传")
                    {
                        ls_sfscbz = "Y";

                        // The file number is chosen by the row's position in fpSpread2, not by its
                        // content.
                        if (i == 2)
                        {
                            ls_wjbh = "01560001";
                        }
                        else if (i == 3)
                        {
                            ls_wjbh = "01560002";
                        }
                        else if (i == 4)
                        {
                            ls_wjbh = "01560003";
                        }
                        else if (i == 4)
                        {
                            ls_wjbh = "01560004";
                        }
                        else if (i == 5)
                        {
                            ls_wjbh = "01560005";
                        }
                        // Column 10 holds the generated file name that the upload handler stored
                        // after a successful FTP upload.
                        string l = fpSpread2.ActiveSheet.Cells[i, 10].Text;
                        
                        // Each uploaded row fills the next XML child in order.
                        ls_XmlNode.ChildNodes[ls_wjxh].ChildNodes.Item(0).InnerText = ls_wjbh;
                        ls_XmlNode.ChildNodes[ls_wjxh].ChildNodes.Item(1).InnerText = "1";
                        ls_XmlNode.ChildNodes[ls_wjxh].ChildNodes.Item(2).InnerText = l;
                        ls_wjxh++;
                        ls_wjmx = ls_wjmx + l+",";
                        ls_xml = ls_XmlNode.InnerXml;
                    }
                }
                // These values are handed on through SxParm static fields. Trimming the trailing
                // comma turns "a.jpg,b.zip," into "a.jpg,b.zip".
                SxParm.wjmx = ls_XmlNode.InnerXml;
                SxParm.wjbh = ls_wjmx.EndsWith(",") ? ls_wjmx.Substring(0, ls_wjmx.Length - 1) : ls_wjmx;
                fpSpread1.StopCellEditing();

                // Cell (2,1) holds the cancellation reason. If it is empty, the cursor is moved
                // there and nothing is built.
                if (sv.Cells[2, 1].Text.ToString() == "" || sv.Cells[2, 1].Text.ToString() == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n注销原因不能为空，请重新填写！");
                    fpSpread1.ActiveSheet.SetActiveCell(2, 1);
                    return;
                }
                List<SW_SX_ZXDJ_KJSKDJ_ZB> lst_zxdj_kjsk_zb = new List<SW_SX_ZXDJ_KJSKDJ_ZB>();
                List<SW_SX_ZXDJ_KJSKDJ_MX> lst_zxdj_kjsk_mx = new List<SW_SX_ZXDJ_KJSKDJ_MX>();
                List<SW_SX_ZXDJ_KJSKDJ_MX1> lst_zxdj_kjsk_mx1 = new List<SW_SX_ZXDJ_KJSKDJ_MX1>();
                SW_SX_ZXDJ_KJSKDJ_ZB sw_sx_zxdj_kjsk_zb = new SW_SX_ZXDJ_KJSKDJ_ZB();
                
                // The header combines company data from PublicInfo with sheet cells. Cells (2,4)
                // and (3,1) are the ones InitializeSheetData fills with the tax office name and
                // today's date. The reason code is looked up from the reason text.
                sw_sx_zxdj_kjsk_zb = new SW_SX_ZXDJ_KJSKDJ_ZB()
                {
                    nsrsbh = sc.NSRSBH.ToString(),             //纳税人识别号
                    nsrmc = sc.NSRMC.ToString(),               //纳税人名称
                    zxyy = sv.Cells[2, 1].Text.ToString(),                    //注销原因
                    zxyy_dm = TS_SX_CodeToText.TS_DM_ZXYY(sv.Cells[2, 1].Text.ToString()),//注销原因代码
                    pzjgmc=sv.Cells[2,4].Text.ToString(),
                    pzrq = sv.Cells[3, 1].Text.ToString(),
                    pzwh = sv.Cells[3, 4].Text.ToString(),
                    yjsm = sv.Cells[4, 1].Text.ToString(),
                  

                };

                lst_zxdj_kjsk_zb.Add(sw_sx_zxdj_kjsk_zb);




                // Refreshes the "税务资料种类" index, because rows may have been added or removed since
                // the last scan.
                location();

                SW_SX_ZXDJ_KJSKDJ_MX sw_sx_zxdj_kjsk_mx = new SW_SX_ZXDJ_KJSKDJ_MX();
                // Detail rows run from fixed row 7 up to two rows above the marker. Any row with
                // text in column 0 must have a Tag, because Tag.ToString() throws on null, and the
                // outer catch would then end the click without a message.
                for (int i = 7; i <= cj_count - 2; i++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, 0].Text != "")
                    {
                        sw_sx_zxdj_kjsk_mx = new SW_SX_ZXDJ_KJSKDJ_MX()
                        {

                            lx = fpSpread1.ActiveSheet.Cells[i, 0].Text,
                            lx_dm = fpSpread1.ActiveSheet.Cells[i, 0].Tag.ToString(),
                            hm = fpSpread1.ActiveSheet.Cells[i, 3].Text

                        };

                        lst_zxdj_kjsk_mx.Add(sw_sx_zxdj_kjsk_mx);
                    }

                }



                SW_SX_ZXDJ_KJSKDJ_MX1 sw_sx_zxdj_kjsk_mx1 = new SW_SX_ZXDJ_KJSKDJ_MX1();
                // Every non-empty row below the marker, down to the end of the sheet, becomes a
                // second-level detail row, with column 3 as its quantity.
                for (int i = cj_count + 1; i <= fpSpread1.ActiveSheet.RowCount - 1; i++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, 0].Text != "")
                    {
                        sw_sx_zxdj_kjsk_mx1 = new SW_SX_ZXDJ_KJSKDJ_MX1()
                        {

                            lx = fpSpread1.ActiveSheet.Cells[i, 0].Text,
                            sl = fpSpread1.ActiveSheet.Cells[i, 3].Text

                        };

                        lst_zxdj_kjsk_mx1.Add(sw_sx_zxdj_kjsk_mx1);
                    }
                }

                // ls_xml changes only when a row is uploaded, so if nothing was uploaded it keeps
                // its earlier value. The dialog is modal, and this handler ends when the dialog
                // closes.
                frmSX_ZXDJ_KJSKDJ_MX frmptd = new frmSX_ZXDJ_KJSKDJ_MX() { lst_zxdj_kjsk_zb = lst_zxdj_kjsk_zb, lst_zxdj_kjsk_mx = lst_zxdj_kjsk_mx, lst_zxdj_kjsk_mx1 = lst_zxdj_kjsk_mx1, ls_xml = ls_xml, ls_sfscbz = ls_sfscbz };

                frmptd.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 添加一行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            int i = 0;
            fpSpread1.StopCellEditing();
            FpSpread fpcc = this.fpSpread1;
            SheetView sv = fpcc.ActiveSheet;

            // Refreshes the marker index and appends a line through AddLinePTFPJCCX, which always
            // inserts above the last row no matter which cell is selected.
            location();
            AddLinePTFPJCCX();
            i++;

            if (i == 0)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n添加行失败，请点选想要添加行处，再进行添加！");
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {

        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Only rows at least two below the "税务资料种类" marker can be removed. Example: with the
            // marker at 20, rows 22 to the last row are deletable.
            location();

            if (fpSpread1.ActiveSheet.ActiveCell.Row.Index > cj_count + 1 && fpSpread1.ActiveSheet.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 1)
            {
                fpSpread1.ActiveSheet.RemoveRows(fpSpread1.ActiveSheet.ActiveCell.Row.Index, 1);
            }
            else
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n 非法操作,已超出删除范围！");
            }
        }

        private void fpSpread2_CellClick(object sender, CellClickEventArgs e)
        {
            
        }

        private void fpSpread2_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            fpSpread2.StopCellEditing();

            // Reacts only to the button in column 8 of attachment rows 2 and 3. Other rows or
            // columns do nothing.
            if (e.Column == 8 && (e.Row == 2 || e.Row == 3))
            {

                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";

                // Cancelling the dialog resets the row to "未上传" in black text, even if it had been
                // uploaded before.
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                    return;
                }
                // 用GUID生成文件名
                string noreFilename = Guid.NewGuid().ToString("N");


                int _index = 0;
                string _extension = String.Empty;
                // 获取上传文件的扩展名
                _index = ofd.FileName.LastIndexOf('.');
                _extension = ofd.FileName.Substring(_index);
                string _noreFilename = noreFilename + _extension;
                // 上传文件至ftp
                bool result = FtpUpload.UploadFileByBW(ofd.FileName, _noreFilename);
                if (result)
                {
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "已上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(255, 0, 0);
                    // tsbJC_Click reads column 10 back as the attachment's file name for the XML
                    // and the comma list.
                    fpSpread2.ActiveSheet.Cells[e.Row, 10].Text = _noreFilename;
                    if (!Directory.Exists(Application.StartupPath + "\\\\flzl_temp"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\\\flzl_temp");
                    }
                    string sourceFile = ofd.FileName;
                    string destFile = Application.StartupPath + "\\\\flzl_temp" + "\\\\" + _noreFilename;
                    bool isrewrite = true; // true=覆盖已存在的同名文件,false则反之
                    // The local copy in flzl_temp uses the generated name and overwrites any
                    // existing file with that name. Column 9 keeps the original path for display.
                    System.IO.File.Copy(sourceFile, destFile, isrewrite);
                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = sourceFile;

                    MessageEx.ShowOkMsg("系统提示：上传成功");
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示：上传失败");
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                }
                fpSpread2.StopCellEditing();
            }
        }
        #region  一 公共方法
        #region 业务受理处理
        /// <summary>
        /// Returns "1" when the service reports at least one application for this registration with
        /// status "05" or "07". In that case it also shows a warning and closes the wait form. In
        /// every other case it returns "0", including when the service flag is false.
        /// </summary>
        private string HasPendingWorkItem()//待办事宜
        {
            string ls_dbsx = "";
            Sys_Comp sc = PublicInfo.Sys_Comp;
            StringBuilder sb = new StringBuilder();
            sb.Append("select a.clzt   clztdm,a.tjsj   sj,'','','','','','' from etax.sw_sx_BCZXKJSWDJSQB t,etax.sw_sx_bsy a  ");
            sb.Append("where t.djxh = a.djxh and (a.clzt = '05' or a.clzt = '07') and  ");
            // Single quotes in FxDjxh are doubled before they are concatenated into the SQL text,
            // and a null value becomes an empty string.
            sb.Append(" t.djxh= '" + (sc.FxDjxh ?? "").Replace("'", "''") + "' and a.swsxdm='0162' and t.ywlsh=a.ywlsh ");
            // The SQL text is compressed and sent as a request to the service. The reply is XML in
            // func_shangh.Value.
            SxResult func_shangh = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(sb.ToString()));
            if (func_shangh.Flag)
            {
                XmlDocument xmlDoc_shangh = new XmlDocument();
                xmlDoc_shangh.LoadXml(func_shangh.Value);

                XmlDocument xmlDoc_shanghx = new XmlDocument();
                xmlDoc_shanghx.InnerXml = xmlDoc_shangh.InnerXml;
                XmlNode node_shangh = SBBW_XmlOpr.GetNodeByPath(xmlDoc_shanghx, "tiripPackage/returnState/returnMessage");

                XmlElement rootchangh = xmlDoc_shangh.DocumentElement;
                XmlNodeList nodeListshangh = rootchangh.GetElementsByTagName("jmbaGridlb");
                if (nodeListshangh.Count == 0)
                {

                }
                else
                {
                    string a = "";
                    string clzt = "";
                    foreach (XmlNode nodeXml in nodeListshangh)
                    {
                        XmlNodeList nodeListshangh1 = ((XmlElement)nodeXml).GetElementsByTagName("bb"); //受理时间
                        XmlNodeList nodeListshangh2 = ((XmlElement)nodeXml).GetElementsByTagName("aa");//处理状态
                        // The code labels status "05" as awaiting pre-review and treats any other
                        // status as in approval.
                        if (nodeListshangh2[0].InnerText == "05")
                        {
                            clzt = "等待预审";
                        }
                        else
                        {
                            clzt = "审批中";
                        }
                        a = nodeListshangh1[0].InnerText;
                    }
                    // Only the last row's time and status reach the message, because the loop
                    // overwrites both on each pass.
                    MessageEx.ShowWarnMsg("系统提示：\r\n您在" + a + "已存在【发票缴销】待办信息,当前状态【" + clzt + "】");
                    WaitFormService.CloseWaitForm();
                    return ls_dbsx = "1";
                }
            }
            return ls_dbsx = "0";
        }
        #endregion

        private void InitializeSheetData()
        {
            try
            {
                // Get_bsr_info runs first. After it, the header cells are filled: the taxpayer ID
                // and name in row 1, the tax office in cell (2,4), and today's date, formatted as
                // zero-padded year-month-day, in cell (3,1).
                Get_bsr_info();
                Sys_Comp sc = PublicInfo.Sys_Comp;
                fpSpread1.ActiveSheet.Cells[1, 1].Text = sc.NSRSBH.ToString();
                fpSpread1.ActiveSheet.Cells[1, 4].Text = sc.NSRMC.ToString();
                fpSpread1.ActiveSheet.Cells[2, 4].Text = sc.FxZgswjMc.ToString();
                fpSpread1.ActiveSheet.Cells[3, 1].Text = DateTime.Now.ToString("yyyy-MM-dd");
            }
            catch
            {
            }
        }

        #endregion

        #region//交交无欠资料
        /// <summary>
        /// 查询扣缴税款登记信息
        /// </summary>
        /// <returns></returns>
        private string HasWithholdingRecord()
        {
            // Starts as "0" and becomes "1" only when the reply contains at least one
            // bgcxDJKjskdjxxVO element. The caller treats "0" as having no withholding
            // qualification.
            string ls = "0";
            try
            {
                Sys_Comp sc = PublicInfo.Sys_Comp;
                string nr = "";
                XmlDocument xmlDoc_wfyc = new XmlDocument();
                xmlDoc_wfyc.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"TaxManagement\SBMB\SSSX_ZXDJ_KJSKDJ_HXZGDJ00180.xml"));
                XmlNode xmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc_wfyc, "taxML");
                // The first child of taxML in the template receives the registration number before
                // the template is serialized and compressed.
                xmlnode.ChildNodes.Item(0).InnerText = sc.FxDjxh;
                nr = xmlDoc_wfyc.InnerXml;
                SxResult func_wfyc = new SxSoapClient().Submit_Request("SJJZ.DJ.CXNSRKJSKXX.Commom", SB_CompressStr.Compress(nr));

                // The reply is parsed before the flag is checked, so a reply that is not XML
                // throws and the catch returns "0".
                xmlDoc_wfyc.LoadXml(func_wfyc.Value);
                if (func_wfyc.Flag)
                {
                    xmlDoc_wfyc.LoadXml(func_wfyc.Value);
                    XmlElement root_khfh = xmlDoc_wfyc.DocumentElement;

                    XmlNodeList nodeList_wfwz = root_khfh.GetElementsByTagName("bgcxDJKjskdjxxVO");


                    if (nodeList_wfwz.Count > 0)
                    {
                        ls = "1";

                    }
                }
               
            }
            catch
            {
                ls = "0";
            }
            return ls;


        }

        /// <summary>
        /// 查询违法违章案件处理情况
        /// </summary>
        /// <returns></returns>
        private string HasUnprocessedViolationCase()
        {
            // Returns "1" when the reply has no case rows, or when every case row's wfxwclzt is
            // "38". A false service flag or an exception returns "0", which the caller treats as
            // blocking.
            string ls = "0";
            string strxwcl = "";
            try
            {
                Sys_Comp sc = PublicInfo.Sys_Comp;
                string nr = "";
                XmlDocument xmlDoc_wfyc = new XmlDocument();
                xmlDoc_wfyc.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"TaxManagement\SBMB\SSSX_ZXDJ_KJSKDJ_HXZGFXCL00955.xml"));
                XmlNode xmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc_wfyc, "taxML");
                // Template children 0, 1 and 2 receive the tax authority area, the registration
                // number and today's date, in that order.
                xmlnode.ChildNodes.Item(0).InnerText = sc.FxSjgsdq;
                xmlnode.ChildNodes.Item(1).InnerText = sc.FxDjxh;
                xmlnode.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                nr = xmlDoc_wfyc.InnerXml;
                SxResult func_wfyc = new SxSoapClient().Submit_Request("SJJZ.FZ.CXWFWZ.Commom", SB_CompressStr.Compress(nr));

                xmlDoc_wfyc.LoadXml(func_wfyc.Value);
                if (func_wfyc.Flag)
                {
                    xmlDoc_wfyc.LoadXml(func_wfyc.Value);
                    XmlElement root_khfh = xmlDoc_wfyc.DocumentElement;

                    XmlNodeList nodeList_wfwz = root_khfh.GetElementsByTagName("wfwzxxGridlb");
                    // An empty case list counts as passing. The loop below then does not run, and
                    // the result stays "1".
                    if (nodeList_wfwz.Count == 0)
                    {
                        ls = "1";
                    }
                    foreach (XmlNode xn_dome3 in nodeList_wfwz)
                    {
                        XmlNodeList nodeListxm = ((XmlElement)xn_dome3).GetElementsByTagName("wfxwclzt");

                        try
                        {
                            // If a row has no wfxwclzt element, indexing throws, and the status is
                            // treated as empty, which fails the check.
                            strxwcl = nodeListxm[0].InnerText.ToString();
                        }
                        catch
                        {
                            strxwcl = "";
                        }
                        // The check passes only when every row has processing status "38". Any
                        // other status returns "0".
                        if (strxwcl == "38")
                        {
                            ls = "1";
                        }
                        else
                        {
                            ls = "0";
                            break;
                        }

                    }
                }
            }
            catch
            {
                ls = "0";
            }
            return ls;
        }
        /// <summary>
        /// 查询是否存在欠税情况
        /// </summary>
        /// <returns></returns>
        private string HasOutstandingTaxDebt()
        {
            // Any exception sets the result to "1", so a failed call blocks the form just as a
            // real debt does.
            string ls = "0";
            try
            {
                Sys_Comp sc = PublicInfo.Sys_Comp;
                // The request body comes from GetBwData_qs and is compressed.
                // SxParm.GetTranSeq("0002") is called before the request is submitted.
                string nr = SB_CompressStr.Compress(GetBwData_qs());
                SxParm.GetTranSeq("0002");
                SxResult func_node = new SxSoapClient().Submit_Request("SJJZ.DJ.CXZXSWDJZSQBXXQSDJRDYH.Commom", nr);
                // The result first holds the raw reply text. Unless a debt row sets it to "1",
                // that text is what gets returned, and the caller tests only for "1".
                ls = func_node.Value;
                XmlDocument xmlDoc_node0 = new XmlDocument();
                xmlDoc_node0.LoadXml(func_node.Value);
                XmlDocument xmlDoc_node1 = new XmlDocument();
                xmlDoc_node1.InnerXml = xmlDoc_node0.InnerXml;
                XmlNode node_node = SBBW_XmlOpr.GetNodeByPath(xmlDoc_node1, "tiripPackage/returnState/returnMessage");
                if (func_node.Flag)
                {
                    XmlDocument xmlDoc_node = new XmlDocument();
                    xmlDoc_node.LoadXml(func_node.Value);
                    XmlElement root_node = xmlDoc_node.DocumentElement;
                    try
                    {
                        XmlNodeList nodeList_node88 = root_node.GetElementsByTagName("qsxxGridcxlb");
                        if (nodeList_node88.Count > 0)
                        {
                           

                            XmlNodeList nodeList_node = root_node.GetElementsByTagName("qsxxGridcxlb");
                            foreach (XmlNode xn_dome3 in nodeList_node)
                            {
                                // GetElementsByTagName searches all descendants, so a row counts
                                // as a debt only when it contains exactly one qsje element.
                                XmlNodeList nodeListxm = ((XmlElement)xn_dome3).GetElementsByTagName("qsje");
                                if (nodeListxm.Count == 1)
                                {
                                    ls = "1";    //存在欠税
                                }
                            }
                            

                        }

                    }
                    catch
                    {

                    }

                }
            }
            catch
            {
                ls = "1";                
            }
            return ls;
        }
        #endregion
    }
}
