/*
 * Lets the user pick a document-date range and lists the matching records for the current taxpayer
 * in a spreadsheet grid. When the form is shown it loads a sheet template from disk and sets the
 * range to the start of the current year through today. The search button checks the range, trims
 * the grid back to one blank data row, opens a wait form and calls Get_data. Get_data sends a
 * compressed SQL query through the SOAP service, parses the XML reply into Records and hands off
 * to Data_Loading. Data_Loading fills rows from index 2 downward, using Add_Lin for each extra
 * row. Each of the three branches that end Get_data normally closes the wait form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using WaitFormService = Pelbevio.eTax.TaxManagement.ClassLib.WaitFormService;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmCX_ZLXQJN_CX : Form
    {
        #region 共有变量
        /// <summary>
        /// 清册开始日期
        /// </summary>
        private string rq_start = "";
        /// <summary>
        /// 清册结束日期
        /// </summary>
        private string rq_end = "";
        /// <summary>
        /// 取值符合接口的数据信息
        /// </summary>
        public List<SW_SX_ZLXQJN_CX> Records = new List<SW_SX_ZLXQJN_CX>();

        #endregion

        #region 初始化
        /// <summary>
        /// 构造方法
        /// </summary>
        public frmCX_ZLXQJN_CX()
        {
            // Builds the designer layout, whose sheet contents the Shown handler later replaces by
            // opening the XML template.
            InitializeComponent();
        }
        #endregion

        //==============================================
        #region   事件处理方法


        /// <summary>
        /// 读取表样文件并设定默认日期
        /// </summary>
        private void frmCX_WKWSZ_CX_Shown(object sender, EventArgs e)
        {
            // The template path is fixed under the application's startup folder. The rest of the
            // form assumes the loaded sheet keeps row 0 as the title, row 1 as the header and row
            // 2 as the first data row.
            string bbdz = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\XXCX", "SSSX_ZLXQJN_CX.xml");
            fpSpread1.Open(bbdz);
            // Building both values from yyyy-MM-dd strings drops the time part, so the pickers
            // hold midnight of January 1 of the current year and of today.
            dt_start.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-01-01");
            dt_end.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
        }


        /// <summary>
        /// 窗体载入
        /// </summary>
        private void frmTS_SB_Result_Load(object sender, EventArgs e)
        {
            ////绑定ComBox
            List<UnitModel> lstshow = new List<UnitModel>();
            // The combo offers Y, shown as 是, and N, shown as 否. Selecting index 0 picks Y, and
            // disabling the control keeps the user from changing it.
            lstshow.Add(new UnitModel { ValueID = "Y", ShowName = "是" });
            lstshow.Add(new UnitModel { ValueID = "N", ShowName = "否" });
            comboBox1.DataSource = lstshow;
            comboBox1.ValueMember = "ValueID";
            comboBox1.DisplayMember = "ShowName";
            comboBox1.SelectedIndex = 0;
            comboBox1.Enabled = false;
        }

        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {

        }

        /// <summary>
        /// 查询按钮方法，调用接口返回数据信息
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            SheetView sheet = fpSpread1.ActiveSheet;
            // Both dates become fixed-width yyyy-MM-dd strings and are kept in fields that
            // Get_data splices into the query text.
            rq_start = dt_start.Value.ToString("yyyy-MM-dd");
            rq_end = dt_end.Value.ToString("yyyy-MM-dd");
            // With the fixed-width, zero-padded format, string order matches date order: an end in
            // month 03 against a start in month 01 of the same year compares above zero and
            // passes. Equal dates also pass, which gives a one-day range.
            if (string.Compare(rq_end, rq_start) < 0)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n【开据日期起】不能大于【开据日期止】");
                return;
            }
            // Removing every row from index 3 on drops earlier results and keeps the title, the
            // header and one data row. Add_Lin later copies that data row's formatting.
            if (sheet.RowCount > 3)
            {
                sheet.RemoveRows(3, sheet.RowCount - 3); //清除上一次的查询结果
            }
            // The surviving data row still holds the previous first result, so its text and tag
            // are blanked. If the new search finds nothing, the row stays empty.
            if (sheet.RowCount >= 3)
            {
                for (int i = 0; i < sheet.ColumnCount; i++) //清除最后一行
                {
                    sheet.Cells[sheet.RowCount - 1, i].Text = "";
                    sheet.Cells[sheet.RowCount - 1, i].Tag = "";
                }
            }
            // The wait form opens before the blocking service call. If creating it throws, it is
            // closed again and the search carries on without it.
            try
            {
                WaitFormService.CreateWaitForm();
            }
            catch
            {
                WaitFormService.CloseWaitForm();
            }
            // Get_data runs on the UI thread and closes the wait form itself on each of its normal
            // exits.
            Get_data();
        }

        /// <summary>
        /// 加一行
        /// </summary>
        /// <returns></returns>
        private void Add_Lin()
        {
            SheetView sheet = fpSpread1.ActiveSheet;
            // Inserting before the last row pushes the current last row, which already holds the
            // previous record, down by one. The new empty row then sits at RowCount - 2.
            sheet.AddRows(sheet.RowCount - 1, 1);//增加一行
            // The pushed-down row is copied into the new row, formatting and values alike, because
            // the final argument is false. Trace with three rows: the insert at index 2 moves
            // record 0 to row 3, and the copy puts record 0 back in row 2. The last row is then
            // cleared for the caller to fill.
            sheet.CopyRange(sheet.RowCount - 1, 0, sheet.RowCount - 2, 0, 1, sheet.ColumnCount, false);//复制行格式
            for (int i = 0; i < sheet.ColumnCount; i++) //清除最后一行的值
            {
                sheet.Cells[sheet.RowCount - 1, i].Text = "";
                sheet.Cells[sheet.RowCount - 1, i].Tag = "";
            }
            // Every data row from index 2 gets height 30, so added rows match the template's data
            // row.
            for (int i = 2; i <= sheet.RowCount - 1; i++) //设定数据行的行高
            {
                sheet.Cells[i, 0].Row.Height = 30;//设定行高
            }
        }

        /// <summary>
        /// 获取数据，调用接口
        /// </summary>
        private void Get_data()
        {
            StringBuilder sb = new StringBuilder(); //接口请求
            Sys_Comp sys = PublicInfo.Sys_Comp;

            // The query joins three tables on their uuid and djxh keys and resolves codes to names
            // through subselects. The first column falls back to nsrsbh when shxydm is null.
            // Sixteen named columns come first, followed by empty string literals.
            sb.Append(@"select nvl(nsr.shxydm, nsr.nsrsbh) nsrsbh,nsr.nsrmc,dj.wfxwbh,dj.wfxwmc,(select wfwzlxmc from HX_CS_QG.cs_jc_wfsdyjcfgx where wfwzxw_dm = dj.sswfsd_dm) sswflx_dm,(select wfwzxwmc from HX_CS_QG.cs_jc_wfsdyjcfgx where wfwzxw_dm = dj.sswfsd_dm) sswfsd_dm,(SELECT swryxm FROM HX_DM_ZDY.dm_gy_swry where swry_dm = dj.djr_dm) djr_dm, to_char(dj.djrq, 'yyyy-MM-dd') djrq,(select swjgmc from HX_DM_ZDY.dm_gy_swjg where swjg_dm = dj.djjg_dm) djjg_dm,jn.swjgjg || '' || jn.zg || '{' || jn.nh || '}' || jn.wh || '号',jn.xqjnskxxje,to_char(jn.xqjnskqx, 'yyyy-MM-dd') xqjnskqx,to_char(jn.wszzrq, 'yyyy-MM-dd') wszzrq,(select kzztdjlxmc from HX_DM_QG.dm_dj_kzztdjlx where kzztdjlx_dm = nsr.kzztdjlx_dm),(select swjgmc from HX_DM_ZDY.dm_gy_swjg where swjg_dm = nsr.zgswj_dm) zgswj_dm,(select swjgmc from HX_DM_ZDY.dm_gy_swjg where swjg_dm = nsr.zgswskfj_dm) zgswskfj_dm,'','','','','','','','','',''");
            // The current taxpayer's id is embedded as a string literal with each single quote
            // doubled, and a null id is sent as an empty string.
            sb.Append(@" from  hx_fz.fz_zlxqjnsfk jn, hx_fz.fz_sswfxwdj dj, hx_dj.dj_nsrxx nsr where jn.sswfxwdjuuid = dj.sswfxwdjuuid and dj.djxh = nsr.djxh and nsr.nsrsbh = '" + (PublicInfo.Sys_Comp.NSRSBH ?? "").Replace("'", "''") + "'");
            // Date bounds are compared as yyyy-MM-dd text, so both ends are inclusive. Results
            // come newest document date first, and that order carries through Records into the
            // grid.
            sb.Append(@" and to_char(jn.wszzrq,'yyyy-MM-dd') >='" + rq_start + @"' and to_char(jn.wszzrq,'yyyy-MM-dd') <='" + rq_end + @"' order by jn.wszzrq desc");

            //获取大交易流水号
            SxParm.GetTranSeq("WFWZCX");

            SxSoapClient soap = new SxSoapClient();
            // The SQL text is compressed and submitted under a fixed service name. result.Flag
            // reports success, and result.Value holds either the XML reply or the message shown on
            // failure.
            SxResult result = soap.Submit_Request("SJJZ.TY.CXJK26.Commom", SB_CompressStr.Compress(sb.ToString()));

            if (result.Flag)
            {
                #region 解析接口数据
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(result.Value);
                List<SW_SX_ZLXQJN_CX> list = new List<SW_SX_ZLXQJN_CX>();
                XmlElement rootElem = xmlDoc.DocumentElement;
                // Each tyCx26Gridlb element is one result row. If there are none, the user is told
                // no records were found, the wait form closes and the grid keeps its blank data
                // row.
                XmlNodeList xnl = rootElem.GetElementsByTagName("tyCx26Gridlb");
                if (xnl.Count <= 0)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n在当前属期内，没有查询到已开据记录！");
                    WaitFormService.CloseWaitForm();
                    return;
                }
                string nsrsbh = "";
                string nsrmc = "";
                string wfxwbh = "";
                string wfxwmc = "";
                string sswflx = "";
                string sswfsd = "";
                string djr = "";
                string djrq = "";
                string djjg = "";
                string wszg = "";
                string xqjnskje = "";
                string xqjnskqx = "";
                string wszzrq = "";
                string kzztdjlx = "";
                string zgswjg = "";
                string zgswjgfj = "";
                // The sixteen tags aa through pp map, in order, onto the sixteen named query
                // columns and the record fields. A missing tag yields an empty string instead of
                // an exception.
                foreach (XmlNode xn in xnl)
                {
                    XmlNodeList xn1 = ((XmlElement)xn).GetElementsByTagName("aa");
                    XmlNodeList xn2 = ((XmlElement)xn).GetElementsByTagName("bb");
                    XmlNodeList xn3 = ((XmlElement)xn).GetElementsByTagName("cc");
                    XmlNodeList xn4 = ((XmlElement)xn).GetElementsByTagName("dd");
                    XmlNodeList xn5 = ((XmlElement)xn).GetElementsByTagName("ee");
                    XmlNodeList xn6 = ((XmlElement)xn).GetElementsByTagName("ff");
                    XmlNodeList xn7 = ((XmlElement)xn).GetElementsByTagName("gg");
                    XmlNodeList xn8 = ((XmlElement)xn).GetElementsByTagName("hh");
                    XmlNodeList xn9 = ((XmlElement)xn).GetElementsByTagName("ii");
                    XmlNodeList xn10 = ((XmlElement)xn).GetElementsByTagName("jj");
                    XmlNodeList xn11 = ((XmlElement)xn).GetElementsByTagName("kk");
                    XmlNodeList xn12 = ((XmlElement)xn).GetElementsByTagName("ll");
                    XmlNodeList xn13 = ((XmlElement)xn).GetElementsByTagName("mm");
                    XmlNodeList xn14 = ((XmlElement)xn).GetElementsByTagName("nn");
                    XmlNodeList xn15 = ((XmlElement)xn).GetElementsByTagName("oo");
                    XmlNodeList xn16 = ((XmlElement)xn).GetElementsByTagName("pp");
                    // Only the first match of each tag is used. GetElementsByTagName searches all
                    // descendants of the row element, not just its direct children.
                    nsrsbh = xn1.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(xn1[0].InnerText) : "";
                    nsrmc = xn2.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(xn2[0].InnerText) : "";
                    wfxwbh = xn3.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(xn3[0].InnerText) : "";
                    wfxwmc = xn4.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(xn4[0].InnerText) : "";
                    sswflx = xn5.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(xn5[0].InnerText) : "";
                    sswfsd = xn6.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(xn6[0].InnerText) : "";
                    djr = xn7.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(xn7[0].InnerText) : "";
                    djrq = xn8.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(xn8[0].InnerText) : "";
                    djjg = xn9.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(xn9[0].InnerText) : "";
                    wszg = xn10.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(xn10[0].InnerText) : "";
                    xqjnskje = xn11.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(xn11[0].InnerText) : "";
                    xqjnskqx = xn12.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(xn12[0].InnerText) : "";
                    wszzrq = xn13.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(xn13[0].InnerText) : "";
                    kzztdjlx = xn14.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(xn14[0].InnerText) : "";
                    zgswjg = xn15.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(xn15[0].InnerText) : "";
                    zgswjgfj = xn16.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(xn16[0].InnerText) : "";

                    SW_SX_ZLXQJN_CX districtTmp1 = new SW_SX_ZLXQJN_CX();
                    districtTmp1 = new SW_SX_ZLXQJN_CX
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
                        wszg = wszg,
                        xqjnskje = xqjnskje,
                        xqjnskqx = xqjnskqx,
                        wszzrq = wszzrq,
                        kzztdjlx = kzztdjlx,
                        zgswjg = zgswjg,
                        zgswjgfj = zgswjgfj
                    };
                    fpSpread1.StopCellEditing();
                    list.Add(districtTmp1);
                    #endregion

                }
                // Records is replaced rather than appended to, so it holds only the latest
                // search's rows. Because it is public, other code can read it after the search.
                Records = list;

                // Data_Loading relies on the click handler having already reduced the grid to a
                // single blank data row.
                Data_Loading();
                WaitFormService.CloseWaitForm();
            }
            else
            {
                // On failure the service's message text is shown as is.
                MessageEx.ShowWarnMsg(result.Value);
                WaitFormService.CloseWaitForm();
            }

        }

        //解析数据存入gridView方法
        private void Data_Loading()
        {
            SheetView sheet = fpSpread1.ActiveSheet;

            // An empty list leaves the blank data row untouched.
            if (Records.Count > 0)
            {
                // Columns 0 through 15 are written. The seventeenth column is never written and
                // stays blank from the clearing steps in the click handler and Add_Lin.
                for (int i = 0; i <= Records.Count - 1; i++)
                {
                    // The first record goes into the existing row 2, and each later record first
                    // needs Add_Lin. So record i lands in row i + 2; the third record, for
                    // example, lands in row 4.
                    if (i > 0)
                    {
                        Add_Lin();
                    }
                    //纳税人识别号
                    sheet.Cells[i + 2, 0].Text = Records[i].nsrsbh.ToString();
                    //纳税人名称
                    sheet.Cells[i + 2, 1].Text = Records[i].nsrmc.ToString();
                    //违法行为编号
                    sheet.Cells[i + 2, 2].Text = Records[i].wfxwbh.ToString();
                    //违法行为名称
                    sheet.Cells[i + 2, 3].Text = Records[i].wfxwmc.ToString();
                    //税收违法类型
                    sheet.Cells[i + 2, 4].Text = Records[i].sswflx.ToString();
                    //税收违法手段
                    sheet.Cells[i + 2, 5].Text = Records[i].sswfsd.ToString();
                    //登记人员
                    sheet.Cells[i + 2, 6].Text = Records[i].djr.ToString();
                    //登记日期
                    sheet.Cells[i + 2, 7].Text = Records[i].djrq.ToString();
                    //登记机关
                    sheet.Cells[i + 2, 8].Text = Records[i].djjg.ToString();
                    //文书字号
                    sheet.Cells[i + 2, 9].Text = Records[i].wszg.ToString();
                    //限期缴纳税款金额
                    sheet.Cells[i + 2, 10].Text = Records[i].xqjnskje.ToString();
                    //限期缴纳税款期限
                    sheet.Cells[i + 2, 11].Text = Records[i].xqjnskqx.ToString();
                    //文书制作日期
                    sheet.Cells[i + 2, 12].Text = Records[i].wszzrq.ToString();
                    //课征主体登记类型
                    sheet.Cells[i + 2, 13].Text = Records[i].kzztdjlx.ToString();
                    //主管税务机关
                    sheet.Cells[i + 2, 14].Text = Records[i].zgswjg.ToString();
                    //主管税务所
                    sheet.Cells[i + 2, 15].Text = Records[i].zgswjgfj.ToString();

                }
            }
        }

        /// <summary>
        /// 选择行显示颜色
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // Every data row from index 2 is reset to white first, so at most one row stays
            // highlighted. Rows 0 and 1 keep their own colors.
            for (int i = 2; i < fpSpread1.ActiveSheet.Rows.Count; i++)
            {
                fpSpread1.Sheets[0].Rows[i].BackColor = Color.White;
            }
            // A click on the column header, or on the title or header row, only clears the
            // highlight. A click on a data row colors that row.
            if (e.ColumnHeader == false && e.Row >= 2)
            {
                int rowIndex = e.Row;
                fpSpread1.Sheets[0].Rows[rowIndex].BackColor = Color.FromArgb(255, 239, 213);
            }
        }


        #endregion
    }

}
