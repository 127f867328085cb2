/*
 * Lets the user pick a document-date range, fetches the matching correction-order records for the
 * current taxpayer and shows them one per row in a spreadsheet grid. When the form is first shown,
 * the grid layout is loaded from an XML file and the range defaults to the start of the current
 * year through today. The search button checks the range, trims the grid back to its caption,
 * header and one template data row, and then calls Get_data. Get_data builds an SQL query, submits
 * it through the SOAP client, parses the XML reply into Records and passes them to Data_Loading.
 * Data_Loading fills rows from index 2 onward, calling Add_Lin to grow the grid, and a cell click
 * highlights the chosen data row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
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

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class CorrectionOrderQueryForm : Form
    {
        public CorrectionOrderQueryForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by the search handler from the pickers as yyyy-MM-dd text and read by Get_data, so
        /// Get_data must only run after the handler has filled them.
        /// </summary>
        private string rq_start = "";
        private string rq_end = "";

        /// <summary>
        /// Holds the rows parsed by the last successful query. Get_data replaces it as a whole and
        /// leaves it unchanged when the query returns no rows or fails.
        /// </summary>
        public List<SW_SX_ZLXQGZ_CX> Records = new List<SW_SX_ZLXQGZ_CX>();

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmCX_WKWSZ_CX_Shown(object sender, EventArgs e)
        {
          

            // Loads the saved grid layout from the application folder, replacing the sheet built
            // in InitializeComponent; the rest of the form treats rows 0 and 1 as caption and
            // headers and writes data from row 2.
            string fpPath = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\XXCX", "SSSX_ZLXQGZ_CX.xml");//xml文件路径
            fpSpread1.Open(fpPath);

            // Builds midnight on the first day of the current year, and today at midnight, by
            // round-tripping through yyyy-MM-dd strings, so the default range has no time part.
            dt_start.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-01-01");
            dt_end.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));

          

        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmTS_SB_Result_Load(object sender, EventArgs e)
        {

        }

        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {

            
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {




            SheetView sheet_View = this.fpSpread1.ActiveSheet;


            // Both dates become zero-padded yyyy-MM-dd strings, so comparing the strings character
            // by character orders them by year, then month, then day, exactly as the dates would
            // be ordered; an equal start and end is allowed.
            rq_start = dt_start.Value.ToString("yyyy-MM-dd");
            rq_end = dt_end.Value.ToString("yyyy-MM-dd");

            if (string.Compare(rq_end, rq_start) < 0)
            {
                MessageEx.ShowWarnMsg("系统提示：" + "\r\n" + "\r\n【开据日期起】不能大于【开据日期止】");
                return;
            }

            // Rows 0 and 1 are caption and headers and row 2 is the styled data row; any rows
            // beyond those three, left by an earlier search, are removed.
            if (sheet_View.RowCount > 3)
            {
                sheet_View.RemoveRows(3, (sheet_View.RowCount - 3));
            }

            // The remaining last row keeps its borders and cell types, but its text and tags are
            // blanked, so a search with no results leaves one empty styled row.
            if (sheet_View.RowCount >= 3)
            {
                for (int k = 0; k < sheet_View.ColumnCount; k++)
                {
                    sheet_View.Cells[sheet_View.RowCount - 1, k].Text = "";
                    sheet_View.Cells[sheet_View.RowCount - 1, k].Tag = "";
                }

            }

            // If creating the wait window throws, it is closed at once and the search still goes
            // on without it.
            try
            {
                //创建等待窗口
                WaitFormService.CreateWaitForm();

            }
            catch
            {
                //关闭等待窗口
                WaitFormService.CloseWaitForm();

            }


            // Get_data closes the wait window on each of its own exit paths; this catch closes it
            // when an exception escapes and shows the exception message as a warning.
            try
            {
                Get_data();
            }
            catch (Exception ex)
            {
                WaitFormService.CloseWaitForm();
                MessageEx.ShowWarnMsg("系统提示：" + "\r\n" + "\r\n" + ex.Message);
            }

        }

        /// <summary>
        /// 添加样式
        /// </summary>
        private void Add_Lin()
        {
            SheetView sheet_View = this.fpSpread1.ActiveSheet;
            // Grows the grid by one styled row while keeping the filled rows in order. Example
            // with data in rows 2 and 3 and row 3 last: inserting at index 3 pushes the old last
            // row to 4, the copy moves its contents and styles back into the new row 3, and row 4
            // is blanked for the next record. The copy includes data as well as styles because the
            // last argument is false.
            sheet_View.AddRows(sheet_View.RowCount - 1, 1);
            sheet_View.CopyRange(sheet_View.RowCount - 1, 0, sheet_View.RowCount - 2, 0, 1, sheet_View.ColumnCount, false);
            for (int k = 0; k < sheet_View.ColumnCount; k++)
            {
                sheet_View.Cells[sheet_View.RowCount - 1, k].Text = "";
                sheet_View.Cells[sheet_View.RowCount - 1, k].Tag = "";
            }

            // Every data row from index 2 to the last is set back to height 30, matching the
            // template row.
            for (int k = 2; k <= sheet_View.RowCount - 1; k++)
            {
                sheet_View.Cells[k, 0].Row.Height = 30;
            }
        }

        /// <summary>
        /// 从服务器获取数据
        /// </summary>
        private void Get_data()
        {

            #region 查询条件拼凑
            StringBuilder sqlList = new StringBuilder();


            Sys_Comp cmp = PublicInfo.Sys_Comp;
            // Joins the correction table, taxpayer registration and violation registration, and
            // turns code columns into display names with scalar subselects; it selects 17 named
            // columns followed by eight empty literals. nvl takes nsr.shxydm when it is not null
            // and nsr.nsrsbh otherwise, and dbms_lob.substr takes at most the first 1333
            // characters of the correction content before to_char.
            sqlList.Append("select nvl(nsr.shxydm,nsr.nsrsbh) nsrsbh,nsr.nsrmc,dj.wfxwbh,dj.wfxwmc,(select wfwzlxmc from HX_CS_QG.cs_jc_wfsdyjcfgx where wfwzxw_dm = dj.sswfsd_dm)sswflx_dm,(select wfwzxwmc from HX_CS_QG.cs_jc_wfsdyjcfgx where wfwzxw_dm = dj.sswfsd_dm) sswfsd_dm,"
                + "(SELECT swryxm FROM HX_DM_ZDY.dm_gy_swry where swry_dm = dj.djr_dm) djr_dm,to_char(dj.djrq,'yyyy-MM-dd') djrq,(select swjgmc from HX_DM_ZDY.dm_gy_swjg  where swjg_dm = dj.djjg_dm) djjg_dm, "
                + "to_char(zl.wszzrq,'yyyy-MM-dd') wszzrq,to_char(dbms_lob.substr(zl.zlxqgznr,1333,1))zlxqgznr,to_char(zl.zlxqgzqx,'yyyy-MM-dd') zlxqgzqx,(select zlxqgzztmc from HX_DM_QG.dm_fz_zlxqgzzt where zlxqgzzt_dm = zl.zlxqgzzt_dm)zlxqgzzt_dm,case zl.sfgz when 'Y' then '是' when 'N' then '否' "
                + "else '' end sfgz,to_char(zl.xhrq,'yyyy-MM-dd') xhrq,(select kzztdjlxmc from HX_DM_QG.dm_dj_kzztdjlx where kzztdjlx_dm = nsr.kzztdjlx_dm),(select swjgmc from HX_DM_ZDY.dm_gy_swjg  where swjg_dm = nsr.zgswj_dm) zgswj_dm,"
                + "(select swjgmc from HX_DM_ZDY.dm_gy_swjg  where swjg_dm = nsr.zgswskfj_dm) zgswskfj_dm ,'','','','','','','',''");
            // Only records for the current company's taxpayer number are selected; a null number
            // becomes an empty string, and single quotes are doubled before the value goes into
            // the literal.
            sqlList.Append(" from hx_fz.fz_zlxqgzxxb zl,hx_dj.dj_nsrxx nsr,hx_fz.fz_sswfxwdj dj where zl.sswfxwdjuuid = dj.sswfxwdjuuid and nsr.djxh= dj.djxh and nsr.nsrsbh = '" + (PublicInfo.Sys_Comp.NSRSBH ?? "").Replace("'", "''") + "'");


            // Document dates are compared as yyyy-MM-dd text, so both bounds are inclusive whole
            // days; only rows with zfbz_1 = 'N' are kept, newest document first.
            sqlList.Append(" and to_char(zl.wszzrq,'yyyy-MM-dd') >='" + rq_start + "' and to_char(zl.wszzrq,'yyyy-MM-dd') <='" + rq_end + "' and zl.zfbz_1 = 'N' order by zl.wszzrq desc");


            #endregion

            #region 获取申报数据
            SxParm.GetTranSeq("WFWZCX");
            // The SQL text is compressed with SB_CompressStr and sent under the interface name
            // SJJZ.TY.CXJK26.Commom. When Flag is true, Value is parsed as XML below; when it is
            // false, Value is shown to the user as a message.
            SxResult dec_data = new SxSoapClient().Submit_Request("SJJZ.TY.CXJK26.Commom", SB_CompressStr.Compress(sqlList.ToString()));
            #endregion

            if (dec_data.Flag)
            {

                XmlDocument xdd = new XmlDocument();
                // With no resolver, external DTDs or entities referenced in the reply are not
                // fetched while the XML loads.
                xdd.XmlResolver = null;
                xdd.LoadXml(dec_data.Value);
                var lstd = new List<SW_SX_ZLXQGZ_CX>();
                XmlElement rootd = xdd.DocumentElement;
                // Each tyCx26Gridlb element is one result row. If there are none, the user is
                // warned and the method returns, leaving Records and the blanked grid as they
                // were.
                XmlNodeList sourceNoded = rootd.GetElementsByTagName("tyCx26Gridlb");
                if (sourceNoded.Count <= 0)
                {
                    MessageEx.ShowWarnMsg("系统提示：" + "\r\n" + "\r\n在当前属期内，没有查询到已开据记录！");
                    WaitFormService.CloseWaitForm();
                    return;
                }
                //纳税人识别号
               
               
                string nsrsbh = "";
                string nsrmc = "";
                string wfxwbh = "";
                string wfxwmc = "";
                string sswflx = "";
                string sswfsd = "";
                string djr = "";
                string djrq = "";
                string djjg = "";
                string wszzrq = "";
                string zlxqgznr = "";
                string zlxqgzqx = "";
                string zlqxgzzt = "";
                string sfgz = "";
                string xhrq = "";
                string kzztdjlx = "";
                string zgswjg = "";
                string zgswjgfj = "";

               

                foreach (XmlNode node in sourceNoded)
                {
                    // Child tags aa through rr map in order to the 18 model fields, from aa to
                    // nsrsbh through rr to zgswjgfj; GetElementsByTagName searches all descendants
                    // and only the first match is used.
                    XmlNodeList n1 = ((XmlElement)node).GetElementsByTagName("aa");

                    XmlNodeList n2 = ((XmlElement)node).GetElementsByTagName("bb");
                    XmlNodeList n3 = ((XmlElement)node).GetElementsByTagName("cc");
                    XmlNodeList n4 = ((XmlElement)node).GetElementsByTagName("dd");
                    XmlNodeList n5 = ((XmlElement)node).GetElementsByTagName("ee");
                    XmlNodeList n6 = ((XmlElement)node).GetElementsByTagName("ff");
                    XmlNodeList n7 = ((XmlElement)node).GetElementsByTagName("gg");
                    XmlNodeList n8 = ((XmlElement)node).GetElementsByTagName("hh");
                    XmlNodeList n9 = ((XmlElement)node).GetElementsByTagName("ii");
                    XmlNodeList n10 = ((XmlElement)node).GetElementsByTagName("jj");
                    XmlNodeList n11 = ((XmlElement)node).GetElementsByTagName("kk");
                    XmlNodeList n12 = ((XmlElement)node).GetElementsByTagName("ll");
                    XmlNodeList n13 = ((XmlElement)node).GetElementsByTagName("mm");
                    XmlNodeList n14 = ((XmlElement)node).GetElementsByTagName("nn");
                    XmlNodeList n15 = ((XmlElement)node).GetElementsByTagName("oo");
                    XmlNodeList n16 = ((XmlElement)node).GetElementsByTagName("pp");
                    XmlNodeList n17 = ((XmlElement)node).GetElementsByTagName("qq");
                    XmlNodeList n18 = ((XmlElement)node).GetElementsByTagName("rr");
                    // A missing tag gives an empty string; the text of a tag that is present is
                    // passed through TS_NULLToEmpty.
                    nsrsbh = n1.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(n1[0].InnerText) : "";
                    nsrmc = n2.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(n2[0].InnerText) : "";
                    wfxwbh = n3.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(n3[0].InnerText) : "";
                    wfxwmc = n4.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(n4[0].InnerText) : "";
                    sswflx = n5.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(n5[0].InnerText) : "";
                    sswfsd = n6.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(n6[0].InnerText) : "";
                    djr = n7.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(n7[0].InnerText) : "";
                    djrq = n8.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(n8[0].InnerText) : "";
                    djjg = n9.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(n9[0].InnerText) : "";
                    wszzrq = n10.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(n10[0].InnerText) : "";
                    zlxqgznr = n11.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(n11[0].InnerText) : "";
                    zlxqgzqx = n12.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(n12[0].InnerText) : "";
                    zlqxgzzt = n13.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(n13[0].InnerText) : "";
                    sfgz = n14.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(n14[0].InnerText) : "";
                    xhrq = n15.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(n15[0].InnerText) : "";
                    kzztdjlx = n16.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(n16[0].InnerText) : "";
                    zgswjg = n17.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(n17[0].InnerText) : "";
                    zgswjgfj = n18.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(n18[0].InnerText) : "";

                    var model = new SW_SX_ZLXQGZ_CX();

                    model = new SW_SX_ZLXQGZ_CX
					{
                        nsrsbh = nsrsbh,

						nsrmc = nsrmc,
						wfxwbh = wfxwbh,
						wfxwmc = wfxwmc,
						sswflx = sswflx,
						sswfsd = sswfsd,
						djr = djr,
						djrq = djrq,
						djjg = djjg,
						wszzrq = wszzrq,
						zlxqgznr = zlxqgznr,
						zlxqgzqx = zlxqgzqx,
						zlqxgzzt = zlqxgzzt,
						sfgz = sfgz,
						xhrq = xhrq,
						kzztdjlx = kzztdjlx,
						zgswjg = zgswjg,
						zgswjgfj= zgswjgfj
						
						
					};
                
                     fpSpread1.StopCellEditing();
                    lstd.Add(model);
                }
                // Records is replaced only after every row has been parsed, so an exception while
                // parsing leaves the previous list in place.
                this.Records = lstd;
                Data_Loading();

                WaitFormService.CloseWaitForm();

            }
            else
            {
                MessageEx.ShowWarnMsg(dec_data.Value);
               WaitFormService.CloseWaitForm();
            }
             
        }

        /// <summary>
        /// 列表数字装载
        /// </summary>
        private void Data_Loading()
        {

            SheetView sheet_View = this.fpSpread1.ActiveSheet;

            if (Records.Count > 0)
            {

                for (int i = 0; i <= Records.Count - 1; i++)
                {
                    // Record i goes to row i+2. The first record reuses the template row, and each
                    // later record first calls Add_Lin so that a row exists for it. With three
                    // records, rows 2, 3 and 4 are filled and the grid has five rows.
                    if (i > 0)
                    {
                        Add_Lin();
                    }

                    sheet_View.Cells[i + 2, 0].Text = Records[i].nsrsbh.ToString();
                    sheet_View.Cells[i + 2, 1].Text = Records[i].nsrmc.ToString();
                    sheet_View.Cells[i + 2, 2].Text = Records[i].wfxwbh.ToString();
                    sheet_View.Cells[i + 2, 3].Text = Records[i].wfxwmc.ToString();
                    sheet_View.Cells[i + 2, 4].Text = Records[i].sswflx.ToString();
                    sheet_View.Cells[i + 2, 5].Text = Records[i].sswfsd.ToString();
                    sheet_View.Cells[i + 2, 6].Text = Records[i].djr.ToString();
                    sheet_View.Cells[i + 2, 7].Text = Records[i].djrq.ToString();
                    sheet_View.Cells[i + 2, 8].Text = Records[i].djjg.ToString();
                    sheet_View.Cells[i + 2, 9].Text = Records[i].wszzrq.ToString();
                    sheet_View.Cells[i + 2, 10].Text = Records[i].zlxqgznr.ToString();
                    sheet_View.Cells[i + 2, 11].Text = Records[i].zlxqgzqx.ToString();
                    sheet_View.Cells[i + 2, 12].Text = Records[i].zlqxgzzt.ToString();
                    sheet_View.Cells[i + 2, 13].Text = Records[i].sfgz.ToString();
                    sheet_View.Cells[i + 2, 14].Text = Records[i].xhrq.ToString();
                    sheet_View.Cells[i + 2, 15].Text = Records[i].kzztdjlx.ToString();
                    sheet_View.Cells[i + 2, 16].Text = Records[i].zgswjg.ToString();
                    sheet_View.Cells[i + 2, 17].Text = Records[i].zgswjgfj.ToString();


                }
            }



        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {

            // Every data row from index 2 onward is reset to white before the new highlight is
            // applied, so at most one row stays marked.
            for (int i = 2; i < fpSpread1.ActiveSheet.Rows.Count; i++)
            {

                fpSpread1.Sheets[0].Rows[i].BackColor = Color.White;
            }
            // Clicks on the column header, or on the caption and header rows 0 and 1, only clear
            // the highlight.
            if (!e.ColumnHeader && e.Row >= 2)
            {
                int rows = e.Row;
                fpSpread1.Sheets[0].Rows[rows].BackColor = System.Drawing.Color.FromArgb(255, 239, 213);
            }



        }
    }
}
