/*
 * Validates the deposit-account rows entered in a spreadsheet control, then passes them to a
 * detail form. When the form is shown, two spreadsheet layouts are loaded from XML files. The
 * taxpayer's name and ID go into the header and today's date into the footer. In the main sheet,
 * rows 0 to 4 are header, each row from 5 to the second-to-last holds one account, and the last
 * row is a footer with the handler and report date. Saving checks every account row, refuses a
 * single-row report that matches the stored account, writes the attachment list into SxParm and
 * opens the detail form modally. Adding and deleting rows keep the header and footer in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FarPoint.Win.Spread;

using Pelbevio.eTax.TaxManagement.Model;

using System.IO;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;

using System.Xml;
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_CKZHBNew : Form
    {
        #region 变量
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created empty rather than null, so code can add to these lists directly.
        /// </summary>
        public List<BankOutletRecord> lst_yhyywd = new List<BankOutletRecord>();
        public List<BankOutletRecord> lst_yhyywd_Select = new List<BankOutletRecord>();

        #endregion
        public frmSX_CKZHBNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The header cells written here are read back by the save handler as the name and ID of
        /// every record it builds.
        /// </summary>
        private void frmSX_CKZHB_Shown(object sender, EventArgs e)
        {
            // 初始化界面及数据显示
            #region 界面初始化
            string path, path_FLZL;
            // Both layouts live in the same folder under the startup directory. The main layout
            // goes to fpSpread1 and the attachment-list layout to fpSpread2, and the cell
            // positions used below depend on these layouts.
            path = System.IO.Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\CKZHB", "SSSX_CKZHB.xml");
            path_FLZL = System.IO.Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\CKZHB", "SSSX_CKZHB_FLZL_New.xml");
            fpSpread1.Open(path);
            fpSpread2.Open(path_FLZL);
            
            // 纳税人基本信息初始化

            Sys_Comp sc = PublicInfo.Sys_Comp;  // 企业基本信息

            // 企业纳税人识别号设置
            fpSpread1.ActiveSheet.Cells[2, 4].Text = sc.NSRSBH;
            // 企业纳税人名称设置
            fpSpread1.ActiveSheet.Cells[1, 4].Text = sc.NSRMC;

            // The footer is the sheet's last row. Its column 14 holds the report date, written as
            // yyyy-MM-dd, which the save handler passes unchanged into every record.
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 14].Text = System.DateTime.Now.ToString("yyyy-MM-dd");

            #endregion
         }

        private void frmSX_CKZHB_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs in a fixed order: row validation, the unchanged-report check, attachment
        /// collection, then record building. Any failed check shows a warning and returns before
        /// SxParm is written or the detail form opens. Row numbers in messages are i + 1 because
        /// sheet indexes start at zero, so sheet row 5 is reported as row 6.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {

            // 数据保存  
            FarPoint.Win.Spread.SheetView sheetView2 = fpSpread1.ActiveSheet;
            // A false result from Daiban_Check ends the save before any row is examined.
            if (Daiban_Check() == false) return;

            // Account rows run from index 5 to RowCount - 2, which leaves out the footer. Each row
            // stops the whole save at its first failing check.
            for (int i = 5; i <= fpSpread1.ActiveSheet.RowCount  - 2; i++)
            {
                // A row marked as added (新增) may not reuse an account number already in lst_cshxx.
                // Column 9 is compared as text with each entry's yhzh.
                if (fpSpread1.ActiveSheet.Cells[i, 0].Text == "新增")
                {
                    if (this.lst_cshxx != null)
                    {
                        for (int j = 0; j < this.lst_cshxx.Count; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, 9].Text == this.lst_cshxx[j].yhzh.ToString())
                            {
                                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第"+(i+1)+"行新增条目：银行账号已存在，请检查银行账号！");
                                return;
                            }
                        }
                    }
                }

                // A row whose column 0 tag is null or empty counts as new, so its operation text
                // must be 新增. Rows made by Add_Lin have an empty tag and fall under this rule.
                if (fpSpread1.ActiveSheet.Cells[i, 0].Tag == null || fpSpread1.ActiveSheet.Cells[i, 0].Tag == "")
                {
                    if (fpSpread1.ActiveSheet.Cells[i, 0].Text != "新增")
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行新增账户操作类型只能为“新增”,请修改！");
                        return;
                    }
                }
                
                // Column 1 text is required here; the tag check below reads that cell's tag with
                // ToString.
                if (fpSpread1.ActiveSheet.Cells[i, 1].Text == string.Empty || fpSpread1.ActiveSheet.Cells[i, 1].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行账户性质不能为空，请填写！");
                    return;
                }

                // For either of these two column 1 tag codes, the registration number in column 2
                // and the issue date in column 17 become mandatory.
                if (fpSpread1.ActiveSheet.Cells[i, 1].Tag.ToString()=="1110" || fpSpread1.ActiveSheet.Cells[i, 1].Tag.ToString() =="1140")
                {
                    if (fpSpread1.ActiveSheet.Cells[i, 2].Text == string.Empty || fpSpread1.ActiveSheet.Cells[i, 2].Text == null
                        || fpSpread1.ActiveSheet.Cells[i, 17].Text == string.Empty || fpSpread1.ActiveSheet.Cells[i, 17].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行账户性质为基本存款账户或专用存款账户或临时存款账户的，银行开户登记证号或发放日期不允许为空！");
                        return;
                    }
                }
                // Counts the yes (是) answers in column 11 over rows 5 through the last row;
                // exactly one is required. The count does not depend on i, so it is recomputed for
                // each row with the same result.
                int s = 0;
                for (int j = 5; j <= fpSpread1.ActiveSheet.RowCount - 1 ; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[j, 11].Text.ToString() == "是")
                    {
                        s=s+1;
                    }
                }

                if (s > 1)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n首选缴税帐户必须唯一，请核对帐户信息！");
                    return;
                }

                if (s == 0)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n存在一条或多条存款账户信息时，请至少选择一条为首选缴税账户！");
                    return;
                }

                // Columns 3 to 12 and column 14 are each required, checked in column order. Column
                // 13 is not checked.
                if (fpSpread1.ActiveSheet.Cells[i, 3].Text == string.Empty || fpSpread1.ActiveSheet.Cells[i, 3].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行开户银行所在行政区划省级信息不能为空，请选择！");
                    return;
                }

                if (fpSpread1.ActiveSheet.Cells[i, 4].Text == string.Empty || fpSpread1.ActiveSheet.Cells[i, 4].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行开户银行所在行政区划市级信息不能为空，请选择！");
                    return;
                }

                if (fpSpread1.ActiveSheet.Cells[i, 5].Text == string.Empty || fpSpread1.ActiveSheet.Cells[i, 5].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行开户银行所在行政区划区县级信息不能为空，请选择！");
                    return;
                }

                if (fpSpread1.ActiveSheet.Cells[i, 6].Text == string.Empty || fpSpread1.ActiveSheet.Cells[i, 6].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行银行行别不能为空，请选择！");
                    return;
                }

                if (fpSpread1.ActiveSheet.Cells[i, 7].Text == string.Empty || fpSpread1.ActiveSheet.Cells[i, 7].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行开户银行不能为空，请选择！");
                    return;
                }
                if (fpSpread1.ActiveSheet.Cells[i, 8].Text == string.Empty || fpSpread1.ActiveSheet.Cells[i, 8].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行账户名称不能为空，请填写！");
                    return;
                }

                if (fpSpread1.ActiveSheet.Cells[i, 9].Text == string.Empty || fpSpread1.ActiveSheet.Cells[i, 9].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行账号不能为空，请填写！");
                    return;
                }

                if (fpSpread1.ActiveSheet.Cells[i, 10].Text == string.Empty || fpSpread1.ActiveSheet.Cells[i, 10].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行币种不能为空，请选择！");
                    return;
                }

                if (fpSpread1.ActiveSheet.Cells[i, 11].Text == string.Empty || fpSpread1.ActiveSheet.Cells[i, 11].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行是否首选缴税账户不能为空，请选择！");
                    return;
                }


                if (fpSpread1.ActiveSheet.Cells[i, 12].Text == string.Empty || fpSpread1.ActiveSheet.Cells[i, 12].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行是否一般退税账户不能为空，请选择！");
                    return;
                }

                if (fpSpread1.ActiveSheet.Cells[i, 14].Text == string.Empty || fpSpread1.ActiveSheet.Cells[i, 14].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行开户日期不能为空，请填写！");
                    return;
                }

                // Dates are entered as eight-character yyyyMMdd text, and only the length is
                // checked here: 20240315 passes, 2024-3-15 fails.
                if (fpSpread1.ActiveSheet.Cells[i, 14].Text.Length != 8)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行开户日期格式不正确，请按要求填写正确日期！");
                    return;
                }

                // The change and closing dates are optional and are checked only when filled in.
                if (fpSpread1.ActiveSheet.Cells[i, 15].Text != string.Empty && fpSpread1.ActiveSheet.Cells[i, 15].Text != null)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, 15].Text.Length != 8)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行变更日期格式不正确，请按要求填写正确日期！");
                        return;
                    }
                }


                if (fpSpread1.ActiveSheet.Cells[i, 16].Text != string.Empty && fpSpread1.ActiveSheet.Cells[i, 16].Text != null)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, 16].Text.Length != 8)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行注销日期格式不正确，请按要求填写正确日期！");
                        return;
                    }

                    if (fpSpread1.ActiveSheet.Cells[i, 14].Text != string.Empty && fpSpread1.ActiveSheet.Cells[i, 14].Text != null)
                    {
                        // Column 16 (closing date) is parsed into dtEndData and column 14 (opening
                        // date) into dtBeginData. The check below therefore rejects a row closed
                        // before it was opened, while equal dates pass.
                        string txtbegin_Date = fpSpread1.ActiveSheet.Cells[i, 16].Text.ToString().Trim();
                        string txtEnd_Date = fpSpread1.ActiveSheet.Cells[i, 14].Text.ToString().Trim();

                        // Only the length was checked above, so eight characters that are not a
                        // valid yyyyMMdd date are rejected here.
                        DateTime dtEndData, dtBeginData;
                        if (!DateTime.TryParseExact(txtbegin_Date, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out dtEndData)
                            || !DateTime.TryParseExact(txtEnd_Date, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out dtBeginData))
                        {
                            MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行注销日期或开户日期格式不正确，请按要求填写正确日期！");
                            return;
                        }
                        if (dtEndData < dtBeginData)
                        {
                            MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行注销日期不应小于开户日期！");
                            return;
                        }
                    }
                }

                // The issue date is optional unless the column 1 check above made it mandatory.
                // When present, it must have eight characters and must not lie after today.
                if (fpSpread1.ActiveSheet.Cells[i, 17].Text != string.Empty && fpSpread1.ActiveSheet.Cells[i, 17].Text != null)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, 17].Text.Length != 8)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行发放日期格式不正确，请按要求填写正确日期！");
                        return;
                    }

                    string xtTime;  //系统时间  
                    string Login_Time;  //操作时间  

                    xtTime = System.DateTime.Now.ToString("yyyyMMdd");
                    Login_Time = fpSpread1.ActiveSheet.Cells[i, 17].Text.ToString().Trim();

                    // For all-digit yyyyMMdd values of equal length, text order matches date
                    // order. With today as 20240301, an issue date of 20240302 compares greater
                    // and is rejected, while 20240229 passes.
                    if (string.Compare(Login_Time, xtTime) > 0)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行发放日期不应大于当前日期，请填写正确日期！");
                        return;
                    }

                }

                // The handler name sits in footer column 4, and the message gives RowCount as the
                // row number because the footer is the last row. The check sits inside the loop,
                // so an empty handler fails at the first account row.
                if (fpSpread1.ActiveSheet.Cells[sheetView2.RowCount - 1, 4].Text == string.Empty || fpSpread1.ActiveSheet.Cells[sheetView2.RowCount - 1, 4].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + sheetView2.RowCount + "行经办人为空，请填写！");
                    return;
                }
            }

            // Seven rows means exactly one account row (row 5) between header and footer. If that
            // row is not marked for deletion (删除), it is compared field by field with the first
            // entry of lst_cshxx, and numberIndex counts the fields that differ.
            if (this.lst_cshxx != null)
            {
                // Code fields are compared against cell tags through Convert.ToString; text fields
                // are compared against cell text.
                if (fpSpread1.ActiveSheet.RowCount == 7 && fpSpread1.ActiveSheet.Cells[5, 0].Text != "删除")
                {
                    int numberIndex = 0;
                    if (this.lst_cshxx[0].yhzhxzDm.ToString() != Convert.ToString(fpSpread1.ActiveSheet.Cells[5, 1].Tag))
                    {
                        numberIndex = numberIndex + 1;
                    }
                    if (this.lst_cshxx[0].yhkhdjzh.ToString() != fpSpread1.ActiveSheet.Cells[5, 2].Text)
                    {
                        numberIndex = numberIndex + 1;
                    }
                    // Only the first four characters of the stored region code are compared,
                    // against the city cell's tag. The province (column 3) and district (column 5)
                    // cells are not compared, which the warning below mentions for the district.
                    if (this.lst_cshxx[0].xzqhszDm.Substring(0, 4) != fpSpread1.ActiveSheet.Cells[5, 4].Tag.ToString())
                    {
                        numberIndex = numberIndex + 1;
                    }
                    if (this.lst_cshxx[0].yhhbDm.ToString() != Convert.ToString(fpSpread1.ActiveSheet.Cells[5, 6].Tag))
                    {
                        numberIndex = numberIndex + 1;
                    }
                    if (this.lst_cshxx[0].yhyywdDm.ToString() != Convert.ToString(fpSpread1.ActiveSheet.Cells[5, 7].Tag))
                    {
                        numberIndex = numberIndex + 1;
                    }
                    if (this.lst_cshxx[0].zhmc.ToString() != fpSpread1.ActiveSheet.Cells[5, 8].Text)
                    {
                        numberIndex = numberIndex + 1;
                    }
                    if (this.lst_cshxx[0].yhzh.ToString() != fpSpread1.ActiveSheet.Cells[5, 9].Text)
                    {
                        numberIndex = numberIndex + 1;
                    }
                    if (this.lst_cshxx[0].hbszDm.ToString() != Convert.ToString(fpSpread1.ActiveSheet.Cells[5, 10].Tag))
                    {
                        numberIndex = numberIndex + 1;
                    }
                    // Yes/no cells map to the stored flags as 是 to Y, and 否 or empty to N. Any
                    // other text leaves cz at its previous value, which starts as an empty string.
                    string cz = "";
                    if (fpSpread1.ActiveSheet.Cells[5, 11].Text == "是")
                    {
                        cz = "Y";
                    }
                    else if (fpSpread1.ActiveSheet.Cells[5, 11].Text == "否" || fpSpread1.ActiveSheet.Cells[5, 11].Text == "")
                    {
                        cz = "N";
                    }
                    if (this.lst_cshxx[0].sxjszhbz.ToString() != cz)
                    {
                        numberIndex = numberIndex + 1;
                    }
                    if (fpSpread1.ActiveSheet.Cells[5, 12].Text == "是")
                    {
                        cz = "Y";
                    }
                    else if (fpSpread1.ActiveSheet.Cells[5, 12].Text == "否" || fpSpread1.ActiveSheet.Cells[5, 12].Text == "")
                    {
                        cz = "N";
                    }
                    if (this.lst_cshxx[0].tszhbz.ToString() != cz)
                    {
                        numberIndex = numberIndex + 1;
                    }
                    if (fpSpread1.ActiveSheet.Cells[5, 13].Text == "是")
                    {
                        cz = "Y";
                    }
                    else if (fpSpread1.ActiveSheet.Cells[5, 13].Text == "否" || fpSpread1.ActiveSheet.Cells[5, 13].Text == "")
                    {
                        cz = "N";
                    }
                    if (this.lst_cshxx[0].cktszhbz.ToString() != cz)
                    {
                        numberIndex = numberIndex + 1;
                    }
                    // An empty stored date requires an empty cell. Otherwise the stored value is
                    // read in yyyy-MM-dd form with its dashes dropped, so 2023-04-15 becomes
                    // 20230415. The change, closing and issue dates below follow the same rule.
                    if (this.lst_cshxx[0].khrq.ToString() == "" | this.lst_cshxx[0].khrq.ToString() == string.Empty)
                    {
                        if (fpSpread1.ActiveSheet.Cells[5, 14].Text != this.lst_cshxx[0].khrq.ToString())
                        {
                            numberIndex = numberIndex + 1;
                        }
                    }
                    else
                    {
                        if (fpSpread1.ActiveSheet.Cells[5, 14].Text != this.lst_cshxx[0].khrq.Substring(0, 4).ToString() + this.lst_cshxx[0].khrq.Substring(5, 2).ToString() + this.lst_cshxx[0].khrq.Substring(8, 2).ToString())
                        {
                            numberIndex = numberIndex + 1;
                        }
                    }
                    if (this.lst_cshxx[0].bgrq.ToString() == "" | this.lst_cshxx[0].bgrq.ToString() == string.Empty)
                    {
                        if (fpSpread1.ActiveSheet.Cells[5, 15].Text != this.lst_cshxx[0].bgrq.ToString())
                        {
                            numberIndex = numberIndex + 1;
                        }
                    }
                    else
                    {
                        if (fpSpread1.ActiveSheet.Cells[5, 15].Text != this.lst_cshxx[0].bgrq.Substring(0, 4).ToString() + this.lst_cshxx[0].bgrq.Substring(5, 2).ToString() + this.lst_cshxx[0].bgrq.Substring(8, 2).ToString())
                        {
                            numberIndex = numberIndex + 1;
                        }
                    }
                    if (this.lst_cshxx[0].zxrq.ToString() == "" | this.lst_cshxx[0].zxrq.ToString() == string.Empty)
                    {
                        if (fpSpread1.ActiveSheet.Cells[5, 16].Text != this.lst_cshxx[0].zxrq.ToString())
                        {
                            numberIndex = numberIndex + 1;
                        }
                    }
                    else
                    {
                        if (fpSpread1.ActiveSheet.Cells[5, 16].Text != this.lst_cshxx[0].zxrq.Substring(0, 4).ToString() + this.lst_cshxx[0].zxrq.Substring(5, 2).ToString() + this.lst_cshxx[0].zxrq.Substring(8, 2).ToString())
                        {
                            numberIndex = numberIndex + 1;
                        }
                    }
                    if (this.lst_cshxx[0].ffrq.ToString() == "" | this.lst_cshxx[0].ffrq.ToString() == string.Empty)
                    {
                        if (fpSpread1.ActiveSheet.Cells[5, 17].Text != this.lst_cshxx[0].ffrq.ToString())
                        {
                            numberIndex = numberIndex + 1;
                        }
                    }
                    else
                    {
                        if (fpSpread1.ActiveSheet.Cells[5, 17].Text != this.lst_cshxx[0].ffrq.Substring(0, 4).ToString() + this.lst_cshxx[0].ffrq.Substring(5, 2).ToString() + this.lst_cshxx[0].ffrq.Substring(8, 2).ToString())
                        {
                            numberIndex = numberIndex + 1;
                        }
                    }
                    if (this.lst_cshxx[0].bz.ToString() != fpSpread1.ActiveSheet.Cells[5, 18].Text)
                    {
                        numberIndex = numberIndex + 1;
                    }
                    // Zero differences means the single account row matches the stored account, so
                    // the save is refused.
                    if (numberIndex <= 0)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n存款账户报告表数据列无修改，数据无法提交！" + "\r\n" + "（注:开户银行所在行政区划【区/县】不被计算有效操作）");
                        return;
                    }
                }
            }
           
            //存储附件信息
            if (fpSpread2.ActiveSheet.Cells[2, 7].Text.ToString() == "未上传")
            {
                // The first attachment row (row 2, column 7 of fpSpread2) still reads 未上传, not
                // uploaded, so the save stops.
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n请先上传附列资料！");
                return;
            }
            else
            {
                string UUid = "";

                XmlDocument docFLZL = new XmlDocument();
                // FLZL.xml serves as a template: its taxML/wjmxxxGrid node is filled with one
                // child per attachment row, and its inner XML is stored in SxParm.wjmx.
                docFLZL.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\FLZL.xml"));
                XmlNode xnGridFLZL = SBBW_XmlOpr.GetNodeByPath(docFLZL, "taxML/wjmxxxGrid");

                // Appends one clone of the grid's first child for each attachment row after row 2,
                // so sheet row i maps to child i - 2. With RowCount 5, two clones are appended and
                // rows 2, 3 and 4 use children 0, 1 and 2.
                for (int i = 3; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
                {
                    xnGridFLZL.AppendChild(xnGridFLZL.ChildNodes.Item(0).Clone());
                }

                for (int i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
                {
                    // Only uploaded (已上传) rows are written: child 0 gets the row's column 1 tag,
                    // child 1 the fixed value 1, and child 2 the column 7 tag. Other rows keep the
                    // content they were cloned with.
                    if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传")
                    {
                        string strWjXh = fpSpread2.ActiveSheet.Cells[i, 7].Tag.ToString();
                        xnGridFLZL.ChildNodes[i - 2].ChildNodes.Item(0).InnerText = fpSpread2.ActiveSheet.Cells[i, 1].Tag.ToString();
                        xnGridFLZL.ChildNodes[i - 2].ChildNodes.Item(1).InnerText = "1";
                        xnGridFLZL.ChildNodes[i - 2].ChildNodes.Item(2).InnerText = strWjXh;

                        // Collects the column 7 tags of uploaded rows as a comma-separated list.
                        UUid = UUid + strWjXh + ",";
                    }
                }
                //存储附件参数
                SxParm.wjmx = xnGridFLZL.InnerXml;

                // Drops the trailing comma, so a,b, becomes a,b. With no uploaded rows, UUid stays
                // an empty string.
                SxParm.wjbh = UUid.EndsWith(",") ? UUid.Substring(0, UUid.Length - 1) : UUid;
            }

            // Builds one record per account row, carrying the header's name and ID, that row's
            // texts and tag codes, and the footer's handler and report date. Every code column
            // read here must carry a tag, since each tag is read with ToString.
            List<DepositAccountRecord> lst_ckzh_frm = new List<DepositAccountRecord>();
            for (int i = 5; i <= sheetView2.RowCount - 2; i++)
            {

                DepositAccountRecord SX_CKZHB_Sum = new DepositAccountRecord();

                SX_CKZHB_Sum = new DepositAccountRecord()
                {
                    nsrmc = sheetView2.Cells[1, 4].Text,
                    nsrsbh = sheetView2.Cells[2, 4].Text,
                    czlx = sheetView2.Cells[i, 0].Text,
                    zhxz = sheetView2.Cells[i, 1].Text,
                    zhxz_dm = sheetView2.Cells[i, 1].Tag.ToString(),
                    yhkhdjh = sheetView2.Cells[i, 2].Text,
                    xzqh_s = sheetView2.Cells[i, 3].Text,
                    xzqh_s_dm = sheetView2.Cells[i, 3].Tag.ToString(),
                    xzqh_shi = sheetView2.Cells[i, 4].Text,
                    xzqh_shi_dm = sheetView2.Cells[i, 4].Tag.ToString(),
                    xzqh_q = sheetView2.Cells[i, 5].Text,
                    xzqh_q_dm = sheetView2.Cells[i, 5].Tag.ToString(),
                    yhhb = sheetView2.Cells[i, 6].Text,
                    yhhb_dm = sheetView2.Cells[i, 6].Tag.ToString(),
                    khyh = sheetView2.Cells[i, 7].Text,
                    khyh_dm = sheetView2.Cells[i, 7].Tag.ToString(),
                    zhmc = sheetView2.Cells[i, 8].Text,
                    zh = sheetView2.Cells[i, 9].Text,
                    biz = sheetView2.Cells[i, 10].Text,
                    biz_dm = sheetView2.Cells[i, 10].Tag.ToString(),
                    sfsxjskh = sheetView2.Cells[i, 11].Text,
                    sfybtszh = sheetView2.Cells[i, 12].Text,
                    sfcktszh = sheetView2.Cells[i, 13].Text,
                    khrq = sheetView2.Cells[i, 14].Text,
                    bgrq = sheetView2.Cells[i, 15].Text,
                    zxrq = sheetView2.Cells[i, 16].Text,
                    ffrq = sheetView2.Cells[i, 17].Text,
                    bz = sheetView2.Cells[i, 18].Text,
                    ckzhuuid = sheetView2.Cells[i, 19].Text,
                    lcslid = sheetView2.Cells[i, 20].Text,
                    jbr = sheetView2.Cells[sheetView2.RowCount - 1, 4].Text,
                    baogrq = sheetView2.Cells[sheetView2.RowCount - 1, 14].Text
                };                

                fpSpread1.StopCellEditing();

                lst_ckzh_frm.Add(SX_CKZHB_Sum);
            }

            DepositAccountDetailForm sx_ckzhbmx = new DepositAccountDetailForm();
           
            sx_ckzhbmx.Records = lst_ckzh_frm;
            // The tag of row 3, column 0 is passed on as ls_lcslid, or an empty string when the
            // cell has no tag.
            if (fpSpread1.ActiveSheet.Cells[3, 0].Tag == null)
            {
                sx_ckzhbmx.ls_lcslid = "";
            }
            else
            {
                sx_ckzhbmx.ls_lcslid = fpSpread1.ActiveSheet.Cells[3, 0].Tag.ToString();
            }
            
            // Opens the detail form modally, so this handler returns only after that form closes.
            sx_ckzhbmx.ShowDialog();
           
        }
               
        #region 行列增加/删减
        //函数名称：tsb_Addline_Click
        //函数功能：添加一行数据
        private void tsb_Addline_Click(object sender, EventArgs e)
        {
            Add_Lin();

        }

        /// <summary>
        /// Adds an empty account row directly above the footer.
        /// </summary>
        private void Add_Lin()
        {
            FarPoint.Win.Spread.SheetView sheetView1 = fpSpread1.ActiveSheet;
            // Inserts at RowCount - 2, just before the last account row. With seven rows (account
            // row 5, footer 6), the new row lands at 5, the old account row moves to 6 and the
            // footer to 7.
            sheetView1.AddRows(sheetView1.RowCount - 2, 1);
            // Copies the old account row, now at RowCount - 2, into the new row above it. With the
            // last argument false, formatting and cell types are copied along with the data.
            sheetView1.CopyRange(sheetView1.RowCount - 2, 0, sheetView1.RowCount - 3, 0, 1, sheetView1.ColumnCount, false);

            // Then clears the text and tag of row RowCount - 2, so the earlier content sits one
            // row up and the empty row is the one just above the footer. Tags become empty
            // strings, not null.
            for (int j = 0; j < sheetView1.ColumnCount; j++)
            {
                sheetView1.Cells[sheetView1.RowCount - 2, j].Text = "";
                sheetView1.Cells[sheetView1.RowCount - 2, j].Tag = "";
            }

            // Sets the height of every row from 5 to the last, footer included, to 30. With eight
            // rows, that is rows 5, 6 and 7.
            for (int i = 0; i <= sheetView1.RowCount - 6; i++)
            {
                sheetView1.Cells[i + 5, 0].Row.Height = 30;
            }
        }
        //函数名称：tsb_Deleteline_Click
        //函数功能：删除当前数据行
        private void tsb_Deleteline_Click(object sender, EventArgs e)
        {
            // Uses the first sheet directly, while the other handlers use ActiveSheet.
            FarPoint.Win.Spread.SheetView sheetView1 = fpSpread1.Sheets[0];
            // Deletes only when at least two account rows exist (more than seven rows) and the
            // active cell is in an account row, 5 to RowCount - 2. The header, the footer and the
            // last remaining account row therefore cannot be removed.
            if (sheetView1.RowCount > 7 && sheetView1.ActiveCell.Row.Index < sheetView1.RowCount - 1 && sheetView1.ActiveCell.Row.Index >= 5)
            {
                sheetView1.RemoveRows(sheetView1.ActiveCell.Row.Index, 1);
            }
            else
            {
                MessageEx.ShowInfoMsg("系统提示：\r\n\r\n非法操作,已超出删除范围！");
            }
        }
        #endregion
    }
}
