/*
 * Lists the PaymentProjectRecord entries of the current taxpayer in a spreadsheet and opens a
 * detail view for one of them. On Shown, the sheet template is opened. Obtain_FK then sends a
 * compressed query keyed by the taxpayer's DJXH to the SxSoap service and parses the reply into
 * lst_fkxmdj. Data_Loading writes those records into the sheet from row 2 on, growing the sheet
 * with Add_line. A click highlights a data row. A double-click or the find action looks up the
 * matching record and stores it in lst_fkxmdj_Selected. Obtain_FKZZMXB then fetches its detail
 * rows into lst_zzmxb, and both are shown in frmDALNEREN_FDCXMXX_Detailed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Dalneren.ClassLib;
using SxSoap = Pelbevio.eTax.TaxManagement.ClassLib.SxSoap;
using SxResult = Pelbevio.eTax.TaxManagement.ClassLib.SxResult;
using Pelbevio.eTax.Dalneren.Model;
using Pelbevio.eTax.Common.Model;

using System.IO;

using System.Xml.XPath;

namespace Pelbevio.eTax.Dalneren.Forms
{
    public partial class frmDALNEREN_FDCXMXX_CX : System.Windows.Forms.Form
    {
        /// <summary>
        /// Filled by Obtain_FK, but replaced only when a reply holds at least one record; otherwise
        /// any earlier value stays, null at first. Data_Loading and both row lookups read it.
        /// </summary>
        public List<PaymentProjectRecord> lst_fkxmdj;
        /// <summary>
        /// Holds the one record picked in the grid. Obtain_FKZZMXB reads the bxh of its first
        /// element, so it must be set before that call.
        /// </summary>
        public List<PaymentProjectRecord> lst_fkxmdj_Selected;
        /// <summary>
        /// Detail rows of the selected record. A later empty or failed query clears this list in
        /// place, and it stays null if no query ever succeeded.
        /// </summary>
        public List<PaymentProjectDetail> lst_zzmxb;
        public frmDALNEREN_FDCXMXX_CX()
        {
            InitializeComponent();
        }

        private void frmDALNEREN_FDCXMXX_CX_Shown(object sender, EventArgs e)
        {
            // The template must be opened before the data is loaded: the code treats its rows 0
            // and 1 as headings and fills data from row 2 on.
            String xmlPath = Path.Combine(Application.StartupPath + "\\DALNEREN\\BBBY\\BSZLGL\\FDCXMXXCX", "DALNEREN_FDCXMXX_CX.xml");
            this.fpSpread1.Open(xmlPath);
          
            // The order matters because Data_Loading reads lst_fkxmdj, which this call fills.
            Obtain_FK();
            Data_Loading();          
        }

        private void Data_Loading()
        {   
              // Record i goes to sheet row i+2. The first record uses the template's existing data
              // row, and each later one calls Add_line first; e.g. three records fill rows 2, 3
              // and 4 after two Add_line calls. Nothing is written when no records were loaded.
              if (lst_fkxmdj != null)
              {
                  for (int i = 0; i < lst_fkxmdj.Count; i++)
                  {
                      if (i > 0)
                      {
                          Add_line();
                      }
                      this.fpSpread1.ActiveSheet.Cells[i + 2, 1].Text = lst_fkxmdj[i].xmdm.ToString();
                      // The Tag keeps the record's bxh beside its visible xmdm, so the click
                      // handlers can find the same record again from the row.
                      this.fpSpread1.ActiveSheet.Cells[i + 2, 1].Tag = lst_fkxmdj[i].bxh.ToString();
                      this.fpSpread1.ActiveSheet.Cells[i + 2, 2].Text = lst_fkxmdj[i].xmmc.ToString();
                      this.fpSpread1.ActiveSheet.Cells[i + 2, 3].Text = lst_fkxmdj[i].nsrsbh.ToString();
                      this.fpSpread1.ActiveSheet.Cells[i + 2, 4].Text = lst_fkxmdj[i].nsrmc.ToString();
                      this.fpSpread1.ActiveSheet.Cells[i + 2, 5].Text = lst_fkxmdj[i].jzmj.ToString();
                      this.fpSpread1.ActiveSheet.Cells[i + 2, 6].Text = lst_fkxmdj[i].fwts.ToString();
                      this.fpSpread1.ActiveSheet.Cells[i + 2, 7].Text = lst_fkxmdj[i].xmztze.ToString();
                      this.fpSpread1.ActiveSheet.Cells[i + 2, 8].Text = lst_fkxmdj[i].zdmj.ToString();
                      this.fpSpread1.ActiveSheet.Cells[i + 2, 9].Text = lst_fkxmdj[i].rjl.ToString();
                      // A null or empty date leaves the cell blank. Any other value is parsed by
                      // Convert.ToDateTime and shown as yyyy-MM-dd, so text that does not parse
                      // throws here.
                      this.fpSpread1.ActiveSheet.Cells[i + 2, 10].Text = string.IsNullOrEmpty(Convert.ToString(lst_fkxmdj[i].kgrq)) ? "" : Convert.ToDateTime(lst_fkxmdj[i].kgrq).ToString("yyyy-MM-dd");
                      this.fpSpread1.ActiveSheet.Cells[i + 2, 11].Text = string.IsNullOrEmpty(Convert.ToString(lst_fkxmdj[i].yjjgrq)) ? "" : Convert.ToDateTime(lst_fkxmdj[i].yjjgrq).ToString("yyyy-MM-dd");
                      this.fpSpread1.ActiveSheet.Cells[i + 2, 12].Text = lst_fkxmdj[i].jsfs.ToString();
                      this.fpSpread1.ActiveSheet.Cells[i + 2, 13].Text = lst_fkxmdj[i].fkfs.ToString();


                      // Column 0 shows a status taken from zt and yxbz. xf, sc and js show pending
                      // approval in coral; wc with Y shows approved in aqua; wc with N shows
                      // voided in red; zx shows cancelled in red; th shows returned in black. Any
                      // other combination leaves column 0 as it was.
                      if (lst_fkxmdj[i].zt.ToString() == "xf" || lst_fkxmdj[i].zt.ToString() == "sc" || lst_fkxmdj[i].zt.ToString() == "js")
                      {
                          this.fpSpread1.ActiveSheet.Cells[i + 2, 0].Text = "待审批";
                          this.fpSpread1.ActiveSheet.Cells[i + 2, 0].ForeColor = Color.Coral;
                      }
                      else if (lst_fkxmdj[i].zt.ToString() == "wc" && lst_fkxmdj[i].yxbz == "Y")
                      {
                          this.fpSpread1.ActiveSheet.Cells[i + 2, 0].Text = "已审批";
                          this.fpSpread1.ActiveSheet.Cells[i + 2, 0].ForeColor = Color.Aqua;
                      }
                      else if (lst_fkxmdj[i].zt.ToString() == "wc" && lst_fkxmdj[i].yxbz == "N")
                      {
                          this.fpSpread1.ActiveSheet.Cells[i + 2, 0].Text = "已作废";
                          this.fpSpread1.ActiveSheet.Cells[i + 2, 0].ForeColor = Color.Red;
                      }
                      else if (lst_fkxmdj[i].zt.ToString() == "zx")
                      {
                          this.fpSpread1.ActiveSheet.Cells[i + 2, 0].Text = "注销";
                          this.fpSpread1.ActiveSheet.Cells[i + 2, 0].ForeColor = Color.Red;
                      }
                      else if (lst_fkxmdj[i].zt.ToString() == "th")
                      {
                          this.fpSpread1.ActiveSheet.Cells[i + 2, 0].Text = "已退回";
                          this.fpSpread1.ActiveSheet.Cells[i + 2, 0].ForeColor = Color.Black;
                      }



                  }                                  
              }
        }

        private void Add_line()
        {
            FarPoint.Win.Spread.SheetView sheet = this.fpSpread1.ActiveSheet;
            // AddRows inserts a blank row just before the last row, so the last row, the one
            // filled most recently, moves down by one.
            sheet.AddRows((sheet.RowCount) - 1, 1);
            // Copies the moved last row back up into the inserted row across every column, so that
            // row keeps the earlier record; e.g. with rows 0 to 2, inserting at 2 gives rows 0 to
            // 3, and row 3 is copied into row 2.
            sheet.CopyRange((sheet.RowCount) - 1, 0, sheet.RowCount - 2, 0, 1, sheet.ColumnCount, false);
            // The last row is then emptied, Tag included. It is the row Data_Loading writes next
            // when the template holds exactly one data row after its two heading rows.
            for (int m = 0; m < sheet.ColumnCount; m++)
            {
                sheet.Cells[sheet.RowCount - 1, m].Text = "";
                sheet.Cells[sheet.RowCount - 1, m].Tag = "";
            }
            // Every row from 1 to the last gets height 30, so newly added rows match; row 0 keeps
            // its template height.
            for (int i = 1; i <= (sheet.RowCount - 1); i++)
            {
                sheet.Cells[i, 0].Row.Height = 30;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted literal it is pasted
        /// into; e.g. a'b becomes a''b. A null value becomes an empty string through
        /// Convert.ToString.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        public void Obtain_FK()
        {
            Sys_Comp sys_comp = PublicInfo.Sys_Comp;

            StringBuilder strSql = new StringBuilder();

            strSql.Append("select A.BXH,A.NSRSBH,A.DJXH, A.NSRMC,A.XMDM,A.XMMC,A.XMDZ,A.JSDWMC,A.JSDWNSRSBH,A.SGDWMC,A.SGDWNSRSBH,");
            strSql.Append("A.TDSYZFFDW,A.TDSYZBH,A.GHXKZFFDW,A.GHXKZBH,A.XSXKZFFDW,A.XSXKZBH,A.JSYDGHXKZFFDW,A.JSYDGHXKZBH,");
            strSql.Append("A.SGXKZFFJG,A.SGXKZBH,A.JZMJ,A.FWTS,A.XMZTZE,A.GCZZJ,A.ZDMJ,A.KGRQ,A.YJJGRQ,A.SJJGRQ,A.YJXSRQ,");
            strSql.Append("A.JSFS,A.ZQJSZQ,A.ZFTDZRJ,A.XZFZFFY,A.XDWGRZFY,A.CSJCSSPTF,A.FKFS,A.ZQJSJE,A.QTSKFSSM,A.HTYDGDSKRQ,A.HTYDGDSKJE,");
            strSql.Append("A.JGSWJG,A.XMSWJG,A.ZGKG,A.SGY,A.GLRQQ,A.GLRQZ,A.LRRQ,A.CZY,A.RJL,A.ZT,A.YXBZ,A.XMXZ from DALNEREN_XM_FKXMDJ A ");
            // The taxpayer key FxDjxh comes from the shared PublicInfo.Sys_Comp. Only that
            // taxpayer's rows are asked for, sorted by xmdm.
            strSql.Append("where A.DJXH='" + EscapeSqlValue(sys_comp.FxDjxh) + "'  order by xmdm ");

            SxSoap webTest = new SxSoap();

            // The SQL text is compressed and sent under the named service id. Only a reply with
            // Flag true is parsed; on failure lst_fkxmdj is left untouched.
            SxResult sxresult = webTest.Submit_Request("SJJZ.DALNEREN.FKXMDJCX.Commom", SB_CompressStr.Compress(strSql.ToString()));

            if (sxresult.Flag == true)
            {
                XmlDocument doc = new XmlDocument();
                // Nothing in this method catches a malformed reply, so a parse error here leaves
                // the method with an exception.
                doc.LoadXml(sxresult.Value);

                XmlDocument tem = new XmlDocument();
                tem.InnerXml = doc.InnerXml;

                XmlNode xmlNode = SBBW_XmlOpr.GetNodeByPath(tem, "tiripPackage/returnState/returnMessage");

                List<PaymentProjectRecord> A_data = new List<PaymentProjectRecord>();

                XmlElement xn = doc.DocumentElement;

                // GetElementsByTagName searches all descendants, so each fkxmGridlb element
                // anywhere in the reply becomes one record, in document order.
                XmlNodeList nodeList = xn.GetElementsByTagName("fkxmGridlb");

                // These locals are declared outside the loop, but each is reassigned in its try or
                // its catch for every element. No value carries over from one record to the next.
                String nsrsbh = "", djxh = "", nsrmc = "", xmdm = "", xmmc = "", xmdz = "", jsdwmc = "", jsdwnsrsbh = "", sgdwmc = "", sgdwnsrsbh = "",
                                tdsyzffdw = "", tdsyzbh = "", ghxkzkfdw = "", ghxkzbh = "", xsxkzfzjg = "", xsxkzbh = "", jsydghxkzffdw = "", jsydghxkzbh = "", sgxkzffjg = "",
                                sgxkzbh = "", jzmj = "", fwts = "", xmztze = "", ggzzj = "", zdmj = "", kgrq = "", yjjgrq = "", sjjgrq = "", yjxsrq = "", jsfs = "", jsfs_dm = "",
                                zqjszq = "", zqjszq_dm = "", zftdzrj = "", xzfzffy = "", xdwgrzfy = "", csjcssptf = "", fkfs = "", fkfs_dm = "", zqjsje = "", qtskfssm = "",
                                rjl = "", zt = "", bxh = "", yxbz = "", xmxz_dm = "";
                if (nodeList.Count >= 1)
                {
                    foreach (XmlNode node in nodeList)
                    {
                        // Each lookup also searches the descendants of the record element, and
                        // only the first match, index 0, is used below.
                        XmlNodeList onsrsbh = ((XmlElement)node).GetElementsByTagName("nsrsbh");
                        XmlNodeList odjxh = ((XmlElement)node).GetElementsByTagName("djxh");
                        XmlNodeList onsrmc = ((XmlElement)node).GetElementsByTagName("nsrmc");
                        XmlNodeList oxmdm = ((XmlElement)node).GetElementsByTagName("xmdm");
                        XmlNodeList oxmmc = ((XmlElement)node).GetElementsByTagName("xmmc");
                        XmlNodeList oxmdz = ((XmlElement)node).GetElementsByTagName("xmdz");
                        XmlNodeList ojsdwmc = ((XmlElement)node).GetElementsByTagName("jsdwmc");
                        XmlNodeList ojsdwnsrsbh = ((XmlElement)node).GetElementsByTagName("jsdwnsrsbh");
                        XmlNodeList osgdwmc = ((XmlElement)node).GetElementsByTagName("sgdwmc");
                        XmlNodeList osgdwnsrsbh = ((XmlElement)node).GetElementsByTagName("sgdwnsrsbh");

                        XmlNodeList otdsyzffdw = ((XmlElement)node).GetElementsByTagName("tdsyzffdw");
                        XmlNodeList otdsyzbh = ((XmlElement)node).GetElementsByTagName("tdsyzbh");
                        XmlNodeList oghxkzffdw = ((XmlElement)node).GetElementsByTagName("ghxkzffdw");
                        XmlNodeList oghxkzbh = ((XmlElement)node).GetElementsByTagName("ghxkzbh");
                        XmlNodeList oxsxkzffdw = ((XmlElement)node).GetElementsByTagName("xsxkzffdw");
                        XmlNodeList oxsxkzbh = ((XmlElement)node).GetElementsByTagName("xsxkzbh");
                        XmlNodeList ojsydghxkzffdw = ((XmlElement)node).GetElementsByTagName("jsydghxkzffdw");
                        XmlNodeList ojsydghxkzbh = ((XmlElement)node).GetElementsByTagName("jsydghxkzbh");
                        XmlNodeList osgxkzffjg = ((XmlElement)node).GetElementsByTagName("sgxkzffjg");
                        XmlNodeList osgxkzbh = ((XmlElement)node).GetElementsByTagName("sgxkzbh");
                        XmlNodeList ojzmj = ((XmlElement)node).GetElementsByTagName("jzmj");
                        XmlNodeList ofwts = ((XmlElement)node).GetElementsByTagName("fwts");
                        XmlNodeList oxmztze = ((XmlElement)node).GetElementsByTagName("xmztze");
                        XmlNodeList ogczzj = ((XmlElement)node).GetElementsByTagName("gczzj");
                        XmlNodeList ozdmj = ((XmlElement)node).GetElementsByTagName("zdmj");
                        XmlNodeList okgrq = ((XmlElement)node).GetElementsByTagName("kgrq");
                        XmlNodeList oyjjgrq = ((XmlElement)node).GetElementsByTagName("yjjgrq");
                        XmlNodeList osjjgrq = ((XmlElement)node).GetElementsByTagName("sjjgrq");
                        XmlNodeList oyjxsrq = ((XmlElement)node).GetElementsByTagName("yjxsrq");

                        XmlNodeList ojsfs = ((XmlElement)node).GetElementsByTagName("jsfs");
                        XmlNodeList ozqjszq = ((XmlElement)node).GetElementsByTagName("zqjszq");
                        XmlNodeList ozftdzrj = ((XmlElement)node).GetElementsByTagName("zftdzrj");
                        XmlNodeList oxzfzffy = ((XmlElement)node).GetElementsByTagName("xzfzffy");

                        XmlNodeList oxdwgrzfy = ((XmlElement)node).GetElementsByTagName("xdwgrzfy");
                        XmlNodeList ocsjcssptf = ((XmlElement)node).GetElementsByTagName("csjcssptf");
                        XmlNodeList ofkfs = ((XmlElement)node).GetElementsByTagName("fkfs");
                        XmlNodeList ozqjsje = ((XmlElement)node).GetElementsByTagName("zqjsje");
                        XmlNodeList oqtskfssm = ((XmlElement)node).GetElementsByTagName("qtskfssm");
                        XmlNodeList orjl = ((XmlElement)node).GetElementsByTagName("rjl");
                        XmlNodeList ozt = ((XmlElement)node).GetElementsByTagName("zt");
                        XmlNodeList obxh = ((XmlElement)node).GetElementsByTagName("bxh");
                        XmlNodeList oyxbz = ((XmlElement)node).GetElementsByTagName("yxbz");
                        XmlNodeList oxmxz = ((XmlElement)node).GetElementsByTagName("xmxz");
                   

                        // Indexing an empty node list throws, and the catch turns a missing
                        // element into an empty string. The same pattern repeats for each field
                        // below.
                        try
                        {
                            bxh = obxh[0].InnerText;
                        }
                        catch
                        {
                            bxh = "";
                        }
                        try
                        {
                            nsrsbh = onsrsbh[0].InnerText;
                        }
                        catch
                        {
                            nsrsbh = "";
                        }


                        try
                        {
                            djxh = odjxh[0].InnerText;
                        }
                        catch
                        {
                            djxh = "";
                        }

                        try
                        {
                            nsrmc = onsrmc[0].InnerText;
                        }
                        catch
                        {
                            nsrmc = "";
                        }

                        try
                        {
                            xmdm = oxmdm[0].InnerText;
                        }
                        catch
                        {
                            xmdm = "";
                        }

                        try
                        {
                            xmmc = oxmmc[0].InnerText;
                        }
                        catch
                        {
                            xmmc = "";
                        }

                        try
                        {
                            xmdz = oxmdz[0].InnerText;
                        }
                        catch
                        {
                            xmdz = "";
                        }

                        try
                        {
                            jsdwmc = ojsdwmc[0].InnerText;
                        }
                        catch
                        {
                            jsdwmc = "";
                        }

                        try
                        {
                            jsdwnsrsbh = ojsdwnsrsbh[0].InnerText;
                        }
                        catch
                        {
                            jsdwnsrsbh = "";
                        }

                        try
                        {
                            sgdwmc = osgdwmc[0].InnerText;
                        }
                        catch
                        {
                            sgdwmc = "";
                        }

                        try
                        {
                            sgdwnsrsbh = osgdwnsrsbh[0].InnerText;
                        }
                        catch
                        {
                            sgdwnsrsbh = "";
                        }

                        try
                        {
                            tdsyzffdw = otdsyzffdw[0].InnerText;
                        }
                        catch
                        {
                            tdsyzffdw = "";
                        }

                        try
                        {
                            tdsyzbh = otdsyzbh[0].InnerText;
                        }
                        catch
                        {
                            tdsyzbh = "";
                        }

                        try
                        {
                            // The element and field names differ here as they stand: ghxkzffdw is
                            // stored in ghxkzkfdw, xsxkzffdw in xsxkzfzjg, and later gczzj in
                            // ggzzj.
                            ghxkzkfdw = oghxkzffdw[0].InnerText;
                        }
                        catch
                        {
                            ghxkzkfdw = "";
                        }

                        try
                        {
                            ghxkzbh = oghxkzbh[0].InnerText;
                        }
                        catch
                        {
                            ghxkzbh = "";
                        }

                        try
                        {
                            xsxkzfzjg = oxsxkzffdw[0].InnerText;
                        }
                        catch
                        {
                            xsxkzfzjg = "";
                        }

                        try
                        {
                            xsxkzbh = oxsxkzbh[0].InnerText;
                        }
                        catch
                        {
                            xsxkzbh = "";
                        }

                        try
                        {
                            jsydghxkzffdw = ojsydghxkzffdw[0].InnerText;
                        }
                        catch
                        {
                            jsydghxkzffdw = "";
                        }

                        try
                        {
                            jsydghxkzbh = ojsydghxkzbh[0].InnerText;
                        }
                        catch
                        {
                            jsydghxkzbh = "";
                        }

                        try
                        {
                            sgxkzffjg = osgxkzffjg[0].InnerText;
                        }
                        catch
                        {
                            sgxkzffjg = "";
                        }

                        try
                        {
                            sgxkzbh = osgxkzbh[0].InnerText;
                        }
                        catch
                        {
                            sgxkzbh = "";
                        }

                        try
                        {
                            jzmj = ojzmj[0].InnerText;
                        }
                        catch
                        {
                            jzmj = "";
                        }

                        try
                        {
                            fwts = ofwts[0].InnerText;
                        }
                        catch
                        {
                            fwts = "";
                        }

                        try
                        {
                            xmztze = oxmztze[0].InnerText;
                        }
                        catch
                        {
                            xmztze = "";
                        }

                        try
                        {
                            ggzzj = ogczzj[0].InnerText;
                        }
                        catch
                        {
                            ggzzj = "";
                        }

                        try
                        {
                            zdmj = ozdmj[0].InnerText;
                        }
                        catch
                        {
                            zdmj = "";
                        }

                        try
                        {
                            kgrq = okgrq[0].InnerText;
                        }
                        catch
                        {
                            kgrq = "";
                        }

                        try
                        {
                            yjjgrq = oyjjgrq[0].InnerText;
                        }
                        catch
                        {
                            yjjgrq = "";
                        }

                        try
                        {
                            sjjgrq = osjjgrq[0].InnerText;
                        }
                        catch
                        {
                            sjjgrq = "";
                        }

                        try
                        {
                            yjxsrq = oyjxsrq[0].InnerText;
                        }
                        catch
                        {
                            yjxsrq = "";
                        }

                        try
                        {
                             // jsfs is reset before the lookup, so a missing element leaves both
                             // the text and the code empty. Code 01 maps to simple (简易) and 02 to
                             // general (一般). Any other code is kept, with empty text.
                             jsfs = "";
                             jsfs_dm = ojsfs[0].InnerText;
                            if (jsfs_dm == "01")
                            {
                                jsfs = "简易";
                            }
                            else if (jsfs_dm == "02")
                            {
                                jsfs = "一般";                           
                            }
                        }
                        catch
                        {
                            jsfs_dm = "";
                        }
                        try
                        {
                            // Same pattern for zqjszq: 01 is month, 02 quarter, 03 half year and
                            // 04 one year. Other codes are kept, with empty text.
                            zqjszq = "";
                            zqjszq_dm = ozqjszq[0].InnerText;

                            if (zqjszq_dm == "01")
                            {
                                zqjszq = "月";
                            }
                            else if (zqjszq_dm == "02")
                            {
                                zqjszq = "季";
                            }
                            else if (zqjszq_dm == "03")
                            {
                                zqjszq = "半年";
                            }
                            else if (zqjszq_dm == "04")
                            {
                                zqjszq = "一年";
                            }
                        }
                        catch
                        {
                            zqjszq_dm = "";
                        }

                        try
                        {
                            zftdzrj = ozftdzrj[0].InnerText;
                        }
                        catch
                        {
                            zftdzrj = "";
                        }

                        try
                        {
                            xzfzffy = oxzfzffy[0].InnerText;
                        }
                        catch
                        {
                            xzfzffy = "";
                        }

                        try
                        {
                            xdwgrzfy = oxdwgrzfy[0].InnerText;
                        }
                        catch
                        {
                            xdwgrzfy = "";
                        }

                        try
                        {
                            csjcssptf = ocsjcssptf[0].InnerText;
                        }
                        catch
                        {
                            csjcssptf = "";
                        }

                        try
                        {
                            // Same pattern for fkfs: 01 is settlement by period, 02 by project
                            // progress and 03 another method. Other codes are kept, with empty
                            // text.
                            fkfs = "";
                            fkfs_dm = ofkfs[0].InnerText;
                            if (fkfs_dm == "01")
                            {
                                fkfs = "按期结算";
                            }
                            else if (fkfs_dm == "02")
                            {
                                fkfs = "工程进度";
                            }
                            else if (fkfs_dm == "03")
                            {
                                fkfs = "其他方式";
                            }
                        }
                        catch
                        {
                            fkfs_dm = "";
                        }

                        try
                        {
                            zqjsje = ozqjsje[0].InnerText;
                        }
                        catch
                        {
                            zqjsje = "";
                        }

                        try
                        {
                            qtskfssm = oqtskfssm[0].InnerText;
                        }
                        catch
                        {
                            qtskfssm = "";
                        }

                        try
                        {
                            rjl = orjl[0].InnerText;
                        }
                        catch
                        {
                            rjl = "";
                        }

                        try
                        {
                            zt = ozt[0].InnerText;
                        }
                        catch
                        {
                            zt = "";
                        }

                        // These two fields use a count check instead of try/catch, and the text
                        // then passes through TS_NULLToEmpty.
                        yxbz = TS_SX_TextToCode.TS_NULLToEmpty(oyxbz.Count > 0 ? oyxbz[0].InnerText : "");
                        xmxz_dm = TS_SX_TextToCode.TS_NULLToEmpty(oxmxz.Count > 0 ? oxmxz[0].InnerText : "");

                        PaymentProjectRecord tem_add = new PaymentProjectRecord();

                        tem_add = new PaymentProjectRecord() { nsrsbh = nsrsbh, djxh = djxh, nsrmc = nsrmc, xmdm = xmdm, xmmc = xmmc, xmdz = xmdz, jsdwmc = jsdwmc,
                                                        jsdwnsrsbh = jsdwnsrsbh, sgdwmc = sgdwmc, sgdwnsrsbh = sgdwnsrsbh, tdsyzffdw = tdsyzffdw, tdsyzbh = tdsyzbh,
                                                        ghxkzkfdw = ghxkzkfdw, ghxkzbh = ghxkzbh, xsxkzfzjg = xsxkzfzjg, xsxkzbh = xsxkzbh, jsydghxkzffdw = jsydghxkzffdw,
                                                        jsydghxkzbh = jsydghxkzbh, sgxkzffjg = sgxkzffjg, sgxkzbh = sgxkzbh, jzmj = jzmj, fwts = fwts, xmztze = xmztze, ggzzj = ggzzj,
                                                        zdmj = zdmj, kgrq = kgrq, yjjgrq = yjjgrq, sjjgrq = sjjgrq, yjxsrq = yjxsrq, jsfs = jsfs, jsfs_dm = jsfs_dm, zqjszq = zqjszq,
                                                        zqjszq_dm = zqjszq_dm, zftdzrj = zftdzrj, xzfzffy = xzfzffy, xdwgrzfy = xdwgrzfy, csjcssptf = csjcssptf, fkfs = fkfs, fkfs_dm = fkfs_dm,
                                                        zqjsje = zqjsje, qtskfssm = qtskfssm, rjl = rjl, zt = zt, bxh = bxh, yxbz = yxbz, xmxz_dm = xmxz_dm };

                        A_data.Add(tem_add);
                    }
                   // The list is replaced only inside the count check, so a reply with no
                   // fkxmGridlb elements keeps the previous list.
                   this.lst_fkxmdj = A_data;
                }
            }
        }

        public void Obtain_FKZZMXB()
        {
            Sys_Comp sys_comp = PublicInfo.Sys_Comp;
            StringBuilder strSql = new StringBuilder();

            strSql.Append("select A.BXH,A.LC,A.ZZLX,A.ZZMC,A.ZZBH,A.FZDW,TO_CHAR(A.LRRQ,'YYYY-MM-DD') LRRQ,TO_CHAR(A.XGRQ,'YYYY-MM-DD') XGRQ,A.DWMC,A.DWNSRSBH from DALNEREN_XM_ZZMXB A");
            // Needs lst_fkxmdj_Selected to hold at least one record, because the query takes the
            // first record's bxh. The rows are sorted by LC, and the database formats LRRQ and
            // XGRQ as YYYY-MM-DD text.
            strSql.Append(" where A.BXH='" + EscapeSqlValue(lst_fkxmdj_Selected[0].bxh) + "'  order by LC ");

            SxSoap webTest = new SxSoap();

            // Same compressed request as in Obtain_FK, under a different service id.
            SxResult sxresult = webTest.Submit_Request("SJJZ.DALNEREN.XMZZMXCX.Commom", SB_CompressStr.Compress(strSql.ToString()));


            if (sxresult.Flag == true)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(sxresult.Value);

                XmlDocument tem = new XmlDocument();
                tem.InnerXml = doc.InnerXml;

                XmlNode xmlNode = SBBW_XmlOpr.GetNodeByPath(tem, "tiripPackage/returnState/returnMessage");

                List<PaymentProjectDetail> sw_sx_fkqyxmdj_zzmxb = new List<PaymentProjectDetail>();

                XmlElement xn = doc.DocumentElement;

                // Each fkXmdjZzmxbGridlb element becomes one PaymentProjectDetail, read with the
                // same missing-element-to-empty pattern.
                XmlNodeList nodeList = xn.GetElementsByTagName("fkXmdjZzmxbGridlb");

                String bxh = "", lc = "", zzlx = "", zzmc = "", fzdw = "", zzbh = "", lrrq = "", xgrq = "", sgdwmc = "", sgdwnsrsbh = "";

                if (nodeList.Count >= 1)
                {
                    foreach (XmlNode node in nodeList)
                    {
                        XmlNodeList obxh = ((XmlElement)node).GetElementsByTagName("bxh");
                        XmlNodeList olc = ((XmlElement)node).GetElementsByTagName("lc");
                        XmlNodeList ozzlx = ((XmlElement)node).GetElementsByTagName("zzlx");
                        XmlNodeList ozzmc = ((XmlElement)node).GetElementsByTagName("zzmc");
                        XmlNodeList ofzdw = ((XmlElement)node).GetElementsByTagName("fzdw");
                        XmlNodeList ozzbh = ((XmlElement)node).GetElementsByTagName("zzbh");
                        XmlNodeList olrrq = ((XmlElement)node).GetElementsByTagName("lrrq");
                        XmlNodeList oxgrq = ((XmlElement)node).GetElementsByTagName("xgrq");
                        // The dwmc and dwnsrsbh elements are stored in the sgdwmc and sgdwnsrsbh
                        // fields of the detail.
                        XmlNodeList odwmc = ((XmlElement)node).GetElementsByTagName("dwmc");
                        XmlNodeList odwnsrsbh = ((XmlElement)node).GetElementsByTagName("dwnsrsbh");


                        try
                        {
                            bxh = obxh[0].InnerText;
                        }
                        catch
                        {
                            bxh = "";
                        }

                        try
                        {
                            lc = olc[0].InnerText;
                        }
                        catch
                        {
                            lc = "";
                        }

                        try
                        {
                            zzlx = ozzlx[0].InnerText;
                        }
                        catch
                        {
                            zzlx = "";
                        }

                        try
                        {
                            zzmc = ozzmc[0].InnerText;
                        }
                        catch
                        {
                            zzmc = "";
                        }

                        try
                        {
                            fzdw = ofzdw[0].InnerText;
                        }
                        catch
                        {
                            fzdw = "";
                        }

                        try
                        {
                            zzbh = ozzbh[0].InnerText;
                        }
                        catch
                        {
                            zzbh = "";
                        }

                        try
                        {
                            lrrq = olrrq[0].InnerText;
                        }
                        catch
                        {
                            lrrq = "";
                        }

                        try
                        {
                            xgrq = oxgrq[0].InnerText;
                        }
                        catch
                        {
                            xgrq = "";
                        }

                        try
                        {
                            sgdwmc = odwmc[0].InnerText;
                        }
                        catch
                        {
                            sgdwmc = "";
                        }

                        try
                        {
                            sgdwnsrsbh = odwnsrsbh[0].InnerText;
                        }
                        catch
                        {
                            sgdwnsrsbh = "";
                        }

                        PaymentProjectDetail tem_add = new PaymentProjectDetail() { bxh = bxh, lc = lc, zzlx = zzlx, zzmc = zzmc, zzbh = zzbh, fzdw = fzdw, lrrq = lrrq, xgrq = xgrq, sgdwmc = sgdwmc, sgdwnsrsbh = sgdwnsrsbh};
                        sw_sx_fkqyxmdj_zzmxb.Add(tem_add);
                    }

                    // A new list object replaces lst_zzmxb, so a list handed to an earlier detail
                    // form is not changed by this assignment.
                    this.lst_zzmxb = sw_sx_fkqyxmdj_zzmxb;
                }
                else
                {
                    // With no rows, or with a failed reply below, the existing list is cleared in
                    // place rather than replaced. If it was never set, it stays null and is passed
                    // on as null.
                    if (lst_zzmxb != null)
                    {
                        lst_zzmxb.Clear();
                    }
                }
            }
            else
            {
                if (lst_zzmxb != null)
                {
                    lst_zzmxb.Clear();
                }
            }
        }

        private void Ts_Find_Click(object sender, EventArgs e)
        {
            // Rows 0 and 1 are headings, so an active row index of 1 or less opens nothing.
            if (fpSpread1.ActiveSheet.ActiveRowIndex <= 1)
            {

            }
            else
            {
                try
                {
                    List<PaymentProjectRecord> A_Selected = new List<PaymentProjectRecord>();
                    // Looks for the record whose xmdm equals the row's code text and whose bxh,
                    // compared as an object, equals the cell's Tag set in Data_Loading. If
                    // FindIndex gives -1, the indexer throws and the empty catch ends the handler
                    // without showing anything.
                    PaymentProjectRecord temSelected = lst_fkxmdj[lst_fkxmdj.FindIndex(o => o.xmdm == this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 1].Text && (object)o.bxh == this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 1].Tag)];

                    A_Selected.Add(temSelected);

                    this.lst_fkxmdj_Selected = A_Selected;

                    // The detail rows must be fetched after lst_fkxmdj_Selected is set, because
                    // that query reads its first element.
                    Obtain_FKZZMXB();
                 
                    frmDALNEREN_FDCXMXX_Detailed fkjaqyxmdj_cx_form = new frmDALNEREN_FDCXMXX_Detailed() { lst_fkqyxmdj_mx = this.lst_fkxmdj_Selected, lst_zzmxb = this.lst_zzmxb };

                    // The detail form is shown modally, so this form waits until it is closed.
                    fkjaqyxmdj_cx_form.ShowDialog();
                }
                catch
                {

                }
            }
        }

        private void fpSpread1_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Same steps as Ts_Find_Click. The record is chosen by the sheet's active row, not by
            // the event's cell arguments.
            if (fpSpread1.ActiveSheet.ActiveRowIndex <= 1)
            {

            }
            else
            {
                try
                {
                    List<PaymentProjectRecord> A_Selected = new List<PaymentProjectRecord>();
                    PaymentProjectRecord temSelected = lst_fkxmdj[lst_fkxmdj.FindIndex(o => o.xmdm == this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 1].Text && (object)o.bxh == this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 1].Tag)];

                    A_Selected.Add(temSelected);

                    this.lst_fkxmdj_Selected = A_Selected;

                    Obtain_FKZZMXB();

                    frmDALNEREN_FDCXMXX_Detailed fkjaqyxmdj_cx_form = new frmDALNEREN_FDCXMXX_Detailed() { lst_fkqyxmdj_mx = this.lst_fkxmdj_Selected, lst_zzmxb = this.lst_zzmxb  };

                    fkjaqyxmdj_cx_form.ShowDialog();
                }
                catch
                {

                }
            }
        }

        //光标点击行变换颜色
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Clicks on column headers and on rows 0 and 1, the template headings, change nothing.
            if (e.ColumnHeader == false)
            {
                if (e.Row > 1)
                {
                    if (fpSpread1.Sheets[0].Rows.Count > 0)
                    {
                        // Every row is reset to white first, so only one row is highlighted at a
                        // time.
                        for (int i = 0; i < this.fpSpread1.Sheets[0].Rows.Count; i++)
                        {
                            this.fpSpread1.Sheets[0].Rows[i].BackColor = Color.White;//复原为白色

                        }
                        int row = e.Row;
                        // The clicked row gets a light orange, RGB 255, 239, 213.
                        this.fpSpread1.Sheets[0].Rows[row].BackColor = Color.FromArgb(255, 239, 213);
                    }
                }
            }
        }
    }
}
