/*
 * Drives a grid-based deposit account report. When shown, it loads two spreadsheet templates: one
 * for account rows and one for attached documents. It then fills the taxpayer header and report
 * date, and gates further setup on Daiban_Check and the bank outlet lookup. Every method relies on
 * a fixed layout of the account sheet: rows 0 to 4 are headers, rows 5 to RowCount-2 hold one
 * account each, and the last row holds the handler (column 4) and report date (column 14). Saving
 * validates each account row, refuses an unchanged single-account report, packs uploaded
 * attachments into SxParm and passes the collected records to a modal detail form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;
using System.Globalization;
using System.Xml;
using System.IO;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.Model;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class DepositAccountReportForm : Form
    {
        public List<DepositAccountRecord> Records;
        /// <summary>
        /// Previously filed accounts used as the save baseline. A new row is rejected when its
        /// account number matches one of these. When exactly one account row is on the sheet, it is
        /// also compared with the first entry to detect that nothing changed. When null, both
        /// checks are skipped.
        /// </summary>
        public List<DepositAccountInitialRecord> InitialRecords;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.ToolStripButton tsb_Addline;
        private System.Windows.Forms.ToolStripButton tsb_Deleteline;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        private FarPoint.Win.Spread.SheetView sheetView1;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        public List<BankOutletRecord> BankBranchList = new List<BankOutletRecord>();
        public List<BankOutletRecord> lst_yhyywd_Select = new List<BankOutletRecord>();
        private System.ComponentModel.IContainer components = null;

        #region 窗体初始化和加载

        public DepositAccountReportForm()
        {
            InitializeComponent();
        }

        //窗体显示时触发事件
        private void frmSX_CKZHB_Shown(object sender, EventArgs e)
        {
            // Order matters here: the header cells and the footer index RowCount-1 come from the
            // loaded templates, so they are written only after Open. The pending check runs before
            // message setup and outlet loading, so a failed check leaves the sheets filled but
            // skips both. If creating the wait form throws, CloseWaitForm is called instead.
            try
            {
                WaitFormService.CreateWaitForm();
            }
            catch
            {
                WaitFormService.CloseWaitForm();
            }

            // Both templates sit in the same folder under the application start directory;
            // fpSpread1 receives the account sheet and fpSpread2 the attachment list.
            string xmlpath = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\CKZHB", "SSSX_CKZHB.xml");
            string fljpath = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\CKZHB", "SSSX_CKZHB_FLZL.xml");
            this.fpSpread1.Open(xmlpath);
            this.fpSpread2.Open(fljpath);

            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            // The taxpayer ID goes to row 2 and the name to row 1, both in column 4; save reads
            // these same cells back into every record.
            this.fpSpread1.ActiveSheet.Cells[2, 4].Text = sys_Comp.NSRSBH;
            this.fpSpread1.ActiveSheet.Cells[1, 4].Text = sys_Comp.NSRMC;
            // The footer is the last row, so its index is RowCount-1. This date is written with
            // dashes, unlike the eight-digit dates the account rows are validated against.
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 14].Text = System.DateTime.Now.ToString("yyyy-MM-dd");

            //判断是否是待办
            if (!Daiban_Check())
            {
                return;
            }

            ////初始化消息提示
            Initialization_Message();

            //获取银行营业网点
            if (!Select_Khyh())
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n获取银行营业网点失败，请关闭窗口重新尝试！");
                // Without outlet data the save button is disabled, so no report can be submitted
                // from this window.
                tsbSave.Enabled = false;
            }
        }

        private void frmSX_CKZHB_Load(object sender, EventArgs e)
        {
        }
        #endregion
        /// <summary>
        /// 保存
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Save runs in stages, and each stage can stop with a warning. First each account row
            // is validated, then the no-change check runs for a single-row sheet, then the
            // attachment status is checked. Only after all pass are attachment details written to
            // SxParm and the records passed to DepositAccountDetailForm; this method submits
            // nothing itself.
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            //判断是否是待办
            if (!Daiban_Check())
            {
                return;
            }

            ////验证
            for (int row = 5; row <= this.fpSpread1.ActiveSheet.RowCount - 2; row++)
            {
                #region  验证新增条目    
                // For a row whose operation text is 新增, the account number in column 9 is compared
                // with yhzh of every initial record, and any match stops the save. When
                // InitialRecords is null, no comparison is made.
                if (fpSpread1.ActiveSheet.Cells[row, 0].Text == "新增")
                {
                    if (InitialRecords != null)
                        for (int xz = 0; xz < InitialRecords.Count; xz++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[row, 9].Text == InitialRecords[xz].yhzh.ToString())
                            {
                                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (row + 1) + "行新增条目：银行账号已存在，请检查银行账号！");
                                return;
                            }
                        }
                }
                #endregion

                ////操作类型
                if (this.fpSpread1.ActiveSheet.Cells[row, 0].Tag == null || this.fpSpread1.ActiveSheet.Cells[row, 0].Tag == "")
                {
                    // A row whose column 0 tag is null or empty must carry 新增 as its operation
                    // text; rows that have a tag may carry another operation.
                    if (this.fpSpread1.ActiveSheet.Cells[row, 0].Text != "新增")
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (row + 1) + "行新增账户操作类型只能为“新增”,请修改！");
                        return;
                    }
                }
                #region 账户信息
                //账户性质
                if (this.fpSpread1.ActiveSheet.Cells[row, 1].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[row, 1].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (row + 1) + "行账户性质不能为空，请填写！");
                    return;
                }

                // When the column 1 tag holds either of these two codes, column 2 and the issue
                // date in column 17 also become required. The tag is read with ToString, so column
                // 1 must carry a tag once its text is filled.
                if (fpSpread1.ActiveSheet.Cells[row, 1].Tag.ToString() == "1110" || fpSpread1.ActiveSheet.Cells[row, 1].Tag.ToString() == "1140")
                {
                    if (this.fpSpread1.ActiveSheet.Cells[row, 2].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[row, 2].Text == null ||
                        this.fpSpread1.ActiveSheet.Cells[row, 17].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[row, 17].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (row + 1) + "行账户性质为基本存款账户或专用存款账户或临时存款账户的，银行开户登记证号或发放日期不允许为空！");
                        return;
                    }
                }

                // Counts 是 in column 11 across every row from 5 to the end of the sheet, footer
                // included, and requires exactly one. For example, two rows marked 是 give
                // switchcount 2 and stop the save. The count does not depend on the current row,
                // so each pass of the outer loop gets the same result.
                int switchcount = 0;
                for (int scanRow = 5; scanRow <= this.fpSpread1.ActiveSheet.RowCount - 1; scanRow++)
                {
                    if (fpSpread1.ActiveSheet.Cells[scanRow, 11].Text.ToString() == "是")
                    {
                        switchcount++;
                    }
                }
                if (switchcount > 1)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n首选缴税帐户必须唯一，请核对帐户信息！");
                    return;
                }
                else if (switchcount == 0)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n存在一条或多条存款账户信息时，请至少选择一条为首选缴税账户！");
                    return;
                }


                //开户银行所在行政区划-省
                if (this.fpSpread1.ActiveSheet.Cells[row, 3].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[row, 3].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (row + 1) + "行开户银行所在行政区划省级信息不能为空，请选择！");
                    return;
                }
                //开户银行所在行政区划-市
                if (this.fpSpread1.ActiveSheet.Cells[row, 4].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[row, 4].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (row + 1) + "行开户银行所在行政区划市级信息不能为空，请选择！");
                    return;
                }
                //开户银行所在行政区划-区县
                if (this.fpSpread1.ActiveSheet.Cells[row, 5].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[row, 5].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (row + 1) + "行开户银行所在行政区划区县级信息不能为空，请选择！");
                    return;
                }

                if (this.fpSpread1.ActiveSheet.Cells[row, 6].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[row, 6].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (row + 1) + "行银行行别不能为空，请选择！");
                    return;
                }

                //开户银行
                if (this.fpSpread1.ActiveSheet.Cells[row, 7].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[row, 7].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (row + 1) + "行开户银行不能为空，请选择！");
                    return;
                }
                //账户名称
                if (this.fpSpread1.ActiveSheet.Cells[row, 8].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[row, 8].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (row + 1) + "行账户名称不能为空，请填写！");
                    return;
                }
                //账号
                if (this.fpSpread1.ActiveSheet.Cells[row, 9].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[row, 9].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (row + 1) + "行账号不能为空，请填写！");
                    return;
                }
                //币种
                if (this.fpSpread1.ActiveSheet.Cells[row, 10].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[row, 10].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (row + 1) + "行币种不能为空，请选择！");
                    return;
                }
                //是否首选缴税账户
                if (this.fpSpread1.ActiveSheet.Cells[row, 11].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[row, 11].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (row + 1) + "行是否首选缴税账户不能为空，请选择！");
                    return;
                }
                //是否一般退税账户
                if (this.fpSpread1.ActiveSheet.Cells[row, 12].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[row, 12].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (row + 1) + "行是否一般退税账户不能为空，请选择！");
                    return;
                }
                //开户日期
                if (this.fpSpread1.ActiveSheet.Cells[row, 14].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[row, 14].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (row + 1) + "行开户日期不能为空，请填写！");
                    return;
                }
                // Dates are expected as 8 characters in "yyyyMMdd" form and must be a real
                // calendar date.
                if (this.fpSpread1.ActiveSheet.Cells[row, 14].Text.Length != 8 || !IsValidDate(this.fpSpread1.ActiveSheet.Cells[row, 14].Text))
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (row + 1) + "行开户日期格式不正确，请按要求填写正确日期！");
                    return;
                }
                //变更日期
                if (this.fpSpread1.ActiveSheet.Cells[row, 15].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[row, 15].Text == null)
                {
                }
                else
                {
                    // The change date is optional, and when present only its length of eight is
                    // checked; unlike the opening and closing dates, it is not required to parse.
                    if (this.fpSpread1.ActiveSheet.Cells[row, 15].Text.Length != 8)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (row + 1) + "行变更日期格式不正确，请按要求填写正确日期！");
                        return;
                    }
                }
                //注销日期
                if (this.fpSpread1.ActiveSheet.Cells[row, 16].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[row, 16].Text == null)
                {

                }
                else
                {
                    // The closing date must parse and must not be earlier than the opening date in
                    // column 14. The opening date has already passed IsValidDate by this point, so
                    // both ParseExact calls receive parseable yyyyMMdd strings.
                    if (this.fpSpread1.ActiveSheet.Cells[row, 16].Text.Length != 8 || !IsValidDate(this.fpSpread1.ActiveSheet.Cells[row, 16].Text))
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (row + 1) + "行注销日期格式不正确，请按要求填写正确日期！");
                        return;
                    }
                    if (this.fpSpread1.ActiveSheet.Cells[row, 14].Text != string.Empty || this.fpSpread1.ActiveSheet.Cells[row, 14].Text != null)
                    {
                        string zxDateStr = this.fpSpread1.ActiveSheet.Cells[row, 16].Text.ToString().Trim();
                        string kaiDateStr = this.fpSpread1.ActiveSheet.Cells[row, 14].Text.ToString().Trim();

                        DateTime zxDate = System.DateTime.ParseExact(zxDateStr, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                        DateTime ksDat = System.DateTime.ParseExact(kaiDateStr, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                        if (zxDate < ksDat)
                        {
                            MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (row + 1) + "行注销日期不应小于开户日期！");
                            return;
                        }
                    }

                }
                //发放日期
                if (this.fpSpread1.ActiveSheet.Cells[row, 17].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[row, 17].Text == null)
                {
                }
                else
                {
                    // The issue date must be eight characters and no later than today. Both values
                    // are fixed-width yyyyMMdd digit strings, so string.Compare orders them as the
                    // calendar does; a result above zero means a future date.
                    if (this.fpSpread1.ActiveSheet.Cells[row, 17].Text.Length != 8)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (row + 1) + "行发放日期格式不正确，请按要求填写正确日期！");
                        return;
                    }
                    string date = System.DateTime.Now.ToString("yyyyMMdd");
                    string date1 = this.fpSpread1.ActiveSheet.Cells[row, 17].Text.ToString().Trim();
                    if (string.Compare(date1, date) > 0)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (row + 1) + "行发放日期不应大于当前日期，请填写正确日期！");
                        return;
                    }
                }
                #endregion

                // The handler name sits in column 4 of the footer row. It is checked inside the
                // row loop, so an empty handler is reported on the first account row's pass, and
                // the message gives the footer's 1-based number, RowCount.
                if (this.fpSpread1.ActiveSheet.Cells[sheetView.RowCount - 1, 4].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[sheetView.RowCount - 1, 4].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + ((sheetView.RowCount) + "行经办人为空，请填写！"));
                    return;
                }
            }

            // Seven rows means a single account row at index 5. If that row is not marked 删除 and
            // initial records exist, it is compared field by field with InitialRecords[0], and bu
            // counts the differences. Zero differences blocks the save; for example, editing only
            // the account name in column 8 gives bu 1 and the save continues.
            if (InitialRecords != null && this.fpSpread1.ActiveSheet.RowCount == 7 && this.fpSpread1.ActiveSheet.Cells[5, 0].Text != "删除")
            {
                int bu = 0;
                if (InitialRecords[0].yhzhxzDm.ToString() != this.fpSpread1.ActiveSheet.Cells[5, 1].Tag)
                {
                    bu++;
                }

                if (InitialRecords[0].yhkhdjzh.ToString() != this.fpSpread1.ActiveSheet.Cells[5, 2].Text)
                {
                    bu++;
                }

                // The first four characters of the stored region code are compared with the city
                // cell's tag. The district in column 5 is never compared, which is why the warning
                // below says district edits do not count.
                if (InitialRecords[0].xzqhszDm.Substring(0, 4) != this.fpSpread1.ActiveSheet.Cells[5, 4].Tag.ToString())
                {
                    bu++;
                }

                if (InitialRecords[0].yhhbDm.ToString() != this.fpSpread1.ActiveSheet.Cells[5, 6].Tag)
                {
                    bu++;
                }

                if (InitialRecords[0].yhyywdDm.ToString() != this.fpSpread1.ActiveSheet.Cells[5, 7].Tag)
                {
                    bu++;
                }

                if (InitialRecords[0].zhmc.ToString() != this.fpSpread1.ActiveSheet.Cells[5, 8].Text)
                {
                    bu++;
                }

                if (InitialRecords[0].yhzh.ToString() != this.fpSpread1.ActiveSheet.Cells[5, 9].Text)
                {
                    bu++;
                }

                if (InitialRecords[0].hbszDm.ToString() != this.fpSpread1.ActiveSheet.Cells[5, 10].Tag)
                {
                    bu++;
                }

                // Flag cells map 是 to Y and 否 or blank to N before comparison with the stored
                // flag; any other text leaves sfsxjd empty.
                string sfsxjd = "";
                if (this.fpSpread1.ActiveSheet.Cells[5, 11].Text == "是")
                {
                    sfsxjd = "Y";
                }
                else if (this.fpSpread1.ActiveSheet.Cells[5, 11].Text == "否" || this.fpSpread1.ActiveSheet.Cells[5, 11].Text == "")
                {
                    sfsxjd = "N";
                }
                if (InitialRecords[0].sxjszhbz.ToString() != sfsxjd)
                {
                    bu++;
                }

                // Each following flag starts from the previous flag's value, so text other than 是,
                // 否 or blank inherits it. For example, 是 in column 11 and other text in column 12
                // gives sfybtszh Y.
                string sfybtszh = sfsxjd;
                if (this.fpSpread1.ActiveSheet.Cells[5, 12].Text == "是")
                {
                    sfybtszh = "Y";
                }
                else if (this.fpSpread1.ActiveSheet.Cells[5, 12].Text == "否" || this.fpSpread1.ActiveSheet.Cells[5, 12].Text == "")
                {
                    sfybtszh = "N";
                }
                if (InitialRecords[0].tszhbz.ToString() != sfybtszh)
                {
                    bu++;
                }

                string sfcktszh = sfybtszh;
                if (this.fpSpread1.ActiveSheet.Cells[5, 13].Text == "是")
                {
                    sfcktszh = "Y";
                }
                else if (this.fpSpread1.ActiveSheet.Cells[5, 13].Text == "否" || this.fpSpread1.ActiveSheet.Cells[5, 13].Text == "")
                {
                    sfcktszh = "N";
                }
                if (InitialRecords[0].cktszhbz.ToString() != sfcktszh)
                {
                    bu++;
                }

                // A non-empty stored date is rebuilt from characters 0-3, 5-6 and 8-9, so a value
                // shaped YYYY-MM-DD becomes YYYYMMDD to match the sheet. An empty stored date must
                // match an empty cell. The same pattern repeats for the change, closing and issue
                // dates.
                if (InitialRecords[0].khrq.ToString() == "" || InitialRecords[0].khrq.ToString() == string.Empty)
                {
                    if (this.fpSpread1.ActiveSheet.Cells[5, 14].Text != InitialRecords[0].khrq.ToString())
                    {
                        bu++;
                    }
                }
                else
                {
                    if (this.fpSpread1.ActiveSheet.Cells[5, 14].Text != InitialRecords[0].khrq.Substring(0, 4).ToString() + InitialRecords[0].khrq.Substring(5, 2).ToString() + InitialRecords[0].khrq.Substring(8, 2).ToString())
                    {
                        bu++;
                    }
                }

                if (InitialRecords[0].bgrq.ToString() == "" || InitialRecords[0].bgrq.ToString() == string.Empty)
                {
                    if (this.fpSpread1.ActiveSheet.Cells[5, 15].Text != InitialRecords[0].bgrq.ToString())
                    {
                        bu++;
                    }
                }
                else
                {
                    if (this.fpSpread1.ActiveSheet.Cells[5, 15].Text != InitialRecords[0].bgrq.Substring(0, 4).ToString() + InitialRecords[0].bgrq.Substring(5, 2).ToString() + InitialRecords[0].bgrq.Substring(8, 2).ToString())
                    {
                        bu++;
                    }
                }


                if (InitialRecords[0].zxrq.ToString() == "" || InitialRecords[0].zxrq.ToString() == string.Empty)
                {
                    if (this.fpSpread1.ActiveSheet.Cells[5, 16].Text != InitialRecords[0].zxrq.ToString())
                    {
                        bu++;
                    }
                }
                else
                {
                    if (this.fpSpread1.ActiveSheet.Cells[5, 16].Text != InitialRecords[0].zxrq.Substring(0, 4).ToString() + InitialRecords[0].zxrq.Substring(5, 2).ToString() + InitialRecords[0].zxrq.Substring(8, 2).ToString())
                    {
                        bu++;
                    }
                }

                if (InitialRecords[0].ffrq.ToString() == "" || InitialRecords[0].ffrq.ToString() == string.Empty)
                {
                    if (this.fpSpread1.ActiveSheet.Cells[5, 17].Text != InitialRecords[0].ffrq.ToString())
                    {
                        bu++;
                    }
                }
                else
                {
                    if (this.fpSpread1.ActiveSheet.Cells[5, 17].Text != InitialRecords[0].ffrq.Substring(0, 4).ToString() + InitialRecords[0].ffrq.Substring(5, 2).ToString() + InitialRecords[0].ffrq.Substring(8, 2).ToString())
                    {
                        bu++;
                    }
                }

                if (InitialRecords[0].bz.ToString() != this.fpSpread1.ActiveSheet.Cells[5, 18].Text)
                {
                    bu++;
                }

                if (bu <= 0)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n存款账户报告表数据列无修改，数据无法提交！\r\n（注:开户银行所在行政区划【区/县】不被计算有效操作）");
                    return;
                }

            }

            // Only row 2 of the attachment sheet is checked for the not-uploaded marker. When it
            // reads 未上传, the save ends after the warning; otherwise packaging proceeds even if
            // later rows are not uploaded.
            if (this.fpSpread2.ActiveSheet.Cells[2, 7].Text.ToString() == "未上传")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n请先上传附列资料！");
            }
            else
            {
                // 获取缴纳附件
                string wjuuid = "";

                // FLZL.xml supplies a wjmxxxGrid node whose first child serves as the row
                // template. Before any values are written, one clone of that child is appended for
                // each attachment row from 3 onward, so sheet row i maps to child i-2. For
                // example, with a five-row attachment sheet, two clones are added and rows 2 to 4
                // fill children 0 to 2.
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\FLZL.xml"));
                XmlNode xmlNode = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/wjmxxxGrid");
                for (int i = 3; i <= this.fpSpread2.ActiveSheet.RowCount - 1; i++)
                {
                    xmlNode.AppendChild(xmlNode.ChildNodes.Item(0).Clone());
                }
                for (int i = 2; i <= this.fpSpread2.ActiveSheet.RowCount - 1; i++)
                {
                    // Only uploaded rows overwrite their child node; other rows keep the cloned
                    // template values. Each uploaded row's serial number from the column 7 tag is
                    // appended to wjuuid, followed by a comma.
                    if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传")
                    {
                        string wjlsh = this.fpSpread2.ActiveSheet.Cells[i, 7].Tag.ToString();
                        //(1/199)主附件类型代码;(2/1)主附件标题;(3/wjlsh)附件流水号;
                        //传入待离线申报的附件内容
                        xmlNode.ChildNodes[i - 2].ChildNodes.Item(0).InnerText = this.fpSpread2.ActiveSheet.Cells[i, 1].Tag.ToString();
                        xmlNode.ChildNodes[i - 2].ChildNodes.Item(1).InnerText = "1";
                        xmlNode.ChildNodes[i - 2].ChildNodes.Item(2).InnerText = wjlsh;
                        wjuuid += wjlsh + ",";
                    }
                }
                //添加附件信息  
                SxParm.wjmx = xmlNode.InnerXml;
                // The trailing comma is removed, so serials a and b give "a,b", and no uploads
                // give an empty string.
                SxParm.wjbh = wjuuid.EndsWith(",") ? wjuuid.Substring(0, wjuuid.Length - 1) : wjuuid;


                // One record is built for each account row from 5 to RowCount-2. The header cells
                // (rows 1 and 2) and the footer cells (handler and report date) are copied into
                // every record. Code-valued columns 1, 3, 4, 5, 6, 7 and 10 are read through
                // Tag.ToString, so each must carry a tag.
                List<DepositAccountRecord> lst = new List<DepositAccountRecord>();
                for (int rnum = 5; rnum <= sheetView.RowCount - 2; rnum++)
                {
                    DepositAccountRecord model;
                    model = new DepositAccountRecord();
                    model = new DepositAccountRecord
                    {
                        nsrmc = sheetView.Cells[1, 4].Text,
                        nsrsbh = sheetView.Cells[2, 4].Text,
                        czlx = sheetView.Cells[rnum, 0].Text,//操作
                        zhxz = sheetView.Cells[rnum, 1].Text,//账户性质
                        zhxz_dm = sheetView.Cells[rnum, 1].Tag.ToString(),
                        yhkhdjh = sheetView.Cells[rnum, 2].Text,
                        xzqh_s = sheetView.Cells[rnum, 3].Text,//开户银行所在行政区划省
                        xzqh_s_dm = sheetView.Cells[rnum, 3].Tag.ToString(),
                        xzqh_shi = sheetView.Cells[rnum, 4].Text,//市
                        xzqh_shi_dm = sheetView.Cells[rnum, 4].Tag.ToString(),
                        xzqh_q = sheetView.Cells[rnum, 5].Text,//区
                        xzqh_q_dm = sheetView.Cells[rnum, 5].Tag.ToString(),
                        yhhb = sheetView.Cells[rnum, 6].Text,
                        yhhb_dm = sheetView.Cells[rnum, 6].Tag.ToString(),
                        khyh = sheetView.Cells[rnum, 7].Text,
                        khyh_dm = sheetView.Cells[rnum, 7].Tag.ToString(),
                        zhmc = sheetView.Cells[rnum, 8].Text,
                        zh = sheetView.Cells[rnum, 9].Text,
                        biz = sheetView.Cells[rnum, 10].Text,
                        biz_dm = sheetView.Cells[rnum, 10].Tag.ToString(),
                        sfsxjskh = sheetView.Cells[rnum, 11].Text,
                        sfybtszh = sheetView.Cells[rnum, 12].Text,
                        sfcktszh = sheetView.Cells[rnum, 13].Text,
                        khrq = sheetView.Cells[rnum, 14].Text,
                        bgrq = sheetView.Cells[rnum, 15].Text,
                        zxrq = sheetView.Cells[rnum, 16].Text,
                        ffrq = sheetView.Cells[rnum, 17].Text,
                        bz = sheetView.Cells[rnum, 18].Text,
                        ckzhuuid = sheetView.Cells[rnum, 19].Text,
                        lcslid = sheetView.Cells[rnum, 20].Text,
                        jbr = sheetView.Cells[sheetView.RowCount - 1, 4].Text,
                        baogrq = sheetView.Cells[sheetView.RowCount - 1, 14].Text

                    };

                    this.fpSpread1.StopCellEditing();
                    lst.Add(model);
                }
                //显示申报信息
                DepositAccountDetailForm frmsjsbsx_mx = new DepositAccountDetailForm();
                frmsjsbsx_mx.Records = lst;
                // ls_lcslid is taken from the tag on row 3, column 0, or set to empty when that
                // tag is null.
                if (this.fpSpread1.ActiveSheet.Cells[3, 0].Tag == null)
                {
                    frmsjsbsx_mx.ls_lcslid = "";
                }
                else
                {
                    frmsjsbsx_mx.ls_lcslid = this.fpSpread1.ActiveSheet.Cells[3, 0].Tag.ToString();
                }

                // ShowDialog blocks until the detail form closes, and nothing is read back from it
                // afterwards.
                frmsjsbsx_mx.ShowDialog();
            }
        }

        /// <summary>
        /// 添加节点
        /// </summary>
        private void tsb_Addline_Click(object sender, EventArgs e)
        {
            Add_Lin();
        }

        /// <summary>
        /// 添加套数行信息
        /// </summary>
        private void Add_Lin()
        {
            // Appends a blank account row just above the footer. With seven rows, AddRows inserts
            // at index 5, pushing the account row to 6 and the footer to 7. CopyRange then copies
            // row 6 back to 5 with its formatting, and row 6 is cleared of text and tags. The
            // account stays at 5, and row 6 becomes a blank row that keeps its original cell
            // types.
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            sheetView.AddRows(sheetView.RowCount - 2, 1);
            this.fpSpread1.ActiveSheet.CopyRange(sheetView.RowCount - 2, 0, sheetView.RowCount - 3, 0, 1, sheetView.ColumnCount, false);
            for (int i = 0; i < sheetView.ColumnCount; i++)
            {
                sheetView.Cells[sheetView.RowCount - 2, i].Text = "";
                sheetView.Cells[sheetView.RowCount - 2, i].Tag = "";
            }
            // Sets height 30 on every row from 5 to the last, footer included; with eight rows
            // these are rows 5, 6 and 7.
            for (int i = 0; i <= sheetView.RowCount - 6; i++)
            {
                sheetView.Cells[i + 5, 0].Row.Height = 30f;
            }
        }

        private static bool IsValidDate(string text)
        {
            // Trims the text, then requires an exact yyyyMMdd parse under the current culture, so
            // month 13 or a day past the month's end returns false. Callers separately require
            // exactly eight characters before trimming.
            DateTime parsed;
            return DateTime.TryParseExact(text.Trim(), "yyyyMMdd", CultureInfo.CurrentCulture, DateTimeStyles.None, out parsed);
        }

        /// <summary>
        /// 删除节点 必须显示的信息 已有的信息 申报信息
        /// </summary>
        private void tsb_Deleteline_Click(object sender, EventArgs e)
        {
            // The active row is removed only when the sheet has more than seven rows (at least two
            // account rows) and that row lies between 5 and RowCount-2. Otherwise a warning is
            // shown, so header rows, the footer and the last remaining account row cannot be
            // removed.
            SheetView sheetView = this.fpSpread1.Sheets[0];
            if (sheetView.RowCount > 7 && sheetView.ActiveCell.Row.Index < sheetView.RowCount - 1 && sheetView.ActiveCell.Row.Index >= 5)
            {
                sheetView.RemoveRows(sheetView.ActiveCell.Row.Index, 1);
            }
            else
            {
                MessageEx.ShowInfoMsg("系统提示：\r\n\r\n非法操作,已超出删除范围！");
            }
        }
    }
}
