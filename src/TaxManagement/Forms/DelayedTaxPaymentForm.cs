/*
 * Fills a delayed-tax-payment application sheet and lets the user adjust its detail rows. The
 * Shown handler loads two sheet templates from XML files under the startup folder and checks the
 * taxpayer status code. It then sends two compressed requests through SxSoapClient: one for
 * registration details, which fill the header cells, and one for tax items, which fill one detail
 * row each starting at row 14. AddInvoiceLine grows the sheet when more than one item comes back.
 * The location helpers record the row indices of marker cells in the cj_count fields, and
 * DeleteLinePTFPJCCX1 uses cj_count as its lower deletion bound.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using System.Xml;
using System.IO;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using AxAcroPDFLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class DelayedTaxPaymentForm : Form
    {
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbAddLine;
        private System.Windows.Forms.ToolStripButton tsbDeleteLine;
        /// <summary>
        /// The methods below each declare a local named sheetView1 bound to fpSpread1.ActiveSheet,
        /// so they do not read or write this field.
        /// </summary>
        private FarPoint.Win.Spread.SheetView sheetView1;
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.ComponentModel.IContainer components = null;

        public DelayedTaxPaymentForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Row index of the first column-0 cell whose text equals the marker searched by
        /// location(); it keeps its previous value (0 at start) when no row matches.
        /// </summary>
        int cj_count = 0;
        /// <summary>
        /// Set by location1() to the row of its column-0 marker; stays at its previous value when
        /// the marker is absent.
        /// </summary>
        int cj_count1 = 0;
        /// <summary>
        /// Set by location2() to the row whose column-1 cell holds its marker; stays at its
        /// previous value when the marker is absent.
        /// </summary>
        int cj_count2 = 0;
        string RegionCode = "";
        string BusinessMode = "";
        string ls_xml = "";
        /// <summary>
        /// Runs its steps in a fixed order: open templates, fill fixed labels and date, check
        /// status, fetch registration data, fetch tax items, then show a notice. Every return after
        /// CreateWaitForm first calls CloseWaitForm, so the wait form is never left open.
        /// </summary>
        private void frmSX_WCJYSQ_Shown(object sender, EventArgs e)
        {
            string msg = "";

            // The relative folder is appended to Application.StartupPath by string concatenation
            // before Path.Combine adds the file name, so the templates are read from a folder
            // beside the executable.
            string xml_path = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\YQSB",
                               "SSSX_YQJNSK.xml");
            fpSpread1.Open(xml_path);

            string xml_path2 = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\YQSB",
                               "SSSX_YQJNSK_FJZL.xml");
            fpSpread2.Open(xml_path2);
            Sys_Comp Sys_comp = PublicInfo.Sys_Comp;
            

            // Rows 3 and 4 of column 1 get fixed label text naming the matter; cell (19, 6) gets
            // today's date as a four-digit year, month and day joined by hyphens.
            fpSpread1.ActiveSheet.Cells[3, 1].Text = "延期缴纳税款";
            fpSpread1.ActiveSheet.Cells[4, 1].Text = "对纳税人延期缴纳税款的核准";
            FarPoint.Win.Spread.Cell dtpSqrq = fpSpread1.ActiveSheet.Cells[19, 6];
            dtpSqrq.Text = DateTime.Now.ToString("yyyy-MM-dd");

            // Only status codes "03" and "04" let the form proceed; any other code disables all
            // three toolbar buttons and returns before the wait form or any service call.
            if (Sys_comp.FxNsrztDm != "03" && Sys_comp.FxNsrztDm != "04")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n纳税人状态为非正常，不能操作！");
                tsbAddLine.Enabled = false;
                tsbDeleteLine.Enabled = false;
                tsbSave.Enabled = false;

                return;
            }

            try
            {
                // The wait form stays up until one of the CloseWaitForm calls below; every exit
                // path after this point passes through one of them.
                WaitFormService.CreateWaitForm();

                //利用接口调用提取基本登记信息
                PackData_WBBYDJ_NSRDJXX PDNSRXX = new PackData_WBBYDJ_NSRDJXX();
                // The registration request is built from Sys_comp.FxDjxh, serialized by GetBwData,
                // compressed, and submitted under the "SJJZ.DJ.DJXXCX.Submit" service name.
                PDNSRXX.li_djxh = Sys_comp.FxDjxh;
                string szBW = SB_CompressStr.Compress(PDNSRXX.GetBwData());

                SxResult sb_result = new SxSoapClient().Submit_Request("SJJZ.DJ.DJXXCX.Submit", szBW);
                // A false Flag means the call failed; the else branch disables every button and
                // stops, so the tax-item query never runs.
                if (sb_result.Flag)
                {
                    XmlDocument xd = new XmlDocument();
                    xd.LoadXml(sb_result.Value);
                    XmlElement xe_root = xd.DocumentElement;
                    XmlNodeList xnd_ysf = xe_root.GetElementsByTagName("nsrxxGridlb");

                    // With no nsrxxGridlb elements only Save is disabled; Add and Delete stay
                    // enabled, unlike the other failure paths.
                    if (xnd_ysf.Count <= 0 && xnd_ysf.Count <= 0)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n获取纳税人登记信息子节点失败！");
                        tsbSave.Enabled = false;
                        WaitFormService.CloseWaitForm();
                        return;
                    }

                    string nsrsbh = "", nsrmc = "", fzr = "", qxdh = "", jydz = "", jyyb = "";
                    // Each element overwrites the same six variables, so when several elements
                    // come back the header cells get the values of the last one.
                    foreach (XmlNode zsNode in xnd_ysf)
                    {
                        XmlNode xn_zsxx1 = (XmlNode)zsNode;
                        XmlNodeList ls_nsrsbh = ((XmlElement)xn_zsxx1).GetElementsByTagName("nsrsbh");
                        XmlNodeList ls_nsrmc = ((XmlElement)xn_zsxx1).GetElementsByTagName("nsrmc");
                        XmlNodeList ls_fzr = ((XmlElement)xn_zsxx1).GetElementsByTagName("fddbrxm");
                        XmlNodeList ls_qxdh = ((XmlElement)xn_zsxx1).GetElementsByTagName("fddbryddh");
                        XmlNodeList ls_jydz = ((XmlElement)xn_zsxx1).GetElementsByTagName("scjydz");
                        XmlNodeList ls_jyyb = ((XmlElement)xn_zsxx1).GetElementsByTagName("scjydyzbm");

                        // An XmlNodeList indexer returns null for a missing index, so a missing
                        // child tag makes InnerText throw NullReferenceException; the catch turns
                        // that into an empty string for this field alone.
                        try
                        {
                            nsrsbh = ls_nsrsbh[0].InnerText;
                        }
                        catch
                        {
                            nsrsbh = "";
                        }
                        try
                        {
                            nsrmc = ls_nsrmc[0].InnerText;
                        }
                        catch
                        {
                            nsrmc = "";
                        }
                        try
                        {
                            fzr = ls_fzr[0].InnerText;
                        }
                        catch
                        {
                            fzr = "";
                        }
                        try
                        {
                            qxdh = ls_qxdh[0].InnerText;
                        }
                        catch
                        {
                            qxdh = "";
                        }
                        try
                        {
                            jydz = ls_jydz[0].InnerText;
                        }
                        catch
                        {
                            jydz = "";
                        }
                        try
                        {
                            jyyb = ls_jyyb[0].InnerText;
                        }
                        catch
                        {
                            jyyb = "";
                        }
                    }
                    // Row 2 holds the identifier and name, and rows 6 and 7 hold the contact
                    // fields; in row 7, column 1 gets the scjydyzbm value and column 6 gets the
                    // scjydz value.
                    fpSpread1.ActiveSheet.Cells[2, 1].Text = nsrsbh;
                    fpSpread1.ActiveSheet.Cells[2, 6].Text = nsrmc;
                    fpSpread1.ActiveSheet.Cells[6, 1].Text = fzr;
                    fpSpread1.ActiveSheet.Cells[6, 6].Text = qxdh;
                    fpSpread1.ActiveSheet.Cells[7, 6].Text = jydz;
                    fpSpread1.ActiveSheet.Cells[7, 1].Text = jyyb;
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n提取基础信息失败！");
                    WaitFormService.CloseWaitForm();
                    tsbAddLine.Enabled = false;
                    tsbDeleteLine.Enabled = false;
                    tsbSave.Enabled = false;
                    return;
                }

                string conToDt = TS_SB_Date.MonthEndString;
                // Doubling single quotes keeps the value inside the SQL string literal below; for
                // example a value a'b is written as a''b.
                string djxh = ("" + Sys_comp.FxDjxh).Replace("'", "''");
                // lastYear.ToString("yyyy-01-01") and ("yyyy-12-31") give the first and last day
                // of the previous calendar year; for a current year N the second query matches
                // periods running exactly from N-1-01-01 to N-1-12-31.
                DateTime lastYear = DateTime.Now.AddYears(-1);
                StringBuilder sb2 = new StringBuilder();
                // The query is a UNION of two selects on the same table for this djxh. The first
                // takes every row whose skssqz falls on or after a fixed cutoff. The second takes
                // last year's full-year rows that have zsxm_dm '10104', czlx_dm '10' and tzlx_dm
                // '1'.
                sb2.Append(" select rownum xh,a.zsuuid,a.sksx_dm,a.zsxm_dm,a.zspm_dm,a.skssqq,a.skssqz,a.jkqx,a.yjkqx,a.ybtse  ");
                sb2.Append(" from hx_zs.zs_yjsf a  where a.skssqz >= to_date('2019-04-30', 'yyyy-mm-dd') and a.djxh ='" + djxh + "' union");
                sb2.Append(" select rownum xh,a.zsuuid,a.sksx_dm,a.zsxm_dm,a.zspm_dm,a.skssqq,a.skssqz,a.jkqx,a.yjkqx,a.ybtse  ");
                sb2.Append(" from hx_zs.zs_yjsf a  where a.skssqq = to_date('" + lastYear.ToString("yyyy-01-01") + "', 'yyyy-mm-dd')   and a.skssqz = to_date('" + lastYear.ToString("yyyy-12-31") + "', 'yyyy-MM-dd')  ");
                sb2.Append(" and a.djxh ='" + djxh + "' and a.zsxm_dm = '10104'   and a.czlx_dm='10'   and a.tzlx_dm='1'  ");
                // The raw SQL text itself, compressed, is what the "SJJZ.TY.SDYQJNSBXX.Commom"
                // service receives.
                SxResult sb_result2 = new SxSoapClient().Submit_Request("SJJZ.TY.SDYQJNSBXX.Commom", SB_CompressStr.Compress(sb2.ToString()));

                if (sb_result2.Flag)
                {
                    XmlDocument xd = new XmlDocument();
                    xd.LoadXml(sb_result2.Value);
                    XmlElement xe_root = xd.DocumentElement;
                    XmlNodeList xnd_ysf = xe_root.GetElementsByTagName("yqjnGridlb");

                    // An empty yqjnGridlb result disables all three buttons and returns, so the
                    // user cannot save an application with no tax items.
                    if (xnd_ysf.Count <= 0 && xnd_ysf.Count <= 0)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n获取纳税人登记信息子节点失败！");
                        tsbAddLine.Enabled = false;
                        tsbDeleteLine.Enabled = false;
                        tsbSave.Enabled = false;
                        WaitFormService.CloseWaitForm();
                        return;
                    }
                    // The first item fills the template's existing row 14, and each later item
                    // first calls AddInvoiceLine. Writing to row j + 14 relies on each inserted
                    // row landing directly after the previous item row. Because j >= 1 already
                    // implies more than one item, the j condition alone decides when rows are
                    // added.
                    for (int j = 0; j < xnd_ysf.Count; j++)
                    {
                        // Each child field is read independently below, and a missing tag falls
                        // back to an empty string without affecting the other fields.
                        XmlNode xn_zsxx1 = xnd_ysf.Item(j);
                        if (xnd_ysf.Count > 1 && j >= 1)
                        {
                            AddInvoiceLine();
                        }

                        string xh, zsuuid, sksx_dm, zsxm_dm, zspm_dm, skssqq, skssqz, jkqx, yjkqx, ynse;
                        XmlNodeList ls_xh = ((XmlElement)xn_zsxx1).GetElementsByTagName("xh");
                        XmlNodeList ls_zsuuid = ((XmlElement)xn_zsxx1).GetElementsByTagName("zsuuid");
                        XmlNodeList ls_sksx_dm = ((XmlElement)xn_zsxx1).GetElementsByTagName("sksx_dm");
                        XmlNodeList ls_zsxm_dm = ((XmlElement)xn_zsxx1).GetElementsByTagName("zsxm_dm");
                        XmlNodeList ls_zspm_dm = ((XmlElement)xn_zsxx1).GetElementsByTagName("zspm_dm");
                        XmlNodeList ls_skssqq = ((XmlElement)xn_zsxx1).GetElementsByTagName("skssqq");
                        XmlNodeList ls_skssqz = ((XmlElement)xn_zsxx1).GetElementsByTagName("skssqz");
                        XmlNodeList ls_jkqx = ((XmlElement)xn_zsxx1).GetElementsByTagName("jkqx");
                        XmlNodeList ls_yjkqx = ((XmlElement)xn_zsxx1).GetElementsByTagName("yjkqx");
                        XmlNodeList ls_ynse = ((XmlElement)xn_zsxx1).GetElementsByTagName("ybtse");

                        try
                        {
                            xh = ls_xh[0].InnerText;
                        }
                        catch
                        {
                            xh = "";
                        }

                        try
                        {
                            zsuuid = ls_zsuuid[0].InnerText;
                        }
                        catch
                        {
                            zsuuid = "";
                        }
                        try
                        {
                            sksx_dm = ls_sksx_dm[0].InnerText;
                        }
                        catch
                        {
                            sksx_dm = "";
                        }
                        try
                        {
                            zsxm_dm = ls_zsxm_dm[0].InnerText;
                        }
                        catch
                        {
                            zsxm_dm = "";
                        }
                        try
                        {
                            zspm_dm = ls_zspm_dm[0].InnerText;
                        }
                        catch
                        {
                            zspm_dm = "";
                        }
                        try
                        {
                            skssqq = ls_skssqq[0].InnerText;
                        }
                        catch
                        {
                            skssqq = "";
                        }
                        try
                        {
                            skssqz = ls_skssqz[0].InnerText;
                        }
                        catch
                        {
                            skssqz = "";
                        }
                        try
                        {
                            jkqx = ls_jkqx[0].InnerText;
                        }
                        catch
                        {
                            jkqx = "";
                        }
                        try
                        {
                            yjkqx = ls_yjkqx[0].InnerText;
                        }
                        catch
                        {
                            yjkqx = "";
                        }
                        try
                        {
                            ynse = ls_ynse[0].InnerText;
                        }
                        catch
                        {
                            ynse = "";
                        }

                        // Column 0's Tag keeps zsuuid, and the Tags of columns 3 and 4 keep the
                        // raw codes, while their Text shows the names from TS_SX_CodeToText. Code
                        // that later reads these rows can therefore get the codes without reverse
                        // lookup. Column 8 receives the ybtse value read into ynse.
                        fpSpread1.ActiveSheet.Cells[j + 14, 0].Tag = zsuuid;
                        fpSpread1.ActiveSheet.Cells[j + 14, 1].Text = xh;
                        fpSpread1.ActiveSheet.Cells[j + 14, 2].Text = TS_SX_CodeToText.TS_DM_SKSX(sksx_dm);
                        fpSpread1.ActiveSheet.Cells[j + 14, 3].Text = TS_SX_CodeToText.TS_DM_ZSXM(zsxm_dm);
                        fpSpread1.ActiveSheet.Cells[j + 14, 3].Tag = zsxm_dm;
                        fpSpread1.ActiveSheet.Cells[j + 14, 4].Text = TS_SX_CodeToText.TS_DM_ZSPM(zspm_dm);
                        fpSpread1.ActiveSheet.Cells[j + 14, 4].Tag = zspm_dm;
                        fpSpread1.ActiveSheet.Cells[j + 14, 5].Text = skssqq;
                        fpSpread1.ActiveSheet.Cells[j + 14, 6].Text = skssqz;
                        fpSpread1.ActiveSheet.Cells[j + 14, 7].Text = jkqx;
                        fpSpread1.ActiveSheet.Cells[j + 14, 8].Text = ynse;
                    }
                }
                else
                {
                    // A failed item query closes the wait form before the warning so the message
                    // box is not hidden behind it, then disables all buttons.
                    WaitFormService.CloseWaitForm();
                    MessageEx.ShowWarnMsg("没有查询到税款信息,请核实!");
                    tsbAddLine.Enabled = false;
                    tsbDeleteLine.Enabled = false;
                    tsbSave.Enabled = false;
                    return;
                }
            }
            catch
            {
                // Any exception from the service calls or XML parsing inside the try ends here:
                // the wait form is closed and the whole form is closed instead of being left
                // half-filled.
                MessageEx.ShowWarnMsg(msg);
                WaitFormService.CloseWaitForm();
                Close();

                return;
            }

            // Reached only after both queries succeed and every item row has been written.
            WaitFormService.CloseWaitForm();

            // SxParm.flow only picks between two versions of the notice that differ in their
            // contact details; both are shown after the sheet is filled.
            if (SxParm.flow == "1")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n【须知提示】:对于临近征期末申请的纳税人需先与国家税务总局黑龙江省税务局征科处联系,保证受理信息的及时采集.联系人:李明,联系电话:0000-00000001");
            }
            else
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n【须知提示】:对于临近征期末申请的纳税人需先与国家税务总局黑龙江省税务局征科处联系，保证受理信息的及时采集.联系电话：0000-00000002");
            }
        }
              
        /// <summary>
        /// Commits any pending cell edit, then inserts one row at RowCount - 6. Because RowCount
        /// has grown by one before CopyRange, the clearing loop and the height loop run, all row
        /// offsets there are one higher relative to the new row. For a 21-row sheet, the new row
        /// goes in at index 15 and RowCount becomes 22. CopyRange then uses rows 16 and 15 across
        /// every column with dataOnly false, the clearing loop empties row 16, and rows 14 to 16
        /// get height 28.
        /// </summary>
        private void AddInvoiceLine()
        {
            SheetView sheetView1 = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            sheetView1.AddRows(sheetView1.RowCount - 6, 1);
            sheetView1.CopyRange(sheetView1.RowCount - 6, 0, sheetView1.RowCount - 7, 0,
                    1, sheetView1.ColumnCount, false);

            for (int j = 0; j <= sheetView1.ColumnCount - 1; j++)
            {
                sheetView1.Cells[sheetView1.RowCount - 6, j].Text = "";
            }

            for (int i = 14; i <= fpSpread1.ActiveSheet.RowCount - 6; i++)
            {
                sheetView1.Cells[i, 0].Row.Height = 28;
            }
        }

        /// <summary>
        /// Refreshes the three marker indices, commits any edit, and removes the active row only
        /// when the sheet has more than 13 rows and the active row lies between 9 and RowCount - 4
        /// inclusive. For example, with 22 rows only rows 9 through 18 can be removed; any other
        /// case shows a "cannot delete" message and changes nothing.
        /// </summary>
        private void DeleteLinePTFPJCCX()
        {
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            SheetView sheetView1 = fpSpread1.ActiveSheet;
            if (fpSpread1.ActiveSheet.RowCount > 13)
            {
                if (sheetView1.ActiveCell.Row.Index >= 9 && sheetView1.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 4)
                {
                    if (sheetView1.RowCount > 11)
                    {
                        sheetView1.RemoveRows(sheetView1.ActiveCell.Row.Index, 1);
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
            else
            {
                MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
            }
        }
        /// <summary>
        /// Allows removal only for an active row from cj_count + 2 up to but not including RowCount
        /// - 3, so the rows up to the marker row plus one, and the last three rows, stay fixed.
        /// </summary>
        private void DeleteLinePTFPJCCX1()
        {
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            SheetView sheetView1 = fpSpread1.ActiveSheet;
            if (sheetView1.ActiveCell.Row.Index >= cj_count + 2 && sheetView1.ActiveCell.Row.Index < sheetView1.RowCount - 3)
            {

                if (sheetView1.RowCount > sheetView1.RowCount - 3)
                    sheetView1.RemoveRows(sheetView1.ActiveCell.Row.Index, 1);
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }
                // Renumbers column 0 after the removal, using the reduced RowCount, so numbering
                // stays consecutive from 1. For example, with cj_count 5, row 7 gets "1" and row 8
                // gets "2".
                for (int j = cj_count + 2; j <= sheetView1.RowCount - 3; j++)
                {
                    fpSpread1.ActiveSheet.Cells[j, 0].Text = (j - cj_count - 1).ToString();
                }
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
            }
        }
        /// <summary>
        /// Scans column 0 from the top and stops at the first exact text match, so a duplicate
        /// marker further down is ignored.
        /// </summary>
        private void location()
        {
            SheetView sheetView1 = fpSpread1.ActiveSheet;
            for (int index = 0; index <= sheetView1.RowCount - 1; index++)
            {
                if (sheetView1.Cells[index, 0].Text == "外出经营活动情况(货物)")
                {
                    cj_count = index;
                    return; 
                }
            }
        }
        /// <summary>
        /// Same top-down first-match scan as location(), on column 0 with a different marker,
        /// storing into cj_count1.
        /// </summary>
        private void location1()
        {
            SheetView sheetView1 = fpSpread1.ActiveSheet;
            for (int index = 0; index <= sheetView1.RowCount - 1; index++)
            {
                if (sheetView1.Cells[index, 0].Text == "合同总金额")
                {
                    cj_count1 = index;
                    return;
                }
            }
        }

        /// <summary>
        /// Same first-match scan as location(), but on column 1, storing into cj_count2.
        /// </summary>
        private void location2()
        {
            SheetView sheetView1 = fpSpread1.ActiveSheet;
            for (int index = 0; index <= sheetView1.RowCount - 1; index++)
            {
                if (sheetView1.Cells[index, 1].Text == "应税劳务")
                {
                    cj_count2 = index;
                    return;
                }
            }
        }
    }
}
