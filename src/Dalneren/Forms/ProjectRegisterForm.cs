/*
 * Lists the construction projects registered under the current company and opens a detail view for
 * the chosen one. On Shown, the grid layout is loaded from a file. Obtain_JA then sends a SQL
 * query to the service and turns each jaxmGridlb element of the reply into a record in
 * ProjectList. Data_Loading writes one row per record, growing the grid with Add_line. The toolbar
 * button and a double-click both find the active row's record, store it in lst_jaxmdj_Selected,
 * fill BuildingDetailList through Obtain_JAZZMXB, and pass both lists to a modal detail form.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Media;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Excel;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Dalneren.ClassLib;
using SxSoap = Pelbevio.eTax.TaxManagement.ClassLib.SxSoap;
using SxResult = Pelbevio.eTax.TaxManagement.ClassLib.SxResult;
using Pelbevio.eTax.Dalneren.Model;


namespace Pelbevio.eTax.Dalneren.Forms
{
    /// <summary>
    /// 记账企业项目信息查询
    /// </summary>
    public class ProjectRegisterForm : Form
    {
        // 项目代理对象
        public List<SW_SX_JAQYXMDJ> ProjectList = null;
        // 项目代理的Row
        public List<SW_SX_JAQYXMDJ> lst_jaxmdj_Selected = null;
        // 项目转包明细
        public List<PaymentProjectDetail> BuildingDetailList = null;

        /// <summary>
        /// Holds the single Ts_Find button and sits inside panel1, which is docked to the top of
        /// the form.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip1;
        /// <summary>
        /// Its click runs Ts_Find_Click, which performs the same steps as double-clicking a data
        /// row in the grid.
        /// </summary>
        private System.Windows.Forms.ToolStripButton Ts_Find;
        /// <summary>
        /// Fills the space left below panel1 and hosts the grid.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Every row and column index used in this form refers to the active sheet of this grid.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. Data is fetched in the Shown handler, which runs after the
        /// form is first displayed.
        /// </summary>
        public ProjectRegisterForm()
        {
            // Creates the designer sheet with its title, header and template rows before any data
            // arrives.
            InitializeComponent();
        }
        /// <summary>
        /// 加载
        /// </summary>
        private void frmDALNEREN_JAQYXMXX_CX_Shown(object sender, EventArgs e)
        {
            // The layout file is loaded over the designer sheet. The row arithmetic below assumes
            // it keeps the same shape: row 0 title, row 1 headers, row 2 the first data row,
            // columns 0 to 9.
            String layoutPath = Path.Combine(Application.StartupPath + "\\DALNEREN\\BBBY\\BSZLGL\\JZQYXMXXCX", "DALNEREN_JZQYDJXX_CX.xml");
            // Must run before Data_Loading, because Add_line copies formatting from the last row
            // of the sheet loaded here.
            fpSpread1.Open(layoutPath);
            // Order matters: Obtain_JA must fill ProjectList before Data_Loading reads it. If the
            // request fails, ProjectList stays null and the grid keeps only its template row.
            Obtain_JA();
            //数据加载
            Data_Loading();
        }

        /// <summary>
        /// Writes ProjectList into the grid, with record s in row s + 2. A null or empty list
        /// leaves the template row 2 blank.
        /// </summary>
        private void Data_Loading()
        {
            if (ProjectList != null)
            {
                // Rows follow list order, which is the xmdm order returned by the query.
                for (int s = 0; s < ProjectList.Count; s++)
                {
                    // The first record uses the template row 2 that already exists, so a row is
                    // added only from the second record on.
                    if (s > 0)
                    {
                        // Add_line grows the sheet at the bottom, so the new blank row lands
                        // exactly at s + 2. For example, before record 1 the sheet has 3 rows
                        // (title, header, record 0 in row 2); afterwards it has 4, and row 3 is
                        // free.
                        Add_line();
                    }
                    // Status text comes from zt, and for "wc" also from yxbz. A zt outside these
                    // values, or "wc" with a yxbz other than Y or N, leaves column 0 without text.
                    if (ProjectList[s].zt.ToString() == "xf" || ProjectList[s].zt.ToString() == "sc" || ProjectList[s].zt.ToString() == "js")
                    {
                        // Three distinct codes share the pending label. The colour is set on the
                        // cell's ForeColor, so it travels with the row when Add_line copies it.
                        fpSpread1.ActiveSheet.Cells[s + 2, 0].Text = "待审批";
                        fpSpread1.ActiveSheet.Cells[s + 2, 0].ForeColor = Color.Coral;
                    }
                    else if (ProjectList[s].zt.ToString() == "wc" && ProjectList[s].yxbz == "Y")
                    {
                        // When zt is wc, yxbz alone decides between the approved and the voided
                        // label.
                        fpSpread1.ActiveSheet.Cells[s + 2, 0].Text = "已审批";
                        fpSpread1.ActiveSheet.Cells[s + 2, 0].ForeColor = Color.Aqua;
                    }
                    else if (ProjectList[s].zt.ToString() == "wc" && ProjectList[s].yxbz == "N")
                    {
                        fpSpread1.ActiveSheet.Cells[s + 2, 0].Text = "已作废";
                        fpSpread1.ActiveSheet.Cells[s + 2, 0].ForeColor = Color.Red;
                    }
                    else if (ProjectList[s].zt.ToString() == "zx")
                    {
                        // zx and th each get their own label regardless of yxbz.
                        fpSpread1.ActiveSheet.Cells[s + 2, 0].Text = "注销";
                        fpSpread1.ActiveSheet.Cells[s + 2, 0].ForeColor = Color.Red;
                    }
                    else if (ProjectList[s].zt.ToString() == "th")
                    {
                        fpSpread1.ActiveSheet.Cells[s + 2, 0].Text = "已退回";
                        fpSpread1.ActiveSheet.Cells[s + 2, 0].ForeColor = Color.Black;
                    }
                    // This text is one half of the lookup key used by Ts_Find_Click and the
                    // double-click handler. Moving the project code to another column breaks that
                    // lookup.
                    fpSpread1.ActiveSheet.Cells[s + 2, 1].Text = ProjectList[s].xmdm;
                    // The Tag carries bxh so the click handlers can find the exact record together
                    // with the project code in Text.
                    fpSpread1.ActiveSheet.Cells[s + 2, 1].Tag = ProjectList[s].bxh;
                    fpSpread1.ActiveSheet.Cells[s + 2, 2].Text = ProjectList[s].xmmc;
                    // Columns 3 to 5 follow the designer headers for project address, construction
                    // unit name and its identification number.
                    fpSpread1.ActiveSheet.Cells[s + 2, 3].Text = ProjectList[s].xmdz;
                    fpSpread1.ActiveSheet.Cells[s + 2, 4].Text = ProjectList[s].jsdwmc;
                    fpSpread1.ActiveSheet.Cells[s + 2, 5].Text = ProjectList[s].jsdwnsrsbh;
                    // htje is shown exactly as received text, with no number formatting.
                    fpSpread1.ActiveSheet.Cells[s + 2, 6].Text = ProjectList[s].htje;
                    // Column 7 shows xmxz_mc, the name Obtain_JA derives from xmxz, rather than
                    // the code itself.
                    fpSpread1.ActiveSheet.Cells[s + 2, 7].Text = ProjectList[s].xmxz_mc;
                    // kgrq is parsed under the current culture. A value that is not a date throws
                    // here and stops filling the remaining rows.
                    fpSpread1.ActiveSheet.Cells[s + 2, 8].Text = Convert.ToDateTime(ProjectList[s].kgrq).ToString("yyyy-MM-dd");
                    // Column 9 shows the jsfs_mc name, not the raw jsfs code.
                    fpSpread1.ActiveSheet.Cells[s + 2, 9].Text = ProjectList[s].jsfs_mc;
                }
            }
        }

        /// <summary>
        /// 光标添加一行
        /// </summary>
        private void Add_line()
        {
            // Works on whichever sheet is active, which is the same sheet Data_Loading writes to.
            FpSpread T_FpSpread_ss = fpSpread1;
            SheetView T_SheetView_view = T_FpSpread_ss.ActiveSheet;
            // Appends a blank row in three steps. A new row is inserted before the last row, the
            // last row (now pushed down) is copied up into the gap, and the bottom row is blanked.
            // Earlier records keep their order and the new bottom row inherits the formatting.
            // Example: with 3 rows and record 0 in row 2, the insert at 2 gives 4 rows and moves
            // record 0 to row 3. It is copied back to row 2, and row 3 is cleared for record 1.
            T_SheetView_view.AddRows(T_SheetView_view.RowCount - 1, 1);
            // Arguments are source row, source column, target row, target column, row count and
            // column count. The false flag copies formatting and cell types as well as data,
            // across all columns.
            T_SheetView_view.CopyRange(T_SheetView_view.RowCount - 1, 0, T_SheetView_view.RowCount - 2, 0, 1, T_SheetView_view.ColumnCount, false);
            // Covers every column, so no text from the copied record remains, including column 0
            // when no status branch matched for the next record.
            for (int c = 0; c < T_SheetView_view.ColumnCount; c++)
            {
                T_SheetView_view.Cells[T_SheetView_view.RowCount - 1, c].Text = "";
                // Only Text and Tag are cleared. Other cell settings copied from the row above,
                // such as the status ForeColor, stay until Data_Loading overwrites them.
                T_SheetView_view.Cells[T_SheetView_view.RowCount - 1, c].Tag = "";
            }
            // Applies a height of 30 to the header row and every data row, including the one just
            // added. Row 0 keeps its title height.
            for (int rj = 1; rj <= T_SheetView_view.RowCount - 1; rj++)
            {
                // The height is set through each row's first cell, and Row.Height applies to the
                // whole row.
                T_SheetView_view.Cells[rj, 0].Row.Height = 30;
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(object value)
        {
            // Doubling each single quote keeps the value inside the SQL string literal, so "a'b"
            // becomes "a''b".
            return Convert.ToString(value).Replace("'", "''");
        }


        /// <summary>
        /// 项目登记信息
        /// </summary>
        public void Obtain_JA()
        {
            // Supplies FxDjxh, the only filter value used in this query.
            Sys_Comp Sbdq = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;
            StringBuilder bj_sql = new StringBuilder();
            // The parser below reads tags with these column names in lower case, so renaming a
            // column here needs the matching tag change there.
            bj_sql.Append("select A.BXH,A.NSRSBH,A.DJXH, A.NSRMC,A.XMDM,A.XMMC,A.XMDZ,A.JSFS,A.JSDWMC,A.JSDWNSRSBH,A.SGDWMC,A.SGDWNSRSBH,");
            bj_sql.Append("A.XMXZ,A.GCL,A.XMYS,A.HTJE,A.SGXKZFFDW,A.SGXKZBH,A.WGZMBH,A.WGZYXQZ,A.CBFS,A.KGRQ,A.YJJGRQ,A.SJJGRQ,A.SKFS,");
            bj_sql.Append("A.ZQJSZQ,A.ZQJSJE,A.QTSKFSSM,A.HTYDGDSKRQ,A.HTYDGDSKJE,A.JGSWJG,A.XMSWJG,A.ZGKG,A.SGY,A.GLRQQ,A.GLRQZ,A.LRRQ,");
            bj_sql.Append("A.CZY,A.ZT,A.YXBZ,A.KGSWJG,A.JSSWJG,A.JSRY,A.XMSWJGMC,A.FKXMDM,A.FKXMMC,A.XMLB,A.XMXZLX   from DALNEREN_XM_JAXMDJ A ");
            // Only projects of the current company's FxDjxh are returned, and the grid order
            // follows xmdm.
            bj_sql.Append("where A.DJXH='" + SqlText(Sbdq.FxDjxh) + "'  order by xmdm ");
            // A new SxSoap is created for each call, so nothing is kept between requests.
            SxSoap sb_Xml = new SxSoap();
            // The SQL text is compressed and sent to the named service. The result is used only
            // when Flag is set, otherwise ProjectList is left as it was.
            SxResult Sb_xml_info = sb_Xml.Submit_Request("SJJZ.DALNEREN.JAXMDJCX.Commom", SB_CompressStr.Compress(bj_sql.ToString()));
            if (Sb_xml_info.Flag)
            {
                XmlDocument Sb_xml_doc = new XmlDocument();
                // LoadXml throws on malformed reply text. The exception leaves Obtain_JA and the
                // Shown handler, so Data_Loading is never reached.
                Sb_xml_doc.LoadXml(Sb_xml_info.Value);
                // doc is a separate parse of the same markup. The path lookup below runs on this
                // copy, while the records are read from Sb_xml_doc.
                XmlDocument doc = new XmlDocument();
                doc.InnerXml = Sb_xml_doc.InnerXml;
                XmlElement nodeerr = null;
                nodeerr = (XmlElement)SBBW_XmlOpr.GetNodeByPath(doc, "tiripPackage/returnState/returnMessage");
                // A new list is created on every call, so a repeated query never appends to
                // earlier results.
                List<SW_SX_JAQYXMDJ> lst_jaxmdj = new List<SW_SX_JAQYXMDJ>();
                XmlElement root = Sb_xml_doc.DocumentElement;
                // GetElementsByTagName searches all descendants, so each jaxmGridlb element
                // anywhere in the reply becomes one record.
                XmlNodeList gdsbdjsbseznodelist = root.GetElementsByTagName("jaxmGridlb");
                // With no records, ProjectList is not replaced by an empty list and keeps its
                // previous value.
                if (gdsbdjsbseznodelist.Count > 0)
                {
                    #region 项目基本登记信息
                    // Declared once outside the loop and overwritten for each record. Because
                    // strings are immutable, records already built keep their own values.
                    string a_bxh = "";
                    string a_djxh = "";
                    string a_nsrsbh = "";
                    string a_nsrmc = "";
                    string a_xmdm = "";
                    string a_xmmc = "";
                    string a_xmdz = "";
                    string a_jsfs = "";
                    string a_jsfs_mc = "";
                    string a_jsdwmc = "";
                    string a_jsdwnsrsbh = "";
                    string a_sgdwmc = "";
                    string a_sgdwnsrsbh = "";
                    string a_xmxz = "";
                    string a_xmxz_mc = "";
                    string a_gcl = "";
                    string a_xmys = "";
                    string a_htje = "";
                    string a_sgxkzffdw = "";
                    string a_sgxkzbh = ""; string a_wgzmbh = "";
                    string a_wgzyxqz = "";
                    string a_cbfs = "";
                    string a_cbfs_mc = "";
                    string a_kgrq = "";
                    string a_yjjgrq = "";
                    string a_sjjgrq = "";
                    string a_skfs = "";
                    string a_skfs_mc = "";
                    string a_zqjszq = ""; string a_zqjszq_mc = "";
                    string a_zqjsje = "";
                    string a_qtskfssm = "";
                    string a_htydgdskrq = "";
                    string a_htydgdskje = "";
                    string a_jgswjg = ""; string a_xmswjg = "";
                    string a_zgkg = "";
                    string a_sgy = "";
                    string a_glrqq = "";
                    string a_glrqz = "";
                    string a_lrrq = "";
                    string a_yxbz = "";
                    string a_zt = "";
                    string a_xmswjgmc = "";
                    string a_fkxmdm = "";
                    string a_fkxmmc = "";
                    string a_xmlb_mc = ""; string a_xmlb = ""; string a_xmxzlx = "";
                    #endregion
                    // One SW_SX_JAQYXMDJ is built per jaxmGridlb element, in document order.
                    foreach (XmlNode xmlnod in gdsbdjsbseznodelist)
                    {
                        #region
                        // Each lookup is again a descendant search. A tag nested anywhere inside
                        // the record element matches, and [0] takes the first one in document
                        // order.
                        XmlNodeList bxh = ((XmlElement)xmlnod).GetElementsByTagName("bxh");
                        XmlNodeList djxh = ((XmlElement)xmlnod).GetElementsByTagName("djxh");
                        XmlNodeList nsrsbh = ((XmlElement)xmlnod).GetElementsByTagName("nsrsbh");
                        XmlNodeList nsrmc = ((XmlElement)xmlnod).GetElementsByTagName("nsrmc");
                        XmlNodeList xmdm = ((XmlElement)xmlnod).GetElementsByTagName("xmdm");
                        XmlNodeList xmmc = ((XmlElement)xmlnod).GetElementsByTagName("xmmc");
                        XmlNodeList xmdz = ((XmlElement)xmlnod).GetElementsByTagName("xmdz");
                        XmlNodeList jsfs = ((XmlElement)xmlnod).GetElementsByTagName("jsfs");
                        XmlNodeList jsdwmc = ((XmlElement)xmlnod).GetElementsByTagName("jsdwmc");
                        XmlNodeList jsdwnsrsbh = ((XmlElement)xmlnod).GetElementsByTagName("jsdwnsrsbh");
                        XmlNodeList xmxz = ((XmlElement)xmlnod).GetElementsByTagName("xmxz");
                        XmlNodeList gcl = ((XmlElement)xmlnod).GetElementsByTagName("gcl");
                        XmlNodeList xmys = ((XmlElement)xmlnod).GetElementsByTagName("xmys");
                        XmlNodeList htje = ((XmlElement)xmlnod).GetElementsByTagName("htje");
                        XmlNodeList wgzmbh = ((XmlElement)xmlnod).GetElementsByTagName("wgzmbh");
                        XmlNodeList wgzyxqz = ((XmlElement)xmlnod).GetElementsByTagName("wgzyxqz");
                        XmlNodeList cbfs = ((XmlElement)xmlnod).GetElementsByTagName("cbfs");
                        XmlNodeList kgrq = ((XmlElement)xmlnod).GetElementsByTagName("kgrq");
                        XmlNodeList yjjgrq = ((XmlElement)xmlnod).GetElementsByTagName("yjjgrq");
                        XmlNodeList sjjgrq = ((XmlElement)xmlnod).GetElementsByTagName("sjjgrq");
                        XmlNodeList skfs = ((XmlElement)xmlnod).GetElementsByTagName("skfs");
                        XmlNodeList zqjszq = ((XmlElement)xmlnod).GetElementsByTagName("zqjszq");
                        XmlNodeList zqjsje = ((XmlElement)xmlnod).GetElementsByTagName("zqjsje");
                        XmlNodeList qtskfssm = ((XmlElement)xmlnod).GetElementsByTagName("qtskfssm");
                        XmlNodeList htydgdskrq = ((XmlElement)xmlnod).GetElementsByTagName("htydgdskrq");
                        XmlNodeList htydgdskje = ((XmlElement)xmlnod).GetElementsByTagName("htydgdskje");
                        XmlNodeList jgswjg = ((XmlElement)xmlnod).GetElementsByTagName("jgswjg");
                        XmlNodeList xmswjg = ((XmlElement)xmlnod).GetElementsByTagName("xmswjg");
                        XmlNodeList zgkg = ((XmlElement)xmlnod).GetElementsByTagName("zgkg");
                        XmlNodeList sgy = ((XmlElement)xmlnod).GetElementsByTagName("sgy");
                        XmlNodeList glrqq = ((XmlElement)xmlnod).GetElementsByTagName("glrqq");
                        XmlNodeList glrqz = ((XmlElement)xmlnod).GetElementsByTagName("glrqz");
                        XmlNodeList lrrq = ((XmlElement)xmlnod).GetElementsByTagName("lrrq");
                        XmlNodeList yxbz = ((XmlElement)xmlnod).GetElementsByTagName("yxbz");
                        XmlNodeList zt = ((XmlElement)xmlnod).GetElementsByTagName("zt");
                        XmlNodeList xmswjgmc = ((XmlElement)xmlnod).GetElementsByTagName("xmswjgmc");
                        XmlNodeList fkxmdm = ((XmlElement)xmlnod).GetElementsByTagName("fkxmdm");
                        XmlNodeList fkxmmc = ((XmlElement)xmlnod).GetElementsByTagName("fkxmmc");
                        XmlNodeList xmlb = ((XmlElement)xmlnod).GetElementsByTagName("xmlb");
                        XmlNodeList xmxzlx = ((XmlElement)xmlnod).GetElementsByTagName("xmxzlx");
                        // Every tag read here must exist inside each jaxmGridlb record. A missing
                        // one makes [0] null, InnerText throws, and the exception leaves the Shown
                        // handler with nothing loaded into the grid.
                        a_bxh = TS_SX_TextToCode.TS_NULLToEmpty(bxh[0].InnerText); a_nsrsbh = TS_SX_TextToCode.TS_NULLToEmpty(nsrsbh[0].InnerText); a_djxh = TS_SX_TextToCode.TS_NULLToEmpty(djxh[0].InnerText);
                        a_nsrmc = TS_SX_TextToCode.TS_NULLToEmpty(nsrmc[0].InnerText); a_xmdm = TS_SX_TextToCode.TS_NULLToEmpty(xmdm[0].InnerText); a_xmmc = TS_SX_TextToCode.TS_NULLToEmpty(xmmc[0].InnerText); a_xmdz = TS_SX_TextToCode.TS_NULLToEmpty(xmdz[0].InnerText);
                        // The construction unit's name and identification number are copied as
                        // text, without any code lookup.
                        a_jsdwmc = TS_SX_TextToCode.TS_NULLToEmpty(jsdwmc[0].InnerText);
                        a_jsdwnsrsbh = TS_SX_TextToCode.TS_NULLToEmpty(jsdwnsrsbh[0].InnerText);
                        // Each _mc field holds the name the TS_SX_TextToCode helper returns for
                        // the code read just before it.
                        a_jsfs = TS_SX_TextToCode.TS_NULLToEmpty(jsfs[0].InnerText); a_jsfs_mc = TS_SX_TextToCode.TS_STR_JSFS(a_jsfs);
                        // The same code-then-name pairing is used for project nature. Data_Loading
                        // shows xmxz_mc in column 7.
                        a_xmxz = TS_SX_TextToCode.TS_NULLToEmpty(xmxz[0].InnerText); a_xmxz_mc = TS_SX_TextToCode.TS_STR_XMXZ(a_xmxz);
                        a_gcl = TS_SX_TextToCode.TS_NULLToEmpty(gcl[0].InnerText); a_xmys = TS_SX_TextToCode.TS_NULLToEmpty(xmys[0].InnerText); a_htje = TS_SX_TextToCode.TS_NULLToEmpty(htje[0].InnerText);
                        a_wgzmbh = TS_SX_TextToCode.TS_NULLToEmpty(wgzmbh[0].InnerText); a_wgzyxqz = TS_SX_TextToCode.TS_NULLToEmpty(wgzyxqz[0].InnerText);
                        // kgrq is kept as text here. Data_Loading converts it to a date only when
                        // filling column 8.
                        a_cbfs = TS_SX_TextToCode.TS_NULLToEmpty(cbfs[0].InnerText); a_cbfs_mc = TS_SX_TextToCode.TS_STR_CBFS(a_cbfs); a_kgrq = TS_SX_TextToCode.TS_NULLToEmpty(kgrq[0].InnerText);
                        a_yjjgrq = TS_SX_TextToCode.TS_NULLToEmpty(yjjgrq[0].InnerText); a_sjjgrq = TS_SX_TextToCode.TS_NULLToEmpty(sjjgrq[0].InnerText); a_skfs = TS_SX_TextToCode.TS_NULLToEmpty(skfs[0].InnerText);
                        a_skfs_mc = TS_SX_TextToCode.TS_STR_SFKFS(a_skfs); a_zqjszq = TS_SX_TextToCode.TS_NULLToEmpty(zqjszq[0].InnerText);
                        a_zqjszq_mc = TS_SX_TextToCode.TS_STR_ZQJSZQ(a_zqjszq);
                        a_zqjsje = TS_SX_TextToCode.TS_NULLToEmpty(zqjsje[0].InnerText); a_qtskfssm = TS_SX_TextToCode.TS_NULLToEmpty(qtskfssm[0].InnerText); a_htydgdskrq = TS_SX_TextToCode.TS_NULLToEmpty(htydgdskrq[0].InnerText);
                        a_htydgdskje = TS_SX_TextToCode.TS_NULLToEmpty(htydgdskje[0].InnerText); a_xmswjg = TS_SX_TextToCode.TS_NULLToEmpty(xmswjg[0].InnerText);

                        // zt and yxbz together choose the status label and colour in Data_Loading.
                        a_yxbz = TS_SX_TextToCode.TS_NULLToEmpty(yxbz[0].InnerText); a_zt = TS_SX_TextToCode.TS_NULLToEmpty(zt[0].InnerText);
                        a_xmswjgmc = TS_SX_TextToCode.TS_ObjectToString(xmswjgmc[0].InnerText);
                        a_fkxmdm = TS_SX_TextToCode.TS_ObjectToString(fkxmdm[0].InnerText);
                        a_fkxmmc = TS_SX_TextToCode.TS_ObjectToString(fkxmmc[0].InnerText);
                        a_xmlb = TS_SX_TextToCode.TS_ObjectToString(xmlb[0].InnerText);

                        // Depends on a_xmlb from the line before, so these two lines must stay in
                        // this order.
                        a_xmlb_mc = TS_SX_TextToCode.TS_STR_XMLB(a_xmlb);
                        a_xmxzlx = TS_SX_TextToCode.TS_ObjectToString(xmxzlx[0].InnerText);
                        // Every record is a new object filled from the locals of this pass, so
                        // later passes do not change records already in the list.
                        SW_SX_JAQYXMDJ Xm = new SW_SX_JAQYXMDJ
                        {
                            bxh = a_bxh,
                            djxh = a_djxh,
                            nsrsbh = a_nsrsbh,
                            nsrmc = a_nsrmc,
                            xmdm = a_xmdm,
                            xmmc = a_xmmc,
                            xmdz = a_xmdz,
                            jsfs = a_jsfs,
                            jsfs_mc = a_jsfs_mc,
                            jsdwmc = a_jsdwmc,
                            jsdwnsrsbh = a_jsdwnsrsbh,
                            sgdwmc = a_sgdwmc,
                            sgdwnsrsbh = a_sgdwnsrsbh,
                            xmxz =a_xmxz,
                            xmxz_mc = a_xmxz_mc,
                            gcl = a_gcl,
                            xmys = a_xmys,
                            htje = a_htje,
                            sgxkzffdw=a_sgxkzffdw,
                            sgxkzbh = a_sgxkzbh,
                            wgzmbh = a_wgzmbh,
                            wgzyxqz = a_wgzyxqz,
                            cbfs = a_cbfs,
                            cbfs_mc = a_cbfs_mc,
                            kgrq = a_kgrq,
                            yjjgrq=a_yjjgrq,
                            sjjgrq = a_sjjgrq,
                            skfs = a_skfs,
                            skfs_mc = a_skfs_mc,
                            zqjszq = a_zqjszq,
                            zqjszq_mc = a_zqjszq_mc,
                            zqjsje = a_zqjsje,
                            qtskfssm = a_qtskfssm,
                            htydgdskrq = a_htydgdskrq,
                            htydgdskje=a_htydgdskje,
                            jgswjg = a_jgswjg,
                            xmswjg = a_xmswjg,
                            zgkg = a_zgkg,
                            sgy=a_sgy,
                            glrqq = a_glrqq,
                            glrqz = a_glrqz,
                            lrrq = a_lrrq,
                            yxbz = a_yxbz,
                            zt = a_zt,
                            xmswjgmc = a_xmswjgmc,
                            fkxmdm = a_fkxmdm,
                            fkxmmc = a_fkxmmc,
                            xmlb = a_xmlb,
                            xmlb_mc = a_xmlb_mc,
                            xmxzlx = a_xmxzlx


                        };

                        lst_jaxmdj.Add(Xm); //明细 
                        #endregion
                    }
                    // The list is swapped in whole, so a reader never sees a half-filled list.
                    this.ProjectList = lst_jaxmdj;
                }
            }
            else
            {
            }

        }

        /// <summary>
        /// 项目转包明细表数据
        /// </summary>
        public void Obtain_JAZZMXB()
        {
            Sys_Comp Sbdq = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;
            StringBuilder bj_sql = new StringBuilder();
            // The database formats both dates as YYYY-MM-DD text, so lrrq and xgrq arrive ready to
            // display.
            bj_sql.Append(@"select A.BXH,A.LC,A.ZZLX,A.ZZMC,A.ZZBH,A.FZDW,TO_CHAR(A.LRRQ,'YYYY-MM-DD') LRRQ,TO_CHAR(A.XGRQ,'YYYY-MM-DD') XGRQ,A.DWMC,A.DWNSRSBH from DALNEREN_XM_ZZMXB A");
            // Precondition: lst_jaxmdj_Selected holds at least one record, and only the first is
            // queried. Otherwise this throws, which the calling handlers swallow.
            bj_sql.Append(" where A.BXH='" + SqlText(lst_jaxmdj_Selected[0].bxh) + "'  order by LC ");
            SxSoap sb_Xml = new SxSoap();
            // The query sorts by LC, and the list keeps that order because elements are added in
            // document order.
            SxResult Sb_xml_info = sb_Xml.Submit_Request("SJJZ.DALNEREN.XMZZMXCX.Commom", SB_CompressStr.Compress(bj_sql.ToString()));
            if (Sb_xml_info.Flag)
            {
                XmlDocument Sb_xml_doc = new XmlDocument();
                // Malformed reply text throws here. The calling click handler's empty catch hides
                // the exception, and the detail form is not shown.
                Sb_xml_doc.LoadXml(Sb_xml_info.Value);
                XmlDocument doc = new XmlDocument();
                // As in Obtain_JA, this is a second parse of the same markup, used only for the
                // returnMessage path lookup.
                doc.InnerXml = Sb_xml_doc.InnerXml;
                XmlElement nodeerr = null;
                nodeerr = (XmlElement)SBBW_XmlOpr.GetNodeByPath(doc, "tiripPackage/returnState/returnMessage");
                // When rows arrive, this new list replaces BuildingDetailList. The empty and
                // failed paths instead clear the existing list in place.
                List<PaymentProjectDetail> lst_zzmxb = new List<PaymentProjectDetail>();
                XmlElement root = Sb_xml_doc.DocumentElement;
                // This tag name differs from the jaxmGridlb tag used by Obtain_JA. Each matching
                // element anywhere below the root becomes one detail record.
                XmlNodeList gdsbdjsbseznodelist = root.GetElementsByTagName("fkXmdjZzmxbGridlb");
                if (gdsbdjsbseznodelist.Count > 0)
                {
                    string a_bxh = "";
                    string a_lc = "";
                    string a_zzlx = "";
                    string a_zzmc = "";
                    string a_zzbh = ""; ;
                    string a_fzdw = ""; ;
                    string a_lrrq = ""; ;
                    string a_xgrq = ""; ;
                    string a_sgdwmc = ""; ;
                    string a_sgdwnsrsbh = "";
                    // All the a_ variables are reassigned on every pass, so no value carries over
                    // from one record to the next.
                    foreach (XmlNode xmlnod in gdsbdjsbseznodelist)
                    {
                        XmlNodeList bxh = ((XmlElement)xmlnod).GetElementsByTagName("bxh");
                        XmlNodeList lc = ((XmlElement)xmlnod).GetElementsByTagName("lc");
                        XmlNodeList zzlx = ((XmlElement)xmlnod).GetElementsByTagName("zzlx");
                        XmlNodeList zzmc = ((XmlElement)xmlnod).GetElementsByTagName("zzmc");
                        XmlNodeList fzdw = ((XmlElement)xmlnod).GetElementsByTagName("fzdw");
                        XmlNodeList zzbh = ((XmlElement)xmlnod).GetElementsByTagName("zzbh");
                        XmlNodeList lrrq = ((XmlElement)xmlnod).GetElementsByTagName("lrrq");
                        XmlNodeList xgrq = ((XmlElement)xmlnod).GetElementsByTagName("xgrq");
                        XmlNodeList dwmc = ((XmlElement)xmlnod).GetElementsByTagName("dwmc");
                        XmlNodeList dwnsrsbh = ((XmlElement)xmlnod).GetElementsByTagName("dwnsrsbh");
                        // Unlike the project query, each field is read inside its own try. A
                        // missing tag becomes "" for that record instead of aborting the whole
                        // list.
                        try
                        {
                            // For a missing tag, XmlNodeList returns null at index 0. Reading
                            // InnerText then throws a NullReferenceException, which the catch
                            // turns into an empty string.
                            a_bxh = bxh[0].InnerText;
                        }
                        catch { a_bxh = ""; }
                        try
                        {
                            a_lc = lc[0].InnerText;
                        }
                        catch { a_lc = ""; }
                        try
                        {
                            a_zzlx = zzlx[0].InnerText;
                        }
                        catch { a_zzlx = ""; }
                        try
                        {
                            a_zzmc = zzmc[0].InnerText;
                        }
                        catch { a_zzmc = ""; }
                        try
                        {
                            a_fzdw = fzdw[0].InnerText;
                        }
                        catch { a_fzdw = ""; }
                        try
                        {
                            a_zzbh = zzbh[0].InnerText;
                        }
                        catch { a_zzbh = ""; }
                        try
                        {
                            // lrrq and xgrq arrive as formatted text from the query, so no date
                            // parsing happens here, unlike kgrq in Data_Loading.
                            a_lrrq = lrrq[0].InnerText;
                        }
                        catch { a_lrrq = ""; }
                        try
                        {
                            a_xgrq = xgrq[0].InnerText;
                        }
                        catch { a_xgrq = ""; }
                        try
                        {
                            // The reply's dwmc and dwnsrsbh are stored as sgdwmc and sgdwnsrsbh on
                            // the detail record.
                            a_sgdwmc = dwmc[0].InnerText;
                        }
                        catch { a_sgdwmc = ""; }
                        try
                        {
                            a_sgdwnsrsbh = dwnsrsbh[0].InnerText;
                        }
                        catch { a_sgdwnsrsbh = ""; }
                        PaymentProjectDetail Xm = new PaymentProjectDetail();
                        Xm = new PaymentProjectDetail
                        {
                            bxh = a_bxh,
                            lc = a_lc,
                            zzlx = a_zzlx,
                            zzmc = a_zzmc,
                            zzbh = a_zzbh,
                            fzdw = a_fzdw,
                            lrrq = a_lrrq,
                            xgrq = a_xgrq,
                            sgdwmc = a_sgdwmc,
                            sgdwnsrsbh = a_sgdwnsrsbh,
                        };
                        lst_zzmxb.Add(Xm); //明细 
                    }
                    // Replaced only when at least one record came back.
                    this.BuildingDetailList = lst_zzmxb;
                }
                else
                {
                    // With no rows returned, the previous project's list is emptied in place. This
                    // keeps the detail view from showing another project's certificates. If no
                    // earlier list exists it stays null and the detail form receives null.
                    if (BuildingDetailList != null)
                    {
                        BuildingDetailList.Clear();
                    }
                }
            }
            else
            {
                // A failed request is handled the same way as an empty result.
                if (BuildingDetailList != null)
                {
                    BuildingDetailList.Clear();
                }
            }
        }



        /// <summary>
        /// 详细信息查看
        /// </summary>
        private void Ts_Find_Click(object sender, EventArgs e)
        {
            // Indexes 0 and 1 are the title and header rows, so only data rows open a detail view.
            if (fpSpread1.ActiveSheet.ActiveRowIndex > 1)
            {
                // Every failure below ends in the empty catch with no message: a missing match, a
                // failed detail query, or an error in the detail form.
                try
                {
                    // A one-item list is used because Obtain_JAZZMXB and the detail form both take
                    // lists, and only the first entry is queried.
                    List<SW_SX_JAQYXMDJ> lst_jaxmdj_selected = new List<SW_SX_JAQYXMDJ>();
                    // FindIndex scans ProjectList in order and returns the first record matching
                    // the active row's column 1. For example, active row 4 was filled from record
                    // 2 by Data_Loading, so cell [4,1] carries record 2's xmdm as Text and its bxh
                    // as Tag.
                    SW_SX_JAQYXMDJ M_SW_SX_JAQYXMDJ = ProjectList[ProjectList.FindIndex(delegate(SW_SX_JAQYXMDJ o)
                    {
                        // Tag is typed object, so the bxh half of this test compares references,
                        // not string contents. A row is found only when its Tag holds the very
                        // string instance stored in the record's bxh. If FindIndex returns -1, or
                        // ProjectList is null, the indexer throws, the empty catch swallows it,
                        // and no detail view opens.
                        return
                    o.xmdm == fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 1].Text && o.bxh == fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 1].Tag;
                    })];
                    lst_jaxmdj_selected.Add(M_SW_SX_JAQYXMDJ);
                    // Obtain_JAZZMXB reads the selection from this field, so it must be set before
                    // that call.
                    this.lst_jaxmdj_Selected = lst_jaxmdj_selected;
                    //项目转包明细
                    Obtain_JAZZMXB();
                    //详细查看信息界面
                    new frmDALNEREN_JZQYXMXX_Detailed()
                    {
                        // The detail form is modal and receives the same list instances this form
                        // holds.
                        lst_jaqyxmdj = lst_jaxmdj_Selected,
                        lst_xmzzmx = BuildingDetailList
                    }.ShowDialog();
                }
                catch { }
            }
        }

        /// <summary>
        /// 双击详细信息
        /// </summary>
        private void fpSpread1_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Same steps as Ts_Find_Click. Keep the two handlers in step when either changes.
            if (fpSpread1.ActiveSheet.ActiveRowIndex > 1)
            {
                // Uses ActiveRowIndex rather than e.Row, so the record chosen is the sheet's
                // active row.
                try
                {
                    List<SW_SX_JAQYXMDJ> lst_jaxmdj_selected = new List<SW_SX_JAQYXMDJ>();
                    SW_SX_JAQYXMDJ M_SW_SX_JAQYXMDJ = ProjectList[ProjectList.FindIndex(delegate(SW_SX_JAQYXMDJ o)
                    {
                        return
                    o.xmdm == fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 1].Text && o.bxh == fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 1].Tag;
                    })];
                    lst_jaxmdj_selected.Add(M_SW_SX_JAQYXMDJ);
                    // Overwrites any selection left by an earlier click before the detail query
                    // reads it.
                    this.lst_jaxmdj_Selected = lst_jaxmdj_selected;
                    //项目转包明细
                    Obtain_JAZZMXB();
                    //详细查看信息界面
                    new frmDALNEREN_JZQYXMXX_Detailed()
                    {
                        lst_jaqyxmdj = lst_jaxmdj_Selected,
                        lst_xmzzmx = BuildingDetailList
                    }.ShowDialog();
                }
                catch { }
            }
        }

        /// <summary>
        /// Moves a light-orange highlight to the clicked data row without changing the selection
        /// used by the detail handlers.
        /// </summary>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Row 0 is the title and row 1 the headers, so only data rows get highlighted.
            if (e.ColumnHeader == false && e.Row > 1)  //不是表头并且存在行
            {
                // Guards the reset loop against a sheet with no rows.
                if (fpSpread1.Sheets[0].Rows.Count > 0)  //存在行
                {
                    // Resets row-level BackColor on every row, title and header included, before
                    // the clicked row is coloured.
                    for (int i = 0; i < fpSpread1.Sheets[0].Rows.Count; i++)
                    {
                        fpSpread1.Sheets[0].Rows[i].BackColor = Color.White;//先恢复原来的背景色，防止将所有的行设置为选中状态。
                    }
                    int rowindex = e.Row;
                    // Only the clicked row keeps the highlight, because every row was reset to
                    // white just before.
                    fpSpread1.Sheets[0].Rows[rowindex].BackColor = Color.FromArgb(255, 239, 213);

                }
            }
        }

        /// <summary>
        /// components is disposed only when Dispose is called with disposing true. base.Dispose
        /// then releases the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer sheet: 10 columns and 3 rows, with the title in row 0, headers in row 1 and the
        /// single data template in row 2. Add_line copies that template row for each further
        /// record.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder1 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
            FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder2 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
            FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder3 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
            FarPoint.Win.Spread.CellType.TextCellType textCellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder4 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
            FarPoint.Win.Spread.CellType.TextCellType textCellType8 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder5 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
            FarPoint.Win.Spread.CellType.TextCellType textCellType9 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder6 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
            FarPoint.Win.Spread.CellType.TextCellType textCellType10 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder7 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
            FarPoint.Win.Spread.CellType.TextCellType textCellType11 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder8 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
            FarPoint.Win.Spread.CellType.TextCellType textCellType12 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder9 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
            FarPoint.Win.Spread.CellType.TextCellType textCellType13 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder10 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
            FarPoint.Win.Spread.CellType.TextCellType textCellType14 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder11 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
            FarPoint.Win.Spread.CellType.TextCellType textCellType15 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder12 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
            FarPoint.Win.Spread.CellType.TextCellType textCellType16 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder13 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
            FarPoint.Win.Spread.CellType.TextCellType textCellType17 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder14 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
            FarPoint.Win.Spread.CellType.TextCellType textCellType18 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder15 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
            FarPoint.Win.Spread.CellType.TextCellType textCellType19 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder16 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
            FarPoint.Win.Spread.CellType.TextCellType textCellType20 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder17 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
            FarPoint.Win.Spread.CellType.TextCellType textCellType21 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder18 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
            FarPoint.Win.Spread.CellType.TextCellType textCellType22 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder19 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
            FarPoint.Win.Spread.CellType.TextCellType textCellType23 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder20 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
            FarPoint.Win.Spread.CellType.TextCellType textCellType24 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Ts_Find = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Ts_Find});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1092, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // Ts_Find
            // 
            this.Ts_Find.Image = global::Pelbevio.eTax.Dalneren.Forms.Properties.Resources.Image25;
            this.Ts_Find.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Ts_Find.Name = "Ts_Find";
            this.Ts_Find.Size = new System.Drawing.Size(76, 22);
            this.Ts_Find.Text = "查看明细";
            this.Ts_Find.Click += new System.EventHandler(this.Ts_Find_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.fpSpread1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 29);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1092, 665);
            this.panel2.TabIndex = 5;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, 建筑工程项目登记表";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(1092, 665);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellDoubleClick);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 10;
            this.fpSpread1_Sheet1.RowCount = 3;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).CellType = textCellType1;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).ColumnSpan = 10;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Value = "建筑工程项目登记表";
            this.fpSpread1_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).CellType = textCellType2;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).Locked = false;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).Value = "房地产企业项目信息";
            this.fpSpread1_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).CellType = textCellType3;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).Value = "房地产企业项目信息";
            this.fpSpread1_Sheet1.Cells.Get(0, 3).CellType = textCellType4;
            this.fpSpread1_Sheet1.Cells.Get(0, 3).Value = "房地产企业项目信息";
            this.fpSpread1_Sheet1.Cells.Get(0, 4).Value = "房地产企业项目信息";
            this.fpSpread1_Sheet1.Cells.Get(0, 5).Value = "房地产企业项目信息";
            this.fpSpread1_Sheet1.Cells.Get(0, 6).Value = "房地产企业项目信息";
            this.fpSpread1_Sheet1.Cells.Get(0, 7).Value = "房地产企业项目信息";
            this.fpSpread1_Sheet1.Cells.Get(0, 9).Value = "房地产企业项目信息";
            this.fpSpread1_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Border = complexBorder1;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).CellType = textCellType5;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Value = "项目状态";
            this.fpSpread1_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Border = complexBorder2;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).CellType = textCellType6;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Value = "项目代码";
            this.fpSpread1_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(1, 2).Border = complexBorder3;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).CellType = textCellType7;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).Value = "项目名称";
            this.fpSpread1_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(1, 3).Border = complexBorder4;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).CellType = textCellType8;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).Value = "项目地址";
            this.fpSpread1_Sheet1.Cells.Get(1, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(1, 4).Border = complexBorder5;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).CellType = textCellType9;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).Value = "建设单位名称";
            this.fpSpread1_Sheet1.Cells.Get(1, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(1, 5).Border = complexBorder6;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).CellType = textCellType10;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).Value = "建设单位识别号";
            this.fpSpread1_Sheet1.Cells.Get(1, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 6).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(1, 6).Border = complexBorder7;
            this.fpSpread1_Sheet1.Cells.Get(1, 6).CellType = textCellType11;
            this.fpSpread1_Sheet1.Cells.Get(1, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 6).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 6).Value = "项目合同金额";
            this.fpSpread1_Sheet1.Cells.Get(1, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 7).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(1, 7).Border = complexBorder8;
            this.fpSpread1_Sheet1.Cells.Get(1, 7).CellType = textCellType12;
            this.fpSpread1_Sheet1.Cells.Get(1, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 7).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 7).Value = "项目性质";
            this.fpSpread1_Sheet1.Cells.Get(1, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 8).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(1, 8).Border = complexBorder9;
            this.fpSpread1_Sheet1.Cells.Get(1, 8).CellType = textCellType13;
            this.fpSpread1_Sheet1.Cells.Get(1, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 8).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 8).Value = "开工日期";
            this.fpSpread1_Sheet1.Cells.Get(1, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 9).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(1, 9).Border = complexBorder10;
            this.fpSpread1_Sheet1.Cells.Get(1, 9).CellType = textCellType14;
            this.fpSpread1_Sheet1.Cells.Get(1, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 9).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 9).Value = "计税方法";
            this.fpSpread1_Sheet1.Cells.Get(1, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).Border = complexBorder11;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).CellType = textCellType15;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).Border = complexBorder12;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).CellType = textCellType16;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).Border = complexBorder13;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).CellType = textCellType17;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).Border = complexBorder14;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).CellType = textCellType18;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).Border = complexBorder15;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).CellType = textCellType19;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 5).Border = complexBorder16;
            this.fpSpread1_Sheet1.Cells.Get(2, 5).CellType = textCellType20;
            this.fpSpread1_Sheet1.Cells.Get(2, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 5).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 6).Border = complexBorder17;
            this.fpSpread1_Sheet1.Cells.Get(2, 6).CellType = textCellType21;
            this.fpSpread1_Sheet1.Cells.Get(2, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 6).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 7).Border = complexBorder18;
            this.fpSpread1_Sheet1.Cells.Get(2, 7).CellType = textCellType22;
            this.fpSpread1_Sheet1.Cells.Get(2, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 7).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 8).Border = complexBorder19;
            this.fpSpread1_Sheet1.Cells.Get(2, 8).CellType = textCellType23;
            this.fpSpread1_Sheet1.Cells.Get(2, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 9).Border = complexBorder20;
            this.fpSpread1_Sheet1.Cells.Get(2, 9).CellType = textCellType24;
            this.fpSpread1_Sheet1.Cells.Get(2, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 9).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 72F;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 172F;
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 200F;
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 200F;
            this.fpSpread1_Sheet1.Columns.Get(4).Width = 132F;
            this.fpSpread1_Sheet1.Columns.Get(5).Width = 110F;
            this.fpSpread1_Sheet1.Columns.Get(6).Width = 110F;
            this.fpSpread1_Sheet1.Columns.Get(7).Width = 110F;
            this.fpSpread1_Sheet1.Columns.Get(8).Width = 110F;
            this.fpSpread1_Sheet1.Columns.Get(9).Width = 110F;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.Rows.Get(0).Height = 75F;
            this.fpSpread1_Sheet1.Rows.Get(0).Locked = true;
            this.fpSpread1_Sheet1.Rows.Get(1).Height = 30F;
            this.fpSpread1_Sheet1.Rows.Get(1).Locked = false;
            this.fpSpread1_Sheet1.Rows.Get(2).Height = 30F;
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1092, 29);
            this.panel1.TabIndex = 4;
            // 
            // ProjectRegisterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1092, 694);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "frmDALNEREN_JAQYXMXX_CX";
            this.Text = "frmDALNEREN_JAQYXMXX_CX";
            this.Shown += new System.EventHandler(this.frmDALNEREN_JAQYXMXX_CX_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
