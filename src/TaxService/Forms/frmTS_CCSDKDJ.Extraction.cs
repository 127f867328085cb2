/*
 * Handles two toolbar actions on the form's spreadsheet: deleting a row of the active sheet, and
 * extraction, which fills each payer row with a registration number from remote lookups. Deletion
 * branches on the integer in the sheet's Tag: it checks which rows may go, then rewrites the total
 * formulas, the row numbers and the count cells. Extraction walks the payer rows and uses the
 * codes in columns 47 and 49 to pick one of four request methods. Each method loads an XML
 * template from the startup folder, sends it compressed through DsSoap and leaves its answer in
 * the shared fields ls_djxh and ls_xml_bc. The caller reads these back right after the call,
 * together with SxParm.cs_fh_dm.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.DBUtility;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using AxCRYPTOCXLib;
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CCSDKDJ : System.Windows.Forms.Form, IFormState, ITS_SB_DeclareState
    {
        private ToolStripButton tsbExtract;
        private FpSpread fpSpread1;
        /// <summary>
        /// Raw response text of the latest lookup. Zrr_djxh and Zrr_dj clear it before sending;
        /// Zrr_djxh_qt overwrites it and Nsr_djxh leaves it untouched.
        /// </summary>
        string ls_xml_bc = "";
        /// <summary>
        /// Result slot for every lookup method. tsbExtract_Click clears it at the start of each
        /// row, so a row whose lookup fails or throws reads it as empty.
        /// </summary>
        string ls_djxh = "";//显示到表格中的登记序号
        /// <summary>
        /// Name from the most recently read zrrxxlb entry in Zrr_djxh or Zrr_djxh_qt.
        /// </summary>
        string ls_nsrmc_xm = "";
        /// <summary>
        /// Compared with each returned name in Zrr_djxh to choose which entry's number to keep.
        /// </summary>
        string gs_nsrmc_xm = "";
        /// <summary>
        /// Set to "01", "02" or "04" by the lookup methods when the result code differs from
        /// 00000000, recording which request got that code.
        /// </summary>
        string ls_cx_lx = "";

        /// <summary>
        /// Each Tag value has its own layout, so the same steps (guard, remove, re-total, renumber)
        /// use different row offsets per sheet. The sheet's Tag must hold a boxed int or the casts
        /// throw. A refused deletion returns from the whole handler.
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)//删除行
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null) return;

            if (((int)this.fpSpread1.ActiveSheet.Tag) == 21401001)
            {
                this.fpSpread1.StopCellEditing();
                FpSpread spread5 = this.fpSpread1;
                FarPoint.Win.Spread.SheetView field = spread5.ActiveSheet;
                // Only rows strictly between index 7 and RowCount-7 may go, and only while
                // RowCount exceeds 16. With 20 rows, indices 8 to 12 are deletable.
                if (((field.ActiveCell.Row.Index > 7) && (field.ActiveCell.Row.Index < (this.fpSpread1.ActiveSheet.RowCount - 7))) && ((this.fpSpread1.ActiveSheet.RowCount - 14) > 2))
                {
                    field.RemoveRows(field.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                    return;
                }
                // The totals live in the last row and sum from sheet row 6 down to the row above
                // it. With 19 rows left, column C gets SUM(C6:C18).
                if (this.fpSpread1.ActiveSheet.RowCount > 0x10)
                {
                    this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 2].Formula = "SUM(C6:C" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                    this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 3].Formula = "SUM(D6:D" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                    this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 4].Formula = "SUM(E6:E" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                    this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 5].Formula = "SUM(F6:F" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                    this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 6].Formula = "SUM(G6:G" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                    this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 7].Formula = "SUM(H6:H" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                }
                // Renumbers indices 8 to RowCount-8 as 1, 2, ... before Hz_21401001 runs. With 19
                // rows, indices 8 to 11 get 1 to 4.
                for (int i = 1; i < (this.fpSpread1.ActiveSheet.RowCount - 14); i++)
                {
                    this.fpSpread1.ActiveSheet.Cells[i + 7, 0].Text = i.ToString();
                }
                Hz_21401001();
            }
            if (((int)this.fpSpread1.ActiveSheet.Tag) == 21401002)
            {
                this.fpSpread1.StopCellEditing();
                FpSpread spread5 = this.fpSpread1;
                FarPoint.Win.Spread.SheetView field = spread5.ActiveSheet;
                // Any row below index 2 may go, as long as more than four rows exist.
                if (((field.ActiveCell.Row.Index > 2) && (field.ActiveCell.Row.Index < this.fpSpread1.ActiveSheet.RowCount)) && ((this.fpSpread1.ActiveSheet.RowCount - 2) > 2))
                {
                    field.RemoveRows(field.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                    return;
                }
                // Only columns G and J are re-totaled, from sheet row 17 down to the row above the
                // last.
                if (this.fpSpread1.ActiveSheet.RowCount > 4)
                {
                    this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 6].Formula = "SUM(G17:G" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                    this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 9].Formula = "SUM(J17:J" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                }
                // Numbers every row from index 3 through the last one. Cell (1,3) then gets the
                // same count, RowCount-3.
                for (int i = 1; i < (this.fpSpread1.ActiveSheet.RowCount - 2); i++)
                {
                    this.fpSpread1.ActiveSheet.Cells[i + 2, 0].Text = i.ToString();
                }
                int lnt_new_Hz = this.fpSpread1.ActiveSheet.RowCount - 3;
                this.fpSpread1.ActiveSheet.Cells[1, 3].Text = lnt_new_Hz.ToString();
            }
            if (((int)this.fpSpread1.ActiveSheet.Tag) == 21401003)
            {
                this.fpSpread1.StopCellEditing();
                FpSpread spread5 = this.fpSpread1;
                FarPoint.Win.Spread.SheetView field = spread5.ActiveSheet;
                // Rows below index 3 are deletable while more than five rows exist. Column K is
                // re-totaled from sheet row 6, and cell (2,4) receives RowCount-4.
                if (((field.ActiveCell.Row.Index > 3) && (field.ActiveCell.Row.Index < this.fpSpread1.ActiveSheet.RowCount)) && ((this.fpSpread1.ActiveSheet.RowCount - 3) > 2))
                {
                    field.RemoveRows(field.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                    return;
                }
                if (this.fpSpread1.ActiveSheet.RowCount > 5)
                {
                    this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 10].Formula = "SUM(K6:K" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                }
                for (int i = 1; i < (this.fpSpread1.ActiveSheet.RowCount - 3); i++)
                {
                    this.fpSpread1.ActiveSheet.Cells[i + 3, 0].Text = i.ToString();
                }
                this.fpSpread1.ActiveSheet.Cells[2, 4].Text = (this.fpSpread1.ActiveSheet.RowCount - 4).ToString();
            }
            if (((int)this.fpSpread1.ActiveSheet.Tag) == 21402001)
            {
                this.fpSpread1.StopCellEditing();
                FpSpread spread5 = this.fpSpread1;
                FarPoint.Win.Spread.SheetView field = spread5.ActiveSheet;
                // Unlike the other sheets, both ends are inclusive: index 7 through RowCount-6,
                // and only while RowCount exceeds 14.
                if (((field.ActiveCell.Row.Index >= 7) && (field.ActiveCell.Row.Index <= (this.fpSpread1.ActiveSheet.RowCount - 6))) && ((this.fpSpread1.ActiveSheet.RowCount - 14) > 0))
                {
                    field.RemoveRows(field.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                    return;
                }
                // The expression RowCount-(RowCount-1) is always 1, so index 8+i gets i+1, up to
                // index RowCount-6. Index 7 is deletable but is not numbered here. With 16 rows,
                // indices 8 to 10 get 1 to 3.
                for (int i = 0; i < ((this.fpSpread1.ActiveSheet.RowCount - 6)); i++)
                {
                    if ((8 + i) <= (field.RowCount - 6))
                    {
                        field.Cells[8 + i, 0].Text = ((field.RowCount - (field.RowCount - 1)) + i).ToString();
                    }
                    else
                    {
                        continue;
                    }

                }
                Hz_21402001();
                //合计
                this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 4, 10].Text = (this.fpSpread1.ActiveSheet.RowCount - 13).ToString();
            }
        }

        /// <summary>
        /// Returns true only when the text is not made of digits alone and holds at least one
        /// character in the U+4E00 to U+9FA5 range. An empty string fails both patterns and gives
        /// false, as does "123". The value "a汉" gives true.
        /// </summary>
        private bool IFContainCH(string ccc)
        {
            bool bl = false;
            System.Text.RegularExpressions.Regex r1 = new System.Text.RegularExpressions.Regex(@"^[0-9]{1,}$");
            System.Text.RegularExpressions.Regex r2 = new System.Text.RegularExpressions.Regex(@"[\u4e00-\u9fa5]+");
            if (!r1.IsMatch(ccc))
            {
                if (r2.IsMatch(ccc))
                {
                    //包含中英文
                    bl = true;
                }
            }
            return bl;
        }

        private void tsbExtract_MouseEnter(object sender, EventArgs e)
        {
            // Reading the Tag throws if there is no active sheet or the Tag is not an int.
            int table_tag = (int)this.fpSpread1.ActiveSheet.Tag;
            tsbExtract.ToolTipText = "表间提取";
        }

        /// <summary>
        /// Rows are resolved in place: a successful lookup writes the number to column 46, the text
        /// 正确 to column 48, and "00" to columns 47 and 49. Because column 47 then no longer reads
        /// "02", a later click skips that row.
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)//表间提取
        {
            string nsrsbh = "";
            string zjlx = "";
            string zjhm = "";
            string xm = "";
            string csrq = "";
            string gj_dm = "";
            string xb = "";
            string slrDm = "";
            string slswjgDm = "";
            string slswsxDm = "";
            string lyqdDm = "";


            // Walks data rows 8 onward (sheet row index i+7), one per payer; the count of
            // RowCount-13 leaves 13 rows of header and footer. Column 2 is read through
            // Convert.ToString(Value), so an empty cell there yields an empty string.
            for (int i = 1; i <= this.fpSpread1.ActiveSheet.RowCount - 13; i++)
            {
                ls_djxh = "";
                // Unlike the other columns, which are read through Text, the type code comes from
                // Value.
                zjlx = Convert.ToString(this.fpSpread1.ActiveSheet.Cells[i + 7, 2].Value).Trim();
                zjhm = this.fpSpread1.ActiveSheet.Cells[i + 7, 3].Text;
                xm = this.fpSpread1.ActiveSheet.Cells[i + 7, 1].Text;
                // Column 43 is read here, but the "04" branch replaces it with column 44 before
                // its lookup.
                nsrsbh = this.fpSpread1.ActiveSheet.Cells[i + 7, 43].Text;
                // A line typed by hand carries no mark yet: it is looked up as the import looks
                // its lines up (by its 证件类型: 101/199 enterprise, 201 identity card, else other).
                bool typed = this.fpSpread1.ActiveSheet.Cells[i + 7, 47].Text == "" && xm != "";
                if (typed)
                {
                    this.fpSpread1.ActiveSheet.Cells[i + 7, 47].Text = "02";
                    this.fpSpread1.ActiveSheet.Cells[i + 7, 49].Text = (zjlx == "101" || zjlx == "199") ? "04" : (zjlx == "201" ? "01" : "02");
                }

                if (this.fpSpread1.ActiveSheet.Cells[i + 7, 47].Text == "02")//登记注册类型二级代码
                {
                    if (this.fpSpread1.ActiveSheet.Cells[i + 7, 49].Text == "01")//自然人，四种不同的注册类型
                    {
                        Zrr_djxh(zjlx, zjhm, xm, zjhm);//获取登记序号
                        // The same result check follows every branch. A number is stored only when
                        // the shared result code equals 00000000 and the lookup left a non-empty
                        // ls_djxh.
                        if (SxParm.cs_fh_dm == "00000000" && ls_djxh != "")
                        {
                            this.fpSpread1.ActiveSheet.Cells[i + 7, 46].Text = ls_djxh;
                            this.fpSpread1.ActiveSheet.Cells[i + 7, 47].Text = "00";
                            this.fpSpread1.ActiveSheet.Cells[i + 7, 48].Text = "正确";
                            this.fpSpread1.ActiveSheet.Cells[i + 7, 49].Text = "00";
                        }
                    }
                    else if (this.fpSpread1.ActiveSheet.Cells[i + 7, 49].Text == "02")
                    {
                        Zrr_djxh_qt(zjlx, zjhm, xm, zjhm);//获取登记序号
                        if (SxParm.cs_fh_dm == "00000000" && ls_djxh != "")
                        {
                            this.fpSpread1.ActiveSheet.Cells[i + 7, 46].Text = ls_djxh;
                            this.fpSpread1.ActiveSheet.Cells[i + 7, 47].Text = "00";
                            this.fpSpread1.ActiveSheet.Cells[i + 7, 48].Text = "正确";
                            this.fpSpread1.ActiveSheet.Cells[i + 7, 49].Text = "00";
                        }
                    }
                    else if (this.fpSpread1.ActiveSheet.Cells[i + 7, 49].Text == "03")
                    {
                        // The date, nationality, sex and office arguments keep their initial
                        // values from the top of this method. Zrr_dj writes only the first three
                        // into its request.
                        Zrr_dj(zjlx, zjhm, xm, csrq, gj_dm, xb, slrDm, slswjgDm, slswsxDm, lyqdDm);
                        //获取登记序号
                        if (SxParm.cs_fh_dm == "00000000" && ls_djxh != "")
                        {
                            this.fpSpread1.ActiveSheet.Cells[i + 7, 46].Text = ls_djxh;
                            this.fpSpread1.ActiveSheet.Cells[i + 7, 47].Text = "00";
                            this.fpSpread1.ActiveSheet.Cells[i + 7, 48].Text = "正确";
                            this.fpSpread1.ActiveSheet.Cells[i + 7, 49].Text = "00";
                        }
                    }
                    else if (this.fpSpread1.ActiveSheet.Cells[i + 7, 49].Text == "04")
                    {
                        nsrsbh = this.fpSpread1.ActiveSheet.Cells[i + 7, 44].Text;
                        Nsr_djxh(nsrsbh);//获取登记序号
                        if (SxParm.cs_fh_dm == "00000000" && ls_djxh != "")
                        {
                            this.fpSpread1.ActiveSheet.Cells[i + 7, 46].Text = ls_djxh;
                            this.fpSpread1.ActiveSheet.Cells[i + 7, 47].Text = "00";
                            this.fpSpread1.ActiveSheet.Cells[i + 7, 48].Text = "正确";
                            this.fpSpread1.ActiveSheet.Cells[i + 7, 49].Text = "00";
                        }
                    }
                    // A typed person the bureau answers it does not know is registered on the same pass.
                    if (typed && ls_djxh == "" && SxParm.cs_fh_dm == "00000000" && this.fpSpread1.ActiveSheet.Cells[i + 7, 49].Text != "04")
                    {
                        // Retry trace: a typed row with kind "01" finds nothing, so column 49
                        // becomes "03" and i-- repeats the same row. On that pass column 47
                        // already reads "02", so typed is false, Zrr_dj runs once and the row
                        // cannot loop again.
                        this.fpSpread1.ActiveSheet.Cells[i + 7, 49].Text = "03";
                        i--;
                    }
                }

            }
        }
        /// <summary>
        /// Looks up a person's registration number by one identifier. Only ls_sbh is written into
        /// the template, in the fifth child of taxML; the caller passes the id number there. Any
        /// exception, such as a missing template or absent node, is swallowed, and ls_djxh keeps
        /// whatever it held.
        /// </summary>
        private void Zrr_djxh(string ls_zjlx, string ls_zjhm, string ls_xm, string ls_sbh)
        {
            try
            {
                DsResult dsResult = null;
                DsSoap soap = new DsSoap();
                string str;
                ls_xml_bc = "";

                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\CCS\\TaxMLBw_GSGL_SB_001_Request_v1.xml"));

                XmlNode node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");
                node.ChildNodes.Item(4).InnerText = ls_sbh.ToString();
                str = doc.InnerXml;
                // Draws a sequence for the "CXDJ" transaction just before the request is
                // submitted.
                DsParm.GetTranSeq("CXDJ");
                dsResult = soap.Submit_Request("SJJZ.SB.CXZRRDJXXWBXT.Commom", SB_CompressStr.Compress(str));
                ls_xml_bc = dsResult.Value;
                // The shared result code is checked before Flag. Any other code returns at once
                // without touching ls_djxh.
                if (SxParm.cs_fh_dm != "00000000")
                {
                    ls_cx_lx = "01";
                    return;
                }
                if (dsResult.Flag)
                {
                    try
                    {
                        // The response replaces the template in the same XmlDocument. A parse
                        // failure warns, logs and returns with ls_djxh unchanged.
                        doc.LoadXml(dsResult.Value);
                    }
                    catch (Exception exception)
                    {
                        MessageEx.ShowWarnMsg("！错误信息：返回数据格式错误");
                        Log.Error(exception);
                        return;
                    }
                    XmlElement documentElement = doc.DocumentElement;
                    XmlNodeList elementsByTagName = documentElement.GetElementsByTagName("zrrxxlb");
                    // Each entry overwrites ls_djxh and ls_nsrmc_xm. The loop stops at the first
                    // entry whose name equals gs_nsrmc_xm; otherwise the last entry's values
                    // remain.
                    foreach (XmlNode node2 in elementsByTagName)
                    {
                        XmlNodeList list2 = ((XmlElement)node2).GetElementsByTagName("djxh");
                        XmlNodeList list3 = ((XmlElement)node2).GetElementsByTagName("xm");
                        ls_djxh = list2[0].InnerText;
                        ls_nsrmc_xm = list3[0].InnerText;
                        if (gs_nsrmc_xm == ls_nsrmc_xm) break;
                    }
                }
                else
                {
                    ls_djxh = "";
                    return;
                }
            }
            catch { return; }
        }
        /// <summary>
        /// Same request and service as Zrr_djxh, built from a second template filled with the type,
        /// number, name and identifier in taxML's children 1 to 4. It does not clear ls_xml_bc
        /// before sending.
        /// </summary>
        private void Zrr_djxh_qt(string ls_zjlx, string ls_zjhm, string ls_xm, string ls_sbh)
        {
            try
            {
                DsResult dsResult = null;
                DsSoap soap = new DsSoap();
                string str;

                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\CCS\\TaxMLBw_GSGL_SB_001_Request_v1_qt.xml"));

                XmlNode node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");
                node.ChildNodes.Item(1).InnerText = ls_zjlx.ToString();
                node.ChildNodes.Item(2).InnerText = ls_zjhm.ToString();
                node.ChildNodes.Item(3).InnerText = ls_xm.ToString();
                node.ChildNodes.Item(4).InnerText = ls_sbh.ToString();
                str = doc.InnerXml;//把XML文档转换为字符串类型
                DsParm.GetTranSeq("CXDJ");
                dsResult = soap.Submit_Request("SJJZ.SB.CXZRRDJXXWBXT.Commom", SB_CompressStr.Compress(str));
                ls_xml_bc = dsResult.Value;
                if (SxParm.cs_fh_dm != "00000000")
                {
                    ls_cx_lx = "02";
                    return;
                }
                if (dsResult.Flag)
                {
                    try
                    {
                        doc.LoadXml(dsResult.Value);
                    }
                    catch (Exception exception)
                    {
                        MessageEx.ShowWarnMsg("！错误信息：返回数据格式错误");
                        Log.Error(exception);
                        return;
                    }
                    XmlElement documentElement = doc.DocumentElement;
                    XmlNodeList elementsByTagName = documentElement.GetElementsByTagName("zrrxxlb");
                    // No name comparison is made, so with several entries the last one's number is
                    // the one left in ls_djxh.
                    foreach (XmlNode node2 in elementsByTagName)
                    {
                        XmlNodeList list2 = ((XmlElement)node2).GetElementsByTagName("djxh");
                        XmlNodeList list3 = ((XmlElement)node2).GetElementsByTagName("xm");
                        ls_djxh = list2[0].InnerText;
                        ls_nsrmc_xm = list3[0].InnerText;
                    }
                }
                else
                {
                    ls_djxh = "";
                    return;
                }
            }
            catch { return; }
        }
        /// <summary>
        /// Looks up an enterprise by its identifier through a different service. The identifier
        /// goes into the first child of plcxnsrxxGridlb, and the response is not stored in
        /// ls_xml_bc.
        /// </summary>
        private void Nsr_djxh(string nsrsbh)//如果纳税人的注册类型是“其他”
        {
            try//提取登记序号
            {
                DsResult dsResult = null;
                DsSoap soap = new DsSoap();
                string str;

                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\CCS\\TaxMLBw_HXZG_SB_CCS_DSDJ_QY_DJXH.xml"));

                XmlNode node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/plcxnsrxxGrid/plcxnsrxxGridlb");
                // XmlNodeList.Item returns null past the end, so a template with no such child
                // raises a NullReferenceException that the outer catch absorbs.
                node.ChildNodes.Item(0).InnerText = nsrsbh.ToString();
                str = doc.InnerXml;
                DsParm.GetTranSeq("CXDJ");
                dsResult = soap.Submit_Request("SJJZ.DJ.CXNSRXXANDZRRXXBYNSRSBH.Commom", SB_CompressStr.Compress(str));
                if (SxParm.cs_fh_dm != "00000000")
                {
                    ls_cx_lx = "04";
                    return;
                }
                if (dsResult.Flag)
                {
                    try
                    {
                        doc.LoadXml(dsResult.Value);
                    }
                    catch (Exception exception)
                    {
                        MessageEx.ShowWarnMsg("！错误信息：返回数据格式错误");
                        Log.Error(exception);
                        return;
                    }
                    XmlElement documentElement = doc.DocumentElement;
                    XmlNodeList elementsByTagName = documentElement.GetElementsByTagName("nsrxxGrid");
                    // Reads djxh from every nsrxxGrid element; the last one wins.
                    foreach (XmlNode node2 in elementsByTagName)
                    {
                        XmlNodeList list2 = ((XmlElement)node2).GetElementsByTagName("djxh");
                        ls_djxh = list2[0].InnerText;
                    }
                }
                else
                {
                    ls_djxh = "";
                    return;
                }
            }
            catch { return; }
        }
        /// <summary>
        /// Registers a new person and reads back the assigned number. Only the id type, id number
        /// and name reach the request, in the first three children of zrrxxList. The sequence is
        /// drawn for "BCDJ" rather than "CXDJ".
        /// </summary>
        private void Zrr_dj(string sfzjlx_dm, string sfzjhm, string xm, string csrq, string gj_dm, string xb, string slrDm, string slswjgDm, string slswsxDm, string lyqdDm)//新建自然人
        {
            ls_xml_bc = "";
            try
            {
                DsResult dsResult = null;
                DsSoap soap = new DsSoap();
                string str;

                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\CCS\\TaxMLBw_GSGL_DJ_001_Request_v1.0.xml"));

                XmlNode node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zrrxxGrid/zrrxxList");
                node.ChildNodes.Item(0).InnerText = sfzjlx_dm.ToString();
                node.ChildNodes.Item(1).InnerText = sfzjhm.ToString();
                node.ChildNodes.Item(2).InnerText = xm.ToString();

                str = doc.InnerXml;
                DsParm.GetTranSeq("BCDJ");
                dsResult = soap.Submit_Request("SJJZ.DJ.BCZRRGJXXJJDJFW.Commom", SB_CompressStr.Compress(str));
                ls_xml_bc = dsResult.Value;
                if (SxParm.cs_fh_dm != "00000000")
                {
                    // A result-code mismatch here records "04", the same mark that Nsr_djxh uses.
                    ls_cx_lx = "04";
                    return;
                }
                if (dsResult.Flag)
                {
                    try
                    {
                        doc.LoadXml(dsResult.Value);
                    }
                    catch (Exception exception)
                    {
                        MessageEx.ShowWarnMsg("！错误信息：返回数据格式错误");
                        Log.Error(exception);
                        return;
                    }
                    XmlElement documentElement = doc.DocumentElement;
                    XmlNodeList elementsByTagName = documentElement.GetElementsByTagName("zrrxxResList");
                    // The number comes from djxh inside each zrrxxResList element, the last one
                    // winning. A missing djxh throws into the catch below.
                    foreach (XmlNode node2 in elementsByTagName)
                    {
                        XmlNodeList list2 = ((XmlElement)node2).GetElementsByTagName("djxh");
                        ls_djxh = list2[0].InnerText;
                    }
                }
                else
                {
                    ls_djxh = "";
                    return;
                }
            }
            catch { return; }
        }
    }
}
