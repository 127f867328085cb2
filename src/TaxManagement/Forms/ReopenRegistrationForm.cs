/*
 * Shows a reopening registration sheet, fills it with the taxpayer's data from the bureau service,
 * and on save hands the edited records to a detail dialog. On Shown, the form opens an XML
 * spreadsheet template and writes identity fields and today's date. It then gates on the taxpayer
 * status code and on Daiban_Check. If both pass, Initialization_Message fetches and parses four
 * record lists, and Data_Loading writes them into the sheet, inserting rows through the Add*Line
 * methods. Section rows are not at fixed positions: location, location1 and location2 find header
 * labels in column 0 and store their row indexes in the cj_count fields. Adding, deleting and
 * saving all rely on these fields, so each recomputes them before use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class ReopenRegistrationForm : Form
    {
        /// <summary>
        /// Created at field initialisation rather than in InitializeComponent, so it already exists
        /// when the designer code calls BeginInit on it and sets its layout.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1 = new FarPoint.Win.Spread.FpSpread();
        /// <summary>
        /// Stays null in the shown code; the designer's Dispose checks for null before disposing
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        string ChangeItemCode = "";
        string AfterChangeItemCode = "";
        /// <summary>
        /// Row index of the "其他税务资料名称" header, set by location; cj_count1 and cj_count2 below hold
        /// the "领回发票情况" and "税务登记种类" header rows. They start at 0, keep their old value when a
        /// header is not found, and go stale after any row insert or removal until recomputed.
        /// </summary>
        int cj_count = 0;
        int cj_count1 = 0;
        int cj_count2 = 0;

        /// <summary>
        /// InitializeComponent wires the Load and Shown handlers and the three tool strip buttons.
        /// </summary>
        public ReopenRegistrationForm()
        {
            InitializeComponent();
        }

        private void frmSX_FYDJ_Shown(object sender, EventArgs e)
        {
            // If creating the wait form throws, it is closed instead and loading continues without
            // it.
            try
            {
                WaitFormService.CreateWaitForm();
            }
            catch
            {
                WaitFormService.CloseWaitForm();
            }

            //初始化数据操作:加载界面，获得初始数据
            string filepath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath + "\\TaxManagement\\BBBY\\FYDJ", "SSSX_FYDJ.xml");
            // The template must be opened before any cell is written. Every fixed coordinate used
            // later depends on its layout: (1,1) and (1,4) for identity, (2,1) for the report
            // date, (2,4) for the reopening date, and (3,1) and (3,4) for the suspension period.
            fpSpread1.Open(filepath);

            // The company record from PublicInfo supplies the identification number, name, status
            // code and registration number used here and in Daiban_Check.
            Common.Model.Sys_Comp model = PublicInfo.Sys_Comp;

            fpSpread1.ActiveSheet.Cells[1, 1].Text = model.NSRSBH;
            fpSpread1.ActiveSheet.Cells[1, 4].Text = model.NSRMC;
            // Report date is filled with today's date; tsbSave_Click later rejects a reopening
            // date earlier than this cell.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = System.DateTime.Now.ToString("yyyy-MM-dd");
            //判断纳税人状态
            if (model.FxNsrztDm != "04")
            {
                // Only a taxpayer whose status code is "04" may go on. Any other status closes the
                // wait form, warns, disables saving and skips loading bureau data.
                WaitFormService.CloseWaitForm();
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n纳税人非停业纳税人！");
                tsbSave.Enabled = false;
                return;
            }
            // When Daiban_Check finds a pending item, it has already closed the wait form, warned
            // and disabled saving, so the handler only needs to stop here.
            if (!Daiban_Check())
            {
                return;
            }

            // Reached only after both gates pass; Initialization_Message closes the wait form on
            // both its success and failure paths.
            Initialization_Message();

        }

        /// <summary>
        /// Wired to Load by the designer but empty; all setup happens on Shown, after the form is
        /// visible.
        /// </summary>
        private void frmSX_FYDJ_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 空白行间插，界面添加行
        /// </summary>
        private void AddOtherDataLine()
        {
            // Inserts one blank row at the end of the other-tax-documents block, just above the
            // "领回发票情况" header. The insert index cj_count + (cj_count1 - cj_count - 1) reduces to
            // cj_count1 - 1. Example: header at 10, one data row at 11, invoice header at 12.
            // AddRows(11) pushes the data row to 12. CopyRange copies row 12 back into 11 with its
            // formatting and content. Row 12 (the stale cj_count1) is then cleared, leaving the
            // blank row last.
            location();
            location1();
            location2();
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();

            ///记录模板第一行内容不更新
            sv.AddRows(cj_count + (cj_count1 - cj_count - 1), 1);
            ////新增的行进行 拷贝  addcopy_row
            sv.CopyRange(cj_count + (cj_count1 - cj_count), 0, cj_count + (cj_count1 - cj_count - 1), 0, 1, sv.ColumnCount, false);
            // Clears the row that now sits at the old cj_count1 index. Because the fields are not
            // recomputed after the insert, that index points at the row that was pushed down.
            for (int o = 0; o <= sv.ColumnCount - 1; o++) //列
            {
                sv.Cells[cj_count + (cj_count1 - cj_count), o].Text = "";
            }
            // Sets rows cj_count+1 through the stale cj_count1 to height 29. In the example above
            // this covers rows 11 and 12, which are exactly the data rows.
            for (int k = cj_count + 1; k <= cj_count1; k++)
            {
                sv.Cells[k, 0].Row.Height = 29;
            }

        }
        private void AddRegTypeLine()
        {
            // Inserts one blank row at the end of the registration-type block, just above the
            // "其他税务资料名称" header. The insert index reduces to cj_count - 1. Example: type header at
            // 5, data row at 6, next header at 7. AddRows(6) pushes the data row to 7 and the
            // header to 8.
            location();
            location2();
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();

            //记录模板第一行内容不更新
            sv.AddRows(cj_count2 + (cj_count - cj_count2) - 1, 1);
            // Recomputed after the insert because the copy and clear indices below must use the
            // shifted header row. In the example cj_count becomes 8, so row 7 is copied into 6 and
            // row 7 is cleared.
            location();
            location1();
            location2();
            //新增的行进行 拷贝  addcopy_row
            sv.CopyRange(cj_count2 + (cj_count - cj_count2) - 1, 0, cj_count2 + (cj_count - cj_count2) - 2, 0, 1, sv.ColumnCount, false);
            for (int o = 0; o <= sv.ColumnCount - 1; o++) //列
            {
                sv.Cells[cj_count2 + (cj_count - cj_count2) - 1, o].Text = "";
            }
            // Height loop starts at the literal row 6, so it assumes the template's type header
            // sits at row 5. It runs through the recomputed cj_count, which includes the header
            // row itself.
            for (int k = 6; k <= cj_count; k++)
            {
                sv.Cells[k, 0].Row.Height = 29;
            }

        }
        private void AddInvoiceLine()
        {
            // Inserts a row just above the sheet's last row, which assumes the invoice block ends
            // the sheet. Example: with 20 rows, AddRows(19) makes 21 rows and moves the old last
            // row to 20. Row 20 is copied into 19, then cleared except column 1, which gets the
            // unit text "份". location1 is called only so the height loop knows where the block
            // starts.
            location1();
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();

            //记录模板第一行内容不更新
            sv.AddRows(sv.RowCount - 1, 1);
            //新增的行进行 拷贝  addcopy_row
            sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
            for (int o = 0; o <= sv.ColumnCount - 1; o++) //列
            {
                if (o == 1)
                    sv.Cells[sv.RowCount - 1, o].Text = "份";
                else
                    sv.Cells[sv.RowCount - 1, o].Text = "";
            }
            // Invoice data rows begin two rows below the "领回发票情况" header. tsbSave_Click reads the
            // same range, from cj_count1 + 2 to the end.
            for (int k = cj_count1 + 2; k <= sv.RowCount - 1; k++)
            {
                sv.Cells[k, 0].Row.Height = 29;
            }
        }

        /// <summary>
        /// 定位
        /// </summary>
        private void location()
        {
            // Linear scan of column 0 for an exact label match. The first match wins, and if no
            // cell matches, cj_count keeps its previous value. location1 and location2 below
            // follow the same rule for their labels.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sv.RowCount - 1; i++)
            {
                if (sv.Cells[i, 0].Text == "其他税务资料名称")
                {
                    cj_count = i;
                    break;
                }
            }
        }
        private void location1()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sv.RowCount - 1; i++)
            {
                if (sv.Cells[i, 0].Text == "领回发票情况")
                {
                    cj_count1 = i;
                    break;
                }
            }
        }
        private void location2()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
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
        /// 删除该行
        /// </summary>
        private void DeleteLinePTFPJCCX()
        {
            // Removes the active row only inside the other-tax-documents block, from cj_count+1 up
            // to cj_count1-2. The row just above "领回发票情况" is excluded, so the block always keeps
            // at least one row. Example: headers at 10 and 13 allow deleting only row 11. With a
            // single data row, nothing can be deleted and a warning is shown.
            location();
            location1();
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if (sv.ActiveCell.Row.Index >= cj_count + 1 && sv.ActiveCell.Row.Index < cj_count1 - 1)
            {
                if (sv.RowCount > cj_count - 1)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n 非法操作，已超出删除范围！");
                }
            }
            else
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n 非法操作，已超出删除范围！");
            }

        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Save is reachable only after list_jbxx was filled, because each early return on
            // Shown disables the save button.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;

            // Checks again for a pending item, since one may have appeared since the form was
            // shown; a hit disables saving.
            if (!Daiban_Check())
            {
                return;
            }
            // Ends any cell edit in progress so the Text values read below include what the user
            // just typed.
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet.Cells[2, 4].Text == "" || fpSpread1.ActiveSheet.Cells[2, 4].Text == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n 复业日期不能为空！");
                return;
            }
            if (fpSpread1.ActiveSheet.Cells[3, 1].Text == "" || fpSpread1.ActiveSheet.Cells[3, 1].Text == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n 停业期限起不能为空！");
                return;
            }
            if (fpSpread1.ActiveSheet.Cells[3, 4].Text == "" || fpSpread1.ActiveSheet.Cells[3, 4].Text == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n 停业期限止不能为空！");
                return;
            }
            System.DateTime date1 = Convert.ToDateTime(fpSpread1.ActiveSheet.Cells[2, 4].Text);
            // One day is added to the suspension end, so a period ending on day D accepts a
            // reopening date up to D+1. Together with the next check, the allowed window is
            // suspension start ≤ reopening date ≤ suspension end + 1 day.
            System.DateTime date2 = Convert.ToDateTime(fpSpread1.ActiveSheet.Cells[3, 4].Text).AddDays(1);
            System.DateTime date3 = Convert.ToDateTime(fpSpread1.ActiveSheet.Cells[3, 1].Text);
            if (date1 > date2)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n 复业日期错误，复业日期应小于等于“停业期限止”的次日！");
                return;
            }
            if (date1 < date3)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n 复业日期错误，复业日期应大于停业期限起！");
                return;
            }
            // date1 and date2 are reused here: date1 becomes the report date (2,1) and date2 the
            // reopening date (2,4). The reopening date may not be earlier than the report date.
            date1 = Convert.ToDateTime(fpSpread1.ActiveSheet.Cells[2, 1].Text);
            date2 = Convert.ToDateTime(fpSpread1.ActiveSheet.Cells[2, 4].Text);
            if (date2 < date1)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n 复业日期止不能小于报告日期！");
                return;
            }
            // Only the first, and only, basic record is updated; Initialization_Message always
            // builds list_jbxx with exactly one element.
            list_jbxx[ 0 ].bgrq = fpSpread1.ActiveSheet.Cells[2, 1].Text;
            list_jbxx[ 0 ].fyrq = fpSpread1.ActiveSheet.Cells[2, 4].Text;
            //其他税务资料、领回发票：按表上的行（含增加、录入的行）报送，原有行保留其uuid和代码
            location();
            location1();
            // Rebuilds the other-documents list from the sheet rows between the two headers,
            // skipping rows with an empty name. A row whose name matches a loaded record reuses
            // that record, taking the first match if names repeat, so its identifiers are kept.
            // Other rows become new records tied to the basic record's tfyuuid and djxh. Records
            // whose rows were deleted drop out when the list is replaced.
            List<SW_SX_FYDJ_QTZL> qtzl = new List<SW_SX_FYDJ_QTZL>();
            for (int i = cj_count + 1; i < cj_count1; i++)
            {
                if (sv.Cells[i, 0].Text == "") continue;
                SW_SX_FYDJ_QTZL q = list_qtzl.Find(x => x.jcqtswzlmc == sv.Cells[i, 0].Text) ?? new SW_SX_FYDJ_QTZL { tfyuuid = list_jbxx[0].tfyuuid, djxh = list_jbxx[0].djxh, jcqtswzlmc = sv.Cells[i, 0].Text };
                q.jcqtswzlsl = sv.Cells[i, 3].Text;
                qtzl.Add(q);
            }
            list_qtzl = qtzl;
            List<SW_SX_FYDJ_FPXX> fpxx = new List<SW_SX_FYDJ_FPXX>();
            // Invoice rows run from two rows below "领回发票情况" to the end of the sheet. A row is
            // skipped only when type, code and starting number are all empty; column 1, which
            // holds the unit, is never read.
            for (int i = cj_count1 + 2; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text == "" && sv.Cells[i, 2].Text == "" && sv.Cells[i, 3].Text == "") continue;
                // An existing record is matched on invoice code plus starting number. A new record
                // takes its type code from any loaded record whose code translates to the same
                // type text in column 0. If none matches, the type code is empty.
                SW_SX_FYDJ_FPXX f = list_fpxx.Find(x => x.fpDm == sv.Cells[i, 2].Text && x.fpqshm == sv.Cells[i, 3].Text)
                    ?? new SW_SX_FYDJ_FPXX { tfyuuid = list_jbxx[0].tfyuuid, djxh = list_jbxx[0].djxh, jhfpzlDm = (list_fpxx.Find(x => TS_SX_CodeToText.TS_DM_TYDJ_FPZLDM(x.jhfpzlDm) == sv.Cells[i, 0].Text) ?? new SW_SX_FYDJ_FPXX { jhfpzlDm = "" }).jhfpzlDm };
                f.fpDm = sv.Cells[i, 2].Text;
                f.fpqshm = sv.Cells[i, 3].Text;
                f.fpzzhm = sv.Cells[i, 4].Text;
                f.fpsl = sv.Cells[i, 5].Text;
                fpxx.Add(f);
            }
            list_fpxx = fpxx;
            // The dialog receives the four list fields themselves, and ShowDialog blocks until it
            // closes, so any changes it makes to the lists are visible here afterwards.
            frmSX_FYDJ_MX frm = new frmSX_FYDJ_MX();
            frm.lst_fpxx = list_fpxx;
            frm.lst_jbxx = list_jbxx;
            frm.lst_qtzl = list_qtzl;
            frm.lst_swzj = list_swzj;
            frm.ShowDialog();
            return;

        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            AddInvoiceLine();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            DeleteLinePTFPJCCX();
        }

        /// <summary>
        /// 初始化申报事项申报表数据
        /// </summary>
        private void Initialization_Message()
        {
            // Packs the initialisation request, compresses it and submits it under the
            // "SJJZ.DJ.FYDJCSH.Commom" service id. The reply XML is parsed into four local lists.
            PackData_FYDJ_CSH pack_fydjcsh = new PackData_FYDJ_CSH();
            string data_fydjcsh = pack_fydjcsh.GetBwData();
            string send_data = SB_CompressStr.Compress(data_fydjcsh);

            ClassLib.SxSoapClient webschannel = new ClassLib.SxSoapClient();
            ClassLib.SxResult result = webschannel.Submit_Request("SJJZ.DJ.FYDJCSH.Commom", send_data);
            if (result.Flag)
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(result.Value);//报文，String

                List<SW_SX_FYDJ_JBXX> lsg_jbxx = new List<SW_SX_FYDJ_JBXX>();
                List<SW_SX_FYDJ_SWZJ> lsg_swzj = new List<SW_SX_FYDJ_SWZJ>();
                List<SW_SX_FYDJ_FPXX> lsg_fpxx = new List<SW_SX_FYDJ_FPXX>();
                List<SW_SX_FYDJ_QTZL> lsg_qtzl = new List<SW_SX_FYDJ_QTZL>();

                XmlDocument docu = new System.Xml.XmlDocument();
                docu.InnerXml = xmlDoc.InnerXml;
                System.Xml.XmlNode xmldoc = SBBW_XmlOpr.GetNodeByPath(docu, "tiripPackage/returnState/returnMessage");
                XmlElement root = xmlDoc.DocumentElement;

                //循环
                XmlNodeList nodes7 = root.GetElementsByTagName("lhswzjGridlb");//添加的表格行数
                // GetElementsByTagName searches all descendants. The grid lists therefore hold
                // every row element of each kind wherever it appears in the reply.
                XmlNodeList nodes8 = root.GetElementsByTagName("lhfpxxGridlb");//添加的表格行数
                XmlNodeList nodes9 = root.GetElementsByTagName("lhqtswzlGridlb");//添加的表格行数
                // These header values take the first matching element in document order anywhere
                // in the reply, which may also be inside a grid row.
                XmlNodeList nodes91 = root.GetElementsByTagName("tfyuuid");
                XmlNodeList nodes901 = root.GetElementsByTagName("djxh");
                XmlNodeList nodes9011 = root.GetElementsByTagName("hztyqxq");
                XmlNodeList nodes91mm = root.GetElementsByTagName("hztyqxz");
                string a_tfyuuid;
                // When a tag is absent, reading element [0] throws; the catch turns that into an
                // empty string. Every field read below follows this pattern.
                try { a_tfyuuid = nodes91[0].InnerText; }
                catch { a_tfyuuid = ""; }
                string a_djxh;
                try { a_djxh = nodes901[0].InnerText; }
                catch { a_djxh = ""; }
                string a_hztyqxq;
                try { a_hztyqxq = nodes9011[0].InnerText; }
                catch { a_hztyqxq = ""; }
                string a_hztyqxz;
                try { a_hztyqxz = nodes91mm[0].InnerText; }
                catch { a_hztyqxz = ""; }

                SW_SX_FYDJ_JBXX mode_jbxx = new SW_SX_FYDJ_JBXX();
                mode_jbxx = new SW_SX_FYDJ_JBXX
                {
                    tfyuuid = a_tfyuuid,
                    djxh = a_djxh,
                    hztyqxq = a_hztyqxq,
                    hztyqxz = a_hztyqxz
                };
                fpSpread1.StopCellEditing();
                lsg_jbxx.Add(mode_jbxx);

                // Each taxpayer-certificate row is read through its own element, so the field
                // lookups only see that row's children. The fpxx and qtzl loops below work the
                // same way.
                foreach (XmlNode storeNode in nodes7)
                {
                    SW_SX_FYDJ_SWZJ mode_swzj = new SW_SX_FYDJ_SWZJ();
                    XmlNodeList nodes1 = ((XmlElement)storeNode).GetElementsByTagName("zjjcuuid");
                    XmlNodeList nodes2 = ((XmlElement)storeNode).GetElementsByTagName("djxh");
                    XmlNodeList nodes3 = ((XmlElement)storeNode).GetElementsByTagName("lcslid");
                    XmlNodeList nodes4 = ((XmlElement)storeNode).GetElementsByTagName("ffrq");
                    XmlNodeList nodes5 = ((XmlElement)storeNode).GetElementsByTagName("yxqq");
                    XmlNodeList nodes6 = ((XmlElement)storeNode).GetElementsByTagName("swzjzlDm");
                    XmlNodeList nodes7aa = ((XmlElement)storeNode).GetElementsByTagName("yxqz");
                    XmlNodeList nodes8aa = ((XmlElement)storeNode).GetElementsByTagName("swzjhm");
                    XmlNodeList nodes9aa = ((XmlElement)storeNode).GetElementsByTagName("swzjglztDm");
                    XmlNodeList nodes10 = ((XmlElement)storeNode).GetElementsByTagName("lrrDm");
                    XmlNodeList nodes11 = ((XmlElement)storeNode).GetElementsByTagName("lrrq");
                    XmlNodeList nodes12 = ((XmlElement)storeNode).GetElementsByTagName("xgrDm");
                    XmlNodeList nodes13 = ((XmlElement)storeNode).GetElementsByTagName("xgrq");
                    XmlNodeList nodes14 = ((XmlElement)storeNode).GetElementsByTagName("sjgsdq");

                    string zjjcuuid;
                    try { zjjcuuid = nodes1[0].InnerText; }
                    catch { zjjcuuid = ""; }
                    string djxh;
                    try { djxh = nodes2[0].InnerText; }
                    catch { djxh = ""; }
                    string lcslid;
                    try { lcslid = nodes3[0].InnerText; }
                    catch { lcslid = ""; }
                    string ffrq;
                    try { ffrq = nodes4[0].InnerText; }
                    catch { ffrq = ""; }
                    string yxqq;
                    try { yxqq = nodes5[0].InnerText; }
                    catch { yxqq = ""; }
                    string swzjzlDm;
                    try { swzjzlDm = nodes6[0].InnerText; }
                    catch { swzjzlDm = ""; }
                    string yxqz;
                    try { yxqz = nodes7aa[0].InnerText; }
                    catch { yxqz = ""; }
                    string swzjhm;
                    try { swzjhm = nodes8aa[0].InnerText; }
                    catch { swzjhm = ""; }
                    string swzjglztDm;
                    try { swzjglztDm = nodes9aa[0].InnerText; }
                    catch { swzjglztDm = ""; }
                    string lrrDm;
                    try { lrrDm = nodes10[0].InnerText; }
                    catch { lrrDm = ""; }
                    string lrrq;
                    try { lrrq = nodes11[0].InnerText; }
                    catch { lrrq = ""; }
                    string xgrDm;
                    try { xgrDm = nodes12[0].InnerText; }
                    catch { xgrDm = ""; }
                    string xgrq;
                    try { xgrq = nodes13[0].InnerText; }
                    catch { xgrq = ""; }
                    string sjgsdq;
                    try { sjgsdq = nodes14[0].InnerText; }
                    catch { sjgsdq = ""; }

                    mode_swzj = new SW_SX_FYDJ_SWZJ
                    {
                        zjjcuuid = zjjcuuid,
                        djxh = djxh,
                        lcslid = lcslid,
                        ffrq = ffrq,
                        yxqq = yxqq,
                        swzjzlDm = swzjzlDm,
                        yxqz = yxqz,
                        swzjhm = swzjhm,
                        swzjglztDm = swzjglztDm,
                        lrrDm = lrrDm,
                        lrrq = lrrq,
                        xgrDm = xgrDm,
                        xgrq = xgrq,
                        sjgsdq = sjgsdq
                    };
                    fpSpread1.StopCellEditing();
                    lsg_swzj.Add(mode_swzj);
                }

                foreach (XmlNode storeNode in nodes8)
                {
                    SW_SX_FYDJ_FPXX mode_fpxx = new SW_SX_FYDJ_FPXX();
                    XmlNodeList nodes1 = ((XmlElement)storeNode).GetElementsByTagName("jcfpqkuuid");
                    XmlNodeList nodes2 = ((XmlElement)storeNode).GetElementsByTagName("tfyuuid");
                    XmlNodeList nodes3 = ((XmlElement)storeNode).GetElementsByTagName("djxh");
                    XmlNodeList nodes4 = ((XmlElement)storeNode).GetElementsByTagName("jhfpzlDm");
                    XmlNodeList nodes5 = ((XmlElement)storeNode).GetElementsByTagName("fpDm");
                    XmlNodeList nodes6 = ((XmlElement)storeNode).GetElementsByTagName("fpqshm");
                    XmlNodeList nodes7aa = ((XmlElement)storeNode).GetElementsByTagName("fpzzhm");
                    XmlNodeList nodes8aa = ((XmlElement)storeNode).GetElementsByTagName("yxbz");
                    XmlNodeList nodes9aa = ((XmlElement)storeNode).GetElementsByTagName("lhbz");
                    XmlNodeList nodes10 = ((XmlElement)storeNode).GetElementsByTagName("lrrDm");
                    XmlNodeList nodes11 = ((XmlElement)storeNode).GetElementsByTagName("lrrq");
                    XmlNodeList nodes12 = ((XmlElement)storeNode).GetElementsByTagName("xgrDm");
                    XmlNodeList nodes13 = ((XmlElement)storeNode).GetElementsByTagName("xgrq");
                    XmlNodeList nodes14 = ((XmlElement)storeNode).GetElementsByTagName("sjgsdq");
                    XmlNodeList nodes15 = ((XmlElement)storeNode).GetElementsByTagName("fpsl");

                    string jcfpqkuuid;
                    try { jcfpqkuuid = nodes1[0].InnerText; }
                    catch { jcfpqkuuid = ""; }
                    string tfyuuid;
                    try { tfyuuid = nodes2[0].InnerText; }
                    catch { tfyuuid = ""; }
                    string djxh;
                    try { djxh = nodes3[0].InnerText; }
                    catch { djxh = ""; }
                    string jhfpzlDm;
                    try { jhfpzlDm = nodes4[0].InnerText; }
                    catch { jhfpzlDm = ""; }
                    string fpDm;
                    try { fpDm = nodes5[0].InnerText; }
                    catch { fpDm = ""; }
                    string fpqshm;
                    try { fpqshm = nodes6[0].InnerText; }
                    catch { fpqshm = ""; }
                    string fpzzhm;
                    try { fpzzhm = nodes7aa[0].InnerText; }
                    catch { fpzzhm = ""; }
                    string yxbz;
                    try { yxbz = nodes8aa[0].InnerText; }
                    catch { yxbz = ""; }
                    string lhbz;
                    try { lhbz = nodes9aa[0].InnerText; }
                    catch { lhbz = ""; }
                    string lrrDm;
                    try { lrrDm = nodes10[0].InnerText; }
                    catch { lrrDm = ""; }
                    string lrrq;
                    try { lrrq = nodes11[0].InnerText; }
                    catch { lrrq = ""; }
                    string xgrDm;
                    try { xgrDm = nodes12[0].InnerText; }
                    catch { xgrDm = ""; }
                    string xgrq;
                    try { xgrq = nodes13[0].InnerText; }
                    catch { xgrq = ""; }
                    string sjgsdq;
                    try { sjgsdq = nodes14[0].InnerText; }
                    catch { sjgsdq = ""; }
                    string fpsl;
                    try { fpsl = nodes15[0].InnerText; }
                    catch { fpsl = ""; }

                    mode_fpxx = new SW_SX_FYDJ_FPXX
                    {
                        jcfpqkuuid = jcfpqkuuid,
                        tfyuuid = tfyuuid,
                        djxh = djxh,
                        jhfpzlDm = jhfpzlDm,
                        fpDm = fpDm,
                        fpqshm = fpqshm,
                        fpzzhm = fpzzhm,
                        yxbz = yxbz,
                        lhbz = lhbz,
                        lrrDm = lrrDm,
                        lrrq = lrrq,
                        xgrDm = xgrDm,
                        xgrq = xgrq,
                        sjgsdq = sjgsdq,
                        fpsl = fpsl
                    };
                    fpSpread1.StopCellEditing();
                    lsg_fpxx.Add(mode_fpxx);
                }

                foreach (XmlNode storeNode in nodes9)
                {
                    SW_SX_FYDJ_QTZL mode_qtzl = new SW_SX_FYDJ_QTZL();
                    XmlNodeList nodes1 = ((XmlElement)storeNode).GetElementsByTagName("jcqtzlqkuuid");
                    XmlNodeList nodes2 = ((XmlElement)storeNode).GetElementsByTagName("tfyuuid");
                    XmlNodeList nodes3 = ((XmlElement)storeNode).GetElementsByTagName("jcqtswzlmc");
                    XmlNodeList nodes4 = ((XmlElement)storeNode).GetElementsByTagName("jcqtswzlsl");
                    XmlNodeList nodes8aa = ((XmlElement)storeNode).GetElementsByTagName("yxbz");
                    XmlNodeList nodes9aa = ((XmlElement)storeNode).GetElementsByTagName("lhbz");
                    XmlNodeList nodes10 = ((XmlElement)storeNode).GetElementsByTagName("lrrDm");
                    XmlNodeList nodes11 = ((XmlElement)storeNode).GetElementsByTagName("lrrq");
                    XmlNodeList nodes12 = ((XmlElement)storeNode).GetElementsByTagName("xgrDm");
                    XmlNodeList nodes13 = ((XmlElement)storeNode).GetElementsByTagName("xgrq");
                    XmlNodeList nodes14 = ((XmlElement)storeNode).GetElementsByTagName("sjgsdq");
                    XmlNodeList nodes15 = ((XmlElement)storeNode).GetElementsByTagName("djxh");

                    string jcqtzlqkuuid;
                    try { jcqtzlqkuuid = nodes1[0].InnerText; }
                    catch { jcqtzlqkuuid = ""; }
                    string tfyuuid;
                    try { tfyuuid = nodes2[0].InnerText; }
                    catch { tfyuuid = ""; }
                    string jcqtswzlmc;
                    try { jcqtswzlmc = nodes3[0].InnerText; }
                    catch { jcqtswzlmc = ""; }
                    string jcqtswzlsl;
                    try { jcqtswzlsl = nodes4[0].InnerText; }
                    catch { jcqtswzlsl = ""; }
                    string yxbz;
                    try { yxbz = nodes8aa[0].InnerText; }
                    catch { yxbz = ""; }
                    string lhbz;
                    try { lhbz = nodes9aa[0].InnerText; }
                    catch { lhbz = ""; }
                    string lrrDm;
                    try { lrrDm = nodes10[0].InnerText; }
                    catch { lrrDm = ""; }
                    string lrrq;
                    try { lrrq = nodes11[0].InnerText; }
                    catch { lrrq = ""; }
                    string xgrDm;
                    try { xgrDm = nodes12[0].InnerText; }
                    catch { xgrDm = ""; }
                    string xgrq;
                    try { xgrq = nodes13[0].InnerText; }
                    catch { xgrq = ""; }
                    string sjgsdq;
                    try { sjgsdq = nodes14[0].InnerText; }
                    catch { sjgsdq = ""; }
                    string djxh;
                    try { djxh = nodes15[0].InnerText; }
                    catch { djxh = ""; }

                    mode_qtzl = new SW_SX_FYDJ_QTZL
                    {
                        jcqtzlqkuuid = jcqtzlqkuuid,
                        tfyuuid = tfyuuid,
                        jcqtswzlmc = jcqtswzlmc,
                        jcqtswzlsl = jcqtswzlsl,
                        yxbz = yxbz,
                        lhbz = lhbz,
                        lrrDm = lrrDm,
                        lrrq = lrrq,
                        xgrDm = xgrDm,
                        xgrq = xgrq,
                        sjgsdq = sjgsdq,
                        djxh = djxh
                    };
                    fpSpread1.StopCellEditing();
                    lsg_qtzl.Add(mode_qtzl);
                }

                // The list fields are set only after the whole reply has been parsed. Data_Loading
                // and tsbSave_Click read these fields.
                list_jbxx = lsg_jbxx;
                list_fpxx = lsg_fpxx;
                list_swzj = lsg_swzj;
                list_qtzl = lsg_qtzl;
                Data_Loading();
                WaitFormService.CloseWaitForm();
                return;
            }
            else
            {
                // On a failed request the service's message is shown as-is, saving is disabled,
                // and the list fields are not assigned.
                WaitFormService.CloseWaitForm();
                MessageEx.ShowWarnMsg(result.Value);
                tsbSave.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// Writes the loaded lists into the three sheet blocks in order: registration types, other
        /// documents, then invoices. Each block searches for its header again right before filling,
        /// so rows inserted into an earlier block are accounted for. The first record of each block
        /// goes into the template's existing row, and each further record first inserts a row.
        /// </summary>
        private void Data_Loading()
        {
            ////税务证件
            int jcswzjRow = 0;
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                if (fpSpread1.ActiveSheet.Cells[i, 0].Text == "税务登记种类")
                {
                    jcswzjRow = i + 1;
                    break;
                }
            }
            if (list_swzj.Count > 0)
            {
                for (int i = 0; i <= list_swzj.Count - 1; i++)
                {
                    if (i > 0)
                    {
                        AddRegTypeLine();
                    }
                    // Translates the certificate type code to display text; the certificate number
                    // goes into column 3.
                    fpSpread1.ActiveSheet.Cells[i + jcswzjRow, 0].Text = TS_SX_CodeToText.TS_DM_TYDJ_SWDJZL(list_swzj[i].swzjzlDm);
                    fpSpread1.ActiveSheet.Cells[i + jcswzjRow, 3].Text = list_swzj[i].swzjhm;
                }
            }
           
            //其他资料
            jcswzjRow = 0;
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                if (fpSpread1.ActiveSheet.Cells[i, 0].Text == "其他税务资料名称")
                {
                    jcswzjRow = i + 1;
                    break;
                }
            }
            if (list_qtzl.Count > 0)
            {
                for (int i = 0; i <= list_qtzl.Count - 1; i++)
                {
                    if (i > 0)
                    {
                        AddOtherDataLine();
                    }
                    fpSpread1.ActiveSheet.Cells[i + jcswzjRow, 0].Text = list_qtzl[i].jcqtswzlmc;
                    fpSpread1.ActiveSheet.Cells[i + jcswzjRow, 3].Text = list_qtzl[i].jcqtswzlsl;
                }
            }

            //发票信息
            jcswzjRow = 0;
            // Invoice rows are found from the "发票种类" header plus one. tsbSave_Click reads from
            // "领回发票情况" plus two, so the template must place these two headers on consecutive rows.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                if (fpSpread1.ActiveSheet.Cells[i, 0].Text == "发票种类")
                {
                    jcswzjRow = i + 1;
                    break;
                }
            }
            if (list_fpxx.Count > 0)
            {
                for (int i = 0; i <= list_fpxx.Count - 1; i++)
                {
                    if (i > 0)
                    {
                        AddInvoiceLine();
                    }
                    fpSpread1.ActiveSheet.Cells[i + jcswzjRow, 2].Text = list_fpxx[i].fpDm;
                    fpSpread1.ActiveSheet.Cells[i + jcswzjRow, 3].Text = list_fpxx[i].fpqshm;
                    fpSpread1.ActiveSheet.Cells[i + jcswzjRow, 4].Text = list_fpxx[i].fpzzhm;
                    fpSpread1.ActiveSheet.Cells[i + jcswzjRow, 5].Text = list_fpxx[i].fpsl;
                    // The type column shows the translated code. tsbSave_Click maps that text back
                    // to a code by searching the loaded records.
                    fpSpread1.ActiveSheet.Cells[i + jcswzjRow, 0].Text = TS_SX_CodeToText.TS_DM_TYDJ_FPZLDM(list_fpxx[i].jhfpzlDm);
                }
            }
            if (list_jbxx.Count > 0)
            {
                // Rebuilds a yyyy-MM-dd string from characters 0–3, 5–6 and 8–9, which assumes
                // separators at positions 4 and 7. A value shorter than ten characters leaves the
                // template cell unchanged.
                if (list_jbxx[0].hztyqxq.Length >= 10)
                fpSpread1.ActiveSheet.Cells[3, 1].Text = list_jbxx[0].hztyqxq.Substring(0, 4) + "-"
                                                             + list_jbxx[0].hztyqxq.Substring(5, 2) + "-"
                                                             + list_jbxx[0].hztyqxq.Substring(8, 2);
                if (list_jbxx[0].hztyqxz.Length >= 10)
                fpSpread1.ActiveSheet.Cells[3, 4].Text = list_jbxx[0].hztyqxz.Substring(0, 4) + "-"
                                                             + list_jbxx[0].hztyqxz.Substring(5, 2) + "-"
                                                             + list_jbxx[0].hztyqxz.Substring(8, 2);
            }
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.Initialization_Message();
        }

        /// <summary>
        /// 判断事项是不是已经存在了
        /// </summary>
        public bool Daiban_Check()
        {
            // Asks the service for this taxpayer's newest record with item code "0003" whose
            // status is outside the listed codes. Any returned row is treated as a pending item:
            // the wait form is closed, a warning is shown, saving is disabled and the method
            // returns false. A failed request returns true, so loading and saving go on.
            ClassLib.SxParm.GetTranSeq("0003");
            Common.Model.Sys_Comp model = PublicInfo.Sys_Comp;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("select tjsj,swsxmc,ztmc from( ");
            sb.Append("select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a,dm_dzswj_zt b where t.swsxdm = a.swsxdm and t.clzt = b.ztdm ");
            // A null registration number becomes empty, and single quotes are doubled so the value
            // stays one SQL literal. The outer rownum = 1 over the tjsj-descending subquery keeps
            // only the newest row.
            sb.Append("and t.djxh='" + (model.FxDjxh ?? "").Replace("'", "''") + "' and t.swsxdm = '0003' and t.clzt not in('08','09','10','11') order by tjsj desc ) x where rownum = 1");

            ClassLib.SxSoapClient webschannel = new ClassLib.SxSoapClient();
            ClassLib.SxResult result = webschannel.Submit_Request("SJJZ.TY.SDSXWCQKCX.Commom", SB_CompressStr.Compress(sb.ToString()));
            if (result.Flag)
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(result.Value);//报文，String

                XmlDocument docu = new System.Xml.XmlDocument();
                docu.InnerXml = xmlDoc.InnerXml;
                System.Xml.XmlNode xmldoc = SBBW_XmlOpr.GetNodeByPath(docu, "tiripPackage/returnState/returnMessage");
                XmlElement root = xmlDoc.DocumentElement;
                XmlNodeList nodes1 = root.GetElementsByTagName("sxwcqkGridlb");//添加的表格行数
                if (nodes1.Count > 0)
                {
                    string tjsj = "";
                    string swsxmc = "";
                    string ztmc = "";
                    // The loop keeps the last row's values; the query returns at most one row, so
                    // that row fills the warning text.
                    foreach (XmlNode storeNode in nodes1)
                    {
                        XmlNodeList nodes11 = ((XmlElement)storeNode).GetElementsByTagName("tjsj");
                        XmlNodeList nodes12 = ((XmlElement)storeNode).GetElementsByTagName("swsxmc");
                        XmlNodeList nodes13 = ((XmlElement)storeNode).GetElementsByTagName("ztmc");

                        try { tjsj = nodes11[0].InnerText; }
                        catch { tjsj = ""; }
                        try { swsxmc = nodes12[0].InnerText; }
                        catch { swsxmc = ""; }
                        try { ztmc = nodes13[0].InnerText; }
                        catch { ztmc = ""; }
                    }
                    WaitFormService.CloseWaitForm();
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n您在" + tjsj + "已存在【" + swsxmc + "】待办信息,当前状态【" + ztmc + "】");
                    tsbSave.Enabled = false;
                    return false;
                }
                return true;
            }
            else
            {
                return true;
            }
        }

    }
}
