/*
 * Validates an exemption filing entered in two spreadsheet grids and passes it to a detail dialog.
 * fpSpread1 holds the header rows, a detail block from row 6 to RowCount-4, and three signer rows
 * at the bottom; fpSpread2 lists attachments from row 2 on. The confirm handler checks the
 * required cells and the date order, then sends one pre-check request per detail row, builds the
 * attachment XML, and opens frmSX_JMSBN_MX with header and detail lists. Click handlers open code
 * pickers and use XML lookup files to fill the cells next to a chosen policy. Instance fields
 * (ls_*, lss_*, li_row, li_col, xmlDoc) carry values between these methods, so the order of calls
 * matters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.IO;

using Spire.Xls;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class ExemptionDeclarationForm : Form
    {
        /// <summary>
        /// Save, add-line and delete-line buttons; tsbJC_Click disables all three when
        /// CheckPendingApplications returns "1".
        /// </summary>
        private ToolStripButton tsbSave;
        private ToolStripButton tsbAddLine;
        private ToolStripButton tsbDeleteLine;

        /// <summary>
        /// Runs its checks in a fixed order. Each failed check closes the wait form, shows a
        /// warning, usually moves focus to the offending cell, and returns. Only when every check
        /// passes does it submit one request per detail row, build the attachment XML and
        /// header/detail lists, and open the detail dialog. Field values set here (ls_zsxmDm and
        /// the other ls_* fields, ls_xml) are what GetBwData and the dialog read.
        /// </summary>
        private void tsbJC_Click(object sender, EventArgs e)
        {
            // Scratch dates reused for both the per-row and the document validity comparisons;
            // their initial values are always overwritten before use.
            DateTime ld_date = DateTime.Now;
            DateTime ld_date1 = DateTime.Now;

            string result = "";

            string ls_value = "";
            string ls_value1 = "";
            string wnamne = "";
            // Alias for fpSpread1's active sheet; every cell address below refers to this layout.
            SheetView psVieww = this.fpSpread1.ActiveSheet;

            //在此添加判断附列必报资料是否已上传；
            for (int i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                // In fpSpread2, column 7 holds the upload status and column 6 the requirement. The
                // first row that is both mandatory and not uploaded stops the handler, naming its
                // column 0 label. This runs before the wait form exists, so nothing needs closing
                // here.
                if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "未上传" && fpSpread2.ActiveSheet.Cells[i, 6].Text == "必报")
                {
                    wnamne = fpSpread2.ActiveSheet.Cells[i, 0].Text;
                    MessageEx.ShowWarnMsg("系统提示：\r\n 第" + wnamne + "行报送要求为必报附列资料必报项没有上传，请上传后再点击确认按钮！");
                    return;
                }
            }
            // Shows the wait form; if creating it throws, it is closed at once. Every later exit
            // path closes it explicitly.
            try
            {
                WaitFormService.CreateWaitForm();
            }
            catch
            {
                WaitFormService.CloseWaitForm();
            }
            // The year cell [2,1] is required. This branch has no return, but the else around the
            // rest of the handler means nothing further runs.
            if (psVieww.Cells[2, 1].Text.ToString() == "" || psVieww.Cells[2, 1].Text.ToString() == null)
            {
                WaitFormService.CloseWaitForm();
                MessageEx.ShowWarnMsg("系统提示：\r\n所属年度不能为空，请重新填写！");
                fpSpread1.ActiveSheet.SetActiveCell(2, 1);

            }
            else
            {
                // The validity dates at [3,6] and [3,12] are required only when the document field
                // [3,1] has text; an empty [3,1] skips these checks and the amount limit below.
                if (psVieww.Cells[3, 1].Text.ToString() != "" && psVieww.Cells[3, 1].Text.ToString() != null)
                {
                    if (psVieww.Cells[3, 6].Text.ToString() == "" || psVieww.Cells[3, 6].Text.ToString() == null)
                    {
                        WaitFormService.CloseWaitForm();
                        MessageEx.ShowWarnMsg("系统提示：\r\n文书(证件)有效期起不能为空，请重新填写！");
                        fpSpread1.ActiveSheet.SetActiveCell(3, 6);
                        return;
                    }
                    if (psVieww.Cells[3, 12].Text.ToString() == "" || psVieww.Cells[3, 12].Text.ToString() == null)
                    {
                        WaitFormService.CloseWaitForm();
                        MessageEx.ShowWarnMsg("系统提示：\r\n文书(证件)有效期止不能为空，请重新填写！");
                        fpSpread1.ActiveSheet.SetActiveCell(3, 12);
                        return;
                    }

                    //添加 购置增值税税控系统专用设备抵减增值税 ，减征额度判断
                    if (ls_slsxmc == "购置增值税税控系统专用设备抵减增值税")
                    {
                        // An empty amount cell [6,13] is set to "0" so that the decimal conversion
                        // below reads a number instead of an empty cell.
                        if (psVieww.Cells[6, 13].Text.ToString() == "" || psVieww.Cells[6, 13].Text.ToString() == null)
                        {
                            psVieww.Cells[6, 13].Text = "0";
                        }
                        // The comparison is strictly greater than, so 480 passes and 480.01 or 500
                        // is rejected.
                        if (Convert.ToDecimal(psVieww.Cells[6, 13].Value) > 480)
                        {
                            WaitFormService.CloseWaitForm();
                            MessageEx.ShowWarnMsg("系统提示：\r\n减征额度金额过大，请重新填写！");
                            fpSpread1.ActiveSheet.SetActiveCell(3, 12);
                            return;
                        }
                    }
                }
                // The bottom signer rows are RowCount-3, RowCount-2 and RowCount-1; column 12 of
                // RowCount-3 is the value later stored as jbr in the header.
                if (psVieww.Cells[fpSpread1.ActiveSheet.RowCount - 3, 12].Text.ToString() == "" || psVieww.Cells[fpSpread1.ActiveSheet.RowCount - 3, 12].Text.ToString() == null)
                {

                    WaitFormService.CloseWaitForm();
                    MessageEx.ShowWarnMsg("系统提示：\r\n经办人不能为空，请重新填写！");
                }
                else
                {
                    // Validates each detail row from 6 through RowCount-4. With RowCount 12 that
                    // is rows 6, 7 and 8. Within a row the columns are checked in the order 0, 2,
                    // 3, 4, 5, 8, 9, then 8 against 9, then 10 and 11, so the first empty cell in
                    // that order gets focus.
                    for (int i = 6; i < psVieww.RowCount - 3; i++)
                    {
                        if (psVieww.Cells[i, 0].Text.ToString() == "" || psVieww.Cells[i, 0].Text.ToString() == null)
                        {
                            WaitFormService.CloseWaitForm();
                            MessageEx.ShowWarnMsg("系统提示：\r\n减免备案事项不能为空，请重新选择！");
                            fpSpread1.ActiveSheet.SetActiveCell(i, 0);
                            return;
                        }
                        if (psVieww.Cells[i, 2].Text.ToString() == "" || psVieww.Cells[i, 2].Text.ToString() == null)
                        {
                            WaitFormService.CloseWaitForm();
                            MessageEx.ShowWarnMsg("系统提示：\r\n有效期起不能为空，请重新填写！");
                            fpSpread1.ActiveSheet.SetActiveCell(i, 2);
                            return;
                        }
                        if (psVieww.Cells[i, 3].Text.ToString() == "" || psVieww.Cells[i, 3].Text.ToString() == null)
                        {
                            WaitFormService.CloseWaitForm();
                            MessageEx.ShowWarnMsg("系统提示：\r\n有效期止不能为空，请重新填写！");
                            fpSpread1.ActiveSheet.SetActiveCell(i, 3);
                            return;
                        }
                        if (psVieww.Cells[i, 4].Text.ToString() == "" || psVieww.Cells[i, 4].Text.ToString() == null)
                        {
                            WaitFormService.CloseWaitForm();
                            MessageEx.ShowWarnMsg("系统提示：\r\n征收品目不能为空，请重新选择！");
                            fpSpread1.ActiveSheet.SetActiveCell(i, 4);
                            return;
                        }
                        if (psVieww.Cells[i, 5].Text.ToString() == "" || psVieww.Cells[i, 5].Text.ToString() == null)
                        {
                            WaitFormService.CloseWaitForm();
                            MessageEx.ShowWarnMsg("系统提示：\r\n减免政策名称不能为空，请重新选择！");
                            fpSpread1.ActiveSheet.SetActiveCell(i, 5);
                            return;
                        }
                        if (psVieww.Cells[i, 8].Text.ToString() == "" || psVieww.Cells[i, 8].Text.ToString() == null)
                        {
                            WaitFormService.CloseWaitForm();
                            MessageEx.ShowWarnMsg("系统提示：\r\n征收优惠类型不能为空，请重新选择！");
                            fpSpread1.ActiveSheet.SetActiveCell(i, 8);
                            return;
                        }
                        if (psVieww.Cells[i, 9].Text.ToString() == "" || psVieww.Cells[i, 9].Text.ToString() == null)
                        {
                            WaitFormService.CloseWaitForm();
                            MessageEx.ShowWarnMsg("系统提示：\r\n减免征类型不能为空，请重新选择！");
                            fpSpread1.ActiveSheet.SetActiveCell(i, 9);
                            return;
                        }
                        // The display texts of columns 8 and 9 must be identical; any difference
                        // is rejected even when both are filled.
                        if (psVieww.Cells[i, 8].Text.ToString() != psVieww.Cells[i, 9].Text.ToString())
                        {
                            WaitFormService.CloseWaitForm();
                            MessageEx.ShowWarnMsg("系统提示：\r\n征收优惠类型必须与减免征类型一致，请重新选择！");
                            fpSpread1.ActiveSheet.SetActiveCell(i, 8);
                            return;
                        }
                        if (psVieww.Cells[i, 10].Text.ToString() == "" || psVieww.Cells[i, 10].Text.ToString() == null)
                        {
                            WaitFormService.CloseWaitForm();
                            MessageEx.ShowWarnMsg("系统提示：\r\n减免类型不能为空，请重新选择！");
                            fpSpread1.ActiveSheet.SetActiveCell(i, 10);
                            return;
                        }
                        if (psVieww.Cells[i, 11].Text.ToString() == "" || psVieww.Cells[i, 11].Text.ToString() == null)
                        {
                            WaitFormService.CloseWaitForm();
                            MessageEx.ShowWarnMsg("系统提示：\r\n减免方式不能为空，请重新选择！");
                            fpSpread1.ActiveSheet.SetActiveCell(i, 11);
                            return;
                        }

                        // Both row dates must parse as dates. An end date equal to the start
                        // passes, and an end one day before the start is rejected.
                        ld_date = (Convert.ToDateTime(psVieww.Cells[i, 2].Text.ToString()));
                        ld_date1 = (Convert.ToDateTime(psVieww.Cells[i, 3].Text.ToString()));
                        if (DateTime.Compare(ld_date1, ld_date) < 0)
                        {
                            MessageEx.ShowWarnMsg("系统提示：\r\n 有效期止不能小于有效期起");
                            WaitFormService.CloseWaitForm();
                            fpSpread1.ActiveSheet.SetActiveCell(i, 3);
                            return;
                        }

                        // The document validity dates are compared again for every detail row,
                        // with the same result each time. Skipped when either cell is empty.
                        if (psVieww.Cells[3, 6].Text.ToString() != "" && psVieww.Cells[3, 12].Text.ToString() != "")
                        {
                            ld_date = (Convert.ToDateTime(psVieww.Cells[3, 6].Text.ToString()));
                            ld_date1 = (Convert.ToDateTime(psVieww.Cells[3, 12].Text.ToString()));
                            if (DateTime.Compare(ld_date1, ld_date) < 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示：\r\n文书(证件)有效期止不能小于文书(证件)有效期起");
                                WaitFormService.CloseWaitForm();
                                fpSpread1.ActiveSheet.SetActiveCell(i, 3);
                                return;
                            }
                        }

                    }

                    // A result of "1" disables add, delete and save and ends the handler with no
                    // request and no dialog; any other result goes on to submission.
                    if (CheckPendingApplications() == "1")
                    {
                        tsbAddLine.Enabled = false;
                        tsbDeleteLine.Enabled = false;
                        tsbSave.Enabled = false;
                    }
                    else
                    {
                        // Per row, the ls_* fields are set first because GetBwData reads them to
                        // build that row's message. Columns 0, 1, 4 and 5 must carry a Tag, which
                        // the pickers set; [4,1] is the same for every row.
                        for (int i = 6; i < psVieww.RowCount - 3; i++)
                        {
                            ls_zsxmDm = psVieww.Cells[i, 1].Tag.ToString();//税种
                            ls_zspmDm = psVieww.Cells[i, 4].Tag.ToString();//征收品目
                            ls_jmqxq = psVieww.Cells[i, 2].Text;
                            ls_jmqxz = psVieww.Cells[i, 3].Text;
                            ls_jmsspsxDm = psVieww.Cells[i, 0].Tag.ToString();
                            ls_jmzlxDm = psVieww.Cells[i, 5].Tag.ToString();
                            ls_qddybscjysrrq = psVieww.Cells[4, 1].Text;

                            #region 调用预审接口
                            try
                            {
                                // GetBwData's XML is compressed before sending, and
                                // GetTranSeq("0014") is called before each Submit_Request. A false
                                // Flag shows the returned text and stops. On an exception the
                                // message is whatever result last held: the previous row's reply,
                                // or "" on the first row.
                                string sendData = SB_CompressStr.Compress(GetBwData()); //调用获取保文
                                SxParm.GetTranSeq("0014");

                                SxResult sxResult1 = new SxSoapClient().Submit_Request(
                                                "SJJZ.YH.SSJMBASQJY.Commom", sendData);
                                result = sxResult1.Value;
                                if (sxResult1.Flag == false)
                                {
                                    MessageEx.ShowWarnMsg(sxResult1.Value);
                                    WaitFormService.CloseWaitForm();
                                    return;
                                }
                            }
                            catch
                            {
                                MessageEx.ShowWarnMsg(result);
                                WaitFormService.CloseWaitForm();
                                return;
                            }

                            // Closes the wait form after each successful row, so from the second
                            // row onward the requests run with it already closed.
                            WaitFormService.CloseWaitForm();
                            #endregion
                        }
                        string a1 = "";
                        XmlDocument doca = new XmlDocument();
                        // The template's wjmxxxGrid holds one entry node. The first loop adds one
                        // clone per uploaded row after the first, and the second fills the nodes
                        // in the order of the uploaded rows. With rows 2 and 4 uploaded, one clone
                        // makes two nodes, filled as nodes 0 and 1.
                        doca.Load(Path.Combine(Application.StartupPath,
                            "TaxManagement\\SBMB\\FLZL.xml"));
                        // rootNode is taxML/wjmxxxGrid; its first child is the template entry that
                        // gets cloned and filled.
                        XmlNode rootNode = SBBW_XmlOpr.GetNodeByPath(doca, "taxML/wjmxxxGrid");

                        int n = 0;
                        for (int i = 2; i < fpSpread2.ActiveSheet.RowCount; i++)
                        {
                            // Because n++ is postfix, the first uploaded row sees 0 and adds
                            // nothing, and each later uploaded row adds one clone. With no
                            // uploaded rows, the template entry stays as loaded and ls_value stays
                            // "".
                            if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传" && n++ > 0)
                            {
                                rootNode.AppendChild(rootNode.ChildNodes.Item(0).Clone());
                            }
                        }

                        n = 0;
                        for (int i = 2; i < fpSpread2.ActiveSheet.RowCount; i++)
                        {
                            if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传")
                            {
                                // Each entry's children 0, 1 and 2 receive column 11, the constant
                                // "1" and column 10. Column 10 values are also collected,
                                // comma-terminated, into ls_value.
                                a1 = fpSpread2.ActiveSheet.Cells[i, 11].Text;

                                ls_value1 = fpSpread2.ActiveSheet.Cells[i, 10].Text;

                                rootNode.ChildNodes[n].ChildNodes.Item(0).InnerText = a1;
                                rootNode.ChildNodes[n].ChildNodes.Item(1).InnerText = "1";
                                rootNode.ChildNodes[n++].ChildNodes.Item(2).InnerText = ls_value1;
                                ls_value = ls_value + ls_value1 + ",";
                            }
                            // Reassigned on every loop pass, so after the loop ls_xml equals the
                            // final InnerXml that is also stored in SxParm.wjmx.
                            ls_xml = rootNode.InnerXml;
                        }
                        SxParm.wjmx = rootNode.InnerXml;
                        // Drops the trailing comma, e.g. "A,B," becomes "A,B"; an empty ls_value
                        // stays empty.
                        SxParm.wjbh = ls_value.EndsWith(",") ? ls_value.Substring(0, ls_value.Length - 1) : ls_value;

                        // Commits any pending cell edit so the header cells read below hold their
                        // latest values.
                        fpSpread1.StopCellEditing(); //退出编辑状态，以激发编辑事件；
                        String ss_yxrqq = psVieww.Cells[3, 6].Text;
                        String ss_yxrqz = psVieww.Cells[3, 12].Text;
                        String ss_sbrq = psVieww.Cells[4, 1].Text;
                        // Each header date is reformatted to yyyy-MM-dd only when non-empty; an
                        // empty cell passes through as "".
                        if (ss_yxrqq != "" && ss_yxrqq != null)
                        {
                            ss_yxrqq = Convert.ToDateTime(ss_yxrqq).ToString("yyyy-MM-dd");
                        }
                        if (ss_yxrqz != "" && ss_yxrqz != null)
                        {
                            ss_yxrqz = Convert.ToDateTime(ss_yxrqz).ToString("yyyy-MM-dd");
                        }
                        if (ss_sbrq != "" && ss_sbrq != null)
                        {
                            ss_sbrq = Convert.ToDateTime(ss_sbrq).ToString("yyyy-MM-dd");
                        }

                        //保存待保存数据-减免事项ReliefFilingHeader
                        List<ReliefFilingHeader> lst_sq = new List<ReliefFilingHeader>();
                        // Header values come from fixed cells: taxpayer name and id from row 1,
                        // year from [2,1], and the remaining fields from the three bottom rows by
                        // RowCount offset. bnlb is always "1", bnswjghzyj is always "", and slsxdm
                        // comes from the ls_slsxdm field.
                        ReliefFilingHeader sq = new ReliefFilingHeader();
                        sq = new ReliefFilingHeader
                        {
                            nsrmc = psVieww.Cells[1, 7].Text,
                            nsrsbh = psVieww.Cells[1, 1].Text,
                            cwfzr = psVieww.Cells[psVieww.RowCount - 3, 1].Text,
                            fddbr = psVieww.Cells[psVieww.RowCount - 3, 6].Text.ToString(),
                            nd = psVieww.Cells[2, 1].Text,
                            wsyxqq = ss_yxrqq,
                            wsyxqz = ss_yxrqz,
                            bnlb = "1",
                            sbscrq = ss_sbrq,
                            schlnd = psVieww.Cells[4, 6].Text,
                            jbr = psVieww.Cells[psVieww.RowCount - 3, 12].Text,
                            lxdh = psVieww.Cells[psVieww.RowCount - 2, 1].Text,
                            sqrq = psVieww.Cells[psVieww.RowCount - 2, 6].Text.ToString(),
                            bnr = psVieww.Cells[psVieww.RowCount - 2, 12].Text,
                            bnswjg = psVieww.Cells[psVieww.RowCount - 1, 1].Text,
                            bnrq = psVieww.Cells[psVieww.RowCount - 1, 6].Text,
                            jbxgspzgws = psVieww.Cells[3, 1].Text,
                            bnswjghzyj = "",
                            slsxdm = ls_slsxdm                              //  受理事项代码
                        };

                        fpSpread1.StopCellEditing(); //退出编辑状态，以激发编辑事件；
                        lst_sq.Add(sq);
                        //保存待保存数据-减免事项明细表ReliefFilingDetail
                        List<ReliefFilingDetail> lst_mx = new List<ReliefFilingDetail>();

                        // Builds one detail per row over the same range that was validated. Every
                        // column 0–11 must carry a Tag; columns 6 and 7 get theirs from
                        // FillExemptionCategory and FillExemptionSubcategory. Columns 12–14 are
                        // copied as text, and the dates are reformatted to yyyy-MM-dd.
                        for (int i = 6; i < psVieww.RowCount - 3; i++)
                        {
                            ReliefFilingDetail mx = new ReliefFilingDetail();

                            mx = new ReliefFilingDetail
                            {
                                jmbn_mc = psVieww.Cells[i, 0].Text,
                                jmbn_dm = psVieww.Cells[i, 0].Tag.ToString(),
                                zsxm_mc = psVieww.Cells[i, 1].Text,
                                zsxm_dm = psVieww.Cells[i, 1].Tag.ToString(),
                                yxqq = Convert.ToDateTime(psVieww.Cells[i, 2].Text).ToString("yyyy-MM-dd"),
                                yxqz = Convert.ToDateTime(psVieww.Cells[i, 3].Text).ToString("yyyy-MM-dd"),
                                zspm_mc = psVieww.Cells[i, 4].Text,
                                zspm_dm = psVieww.Cells[i, 4].Tag.ToString(),
                                jmxz_mc = psVieww.Cells[i, 5].Text,
                                jmxz_dm = psVieww.Cells[i, 5].Tag.ToString(),
                                jmdl_mc = psVieww.Cells[i, 6].Text,
                                jmdl_dm = psVieww.Cells[i, 6].Tag.ToString(),
                                jmxl_mc = psVieww.Cells[i, 7].Text,
                                jmxl_dm = psVieww.Cells[i, 7].Tag.ToString(),
                                jmyhlx_mc = psVieww.Cells[i, 8].Text,
                                jmyhlx_dm = psVieww.Cells[i, 8].Tag.ToString(),
                                jmzlx_mc = psVieww.Cells[i, 9].Text,
                                jmzlx_dm = psVieww.Cells[i, 9].Tag.ToString(),
                                jmlx_mc = psVieww.Cells[i, 10].Text,
                                jmlx_dm = psVieww.Cells[i, 10].Tag.ToString(),
                                jmfs_mc = psVieww.Cells[i, 11].Text,
                                jmfs_dm = psVieww.Cells[i, 11].Tag.ToString(),
                                jzl = psVieww.Cells[i, 12].Text,
                                jzfd = psVieww.Cells[i, 13].Text,
                                jzed = psVieww.Cells[i, 14].Text
                            };
                            fpSpread1.StopCellEditing(); //退出编辑状态，以激发编辑事件；
                            lst_mx.Add(mx);
                        }

                        // Opens the detail dialog modally with the header list (one item), the
                        // detail list and the attachment XML, and waits until it closes.
                        new frmSX_JMSBN_MX { lst_sq = lst_sq, lst_mx = lst_mx ,ls_xml = ls_xml}.ShowDialog();
                       
                    }
                }
            }
        }

        /// <summary>
        /// 点击增加行，进行行添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Grey (238,238,238) at [6,5] is the mark LoadExemptionPolicy sets after filling a
            // single fixed policy; in that state no row may be added.
            if (fpSpread1.ActiveSheet.Cells[6, 5].BackColor == Color.FromArgb(238, 238, 238))
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n减免政策只有一条不能增加！");
                return;
            }
            int where = 0;
            // The three location calls and StopCellEditing run before AddLinePTFPJCCX, so pending
            // edits are committed before the grid changes.
            location();
            location2();
            location1();
            this.fpSpread1.StopCellEditing();

            this.AddLinePTFPJCCX();

            where++;
            if (where == 0)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n添加行失败，请点选想要添加行处，再进行添加！");
            }
        }

        /// <summary>
        /// 单元格单击UI交互事件的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            DateTime ldYxrqq = DateTime.Now;
            DateTime sysdate = ldYxrqq;
            string gg_yxrqq;
            // Start date of the clicked row (column 2); the policy picker below requires it to be
            // non-empty.
            gg_yxrqq = this.fpSpread1.ActiveSheet.Cells[e.Row, 2].Text;
            if (DateTime.Compare(ldYxrqq, sysdate) < 0)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n有效期限起不能小于当前日期，请重新填写！");
                return;
            }

            #region  [减免政策名称] 单元格添加点击事件
            // Policy column 5, limited to the detail rows 6 through RowCount-4. A grey cell is
            // treated as fixed and opens no picker.
            if (e.Column == 5 && e.Row >= 6 && e.Row <= this.fpSpread1.ActiveSheet.RowCount - 4)
            {
                if (gg_yxrqq == "" || gg_yxrqq == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n有效期起不能为空，请重新填写！");
                    return;
                }
                else
                {
                    if (this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].BackColor != Color.FromArgb(238, 238, 238))
                    {
                        // The picker is opened for the DM_GY_SSJMXZ list. On OK it writes the name
                        // as Value and the code as Tag, and keeps the chosen validity dates in
                        // lss_YXRQQ and lss_YXRQZ.
                        frmTS_SX_ComLst_JMBA frm = new frmTS_SX_ComLst_JMBA("DM_GY_SSJMXZ");
                        if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            lss_YXRQQ = frm.CodeName.Yxqq.ToString();
                            lss_YXRQZ = frm.CodeName.Yxqz.ToString();
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = frm.CodeName.Name.ToString().ToString();
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = frm.CodeName.Code.ToString().ToString();
                        }
                        // These are set even when the picker is cancelled, so the lookup below
                        // still runs with the cell's current Tag. The category goes into column 6,
                        // and after li_col++ the subcategory goes into column 7.
                        li_row = e.Row;
                        li_col = e.Column + 1;
                        // xmlDoc is a shared field and is reloaded from a different file by each
                        // lookup method, so no method can rely on its previous contents.
                        xmlDoc.Load(Path.Combine(Application.StartupPath, "TaxManagement\\CS_YH_SWSXJMXZDZB.XML"));
                        XmlElement xmlRoot = xmlDoc.DocumentElement;
                        XmlNodeList xnls = xmlRoot.GetElementsByTagName("jmbaGridlb");
                        // The row of the chosen 减免性质 (dd) gives its category (bb) and
                        // subcategory (cc).
                        foreach (XmlNode xn in xnls)
                        {
                            XmlElement xmlEle = (XmlElement)xn;
                            XmlNodeList xnl0 = xmlEle.GetElementsByTagName("bb");
                            XmlNodeList xnl1 = xmlEle.GetElementsByTagName("cc");
                            // With no break, the last matching dd wins. If nothing matches,
                            // lss_JMXZDL and lss_JMXZXL keep their earlier values, and the fills
                            // below reuse them.
                            if (xmlEle.GetElementsByTagName("dd")[0].InnerText != Convert.ToString(this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag))
                                continue;
                            lss_JMXZDL = xnl0[0].InnerText;
                            lss_JMXZXL = xnl1[0].InnerText;
                        }
                        FillExemptionCategory();
                        li_col++;
                        FillExemptionSubcategory();
                    }
                }
            }
            #endregion

            #region [征收优惠类型]、[减免征类型]单元格添加点击事件
            // Columns 8 and 9 open the DM_YH_JMZLX picker only when the policy cell (column 5) has
            // text. Code "02" clears columns 12–14; any other code fills column 12 from lss_JZSL,
            // 13 from lss_JZED and 14 from lss_JZFZ.
            if (e.Column >= 8 && e.Column <= 9 && e.Row >= 6 && e.Row <= this.fpSpread1.ActiveSheet.RowCount - 4)
            {
                if (this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].BackColor != Color.FromArgb(238, 238, 238))
                {
                    if (this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text != "")
                    {
                        frmTS_SX_ComLst_JMBA frm = new frmTS_SX_ComLst_JMBA("DM_YH_JMZLX");
                        if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = frm.CodeName.Name.ToString();
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = frm.CodeName.Code.ToString();
                            if (frm.CodeName.Code.ToString() == "02")
                            {
                                this.fpSpread1.ActiveSheet.Cells[e.Row, 12].Text = "";
                                this.fpSpread1.ActiveSheet.Cells[e.Row, 13].Text = "";
                                this.fpSpread1.ActiveSheet.Cells[e.Row, 14].Text = "";
                            }
                            else
                            {
                                this.fpSpread1.ActiveSheet.Cells[e.Row, 12].Value = lss_JZSL;
                                this.fpSpread1.ActiveSheet.Cells[e.Row, 13].Value = lss_JZED;
                                this.fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = lss_JZFZ;
                            }
                        }
                    }
                }
            }
            #endregion

            #region  [征收品目] 单元格添加点击事件
            // The item picker opens only when TaxItemCode differs from "10104". It unlocks the
            // cell first and lists DM_ZSPM_GS entries filtered by TaxItemCode.
            if (e.Column == 4 && e.Row >= 6 && e.Row <= this.fpSpread1.ActiveSheet.RowCount - 4)
            {
                if (TaxItemCode != "10104")
                {
                    this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Locked = false;
                    frmTS_BB_ComLst_Only frm = new frmTS_BB_ComLst_Only("DM_ZSPM_GS", TaxItemCode);
                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = frm.CodeName.Name.ToString();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = frm.CodeName.Code.ToString();
                    }
                }
            }
            #endregion


        }

        /// <summary>
        /// Removes a detail row after committing edits, then recomputes the total shown in the
        /// signer area.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            int where = 0;
            location();
            location2();
            location1();
            this.fpSpread1.StopCellEditing();

            this.DeleteLinePTFPJCCX();

            where++;
            if (where == 0)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n删除行失败，请点选想要删除行处（最后一样不能上出），再进行添加！");
            }
            else
            {
                //添加申请金额和(添加提示信息)
                decimal ldsum = 0.00m;
                // Sums column 7 from row 9 through RowCount-4 into [RowCount-3, 2]; for example,
                // rows holding 100 and 50.5 give 150.5.
                for (int i = 9; i <= this.fpSpread1.ActiveSheet.RowCount - 4; i++)
                {
                    ldsum += TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[i, 7].Text);
                }

                this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 3, 2].Text = ldsum.ToString();
            }

        }
        private void fpSpread2_CellClick(object sender, CellClickEventArgs e)
        {

        }
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {

        }
        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {

        }

        #region 通过接口保存数据-获取保文
        /// <summary>
        /// Fills the request template's taxML children by position: 0 is the registration number
        /// from PublicInfo.Sys_Comp, and 1–7 are the ls_* fields that tsbJC_Click sets for the
        /// current row. The template's child order must match this order. It returns the
        /// uncompressed XML text; the caller compresses it.
        /// </summary>
        public string GetBwData()
        {
            //添加XML实例类
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Application.StartupPath,
                         "TaxManagement\\SBMB\\SSSX_JMSBN_CSH_Request.xml"));
            Pelbevio.eTax.Common.Model.Sys_Comp InteComp = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;
            XmlNode rootNode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");

            //得到当前系统登记序号
            rootNode.ChildNodes.Item(0).InnerText = InteComp.FxDjxh;
            //征收项目
            rootNode.ChildNodes.Item(1).InnerText = ls_zsxmDm;
            //附表“征收品目”
            rootNode.ChildNodes.Item(2).InnerText = ls_zspmDm;
            //附表“起减期”
            rootNode.ChildNodes.Item(3).InnerText = ls_jmqxq;

            //附表“止减期”
            rootNode.ChildNodes.Item(4).InnerText = ls_jmqxz;
            //减免申请事项
            rootNode.ChildNodes.Item(5).InnerText = ls_jmsspsxDm;
            //附表“减免性质代码”
            rootNode.ChildNodes.Item(6).InnerText = ls_jmzlxDm;
            //附表“征收日期”
            rootNode.ChildNodes.Item(7).InnerText = ls_qddybscjysrrq;

            return doc.InnerXml;
        }
        #endregion

        public void RefreshReferenceTable()
        {
        }

        public void RefreshReferenceTableDetail()
        {
        }

        #region  获取减免性质信息

        /// <summary>
        /// Loads a fixed policy from DM_GY_SSJMXZ.XML by the code in lss_JMXZDMBZ. The first row
        /// whose aa equals the code supplies the name (bb) and the validity dates (cc, dd). The
        /// cell [6,5] is then filled and marked grey.
        /// </summary>
        public void LoadExemptionPolicy()
        {
            // A code longer than 10 characters leaves the grid and the fields unchanged; a
            // 10-character code is still looked up.
            if (lss_JMXZDMBZ.Length > 10)
            {
                return;
            }
            else
            {
                xmlDoc.Load(Path.Combine(Application.StartupPath, "TaxManagement\\DM_GY_SSJMXZ.XML"));
                XmlElement xmlRoot = xmlDoc.DocumentElement;


                XmlNodeList xnls = xmlRoot.GetElementsByTagName("jmbaGridlb");
                foreach (XmlNode xn in xnls)
                {
                    XmlElement xmlEle = (XmlElement)xn;
                    XmlNodeList xnl0 = xmlEle.GetElementsByTagName("aa");
                    XmlNodeList xnl1 = xmlEle.GetElementsByTagName("bb");
                    XmlNodeList xnl2 = xmlEle.GetElementsByTagName("cc");
                    XmlNodeList xnl3 = xmlEle.GetElementsByTagName("dd");

                    if (xnl0[0].InnerText == lss_JMXZDMBZ)
                    {
                        lss_SSJMXZMC = xnl1[0].InnerText;
                        lss_YXRQQ = xnl2[0].InnerText;
                        lss_YXRQZ = xnl3[0].InnerText;
                        break;
                    }


                }

                // Written even when no row matched, in which case lss_SSJMXZMC keeps its previous
                // value. The grey colour is what fpSpread1_CellClick and tsbExport_Click test to
                // block edits and added rows.
                fpSpread1.ActiveSheet.Cells[6, 5].Value = lss_SSJMXZMC;
                fpSpread1.ActiveSheet.Cells[6, 5].Tag = lss_JMXZDMBZ;
                fpSpread1.ActiveSheet.Cells[6, 5].BackColor = Color.FromArgb(238, 238, 238);

            }
        }
        //减免性质为代码值的
        public void FillExemptionCategory()
        {
            // Finds the first row whose aa equals lss_JMXZDL and stops. The name (bb) and code go
            // into the cell at li_row and li_col, which fpSpread1_CellClick sets beforehand. With
            // no match, lss_JMXZDLMC keeps its earlier value.
            xmlDoc.Load(Path.Combine(Application.StartupPath, "TaxManagement\\DM_GY_SSJMXZDL.XML"));
            XmlElement xmlRoot = xmlDoc.DocumentElement;

            XmlNodeList xnls = xmlRoot.GetElementsByTagName("jmbaGridlb");
            foreach (XmlNode xn in xnls)
            {
                XmlElement xmlEle = (XmlElement)xn;
                XmlNodeList xnl0 = xmlEle.GetElementsByTagName("aa");
                XmlNodeList xnl1 = xmlEle.GetElementsByTagName("bb");

                if (lss_JMXZDL == xnl0[0].InnerText)
                {
                    lss_JMXZDLMC = xnl1[0].InnerText;
                    break;
                }
            }

            fpSpread1.ActiveSheet.Cells[li_row, li_col].Value = lss_JMXZDLMC;
            fpSpread1.ActiveSheet.Cells[li_row, li_col].Tag = lss_JMXZDL;
        }

        /// <summary>
        /// Same lookup as FillExemptionCategory but against the subcategory file and lss_JMXZXL. It
        /// writes to li_col as already incremented by the caller, one column right of the category.
        /// </summary>
        public void FillExemptionSubcategory()
        {
            xmlDoc.Load(Path.Combine(Application.StartupPath, "TaxManagement\\DM_GY_SSJMXZXL.XML"));
            XmlElement xmlRoot = xmlDoc.DocumentElement;

            XmlNodeList xnls = xmlRoot.GetElementsByTagName("jmbaGridlb");
            foreach (XmlNode xn in xnls)
            {
                XmlElement xmlEle = (XmlElement)xn;
                XmlNodeList xnl0 = xmlEle.GetElementsByTagName("aa");
                XmlNodeList xnl1 = xmlEle.GetElementsByTagName("bb");

                if (lss_JMXZXL == xnl0[0].InnerText)
                {
                    lss_JMXZXLMC = xnl1[0].InnerText;
                    break;
                }
            }

            fpSpread1.ActiveSheet.Cells[li_row, li_col].Value = lss_JMXZXLMC;
            fpSpread1.ActiveSheet.Cells[li_row, li_col].Tag = lss_JMXZXL;

        }


        #endregion


    }
}
