/*
 * Builds and submits an application for a declaration extension on two FarPoint spreadsheets: the
 * upper sheet holds taxpayer details, one detail row per tax item and two footer rows (reason and
 * applicant), and the lower sheet tracks supporting-file uploads. Load opens both sheet templates
 * from XML files, then Shown runs a chain of remote checks through SxSoapClient and stops at the
 * first one that fails, disabling the toolbar. InitNsrXX fills the header rows and InitSFZ fills
 * the detail rows from the tax-item records, with AddLine adding a row for each extra item. When
 * the user confirms, CheckInfo validates the sheets, ConstructModel copies the selected rows into
 * the shared objSX_YQSBMain, and frmSX_YQSBSQ_MX shows them. fpSpread2_ButtonClicked uploads
 * attachments and records their status in column 7 of the lower sheet, which CheckInfo reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Forms.Properties;
using Pelbevio.eTax.TaxManagement.Model;
using FarPoint.Win.Spread;



namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 延期申报申请表
    /// </summary>
    public partial class frmSX_YQSBSQ : Form
    {
        /// <summary>
        /// Shared model filled by ConstructModel and handed to frmSX_YQSBSQ_MX. The same instance
        /// is reused on every confirm click, and its lst is replaced each time rather than appended
        /// to.
        /// </summary>
        private SX_YQSBMain objSX_YQSBMain = new SX_YQSBMain();

        public frmSX_YQSBSQ()
        {
            InitializeComponent();
        }

        private void frmSX_YQSBSQ_Load(object sender, EventArgs e)
        {
            // The cell addresses used throughout this class depend on the layout of these template
            // files: header rows 2–7, the first detail row at 14, and the reason and applicant
            // rows as the last two rows.
            string file = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\YQSB", "SSSX_YQSBApply.xml");
            fpSpread1.Open(file);
            file = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\YQSB", "SSSX_YQSBApply_FJZL.xml");
            // The lower sheet's row 2 and row 3 hold the upload buttons (column 8) and status text
            // (column 7) used by fpSpread2_ButtonClicked and CheckInfo.
            fpSpread2.Open(file);
            // Column 7 receives "period code|name" from InitSFZ and is read back by
            // ConstructModel, so it stays in the sheet but is not shown.
            fpSpread1.ActiveSheet.Columns[7].Visible = false;
            // Starts the template detail row's checkbox unchecked. A row only counts as selected
            // when its column 0 value converts to 1.
            fpSpread1.ActiveSheet.Cells[14, 0].Value = false;
        }

        private void frmSX_YQSBSQ_Shown(object sender, EventArgs e)
        {
            try
            {
                // The wait box is closed on every exit path below, including each early return and
                // the catch.
                frmWaitingBox.CreateWaitForm();

                Sys_Comp objSys_Comp = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;
                // Checks run in a fixed order, and the first failure stops the rest. The sheets
                // are only filled when all status, pending-business and registration checks pass.
                if (objSys_Comp.FxNsrztDm != "03")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n纳税人状态异常不允许操作！");
                    toolStrip1.Enabled = false;
                    frmWaitingBox.CloseWaitForm();
                    return;
                }

                // Any value other than "N" stops the form, and the detail sheet is disabled as
                // well as the toolbar.
                if (objSys_Comp.kqccsztdjbz != "N")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n纳税人是跨区财产税登记纳税人！");
                    toolStrip1.Enabled = false;
                    fpSpread1.Enabled = false;
                    frmWaitingBox.CloseWaitForm();
                    return;
                }

                // Returns true when a pending request for item "0016" exists or when the query
                // itself fails. In both cases the user has already been shown a message.
                if (IsExistXCBJ("0016"))
                {
                    toolStrip1.Enabled = false;
                    fpSpread1.Enabled = false;
                    frmWaitingBox.CloseWaitForm();
                    return;
                }

                // InitNsrXX must run before InitSFZ. It writes the header cells and the
                // application date in the last row, and InitSFZ then adds detail rows above the
                // footer rows.
                if (!this.InitNsrXX())
                {
                    this.toolStrip1.Enabled = false;
                    this.fpSpread1.Enabled = false;
                    frmWaitingBox.CloseWaitForm();
                    return;
                }

                if (!this.InitSFZ())
                {
                    this.toolStrip1.Enabled = false;
                    this.fpSpread1.Enabled = false;
                    frmWaitingBox.CloseWaitForm();
                    return;

                }
                frmWaitingBox.CloseWaitForm();
            }
            catch
            {
                // Any exception is absorbed here. The form stays open with whatever state the
                // checks had reached.
                frmWaitingBox.CloseWaitForm();
            }


        }

        /// <summary>
        /// 获取打包的申报信息
        /// </summary>  
        private string GetSBXX(string zsxm_dm, string skssqz, string djxh)
        {
            // Matches declarations that are not voided (zfbz_1 = 'N') for one tax item,
            // registration number and period-end date. skssqz must be in yyyy-mm-dd form to
            // satisfy to_date.
            string strXml = @"select * from hx_sb.sb_sbxx a where a.zsxm_dm = '{0}' and a.zfbz_1 = 'N' and a.skssqz = to_date('{1}','yyyy-mm-dd') and a.djxh = '{2}' ";
            strXml = string.Format(strXml, EscapeSqlValue(zsxm_dm), EscapeSqlValue(skssqz), EscapeSqlValue(djxh));
            return strXml;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so a value stays inside its SQL string literal, e.g. a'b
            // becomes a''b. Null passes through, and string.Format then renders it as empty.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 不预约申请或者延期申报，延期申报申请，行政审批中心延期申报申报（0016）是否存在正在办理的业务
        /// </summary>
        /// <param name="djxh"></param>
        /// <param name="sssx"></param>
        /// <returns></returns>
        public string PutTogetherCXBJ(string djxh, string sssx)
        {
            //增加查询值
            string Sql = @"select tjsj,swsxmc,ztmc from ( " +
                       @" select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a,dm_dzswj_zt b where t.swsxdm = a.swsxdm and t.clzt = b.ztdm " +
                       @" and t.djxh='{0}' and t.swsxdm = '{1}' and t.clzt not in('08','09','10','11') order by tjsj desc ) x where rownum = 1 ";
            // The inner query orders matching records newest first by tjsj, and the outer rownum =
            // 1 keeps just that newest one. Records whose clzt is 08, 09, 10 or 11 are excluded.
            return string.Format(Sql, EscapeSqlValue(djxh), EscapeSqlValue(sssx));

        }

        /// <summary>
        /// 不预约申请或者延期申报，延期申报申请，行政审批中心延期申报申报（0016）是否存在正在办理的业务
        /// </summary>
        /// <param name="sssx"></param>
        /// <returns>true是，false不是</returns>
        public bool IsExistXCBJ(string sssx)
        {
            // A transaction sequence is requested before each remote call in this class, except
            // the one in InitSFZ.
            SxParm.GetTranSeq("DBCX");
            SxResult objResult = new SxSoapClient().Submit_Request("SJJZ.TY.SDSXWCQKCX.Commom", SB_CompressStr.Compress(PutTogetherCXBJ(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxDjxh, sssx)));

            if (objResult.Flag == false)
            {
                // The service reports an empty result as a failure carrying this text. That case
                // means no pending request, while any other failure text is shown to the user and
                // treated as blocking.
                if (objResult.Value.ToString().Contains("没有查询到相应结果"))
                {
                    return false;
                }
                else
                {
                    MessageEx.ShowInfoMsg(objResult.Value.ToString());
                    return true;
                }
            }

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(objResult.Value.ToString());

            // The request counts as absent only when tjsj, swsxmc and ztmc are all empty or the
            // literal "null". Any one populated field blocks the application.
            if (IsNullorEmpty(XmlOpr.GetNodeByPath(xmldoc, "sxwcqkGrid/sxwcqkGridlb/tjsj").InnerText) &&
                                  IsNullorEmpty(XmlOpr.GetNodeByPath(xmldoc, "sxwcqkGrid/sxwcqkGridlb/swsxmc").InnerText) && IsNullorEmpty(XmlOpr.GetNodeByPath(xmldoc, "sxwcqkGrid/sxwcqkGridlb/ztmc").InnerText))
            {
                return false;
            }
            else
            {
                MessageEx.ShowInfoMsg("纳税人存在未办结的该申请,暂时不能办理该项业务！");
                return true;
            }

        }

        /// <summary>
        /// Treats both an empty string and the literal text "null" returned by the service as no
        /// value.
        /// </summary>
        private bool IsNullorEmpty(string node)
        {

            if (node.Length == 0) return true;
            if (node == "null")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取申报期限信息
        /// </summary>
        /// <returns></returns>
        private List<string[]> GetSBQX()
        {
            List<string[]> list = new List<string[]>();
            SxParm.GetTranSeq("SBXX");
            // Asks for the deadline rows flagged xybz = 'Y' for the current month, with yyyymm
            // taken from the database clock through sysdate.
            string strXml = @" select a.zsxm_dm,a.sbqx " +
                             @" from HX_CS_ZDY.Cs_Gy_Sbqxwh a where a.xybz = 'Y' and a.yyyf = to_char(trunc(sysdate,'mm'),'yyyymm') ";
            SxResult objResult = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(strXml));
            // Both kinds of failure return the empty list. Callers then leave the deadline column
            // blank instead of stopping.
            if (objResult.Flag == false)
            {
                if (objResult.Value.ToString().Contains("没有查询到相应结果"))
                {
                    return list;
                }
                else
                {
                    MessageEx.ShowInfoMsg(objResult.Value.ToString());
                    return list;
                }
            }

            XDocument doc = XDocument.Parse(objResult.Value);
            IEnumerable<XElement> lists = doc.Descendants().Where(element => element.Name.LocalName == "jmbaGridlb");
            foreach (var iteam in lists)
            {
                // Each jmbaGridlb element becomes a two-item array built from its aa and bb
                // children. A missing child or the text "null" yields an empty string, and InitSFZ
                // matches item [0] against the tax item code.
                list.Add(new string[] { (iteam.Element((XName)"aa") != null) ? ((iteam.Element((XName)"aa").Value == "null") ? string.Empty : iteam.Element((XName)"aa").Value) : "", (iteam.Element((XName)"bb") != null) ? ((iteam.Element((XName)"bb").Value == "null") ? string.Empty : iteam.Element((XName)"bb").Value) : "" });
            }

            return list;
        }



        /// <summary>
        /// 是否存在该申报信息
        /// </summary>
        /// <param name="zsxm_dm"></param>
        /// <param name="skssqz"></param>
        /// <param name="djxh"></param>
        /// <returns></returns>
        private bool IsExistGetSBXXRet(string zsxm_dm, string skssqz, string djxh)
        {

            SxParm.GetTranSeq("SBXX");
            SxResult objResult = new SxSoapClient().Submit_Request("SJJZ.TY.SDGZZGJYCX.Commom", SB_CompressStr.Compress(GetSBXX(zsxm_dm, skssqz, djxh)));

            // A "no result" reply means nothing is declared yet. Any other failure shows its text
            // and returns true, so that row is locked as if declared.
            if (objResult.Flag == false)
            {
                if (objResult.Value.ToString().Contains("没有查询到相应结果"))
                {
                    return false;
                }
                else
                {
                    MessageEx.ShowInfoMsg(objResult.Value.ToString());
                    return true;
                }
            }
            else
            {

                // Any successful reply counts as an existing declaration, regardless of its
                // content.
                return true;
            }


        }

        /// <summary>
        /// 初始化税费种认定信息
        /// </summary>
        /// <returns></returns>
        private bool InitSFZ()
        {


            // Collects "code|name" of tax items already declared for the computed period, so they
            // can be listed to the user and compared with the number of filled rows.
            List<string> listGK = new List<string>();

            FarPoint.Win.Spread.SheetView fpsheet = this.fpSpread1.ActiveSheet;

            //获取信息
            SxResult objResult = new SxSoapClient().Submit_Request("C00.TY.SFYZ.qyjcxx", "");

            if (objResult.Flag == false)
            {
                return false;
            }

            XDocument doc = XDocument.Parse(objResult.Value);
            IEnumerable<XElement> lists = doc.Descendants().Where(element => element.Name.LocalName == "sfzrdxxlb");
            List<string[]> mxlist = GetSBQX();
            // rowindex counts the detail rows written so far, so 14 + rowindex is the current row.
            // count2 tells whether the template row at 14 is still unused.
            int rowindex = 0;
            int count2 = 0;
            foreach (XElement item in lists)
            {
                string nsqxDm = string.Empty;
                string nsqxMc = string.Empty;
                nsqxDm = item.Element((XName)"nsqxDm") != null ? (item.Element((XName)"nsqxDm").Value == "null" ? "" : item.Element((XName)"nsqxDm").Value) : "";
                nsqxMc = item.Element((XName)"nsqxMc") != null ? (item.Element((XName)"nsqxMc").Value == "null" ? "" : item.Element((XName)"nsqxMc").Value) : "";
                if (nsqxDm == "06")
                {
                    // The first qualifying item writes into the template row 14. Each later one
                    // calls AddLine first, which inserts the row that 14 + rowindex then points
                    // to.
                    if (count2 != 0)
                    {
                        AddLine();
                    }
                    // Covers the whole previous month. Run in month 5, the start is the first of
                    // month 4 and the end is the day before the first of month 5, which is the
                    // last day of month 4.
                    fpsheet.Cells[14 + rowindex, 6].Text = System.Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM") + "-01").AddMonths(-1).ToString("yyyy-MM-dd");
                    fpsheet.Cells[14 + rowindex, 8].Text = System.Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM") + "-01").AddDays(-1).ToString("yyyy-MM-dd");
                }
                else if (nsqxDm == "08")
                {
                    if (count2 != 0)
                    {
                        AddLine();
                    }
                    // Covers the previous calendar quarter. Run in month 5, (5 - 1) % 3 = 1, so
                    // the start goes back 4 months to the first of month 1, and the end is the day
                    // before the first of month 4, which is the last day of month 3.
                    fpsheet.Cells[14 + rowindex, 6].Text = System.DateTime.Now.AddMonths(-3 - (System.DateTime.Now.Month - 1) % 3).ToString("yyyy-MM-01");
                    fpsheet.Cells[14 + rowindex, 8].Text = System.DateTime.Parse(System.DateTime.Now.AddMonths(-1 * ((System.DateTime.Now.Month - 1) % 3)).ToString("yyyy-MM-01")).AddDays(-1).ToString("yyyy-MM-dd");
                }
                else if (nsqxDm == "10")
                {
                    if (count2 != 0)
                    {
                        AddLine();
                    }
                    // Covers the twelve months ending last month. Run in month 5, the start is the
                    // first of month 5 a year earlier and the end is the last day of month 4.
                    fpsheet.Cells[14 + rowindex, 6].Text = System.Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-01")).AddYears(-1).ToString("yyyy-MM-dd");
                    fpsheet.Cells[14 + rowindex, 8].Text = System.Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-01")).AddDays(-1).ToString("yyyy-MM-dd");
                }
                else
                {
                    // Items with any other period code are skipped entirely. They get no row and
                    // do not change rowindex.
                    continue;
                }
                count2++;
                // Cells 1, 2 and 7 use the form "code|name". ConstructModel splits on '|' and
                // keeps the code part.
                fpsheet.Cells[14 + rowindex, 7].Text = nsqxDm + "|" + nsqxMc;
                string zsxmDm = string.Empty;
                string zsxmMc = string.Empty;
                zsxmDm = item.Element((XName)"zsxmDm") != null ? (item.Element((XName)"zsxmDm").Value == "null" ? "" : item.Element((XName)"zsxmDm").Value) : "";
                zsxmMc = item.Element((XName)"zsxmMc") != null ? (item.Element((XName)"zsxmMc").Value == "null" ? "" : item.Element((XName)"zsxmMc").Value) : "";
                fpsheet.Cells[14 + rowindex, 1].Text = zsxmDm + "|" + zsxmMc;

                string zspmDm = string.Empty, zspmMc = string.Empty;
                zspmDm = item.Element((XName)"zspmDm") != null ? (item.Element((XName)"zspmDm").Value == "null" ? "" : item.Element((XName)"zspmDm").Value) : "";
                zspmMc = item.Element((XName)"zspmMc") != null ? (item.Element((XName)"zspmMc").Value == "null" ? "" : item.Element((XName)"zspmMc").Value) : "";
                fpsheet.Cells[14 + rowindex, 2].Text = zspmDm + "|" + zspmMc;
                fpsheet.Cells[14 + rowindex, 3].Text = item.Element((XName)"rdyxqq") != null ? (item.Element((XName)"rdyxqq").Value == "null" ? "" : item.Element((XName)"rdyxqq").Value) : "";
                fpsheet.Cells[14 + rowindex, 4].Text = item.Element((XName)"rdyxqz") != null ? (item.Element((XName)"rdyxqz").Value == "null" ? "" : item.Element((XName)"rdyxqz").Value) : "";
                string zsfsMc = string.Empty;
                zsfsMc = item.Element((XName)"zsfsMc") != null ? (item.Element((XName)"zsfsMc").Value == "null" ? "" : item.Element((XName)"zsfsMc").Value) : "";
                fpsheet.Cells[14 + rowindex, 5].Text = zsfsMc;
                // Column 9 carries two values: its Tag holds sbqxDm from the item record, and its
                // Text holds the deadline found in GetSBQX.
                fpsheet.Cells[14 + rowindex, 9].Tag = item.Element((XName)"sbqxDm") != null ? (item.Element((XName)"sbqxDm").Value == "null" ? ""  : item.Element((XName)"sbqxDm").Value) : "" ; 
                // Takes the first deadline pair whose code equals this item's code. With no match,
                // the deadline cell is left blank.
                string[] obj = mxlist.Find(f => f[0] == zsxmDm);
                fpsheet.Cells[14 + rowindex, 9].Text = obj == null ? "" : obj[1];
                // Uses the period end just written in column 8 as skssqz. When it is found, the
                // whole row, checkbox included, is locked and greyed so it cannot be selected.
                if (IsExistGetSBXXRet(zsxmDm, fpsheet.Cells[14 + rowindex, 8].Text.Trim(), Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxDjxh))
                {
                    listGK.Add(zsxmDm + "|" + zsxmMc);
                    for (int h = 0; h < fpsheet.ColumnCount; h++)
                    {
                        fpsheet.Cells[14 + rowindex, h].Locked = true;
                        fpsheet.Cells[14 + rowindex, h].BackColor = Color.FromArgb(238, 238, 238);
                    }
                }
                rowindex++;
            }
            // When every filled row was already declared the form cannot be used. This includes
            // the case where no item qualified at all, since both counts are then zero.
            if (listGK.Count == rowindex)
            {
                MessageEx.ShowInfoMsg("系统提示：\r\n 所有税费种信息当期已经申报，不能申请延期申报");
                return false;
            }
            else
            {
                if (listGK.Count != 0)
                {
                    // Lists each declared item on its own line before the closing sentence. The
                    // remaining rows stay selectable.
                    string aa = "系统提示：\r\n ";
                    foreach (var item in listGK)
                    {
                        aa = aa + item + "\r\n";
                    }
                    aa = aa + "当期已经申报，不能申请延期申报";
                    MessageEx.ShowInfoMsg(aa);
                }
                return true;
            }




        }

        /// <summary>
        /// 增加一行
        /// </summary>
        private void AddLine()
        {
            // Adds one detail row just above the two footer rows. With 17 rows (one detail row at
            // 14), AddRows(15, 1) gives 18 rows, and the new row is at 18 - 3 = 15.
            FarPoint.Win.Spread.SheetView mySheetView = fpSpread1.ActiveSheet;
            // Ends any open cell edit so the pending value is not lost or written into a shifted
            // row.
            this.fpSpread1.StopCellEditing();
            mySheetView.AddRows(mySheetView.RowCount - 2, 1);
            // Copies row 14, formatting included, into the new row. The loop below then resets
            // values and lock state column by column.
            mySheetView.CopyRange(14, 0, mySheetView.RowCount - 3, 0, 1, mySheetView.ColumnCount, false);
            mySheetView.Rows[mySheetView.RowCount - 3].Height = mySheetView.Rows[14].Height;
            for (int c0 = 0; c0 <= mySheetView.ColumnCount - 1; c0++)
            {
                if (c0 == 0)
                {
                    // The checkbox column starts editable and unchecked. Cell (11, 6) supplies the
                    // background color used for editable cells.
                    mySheetView.Cells[mySheetView.RowCount - 3, c0].Locked = false;
                    mySheetView.Cells[mySheetView.RowCount - 3, c0].Value = false;
                    mySheetView.Cells[mySheetView.RowCount - 3, c0].BackColor = mySheetView.Cells[11, 6].BackColor;
                }
                else if (c0 == 1 || c0 == 2 || c0 == 3 || c0 == 4 || c0 == 6 || c0 == 7 || c0 == 8)
                {
                    // Columns 1–4 and 6–8 are filled by InitSFZ and stay read-only and grey.
                    mySheetView.Cells[mySheetView.RowCount - 3, c0].Locked = true;
                    mySheetView.Cells[mySheetView.RowCount - 3, c0].BackColor = Color.FromArgb(238, 238, 238);
                    mySheetView.Cells[mySheetView.RowCount - 3, c0].Text = "";
                    mySheetView.Cells[mySheetView.RowCount - 3, c0].Value = "";
                }
                else
                {
                    // All other columns, 5, 9 and 10 among them, are left editable and cleared.
                    // InitSFZ then writes 5 and 9.
                    mySheetView.Cells[mySheetView.RowCount - 3, c0].Locked = false;
                    mySheetView.Cells[mySheetView.RowCount - 3, c0].BackColor = mySheetView.Cells[11, 6].BackColor;
                    mySheetView.Cells[mySheetView.RowCount - 3, c0].Text = "";
                    mySheetView.Cells[mySheetView.RowCount - 3, c0].Value = "";
                }
            }
        }

        /// <summary>
        /// 初始化纳税人
        /// </summary>
        /// <returns></returns>
        private bool InitNsrXX()
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Loads a request template, sets the registration number and gdslxDm, and sends
                // the resulting XML.
                xmlDoc.Load(Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\SSSX_WBBYDJ_NSRDJXX_Request.xml"));

                XmlOpr.GetNodeByPath(xmlDoc, "taxML/djxh").InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxDjxh;
                XmlOpr.GetNodeByPath(xmlDoc, "taxML/gdslxDm").InnerText = "1";
                string strXml = xmlDoc.InnerXml.ToString();
                SxParm.GetTranSeq("NSXX");
                //获取信息
                SxResult objResult = new SxSoapClient().Submit_Request("SJJZ.DJ.DJXXCX.Submit", SB_CompressStr.Compress(strXml));
                if (objResult.Flag == false)
                {
                    if (objResult.Value.ToString().Contains("没有查询到相应结果"))
                    {
                        return false;
                    }
                    else
                    {
                        MessageEx.ShowInfoMsg(objResult.Value.ToString());
                        return false;
                    }
                }

                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(objResult.Value);
                XmlElement xmleTax = xmldoc.DocumentElement;
                XmlNodeList xmldoNsrxxGrid = xmleTax.GetElementsByTagName("nsrxxGridlb");
                // A reply without any nsrxxGridlb element counts as a failed lookup.
                if (xmldoNsrxxGrid.Count <= 0)
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示：\r\n\r\n获取纳税人登记信息失败！");
                    WaitFormService.CloseWaitForm();
                    return false;
                }

                FarPoint.Win.Spread.SheetView fpsheet = this.fpSpread1.ActiveSheet;
                // Tax ID and name are read without a null check. A missing node throws and ends up
                // in the catch below.
                fpsheet.Cells[2, 1].Text = XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrxxGrid/nsrxxGridlb/nsrsbh").InnerText;
                fpsheet.Cells[2, 6].Text = XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrxxGrid/nsrxxGridlb/nsrmc").InnerText;


                fpsheet.Cells[3, 1].Text = "税务行政许可(申报征收类)";
                // The cell's Value is set to 0, and its Tag keeps djzclxDm.
                fpsheet.Cells[3, 6].Value = 0;
                fpsheet.Cells[3, 6].Tag = XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrxxGrid/nsrxxGridlb/djzclxDm").InnerText;

                fpsheet.Cells[4, 1].Text = "对纳税人延期缴纳税款的核准";
                // "C" plus the first 14 hex digits of a new GUID ("N" format has 32 digits and no
                // hyphens), giving 15 characters. A new value is made each time the form loads.
                fpsheet.Cells[4, 6].Text = "C" + Guid.NewGuid().ToString("N").Substring(0, 14);

                // These four fields may be absent or hold the literal "null". Either case becomes
                // an empty cell, and CheckInfo later requires row 6 column 1.
                fpsheet.Cells[6, 1].Text = XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrxxGrid/nsrxxGridlb/fddbrxm") == null ? "" : XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrxxGrid/nsrxxGridlb/fddbrxm").InnerText == "null" ? "" : XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrxxGrid/nsrxxGridlb/fddbrxm").InnerText;
                fpsheet.Cells[6, 6].Text = XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrxxGrid/nsrxxGridlb/fddbryddh") == null ? "" : XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrxxGrid/nsrxxGridlb/fddbryddh").InnerText == "null"?"" :XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrxxGrid/nsrxxGridlb/fddbryddh").InnerText;

                fpsheet.Cells[7, 1].Text = XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrxxGrid/nsrxxGridlb/zcdyzbm") == null ? "" : XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrxxGrid/nsrxxGridlb/zcdyzbm").InnerText == "null" ? "" : XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrxxGrid/nsrxxGridlb/zcdyzbm").InnerText;
                fpsheet.Cells[7, 6].Text = XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrxxGrid/nsrxxGridlb/zcdz") == null ? "" : XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrxxGrid/nsrxxGridlb/zcdz").InnerText == "null"?"":XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrxxGrid/nsrxxGridlb/zcdz").InnerText;

                // The last row's column 6 holds the application date in yyyy-MM-dd form. CheckInfo
                // requires it to be non-empty.
                fpsheet.Cells[fpsheet.RowCount - 1, 6].Text = System.DateTime.Now.ToString("yyyy-MM-dd");

                return true;
            }
            catch (Exception ex)
            {

                // The whole exception text is shown, and the form is then disabled by the caller.
                MessageEx.ShowInfoMsg(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void tsbSure_Click(object sender, EventArgs e)
        {
            // Committing edits in both sheets first makes sure CheckInfo and ConstructModel read
            // the values the user just typed.
            this.fpSpread1.StopCellEditing();
            this.fpSpread2.StopCellEditing();
            if (!CheckInfo())
            {
                return;
            }


            try
            {

                // The model must be built before the detail form is created, because that form
                // receives objSX_YQSBMain.
                ConstructModel();
                #region
                frmSX_YQSBSQ_MX frmSX_YQSBSQ_MX = new frmSX_YQSBSQ_MX(this.fpSpread1.ActiveSheet, this.fpSpread2.ActiveSheet, objSX_YQSBMain);
                List<Point> pointlist1 = new List<Point>();
                List<Point> pointlist2 = new List<Point>();


                List<Color> list1 = new List<Color>();
                List<Color> list2 = new List<Color>();

                //备份工作区

                for (int r = 0; r < this.fpSpread1.ActiveSheet.RowCount; r++)
                {
                    for (int c = 0; c < this.fpSpread1.ActiveSheet.ColumnCount; c++)
                    {
                        list1.Add(this.fpSpread1.ActiveSheet.Cells[r, c].BackColor);
                        if (fpSpread1.ActiveSheet.Cells[r, c].Locked == false) pointlist1.Add(new Point(r, c));
                    }
                }

                //备份工作区

                for (int r = 0; r < this.fpSpread2.ActiveSheet.RowCount; r++)
                {
                    for (int c = 0; c < this.fpSpread2.ActiveSheet.ColumnCount; c++)
                    {
                        list2.Add(this.fpSpread2.ActiveSheet.Cells[r, c].BackColor);
                        if (fpSpread2.ActiveSheet.Cells[r, c].Locked == false) pointlist2.Add(new Point(r, c));
                    }
                }
                frmSX_YQSBSQ_MX.ShowDialog();
                // After a submit the toolbar is disabled, so the same application cannot be
                // confirmed twice.
                if (frmSX_YQSBSQ_MX.IsSubmit)
                {
                    toolStrip1.Enabled = false;
                }
                else
                {
                    // Unlocks the cells that were unlocked before the dialog and puts back their
                    // old colors. Index r * ColumnCount + c assumes the row and column counts are
                    // unchanged since the backup.
                    foreach (Point item in pointlist1)
                    {
                        Point point = (Point)item;
                        this.fpSpread1.ActiveSheet.Cells[point.X, point.Y].Locked = false;
                    }

                    for (int r = 0; r < this.fpSpread1.ActiveSheet.RowCount; r++)
                    {
                        for (int c = 0; c < this.fpSpread1.ActiveSheet.ColumnCount; c++)
                        {
                            this.fpSpread1.ActiveSheet.Cells[r, c].BackColor = list1[r * this.fpSpread1.ActiveSheet.ColumnCount + c];
                        }
                    }
                    foreach (Point item in pointlist2)
                    {
                        Point point = (Point)item;
                        this.fpSpread2.ActiveSheet.Cells[point.X, point.Y].Locked = false;
                    }

                    for (int r = 0; r < this.fpSpread2.ActiveSheet.RowCount; r++)
                    {
                        for (int c = 0; c < this.fpSpread2.ActiveSheet.ColumnCount; c++)
                        {
                            this.fpSpread2.ActiveSheet.Cells[r, c].BackColor = list2[r * this.fpSpread2.ActiveSheet.ColumnCount + c];
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// 构造对象
        /// </summary>
        private void ConstructModel()
        {
            // Detail rows run from 14 up to RowCount - 3, which excludes the reason and applicant
            // rows.
            List<SX_YQSBMX> list = new List<SX_YQSBMX>();//延期申报明细
            FarPoint.Win.Spread.SheetView fpsheet = this.fpSpread1.ActiveSheet;
            for (int i = 14; i < fpsheet.RowCount - 2; i++)
            {
                // A checked box converts to 1. Unchecked or locked rows are left out of the model.
                if (fpsheet.Cells[i, 0].Value != null && Convert.ToInt32(fpsheet.Cells[i, 0].Value) == 1)
                {
                    list.Add(new SX_YQSBMX
                    {
                        SqyqsbszDm = fpsheet.Cells[i, 1].Text.Trim().Split('|')[0],//申请延期申报税种
                        Gdsbqx = fpsheet.Cells[i, 9].Text.Trim(),//规定申报期限
                        NsqxDm = fpsheet.Cells[i, 7].Text.Trim().Split('|')[0],//纳税期限
                        Skssqq = fpsheet.Cells[i, 6].Text.Trim(),//税款所属期起
                        Skssqz = fpsheet.Cells[i, 8].Text.Trim(),//税款所属期止
                        SqyqsbpmDm = fpsheet.Cells[i, 2].Text.Trim().Split('|')[0],//税目代码
                        Sqyqsbqx = Convert.ToDateTime(fpsheet.Cells[i, 10].Value).ToString("yyyy-MM-dd"),//申请延期申报期限
                        ZsdlfsDm = fpsheet.Cells[i, 5].Value.ToString()//征收方式
                    });
                }
            }
            objSX_YQSBMain.lst = list;
            // The footer rows are read by position from the end: the last row holds the applicant
            // and the one above it holds the reason.
            objSX_YQSBMain.Sqrmc1 = fpsheet.Cells[fpsheet.RowCount - 1, 1].Text.Trim();
            objSX_YQSBMain.Sqyqsbdly = fpsheet.Cells[fpsheet.RowCount - 2, 1].Text.Trim();

        }

        /// <summary>
        /// 检查数据
        /// </summary>
        /// <returns></returns>
        private bool CheckInfo()
        {
            FarPoint.Win.Spread.SheetView fpsheet = this.fpSpread1.ActiveSheet;
            int count1 = 0;
            // The first pass only counts selected rows, so the "at least one" message comes before
            // any per-row errors.
            for (int i = 14; i < fpsheet.RowCount - 2; i++)
            {
                if (fpsheet.Cells[i, 0].Value != null && Convert.ToInt32(fpsheet.Cells[i, 0].Value) == 1)
                {
                    count1++;
                }
            }
            if (count1 == 0)
            {
                MessageEx.ShowInfoMsg("系统提示：税种至少选一项");
                return false;
            }


            // For each selected row, emptiness is checked for all three dates before any of them
            // is parsed. The first failing row and field produces the message.
            for (int i = 14; i < fpsheet.RowCount - 2; i++)
            {
                if (fpsheet.Cells[i, 0].Value != null && Convert.ToInt32(fpsheet.Cells[i, 0].Value) == 1)
                {
                    if (fpsheet.Cells[i, 6].Text.Trim().Length == 0)
                    {
                        MessageEx.ShowInfoMsg("系统提示：所选税种税款所属期起不能为空");
                        return false;
                    }
                    if (fpsheet.Cells[i, 8].Text.Trim().Length == 0)
                    {
                        MessageEx.ShowInfoMsg("系统提示：所选税种税款所属期止不能为空");
                        return false;
                    }
                    if (fpsheet.Cells[i, 10].Text.Trim().Length == 0)
                    {
                        MessageEx.ShowInfoMsg("系统提示：所选税种申请延期申报期限不能为空");
                        return false;
                    }

                    try
                    {
                        // Only parsability is checked here. The order of start, end and requested
                        // deadline is not compared.
                        System.Convert.ToDateTime(fpsheet.Cells[i, 6].Text.Trim());
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowInfoMsg("系统提示：所选税种税款所属期起必须是日期格式");
                        return false;
                    }
                    try
                    {
                        System.Convert.ToDateTime(fpsheet.Cells[i, 8].Text.Trim());
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowInfoMsg("系统提示：所选税种税款所属期止必须是日期格式");
                        return false;
                    }
                    try
                    {
                        System.Convert.ToDateTime(fpsheet.Cells[i, 10].Text.Trim());
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowInfoMsg("系统提示：所选税种申请延期申报期限必须是日期格式");
                        return false;
                    }

                }
            }


            if (fpsheet.Cells[fpsheet.RowCount - 2, 1].Text.Trim().Length == 0)
            {
                MessageEx.ShowInfoMsg("系统提示：申请延期申报的理由不能为空");
                return false;
            }

            if (fpsheet.Cells[fpsheet.RowCount - 1, 1].Text.Trim().Length == 0)
            {
                MessageEx.ShowInfoMsg("系统提示：申请人不能为空");
                return false;
            }
            if (fpsheet.Cells[6, 1].Text.Trim().Length == 0)
            {
                MessageEx.ShowInfoMsg("系统提示：法定代表人(负责人)姓名不能为空");
                return false;
            }
            if (fpsheet.Cells[fpsheet.RowCount - 1, 6].Text.Trim().Length == 0)
            {
                MessageEx.ShowInfoMsg("系统提示：申请日期必须填写不能为空");
                return false;
            }
            // Only the first attachment row (row 2) must show the uploaded status. Row 3 is
            // optional.
            if (this.fpSpread2.ActiveSheet.Cells[2, 7].Text.Trim() != "已上传")
            {
                MessageEx.ShowInfoMsg("系统提示:附列资料纳税人确有困难不能正常申报的情况说明（扫描件）必须上传");
                return false;
            }
            return true;
        }


        private void fpSpread2_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // Only the button column (8) of the two attachment rows responds.
            if (e.Column == 8 && (e.Row == 2 || e.Row == 3))
            {
                string guid = Guid.NewGuid().ToString("N");
                OpenFileDialog ofdExportFileName = new OpenFileDialog();
                string localFilePath = "";
                ofdExportFileName.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";
                if (ofdExportFileName.ShowDialog() == DialogResult.OK)
                {
                    localFilePath = ofdExportFileName.FileName;

                }
                else
                {
                    // Cancelling the dialog resets the row to the not-uploaded status in black,
                    // even if a file was uploaded for it before.
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                    return;
                }

                int k = 0;
                string ext = string.Empty;

                // The extension is taken from the last '.' with the dot included. A name such as
                // "scan.tar.zip" gives ".zip".
                k = ofdExportFileName.FileName.LastIndexOf('.');
                ext = ofdExportFileName.FileName.Substring(k);

                // The stored name is a fresh 32-digit GUID plus the extension, so each upload gets
                // a new name even when the same file is chosen again.
                string date = guid + ext;

                bool bl = FtpUpload.UploadFileByBW(ofdExportFileName.FileName, date);
                if (bl)
                {

                    // On success, column 7 shows the uploaded status in red, column 10 keeps the
                    // stored name, and column 9 keeps the local source path.
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "已上传";
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(255, 0, 0);
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 10].Text = date;
                    if (!Directory.Exists(Application.StartupPath + "\\\\flzl_temp"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\\\flzl_temp");
                    }
                    string src = ofdExportFileName.FileName;
                    string dst = Application.StartupPath + "\\\\flzl_temp\\\\" + date;
                    bool overwrite = true;
                    // A local copy under the stored name is kept in flzl_temp under the startup
                    // folder. The folder is created on first use, and overwrite lets a repeated
                    // name replace an older file.
                    File.Copy(src, dst, overwrite);
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = src;
                    MessageEx.ShowOkMsg("系统提示：上传成功");
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示：上传失败");
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                    return;
                }
            }
        }

    }
}
