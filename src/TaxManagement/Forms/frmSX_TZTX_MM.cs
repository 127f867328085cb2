/*
 * Shows one tax document in a read-only spreadsheet and lets the user print it. On Load the public
 * field ywlsh picks the document. A "KQY" or "WGZ" prefix selects one of two certificate
 * templates, "999999" fills the KQYBG template with fixed sample text, and any other value is
 * treated as a notice. For real data it builds a SQL query, compresses it, submits it through
 * SxSoapClient, parses the returned XML and writes element texts into fixed cells of the loaded
 * template. The caller must set ywlsh before the form is shown, because only the Load handler
 * reads it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using System.Xml;
using System.IO;
using System.Text;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;
namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 文书内容打印
    /// </summary>
    public class frmSX_TZTX_MM : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ToolStrip toolStrip1;
        /// <summary>
        /// Its Click is wired to toolStripButton1_Click in InitializeComponent, which prints
        /// whatever sheet Load left active.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsb_print;
        /// <summary>
        /// InitializeComponent fills this control with a sample notice layout. Load then replaces
        /// that content through Open with a template file, so every later cell address refers to
        /// the template, not the designer sheet. The control is disabled, so users can view and
        /// print but not edit.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        /// <summary>
        /// After Open replaces the content, the code writes through fpSpread1.ActiveSheet rather
        /// than through this field.
        /// </summary>
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;

        /// <summary>
        /// 业务流水号
        /// </summary>
        public string ywlsh = "";
        /// <summary>
        /// InitializeComponent never assigns it, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; no data is fetched until the Load event runs.
        /// </summary>
        public frmSX_TZTX_MM()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmTS_SB_Result_Load(object sender, System.EventArgs e)
        {
            System.Text.StringBuilder sqlSB = new System.Text.StringBuilder();

            // Each branch follows the same order: open the template first, then query, then write
            // cells. Writing before Open would be lost, because Open replaces the sheet. Every
            // branch but the sample one reads its data from the first XML row of the reply.
            string fileName;//展示的文件名
            // Substring(0, 3) needs ywlsh to have at least three characters. The prefix checks run
            // before the "999999" comparison.
            if (ywlsh.Substring(0, 3) == "KQY")//扣缴业务文书
            {
                // The field itself is overwritten, so after Load ywlsh holds only the bare number.
                // For example, "KQY123" becomes "123", and that value is what the WHERE clause
                // matches.
                ywlsh = ywlsh.Substring(3, ywlsh.Length - 3);//去掉前缀KQY
                // Templates are read from TaxManagement\BBBY under the application's start-up
                // folder.
                fileName = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY", "KQYBG.xml");
                fpSpread1.Open(fileName);
                sqlSB = new System.Text.StringBuilder();
                // Joins the certificate header table to its goods table on bxh, so each goods line
                // comes back as one row that repeats the header columns. It also joins sw_sx_bsy
                // on ywlsh and dim_swjg on the office code. Several columns are wrapped in
                // zhpt.pack_fun functions and aliased back to their own names, so the XML elements
                // keep those names.
                sqlSB.Append(@"select a.nsrsbh,a.nsrmc,a.fddbr,zhpt.pack_fun.f_get_zjlx_mc(a.sfzjdm) sfzjdm,sfzjhm,lxr,lxdh,wcjyd,zhpt.pack_fun.f_get_szqh(wcjydxzqhsz_dm) wcjydxzqhsz_dm,zhpt.pack_fun.f_get_djzclx_mc(djzclx) djzclx,jyfsdmjh,");
                sqlSB.Append(@" wcjyhwmc,wcjyhwxsdd,wcjyhwyxqxq,wcjyhwyxqxz,wcjyhwzz,htdfqymc,htdfnsrsbh,'' djxh,a.wcjyhdssglzmbh,a.bxh,'' swjg_dm,'' filename,swjglxdh,swjgmc,wszzrq,zhpt.pack_fun.f_get_czry_js_mc(k.spry),zhpt.pack_fun.f_get_czry_js_mc(k.slr),a.htbh,a.jbr,a.jbrzj,a.jbrsj,a.lxrsj,a.qysdsgljgbz,'' ");
                sqlSB.Append(@" from (select a.bxh,a.nsrsbh,a.nsrmc,a.fddbr,a.sfzjdm,a.sfzjhm,a.lxr,a.lxdh,a.wcjyd,a.wcjydxzqhsz_dm,a.djzclx,a.jyfsdmjh,b.wcjyhwmc,b.wcjyhwxsdd,b.wcjyhwyxqxq,b.wcjyhwyxqxz,b.wcjyhwzz,a.htdfqymc,a.htdfnsrsbh,a.wcjyhdssglzmbh,a.wszzrq,a.ywlsh,b.htbh,a.jbr,a.jbrzj,a.jbrsj,a.lxrsj,a.qysdsgljgbz from sw_sx_wcjyhdssglzm a,sw_sx_wcjyhdssglzm_hwxx b where a.bxh = b.bxh)a,");
                sqlSB.Append(@" zhpt.dim_swjg q,sw_sx_bsy k where a.ywlsh = k.ywlsh and k.zgswjg = q.swjg_dm ");
                // Doubling each single quote keeps the value inside the quoted SQL literal, so
                // "a'b" is sent as 'a''b'.
                sqlSB.Append(@" and a.ywlsh ='" + ywlsh.Replace("'", "''") + "'");

                string tranSeq = SxParm.GetTranSeq("WGZM");//业务流水号
                //提交扣缴开具完税证明
                SxResult result = new SxSoapClient().Submit_Request("SJJZ.FDL.SDWCJYCXNEW.Commom", SB_CompressStr.Compress(sqlSB.ToString()));
                // On success result.Value is the XML reply. On failure the same field carries the
                // message shown by ShowWarnMsg in the else branch.
                if (result.Flag)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(result.Value);
                    // Each child of wcjyGrid is one returned row. Header fields are read from
                    // child 0 only, because every row repeats them.
                    XmlNode mainNode = SBBW_XmlOpr.GetNodeByPath(doc, @"wcjyGrid");
                    //赋值单位名称
                    fpSpread1.ActiveSheet.Cells[1, 3].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("nsrmc").Item(0).InnerText.ToString());
                    // Each value passes through TS_DataConvert.GetStringFromCellText before it is
                    // written. Indexes are [row, column], zero-based, and match the KQYBG.xml
                    // layout.
                    fpSpread1.ActiveSheet.Cells[1, 11].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("nsrsbh").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[2, 3].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("jbr").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[2, 8].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("jbrzj").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[2, 12].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("jbrsj").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[3, 4].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("lxr").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[3, 8].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("lxdh").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[3, 12].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("lxrsj").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[4, 3].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("wcjyd").Item(0).InnerText.ToString());
                    string str1 = "";
                    str1 = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("qysdsgljgbz").Item(0).InnerText.ToString());
                    // Only "1" and "2" have their own text. Any other value, including an empty
                    // one, prints 无企业所得税.
                    if (str1 == "1")
                    {
                        str1 = "国税";
                    }
                    else if (str1 == "2")
                    {
                        str1 = "地税";
                    }
                    else
                    {
                        str1 = "无企业所得税";
                    }
                    fpSpread1.ActiveSheet.Cells[6, 3].Text = str1;

                    // jyfsdmjh holds comma-separated codes. Each code is translated by
                    // TS_SX_CodeToText.TS_DM_JYFS and the results are re-joined with commas. The
                    // last element gets no trailing comma, so "A,B" becomes text(A) + "," +
                    // text(B).
                    string code = ((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("jyfsdmjh").Item(0).InnerText.ToString();
                    string jyfsStr = "";
                    string[] jyfsArr = code.Split(",".ToCharArray());
                    if (jyfsArr.Length > 0)
                    {
                        for (int i = 0; i < jyfsArr.Length; i++)
                        {
                            if (i == jyfsArr.Length - 1)
                            {
                                jyfsStr += TS_SX_CodeToText.TS_DM_JYFS(jyfsArr[i]);
                            }
                            else
                            {
                                jyfsStr += TS_SX_CodeToText.TS_DM_JYFS(jyfsArr[i]) + ",";
                            }
                        }
                    }
                    else
                    {
                        jyfsStr = TS_SX_CodeToText.TS_DM_JYFS(jyfsStr);
                    }
                    fpSpread1.ActiveSheet.Cells[5, 3].Text = jyfsStr;
                    fpSpread1.ActiveSheet.Cells[7, 3].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("wcjyhwmc").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[7, 13].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("htbh").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[8, 3].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("wcjyhwzz").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[9, 3].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("htdfqymc").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[9, 11].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("htdfnsrsbh").Item(0).InnerText.ToString());

                    string SJ1 = "";
                    string SJ2 = "";
                    string minSJ1 = "";
                    string minSJ2 = "";
                    // Walks every goods row, reading each row's validity start and end.
                    for (int i = 0; i < mainNode.ChildNodes.Count; i++)
                    {
                        SJ1 = ((XmlElement)mainNode.ChildNodes[i]).GetElementsByTagName("wcjyhwyxqxq").Item(0).InnerText.ToString();
                        SJ2 = ((XmlElement)mainNode.ChildNodes[i]).GetElementsByTagName("wcjyhwyxqxz").Item(0).InnerText.ToString();
                        if (i == 0)
                        {
                            minSJ1 = SJ1;
                            minSJ2 = SJ2;
                        }
                        else
                        {
                            // Tracks the earliest start and the latest end by string comparison.
                            // This matches date order as long as every value has the same
                            // yyyy-MM-dd layout; for example, "2018-10-05" sorts before
                            // "2018-11-20".
                            if (string.Compare(SJ1, minSJ1) < 0)
                            {
                                minSJ1 = SJ1;
                            }

                            if (string.Compare(minSJ2, SJ2) < 0)
                            {
                                minSJ2 = SJ2;
                            }
                        }
                        try
                        {
                            // Characters 0–3 give the year, 5–6 the month and 8–9 the day, so
                            // "2018-11-20 00:00:00" becomes "2018年11月20日". Text shorter than ten
                            // characters makes Substring throw, and the catch blanks the cell.
                            // Each iteration overwrites cell [8, 9], so the last row's period is
                            // what stays.
                            SJ1 = SJ1.Substring(0, 4) + "年" + SJ1.Substring(5, 2) + "月" + SJ1.Substring(8, 2) + "日";
                            SJ2 = SJ2.Substring(0, 4) + "年" + SJ2.Substring(5, 2) + "月" + SJ2.Substring(8, 2) + "日";
                            fpSpread1.ActiveSheet.Cells[8, 9].Text = SJ1 + " 至 " + SJ2;
                        }
                        catch
                        {
                            fpSpread1.ActiveSheet.Cells[8, 9].Text = "";
                        }
                    }

                    // These header fields are again read from the first row.
                    fpSpread1.ActiveSheet.Cells[20, 5].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("wcjyhdssglzmbh").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[21, 3].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("slr").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[21, 9].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("spry").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[24, 4].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("swjglxdh").Item(0).InnerText.ToString());
                    string dtime = ((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("wszzrq").Item(0).InnerText.ToString();
                    // Only text that is neither empty nor the literal "null" is reformatted. Those
                    // two values are written into the cell as they are.
                    if (dtime != "" && dtime != "null" && dtime != null)
                    {
                        dtime = dtime.Substring(0, 4) + "年" + dtime.Substring(5, 2) + "月" + dtime.Substring(8, 2) + "日";
                    }
                    fpSpread1.ActiveSheet.Cells[23, 1].Text = dtime;
                    // Reuses SJ1 and SJ2 as the last loop iteration left them: formatted if
                    // formatting succeeded, raw text if it threw partway.
                    fpSpread1.ActiveSheet.Cells[25, 8].Text = SJ1 + " 至 " + SJ2;
                }
                else
                {
                    // The service's failure text is shown and the template stays open with its
                    // blank fields.
                    MessageEx.ShowWarnMsg(result.Value);
                }
            }
            else if (ywlsh.Substring(0, 3) == "WGZ")//完税证明文书
            {
                // The WGZ template has a variable-length goods table, so its footer cells are
                // addressed from the bottom of the sheet.
                fileName = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY", "WGZ.xml");
                fpSpread1.Open(fileName);

                // Same prefix stripping as the KQY branch. Open does not use ywlsh, so stripping
                // after it is harmless.
                ywlsh = ywlsh.Substring(3, ywlsh.Length - 3);//去掉前缀WGZ
                sqlSB = new System.Text.StringBuilder();
                // Same query shape as the KQY branch, minus the contract number and agent columns.
                // It is sent to a different service name.
                sqlSB.Append(@"select a.nsrsbh,a.nsrmc,a.fddbr,zhpt.pack_fun.f_get_zjlx_mc(a.sfzjdm) sfzjdm,sfzjhm,lxr,lxdh,wcjyd,zhpt.pack_fun.f_get_szqh(wcjydxzqhsz_dm) wcjydxzqhsz_dm,zhpt.pack_fun.f_get_djzclx_mc(djzclx) djzclx,jyfsdmjh,");
                sqlSB.Append(@" wcjyhwmc,wcjyhwxsdd,wcjyhwyxqxq,wcjyhwyxqxz,wcjyhwzz,htdfqymc,htdfnsrsbh,'' djxh,a.wcjyhdssglzmbh,a.bxh,'' swjg_dm,'' filename,swjglxdh,swjgmc,wszzrq,zhpt.pack_fun.f_get_czry_js_mc(k.spry),zhpt.pack_fun.f_get_czry_js_mc(k.slr)");
                sqlSB.Append(@" from (select a.bxh,a.nsrsbh,a.nsrmc,a.fddbr,a.sfzjdm,a.sfzjhm,a.lxr,a.lxdh,a.wcjyd,a.wcjydxzqhsz_dm,a.djzclx,a.jyfsdmjh,b.wcjyhwmc,b.wcjyhwxsdd,b.wcjyhwyxqxq,b.wcjyhwyxqxz,b.wcjyhwzz,a.htdfqymc,a.htdfnsrsbh,a.wcjyhdssglzmbh,a.wszzrq,a.ywlsh from sw_sx_wcjyhdssglzm a,sw_sx_wcjyhdssglzm_hwxx b where a.bxh = b.bxh)a,");
                sqlSB.Append(@" zhpt.dim_swjg q,sw_sx_bsy k where a.ywlsh = k.ywlsh and k.zgswjg = q.swjg_dm ");
                sqlSB.Append(@" and a.ywlsh ='" + ywlsh.Replace("'", "''") + "'");

                string tranSeq = SxParm.GetTranSeq("WGZM");//业务流水号
                //提交扣缴开具完税证明
                SxResult result = new SxSoapClient().Submit_Request("SJJZ.TY.SDWCJYCX.Commom", SB_CompressStr.Compress(sqlSB.ToString()));
                // Same success and failure handling as the KQY branch, but the values go into the
                // WGZ.xml cell layout.
                if (result.Flag)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(result.Value);
                    XmlNode mainNode = SBBW_XmlOpr.GetNodeByPath(doc, @"wcjyGrid");
                    //赋值单位名称
                    fpSpread1.ActiveSheet.Cells[1, 1].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("wcjyhdssglzmbh").Item(0).InnerText.ToString());
                    // Header values come from the first XML row. The coordinates are specific to
                    // WGZ.xml.
                    fpSpread1.ActiveSheet.Cells[2, 3].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("nsrmc").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[2, 10].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("nsrsbh").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[3, 3].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("fddbr").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[3, 8].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("sfzjdm").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[3, 12].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("sfzjhm").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[4, 3].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("lxr").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[4, 10].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("lxdh").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[5, 3].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("wcjyd").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[5, 10].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("wcjydxzqhsz_dm").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[6, 3].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("djzclx").Item(0).InnerText.ToString());

                    string code = ((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("jyfsdmjh").Item(0).InnerText.ToString();
                    string jyfsStr = "";
                    string[] jyfsArr = code.Split(",".ToCharArray());
                    if (jyfsArr.Length > 0)
                    {
                        for (int i = 0; i < jyfsArr.Length; i++)
                        {
                            if (i == jyfsArr.Length - 1)
                            {
                                jyfsStr += TS_SX_CodeToText.TS_DM_JYFS(jyfsArr[i]);
                            }
                            else
                            {
                                jyfsStr += TS_SX_CodeToText.TS_DM_JYFS(jyfsArr[i]) + ",";
                            }
                        }
                    }
                    else
                    {
                        jyfsStr = TS_SX_CodeToText.TS_DM_JYFS(jyfsStr);
                    }
                    fpSpread1.ActiveSheet.Cells[6, 10].Text = jyfsStr;
                    // Footer rows are given as offsets from RowCount (−20, −18, −16, −14, −10).
                    // Rows the loop inserts later sit above them, so each offset keeps pointing at
                    // the same content. Example: with a 30-row template, RowCount − 20 is row 10.
                    // After one insertion RowCount is 31, and that content is at row 11, still 31
                    // − 20.
                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 20, 3].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("htdfqymc").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 20, 10].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("htdfnsrsbh").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 18, 3].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("slr").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 18, 8].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("spry").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 16, 4].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("swjgmc").Item(0).InnerText.ToString());
                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 14, 4].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("swjglxdh").Item(0).InnerText.ToString());
                    string dtime = ((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("wszzrq").Item(0).InnerText.ToString();
                    if (dtime != "" && dtime != "null" && dtime != null)
                    {
                        dtime = dtime.Substring(0, 4) + "年" + dtime.Substring(5, 2) + "月" + dtime.Substring(8, 2) + "日";
                    }
                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 14, 12].Text = dtime;
                    string SJ1 = "";
                    string SJ2 = "";
                    string minSJ1 = "";
                    string minSJ2 = "";
                    // Each goods row i is written to sheet row 9 + i: name, place, period and
                    // amount.
                    for (int i = 0; i < mainNode.ChildNodes.Count; i++)
                    {
                        // For the second and later rows, one blank row is inserted at RowCount −
                        // 20, directly above the footer block. CopyRange then copies the row above
                        // it (RowCount − 22 after the insert) into the new row (RowCount − 21)
                        // across every column, so the new line gets the same cell setup. Rows 9 +
                        // i match these inserted rows when the template's first goods row, row 9,
                        // sits right above row RowCount − 20, that is, with 30 rows.
                        if (i > 0)
                        {
                            //空行
                            fpSpread1.ActiveSheet.AddRows(fpSpread1.ActiveSheet.RowCount - 20, 1);
                            fpSpread1.ActiveSheet.CopyRange(fpSpread1.ActiveSheet.RowCount - 22, 1, fpSpread1.ActiveSheet.RowCount - 21, 1, 1, fpSpread1.ActiveSheet.ColumnCount, false);
                        }
                        fpSpread1.ActiveSheet.Cells[9 + i, 1].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[i]).GetElementsByTagName("wcjyhwmc").Item(0).InnerText.ToString());
                        fpSpread1.ActiveSheet.Cells[9 + i, 3].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[i]).GetElementsByTagName("wcjyhwxsdd").Item(0).InnerText.ToString());
                        // Raw start and end text is kept for the earliest/latest comparison before
                        // it is reformatted for the row's own cell.
                        SJ1 = ((XmlElement)mainNode.ChildNodes[i]).GetElementsByTagName("wcjyhwyxqxq").Item(0).InnerText.ToString();
                        SJ2 = ((XmlElement)mainNode.ChildNodes[i]).GetElementsByTagName("wcjyhwyxqxz").Item(0).InnerText.ToString();
                        if (i == 0)
                        {
                            minSJ1 = SJ1;
                            minSJ2 = SJ2;
                        }
                        else
                        {
                            if (string.Compare(SJ1, minSJ1) < 0)
                            {
                                minSJ1 = SJ1;
                            }

                            if (string.Compare(minSJ2, SJ2) < 0)
                            {
                                minSJ2 = SJ2;
                            }
                        }
                        try
                        {
                            // Same year/month/day slicing as in the KQY branch. A value too short
                            // to slice leaves this row's period cell blank.
                            SJ1 = SJ1.Substring(0, 4) + "年" + SJ1.Substring(5, 2) + "月" + SJ1.Substring(8, 2) + "日";
                            SJ2 = SJ2.Substring(0, 4) + "年" + SJ2.Substring(5, 2) + "月" + SJ2.Substring(8, 2) + "日";
                            fpSpread1.ActiveSheet.Cells[9 + i, 8].Text = SJ1 + " 至 " + SJ2;
                        }
                        catch
                        {
                            fpSpread1.ActiveSheet.Cells[9 + i, 8].Text = "";
                        }
                        fpSpread1.ActiveSheet.Cells[9 + i, 12].Text = ((XmlElement)mainNode.ChildNodes[i]).GetElementsByTagName("wcjyhwzz").Item(0).InnerText.ToString();
                    }

                    // Writes the overall span, earliest start to latest end, into the RowCount −
                    // 10 footer cell. Periods 2018-11-20..2018-12-20 and 2018-10-05..2018-11-30
                    // give "2018年10月05日 至 2018年12月20日". If either bound is shorter than ten
                    // characters, the cell is blank.
                    try
                    {
                        minSJ1 = minSJ1.Substring(0, 4) + "年" + minSJ1.Substring(5, 2) + "月" + minSJ1.Substring(8, 2) + "日";
                        minSJ2 = minSJ2.Substring(0, 4) + "年" + minSJ2.Substring(5, 2) + "月" + minSJ2.Substring(8, 2) + "日";
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, 3].Text = minSJ1 + " 至 " + minSJ2;
                    }
                    catch
                    {
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, 3].Text = "";
                    }
                }
                else
                {
                    // The service's failure text is shown over the unfilled WGZ template.
                    MessageEx.ShowWarnMsg(result.Value);
                }
            }
            else if (ywlsh == "999999")//演示数据
            {
                // Sample mode opens KQYBG.xml and writes fixed text into the same cells the KQY
                // branch uses, with no service call. It also writes the RowCount − 14 and RowCount
                // − 10 cells.
                fileName = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY", "KQYBG.xml");
                fpSpread1.Open(fileName);
                string tranSeq = SxParm.GetTranSeq("WGZM");//业务流水号
                //假数据
                fpSpread1.ActiveSheet.Cells[1, 3].Text = "示例甲公司";
                fpSpread1.ActiveSheet.Cells[1, 11].Text = "000000000000000000";
                fpSpread1.ActiveSheet.Cells[2, 3].Text = "张三";
                fpSpread1.ActiveSheet.Cells[2, 8].Text = "00000000";
                fpSpread1.ActiveSheet.Cells[2, 12].Text = "";
                fpSpread1.ActiveSheet.Cells[3, 4].Text = "李四";
                fpSpread1.ActiveSheet.Cells[3, 8].Text = "00000000";
                fpSpread1.ActiveSheet.Cells[3, 12].Text = "";
                fpSpread1.ActiveSheet.Cells[4, 3].Text = "示例省示例市示例区";
                fpSpread1.ActiveSheet.Cells[6, 3].Text = "";

                fpSpread1.ActiveSheet.Cells[5, 3].Text = "建筑安装";
                fpSpread1.ActiveSheet.Cells[7, 3].Text = "发电机房环保工程承包合同";
                fpSpread1.ActiveSheet.Cells[7, 13].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 3].Text = "257580.63";
                fpSpread1.ActiveSheet.Cells[9, 3].Text = "示例乙公司";
                fpSpread1.ActiveSheet.Cells[9, 11].Text = "00000000000000000000";

                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 14, 12].Text = "2018年11月23日";
                string SJ1 = "";
                string SJ2 = "";
                string minSJ1 = "";
                string minSJ2 = "";
                
                try
                {
                    SJ1 = "2018年11月20日";
                    SJ2 = "2018年12月20日";
                    fpSpread1.ActiveSheet.Cells[8, 9].Text = SJ1 + " 至 " + SJ2;
                }
                catch
                {
                    fpSpread1.ActiveSheet.Cells[8, 9].Text = "";
                }

                fpSpread1.ActiveSheet.Cells[20, 5].Text = "示例税务 税跨报 （2017）919 号";
                fpSpread1.ActiveSheet.Cells[21, 3].Text = "王五";
                fpSpread1.ActiveSheet.Cells[21, 9].Text = "王五";
                fpSpread1.ActiveSheet.Cells[24, 4].Text = "000-00000000";
                fpSpread1.ActiveSheet.Cells[23, 1].Text = "2018年11月23日";
                fpSpread1.ActiveSheet.Cells[25, 8].Text = SJ1 + " 至 " + SJ2;
                try
                {
                    minSJ1 = "2018年11月20日";
                    minSJ2 = "2018年12月20日";
                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, 3].Text = minSJ1 + " 至 " + minSJ2;
                }
                catch
                {
                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, 3].Text = "";
                }
                
            }
            else//受理通知书，通知书
            {
                // Notices are looked up in sw_sx_tzs joined to sw_sx_bsy on ywlsh. Here ywlsh is
                // used whole, since no prefix is stripped.
                sqlSB = new System.Text.StringBuilder();
                sqlSB.Append(@"select t.ywlsh,t.swjgmc,t.swjgjg,t.nh,t.wh,t.sqrq,t.swsx_dm,t.slbz,t.wsdm,t.byslly,t.bznr,t.fyjgmc,t.lrrq,s.ydbz,s.slrq from sw_sx_tzs t ,sw_sx_bsy s");
                sqlSB.Append(@" where t.ywlsh ='" + ywlsh.Replace("'", "''") + "'");
                sqlSB.Append(@" and t.ywlsh = s.ywlsh");

                string tranSeq = SxParm.GetTranSeq("TXNR");//业务流水号
                // The reply's rows sit under tztxnrGrid, not wcjyGrid.
                SxResult result = new SxSoapClient().Submit_Request("SJJZ.TY.SDWDTZTXNRCX.Commom", SB_CompressStr.Compress(sqlSB.ToString()));
                if (result.Flag)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(result.Value);
                    XmlNode mainNode = SBBW_XmlOpr.GetNodeByPath(doc, @"tztxnrGrid");

                    // slbz and wsdm from the first row choose the template. An slbz other than
                    // "07", "08" or "11" opens no template, so the designer's sample sheet stays
                    // on screen.
                    string slbz = ((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("slbz").Item(0).InnerText.ToString();
                    string wsdm = ((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("wsdm").Item(0).InnerText.ToString();
                    if (slbz == "07")//税务行政许可！
                    {
                        // Within slbz "07", wsdm "ws002" uses SX_SWXZXK_SLTZS.xml; every other
                        // wsdm falls to the general SX_SLTZS.xml acceptance notice.
                        if (wsdm == "ws002")//准予
                        {
                            fileName = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY", "SX_SWXZXK_SLTZS.xml");
                            //受理通知书
                            fpSpread1.Open(fileName);
                            fpSpread1.ActiveSheet.Cells[0, 0].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("swjgmc").Item(0).InnerText.ToString());//标题，税务局名称！
                            // The document number is swjgjg + "许受〔" + nh + "〕" + wh + "号". For
                            // example, swjgjg "X", nh "2018" and wh "5" give "X许受〔2018〕5号".
                            fpSpread1.ActiveSheet.Cells[2, 0].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("swjgjg").Item(0).InnerText.ToString()) + "许受〔" + TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("nh").Item(0).InnerText.ToString()) + "〕" + TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("wh").Item(0).InnerText.ToString()) + "号";//通知书文号
                            // The addressee comes from PublicInfo.Sys_Comp, not from the query
                            // result.
                            fpSpread1.ActiveSheet.Cells[3, 1].Text = PublicInfo.Sys_Comp.NSRMC + "：";
                            string sqrq = "";
                            string slrq = "";
                            // Each date has its own try. A missing element (Item(0) is null) or
                            // text under ten characters lands in the catch, so that date prints
                            // empty while the rest of the notice is still filled.
                            try
                            {
                                sqrq = ((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("sqrq").Item(0).InnerText.ToString();
                                sqrq = sqrq.Substring(0, 4) + "年" + sqrq.Substring(5, 2) + "月" + sqrq.Substring(8, 2) + "日";
                            }
                            catch
                            {
                                sqrq = "";
                            }
                            try
                            {
                                slrq = ((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("slrq").Item(0).InnerText.ToString();
                                slrq = slrq.Substring(0, 4) + "年" + slrq.Substring(5, 2) + "月" + slrq.Substring(8, 2) + "日";
                            }
                            catch
                            {
                                slrq = "";
                            }
                            // swsx_dm is translated by TS_SX_CodeToText.TS_DM_SSXL into the
                            // matter's text. The acceptance date slrq also fills the date cell
                            // [13, 8].
                            fpSpread1.ActiveSheet.Cells[5, 1].Text = "    通知内容：你单位于" + sqrq + "提出的对" + TS_SX_CodeToText.TS_DM_SSXL(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("swsx_dm").Item(0).InnerText.ToString()) + @"的审批税务行政许可申请收悉。经审查，符合要求，根据《中华人民共和国行政许可法》第三十二条第一款第五项的规定，决定自" + slrq + "起受理。";
                            fpSpread1.ActiveSheet.Cells[11, 1].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("swjgmc").Item(0).InnerText.ToString());
                            fpSpread1.ActiveSheet.Cells[13, 8].Text = slrq;
                        }
                        else//受理
                        {
                            fileName = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY", "SX_SLTZS.xml");
                            //受理通知书
                            fpSpread1.Open(fileName);
                            fpSpread1.ActiveSheet.Cells[0, 0].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("swjgmc").Item(0).InnerText.ToString());//标题，税务局名称！
                            // Same number pattern as above, but with "通〔" in place of "许受〔".
                            fpSpread1.ActiveSheet.Cells[2, 0].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("swjgjg").Item(0).InnerText.ToString()) + "通〔" + TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("nh").Item(0).InnerText.ToString()) + "〕" + TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("wh").Item(0).InnerText.ToString()) + "号";//通知书文号
                            // Unlike the licence notice, this addressee line also carries NSRSBH
                            // from PublicInfo.Sys_Comp.
                            fpSpread1.ActiveSheet.Cells[3, 1].Text = PublicInfo.Sys_Comp.NSRMC + "(纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH + "):";
                            string sqrq = "";
                            try
                            {
                                sqrq = ((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("sqrq").Item(0).InnerText.ToString();
                                sqrq = sqrq.Substring(0, 4) + "年" + sqrq.Substring(5, 2) + "月" + sqrq.Substring(8, 2) + "日";
                            }
                            catch
                            {
                                sqrq = "";
                            }
                            fpSpread1.ActiveSheet.Cells[10, 1].Text = "    通知内容：你单位于" + sqrq + "申请的" + TS_SX_CodeToText.TS_DM_SSXL(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("swsx_dm").Item(0).InnerText.ToString()) + @"事项，经审核，符合受理条件，准予受理。";
                            fpSpread1.ActiveSheet.Cells[17, 1].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("swjgmc").Item(0).InnerText.ToString());
                            string lrrq = "";
                            // The signing date here comes from lrrq, not slrq, and goes to cell
                            // [18, 8].
                            try
                            {
                                lrrq = ((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("lrrq").Item(0).InnerText.ToString();
                                lrrq = lrrq.Substring(0, 4) + "年" + lrrq.Substring(5, 2) + "月" + lrrq.Substring(8, 2) + "日";
                            }
                            catch
                            {
                                lrrq = "";
                            }
                            fpSpread1.ActiveSheet.Cells[18, 8].Text = lrrq;
                        }
                    }
                    else if (slbz == "08" || slbz == "11")
                    {
                        string tznr;//通知内容
                        // tznr is the closing phrase added to the notice sentence. nrjd names the
                        // XML element whose text fills cell [15, 2]: "byslly" for slbz "08",
                        // "bznr" for "11".
                        string nrjd;//不予受理理由或补正内容的节点
                        if (slbz == "08")//不予受理
                        {
                            fileName = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY", "SX_BYSLTZS.xml");
                            tznr = "事项，经审核，不符合受理条件，决定不予受理。特此通知。";
                            nrjd = "byslly";
                        }
                        else//补正
                        {
                            fileName = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY", "SX_BQBZTZS.xml");
                            tznr = "事项，经审核，存在以下问题，请补正后重新申请。特此通知。";
                            nrjd = "bznr";
                        }

                        //不予受理、补正通知书
                        fpSpread1.Open(fileName);
                        // Both templates share this cell layout, so one block fills either.
                        fpSpread1.ActiveSheet.Cells[0, 0].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("swjgmc").Item(0).InnerText.ToString());//标题，税务局名称！
                        fpSpread1.ActiveSheet.Cells[2, 0].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("swjgjg").Item(0).InnerText.ToString()) + "通〔" + TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("nh").Item(0).InnerText.ToString()) + "〕" + TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("wh").Item(0).InnerText.ToString()) + "号";//通知书文号
                        fpSpread1.ActiveSheet.Cells[3, 1].Text = PublicInfo.Sys_Comp.NSRMC + "(纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH + "):";
                        string sqrq = "";
                        try
                        {
                            sqrq = ((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("sqrq").Item(0).InnerText.ToString();
                            sqrq = sqrq.Substring(0, 4) + "年" + sqrq.Substring(5, 2) + "月" + sqrq.Substring(8, 2) + "日";
                        }
                        catch
                        {
                            sqrq = "";
                        }
                        fpSpread1.ActiveSheet.Cells[10, 1].Text = "    通知内容：你单位于" + sqrq + "申请的" + TS_SX_CodeToText.TS_DM_SSXL(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("swsx_dm").Item(0).InnerText.ToString()) + tznr;
                        fpSpread1.ActiveSheet.Cells[15, 2].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName(nrjd).Item(0).InnerText.ToString());
                        // fyjgmc from the reply is inserted into the review-rights sentence.
                        fpSpread1.ActiveSheet.Cells[18, 1].Text = "    如对本通知不服，可自收到可自收到本通知之日起六十日内依法向" + TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("fyjgmc").Item(0).InnerText.ToString()) + "申请行政复议，或者自收到本通知之日起六个月内依法向人民法院起诉。";
                        fpSpread1.ActiveSheet.Cells[21, 1].Text = TS_DataConvert.GetStringFromCellText(((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("swjgmc").Item(0).InnerText.ToString());
                        string lrrq = "";
                        try
                        {
                            lrrq = ((XmlElement)mainNode.ChildNodes[0]).GetElementsByTagName("lrrq").Item(0).InnerText.ToString();
                            lrrq = lrrq.Substring(0, 4) + "年" + lrrq.Substring(5, 2) + "月" + lrrq.Substring(8, 2) + "日";
                        }
                        catch
                        {
                            lrrq = "";
                        }
                        // The signing date again comes from lrrq; it is empty when that element is
                        // missing or too short.
                        fpSpread1.ActiveSheet.Cells[22, 8].Text = lrrq;
                    }

                }
                else
                {
                    // On failure no template is opened, so the designer's sample sheet stays under
                    // the warning.
                    MessageEx.ShowWarnMsg(result.Value);
                }
            }
        }

        private void dgvBXX_DataBindingComplete(object sender, System.Windows.Forms.DataGridViewBindingCompleteEventArgs e)
        {
           
        }

        /// <summary>
        /// Prints only the active sheet, which is the template that Load opened and filled.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(this.fpSpread1);
        }

        /// <summary>
        /// Standard form disposal: releases components when disposing, then lets the base Form
        /// dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Globalization.CultureInfo customCulture = new System.Globalization.CultureInfo("zh-CN", false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSX_TZTX_MM));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsb_print = new System.Windows.Forms.ToolStripButton();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_print});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(797, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsb_print
            // 
            this.tsb_print.Image = global::Pelbevio.eTax.TaxManagement.Forms.Properties.Resources.Picture39;
            this.tsb_print.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_print.Name = "tsb_print";
            this.tsb_print.Size = new System.Drawing.Size(56, 24);
            this.tsb_print.Text = "打印";
            this.tsb_print.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, 示例税务机关";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Enabled = false;
            this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.Location = new System.Drawing.Point(0, 27);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(797, 558);
            this.fpSpread1.TabIndex = 1;
            this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 13;
            this.fpSpread1_Sheet1.RowCount = 20;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).ColumnSpan = 13;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("宋体", 20F);
            this.fpSpread1_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Value = "示例税务机关";
            this.fpSpread1_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).ColumnSpan = 13;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("宋体", 20F);
            this.fpSpread1_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Value = "税务事项通知书";
            this.fpSpread1_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).ColumnSpan = 13;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).Value = "示例税通（2017）1号";
            this.fpSpread1_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(2, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 12).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(3, 0).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(3, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(3, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            textCellType1.WordWrap = true;
            this.fpSpread1_Sheet1.Cells.Get(3, 1).CellType = textCellType1;
            this.fpSpread1_Sheet1.Cells.Get(3, 1).ColumnSpan = 11;
            this.fpSpread1_Sheet1.Cells.Get(3, 1).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(3, 1).RowSpan = 2;
            this.fpSpread1_Sheet1.Cells.Get(3, 1).Value = "纳税人名称:示例*******有限公司（纳税人识别号0000000000000000）";
            this.fpSpread1_Sheet1.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 2).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(3, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 3).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(3, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 4).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(3, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 5).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(3, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 6).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(3, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 7).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(3, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 8).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(3, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 9).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(3, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 10).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(3, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 11).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(3, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 12).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(3, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 0).ColumnSpan = 2;
            this.fpSpread1_Sheet1.Cells.Get(5, 0).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(5, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 1).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(5, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 2).ColumnSpan = 10;
            this.fpSpread1_Sheet1.Cells.Get(5, 2).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(5, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(5, 2).Value = "事由：《变更登记》（受理通知）";
            this.fpSpread1_Sheet1.Cells.Get(5, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 3).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(5, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 4).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(5, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 5).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(5, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 6).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(5, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 7).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(5, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 8).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(5, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 9).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(5, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 10).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(5, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 11).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(5, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 12).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(5, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            textCellType2.WordWrap = true;
            this.fpSpread1_Sheet1.Cells.Get(7, 1).CellType = textCellType2;
            this.fpSpread1_Sheet1.Cells.Get(7, 1).ColumnSpan = 11;
            this.fpSpread1_Sheet1.Cells.Get(7, 1).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(7, 1).RowSpan = 2;
            this.fpSpread1_Sheet1.Cells.Get(7, 1).Value = "    依据：《中华人民共和国税收征收管理法》、《中华人民共和国税收征收管理法实施细则》";
            this.fpSpread1_Sheet1.Cells.Get(7, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Distributed;
            this.fpSpread1_Sheet1.Cells.Get(7, 2).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(7, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(8, 1).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(10, 0).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(10, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            textCellType3.WordWrap = true;
            this.fpSpread1_Sheet1.Cells.Get(10, 1).CellType = textCellType3;
            this.fpSpread1_Sheet1.Cells.Get(10, 1).ColumnSpan = 11;
            this.fpSpread1_Sheet1.Cells.Get(10, 1).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(10, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread1_Sheet1.Cells.Get(10, 1).RowSpan = 2;
            this.fpSpread1_Sheet1.Cells.Get(10, 1).Value = "    通知内容：你单位于2017年01月12日申请的变更税务登记事项，经审核，符合受理条件，准予受理。";
            this.fpSpread1_Sheet1.Cells.Get(10, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Distributed;
            this.fpSpread1_Sheet1.Cells.Get(10, 2).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(10, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 3).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(10, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 4).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(10, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 5).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(10, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 6).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(10, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 7).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(10, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 8).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(10, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 9).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(10, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 10).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(10, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 11).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(10, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 12).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(10, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(11, 0).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(11, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(11, 1).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(11, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(11, 2).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(11, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(11, 3).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(11, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(11, 4).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(11, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(11, 5).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(11, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(11, 6).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(11, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(11, 7).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(11, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(11, 8).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(11, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(11, 9).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(11, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(11, 10).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(11, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(11, 11).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(11, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(11, 12).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(11, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 0).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(12, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 1).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(12, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 2).ColumnSpan = 10;
            this.fpSpread1_Sheet1.Cells.Get(12, 2).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(12, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 3).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(12, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 4).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(12, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 5).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(12, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 6).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(12, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 7).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(12, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 8).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(12, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 9).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(12, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 10).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(12, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 11).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(12, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 12).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(12, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 0).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(13, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 1).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(13, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 2).ColumnSpan = 10;
            this.fpSpread1_Sheet1.Cells.Get(13, 2).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(13, 2).Value = "特此通知。";
            this.fpSpread1_Sheet1.Cells.Get(13, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 3).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(13, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 4).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(13, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 5).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(13, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 6).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(13, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 7).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(13, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 8).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(13, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 9).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(13, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 10).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(13, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 11).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(13, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 12).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(13, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(14, 0).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(14, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(14, 1).ColumnSpan = 12;
            this.fpSpread1_Sheet1.Cells.Get(14, 1).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(14, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(14, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(14, 2).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(14, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(14, 3).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(14, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(14, 4).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(14, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(14, 5).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(14, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(14, 6).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(14, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(14, 7).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(14, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(14, 8).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(14, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(14, 9).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(14, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(14, 10).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(14, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(14, 11).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(14, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(14, 12).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(14, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 0).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(15, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 1).ColumnSpan = 11;
            this.fpSpread1_Sheet1.Cells.Get(15, 1).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(15, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 1).Value = "示例税务机关（签章）";
            this.fpSpread1_Sheet1.Cells.Get(15, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 2).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(15, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 3).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(15, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 4).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(15, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 5).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(15, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 6).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(15, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 7).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(15, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 8).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(15, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 9).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(15, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 10).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(15, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 11).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(15, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 12).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(15, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 0).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(16, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 1).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(16, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 2).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(16, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 3).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(16, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 4).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(16, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 5).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(16, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 6).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(16, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 7).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(16, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 8).ColumnSpan = 4;
            this.fpSpread1_Sheet1.Cells.Get(16, 8).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(16, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 8).ParseFormatInfo = ((System.Globalization.DateTimeFormatInfo)(customCulture.DateTimeFormat.Clone()));
            ((System.Globalization.DateTimeFormatInfo)(this.fpSpread1_Sheet1.Cells.Get(16, 8).ParseFormatInfo)).AbbreviatedDayNames = new string[] {
        "日",
        "一",
        "二",
        "三",
        "四",
        "五",
        "六"};
            ((System.Globalization.DateTimeFormatInfo)(this.fpSpread1_Sheet1.Cells.Get(16, 8).ParseFormatInfo)).DateSeparator = "-";
            ((System.Globalization.DateTimeFormatInfo)(this.fpSpread1_Sheet1.Cells.Get(16, 8).ParseFormatInfo)).ShortDatePattern = "yyyy-MM-dd";
            this.fpSpread1_Sheet1.Cells.Get(16, 8).ParseFormatString = "yyyy\'年\'M\'月\'d\'日\'";
            this.fpSpread1_Sheet1.Cells.Get(16, 8).Value = new System.DateTime(2017, 2, 22, 0, 0, 0, 0);
            this.fpSpread1_Sheet1.Cells.Get(16, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 9).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(16, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 10).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(16, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 11).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(16, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 12).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(16, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 0).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(17, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 1).ColumnSpan = 12;
            this.fpSpread1_Sheet1.Cells.Get(17, 1).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(17, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread1_Sheet1.Cells.Get(17, 2).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(17, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 3).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(17, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 4).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(17, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 5).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(17, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 6).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(17, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 7).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(17, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 8).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(17, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 9).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(17, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 10).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(17, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 11).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(17, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 12).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(17, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 0).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(18, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 1).ColumnSpan = 12;
            this.fpSpread1_Sheet1.Cells.Get(18, 1).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(18, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 2).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(18, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 3).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(18, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 4).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(18, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 5).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(18, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 6).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(18, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 7).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(18, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 8).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(18, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 9).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(18, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 10).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(18, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 11).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(18, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 12).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(18, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 0).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(19, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 1).ColumnSpan = 12;
            this.fpSpread1_Sheet1.Cells.Get(19, 1).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(19, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 2).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(19, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 3).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(19, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 4).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(19, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 5).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(19, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 6).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(19, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 7).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(19, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 8).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(19, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 9).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(19, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 10).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(19, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 11).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(19, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 12).Font = new System.Drawing.Font("宋体", 12F);
            this.fpSpread1_Sheet1.Cells.Get(19, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.ColumnHeader.Visible = false;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 33F;
            this.fpSpread1_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.fpSpread1_Sheet1.RowHeader.Cells.Get(1, 0).Value = "1";
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.Visible = false;
            this.fpSpread1_Sheet1.Rows.Get(0).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(1).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(1).Label = "1";
            this.fpSpread1_Sheet1.Rows.Get(2).Height = 25F;
            this.fpSpread1_Sheet1.Rows.Get(3).Height = 25F;
            this.fpSpread1_Sheet1.Rows.Get(4).Height = 25F;
            this.fpSpread1_Sheet1.Rows.Get(5).Height = 25F;
            this.fpSpread1_Sheet1.Rows.Get(7).Height = 25F;
            this.fpSpread1_Sheet1.Rows.Get(10).Height = 25F;
            this.fpSpread1_Sheet1.Rows.Get(11).Height = 25F;
            this.fpSpread1_Sheet1.Rows.Get(12).Height = 25F;
            this.fpSpread1_Sheet1.Rows.Get(13).Height = 25F;
            this.fpSpread1_Sheet1.Rows.Get(14).Height = 25F;
            this.fpSpread1_Sheet1.Rows.Get(15).Height = 25F;
            this.fpSpread1_Sheet1.Rows.Get(16).Height = 25F;
            this.fpSpread1_Sheet1.Rows.Get(17).Height = 25F;
            this.fpSpread1_Sheet1.Rows.Get(18).Height = 25F;
            this.fpSpread1_Sheet1.Rows.Get(19).Height = 25F;
            this.fpSpread1_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // frmSX_TZTX_MM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(797, 585);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmSX_TZTX_MM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "文书内容";
            this.Load += new System.EventHandler(this.frmTS_SB_Result_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
