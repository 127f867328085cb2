/*
 * Queries the declaration records for a chosen tax period and lists the ones that can be voided. A
 * double-click on a row checks per-type deadline rules and then opens a detail dialog that submits
 * the void. On Load the taxpayer labels and the month range are filled in. The search button
 * copies the picker range into sssq/sssz, and GetSbjgNEW fills dgvBXX from the XML that
 * FxSoap.GetSbjgNew returns. The double-click handler reads the row back, runs its checks, fetches
 * detail XML through GetSbjgMxNew and then GetSljgNew, and passes that XML to frmOD_SB_ZFSBB_MX. A
 * successful void removes the row and sets flag, and FormClosing turns flag into the dialog
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.Xml.Linq;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Forms.Properties;
using Pelbevio.eTax.Common.Utility;
using System.Xml;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    /// <summary>
    /// 在线申报【作废】模块。
    /// </summary>
    public partial class frmOD_SB_ZFSBB : Form
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public frmOD_SB_ZFSBB()
        {
            //加载控件
            InitializeComponent();
        }

        /// <summary>
        /// Both range fields stay empty until the first search. GetSbjgNEW is public and reads them
        /// directly, so calling it before tsbSearch_Click sends empty strings to the service. The
        /// double-click handler also passes these fields to the detail form, not the current picker
        /// values.
        /// </summary>
        string sssq = "";//起始税款所属期
        string sssz = "";//截止税款所属期

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            // The range is frozen at click time. If the pickers change afterwards without a new
            // search, the grid's hidden period columns and the detail form still carry this older
            // range.
            sssq = this.dateTimePicker1.Value.ToString("yyyy-MM-dd");
            sssz = this.dateTimePicker2.Value.ToString("yyyy-MM-dd");
            // The query runs synchronously on the UI thread, so the form does not respond until
            // the service call and parsing finish.
            GetSbjgNEW();
        }
        /// <summary>
        /// 查询数据
        /// </summary>
        public void GetSbjgNEW()
        {
            // Every exception in this method, whether from the service call, XML parsing, a
            // missing child element or number conversion, is only logged. The user sees no
            // message, and the grid keeps whatever rows were added before the failure.
            try
            {
                FxResult result = (new FxSoap()).GetSbjgNew(sssq, sssz);
                // On failure the error text is shown and the method returns before Rows.Clear, so
                // the rows from the previous successful search stay visible.
                if (!result.Flag)//申报结果false
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowErrorMsg(result.Value);
                    return;
                }
                if (result.Flag)//申报结果true
                {
                    // The result value is converted to a string and treated as the XML document to
                    // parse.
                    string strXml = result.Value.ToString();
                    // The default namespace declaration is stripped from the text. Without this,
                    // Descendants("sbqkGridlb") and Element("...") with plain local names would
                    // match nothing, because every element would sit in that namespace.
                    strXml = strXml.Replace("xmlns=\"http://www.chinatax.gov.cn/dataspec/\"", "");
                    // The grid is cleared before parsing. If XElement.Parse then throws on
                    // malformed text, the grid is left empty and only a log entry records why.
                    this.dgvBXX.Rows.Clear();
                    XElement rootElement = XElement.Parse(strXml);
                    // Every sbqkGridlb element at any depth counts as one declaration record. The
                    // LINQ query below selects them unchanged.
                    IEnumerable<XElement> companyElements = rootElement.Descendants("sbqkGridlb");
                    IEnumerable<XElement> companyNames =
                        from company in companyElements
                        select company;

                    // The sequence is materialised only to count it. The loop below enumerates
                    // companyNames again, which re-walks the parsed tree rather than the list.
                    List<System.Xml.Linq.XElement> collist = companyNames.ToList();
                    // An empty result gets an informational message and leaves the already-cleared
                    // grid empty.
                    if (collist.Count == 0)
                    {
                        Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("未查询到可作废的申报记录,请确认您的属期是否正确！！！");

                    }
                    else
                    {
                        foreach (XElement values in companyNames)//遍历申报结果
                        {
                            // The type code is mapped to display text. A record whose code maps to
                            // an empty string is skipped entirely, so only known types reach the
                            // grid.
                            string yzpzzldm = OD_BB_CodeToText.OD_SB_PZZLDM(values.Element("yzpzzlDm").Value);
                            if (!yzpzzldm.Equals(""))
                            {
                                // Two specific type codes are excluded from the list even when
                                // they map to text. Element(...) returns null for a missing child,
                                // so a record without yzpzzlDm throws here and ends the whole loop
                                // through the catch.
                                if (values.Element("yzpzzlDm").Value.ToString() != "BDA0610688" && values.Element("yzpzzlDm").Value.ToString() != "BDA0610779")
                                {
                                    // Rows.Add() with no arguments appends an empty row and
                                    // returns its index. The cells are then filled by position in
                                    // the column order set up in the designer.
                                    int n = this.dgvBXX.Rows.Add();//dgv添加行
                                    // Column 0 holds the record's pzxh value. The double-click
                                    // handler later reads it back as the key for the detail
                                    // requests.
                                    this.dgvBXX.Rows[n].Cells[0].Value = values.Element("pzxh").Value;//传值到dgv中
                                    // Column 1 stores display text, not the code. The double-click
                                    // handler turns it back into a code with OD_SB_ChPZZLDM, so
                                    // the two mappings must stay inverse to each other.
                                    this.dgvBXX.Rows[n].Cells[1].Value = yzpzzldm;
                                    // Column 2 keeps the sbrq1 text as returned. The double-click
                                    // handler slices it by position, expecting a year at
                                    // characters 0–3 and a month at 5–6.
                                    this.dgvBXX.Rows[n].Cells[2].Value = values.Element("sbrq1").Value;
                                    // The hidden columns 3 and 4 take the searched range, not any
                                    // value from the record. Every row therefore shows the same
                                    // period.
                                    this.dgvBXX.Rows[n].Cells[3].Value = sssq;
                                    this.dgvBXX.Rows[n].Cells[4].Value = sssz;
                                    this.dgvBXX.Rows[n].Cells[5].Value = Convert.ToDouble(values.Element("ybtse").Value);
                                    // Column 6 shows text for the sbfsDm code. The double-click
                                    // handler maps it back with OD_SB_SBFS_C to test the
                                    // declaration method.
                                    this.dgvBXX.Rows[n].Cells[6].Value = OD_BB_CodeToText.OD_SB_SBFS(values.Element("sbfsDm").Value);
                                    // The hidden column 7 is always set to "1" for rows added
                                    // here.
                                    this.dgvBXX.Rows[n].Cells[7].Value = "1";
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Utility.Log.Error(ex);
            }
        }

        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_SB_ZFSBB_Load(object sender, EventArgs e)
        {
            // The taxpayer identifier and name come from shared session data in
            // PublicInfo.Sys_Comp, filling the two placeholder labels.
            label12.Text = PublicInfo.Sys_Comp.NSRSBH;
            label13.Text = PublicInfo.Sys_Comp.NSRMC;
            //初始化申报起始截止期
            dateTimePicker1.Value = Convert.ToDateTime(OD_SB_Date.MonthStartString);
            dateTimePicker2.Value = Convert.ToDateTime(OD_SB_Date.MonthEndString);
        }
        /// <summary>
        /// Set to true after any successful void in this form's lifetime and never reset.
        /// FormClosing uses it to report OK to the caller.
        /// </summary>
        private bool flag = false;
        private void dgvBXX_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the header is double-clicked, and that case does nothing.
            if (e.RowIndex >= 0)
            {
                // Value.ToString() throws if a cell is empty. This relies on GetSbjgNEW filling
                // columns 0–2 for every row.
                string pzxh = this.dgvBXX.Rows[e.RowIndex].Cells[0].Value.ToString();
                // Recovers the type code from the display text in column 1. All the type-specific
                // branches below compare this code.
                string Pzzldm = OD_BB_CodeToText.OD_SB_ChPZZLDM(this.dgvBXX.Rows[e.RowIndex].Cells[1].Value.ToString());
                string JL_SBRQ = this.dgvBXX.Rows[e.RowIndex].Cells[2].Value.ToString();
                string sbbzlxDm1 = this.dgvBXX.Rows[e.RowIndex].Cells[1].Value.ToString();
                // Today's date is formatted as yyyy-MM-dd and then sliced. Characters 0–3 give the
                // year, 5–6 the month and 8–9 the day. For example, a text of the form YYYY-04-19
                // gives yf 4 and rf 19.
                string dateTimeStr = System.DateTime.Now.ToString("yyyy-MM-dd");
                int nf = int.Parse(dateTimeStr.Substring(0, 4));
                int yf = int.Parse(dateTimeStr.Substring(5, 2));
                int rf = int.Parse(dateTimeStr.Substring(8, 2));
                // The deadline checks and the declaration-method check run only when the
                // configured address contains the marker tested below. Otherwise the handler goes
                // straight to fetching the details.
                string urlNew = Pelbevio.eTax.Common.Security.DzCfg.GetUrlNew();
                if (!urlNew.Equals("") && urlNew != null)
                {
                    if (urlNew.Contains("8006"))
                    {
                        string sbsj = JL_SBRQ.Substring(5, 2).ToString();
                        string sssj = dateTimeStr.Substring(5, 2).ToString();
                        // Records declared in an earlier calendar year are always rejected first,
                        // before any type-specific rule. This compares the first four characters
                        // of the declaration date with the current year.
                        if (JL_SBRQ.Substring(0, 4).ToString() != nf.ToString())
                        {
                            Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                            return;
                        }
                        // For this group of type codes, the only further rule is the current
                        // month. Month 6 or later rejects the void, and months 1–5 pass with no
                        // day limit.
                        if (Pzzldm == "BDA0610994" || Pzzldm == "BDA0610779" || Pzzldm == "BDA0610068" || Pzzldm == "BDA0610922" || Pzzldm == "BDA0611039" || Pzzldm == "BDA0610766")
                        {
                            if (int.Parse(dateTimeStr.Substring(5, 2).ToString()) > 5)
                            {
                                Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                // Unlike most rejections, this one closes the whole form.
                                // FormClosing then sets DialogResult from flag.
                                this.Close();
                                return;
                            }
                        }
                        else if (Pzzldm == "BDA0611038")
                        {
                            // The first call's result is checked here, and a failure stops before
                            // the second call. The second call's XML is then read for the period
                            // start and end. Both nodes must exist and
                            // hold at least 10 characters, or indexing and Substring throw; there
                            // is no try/catch in this handler.
                            FxResult results = (new FxSoap()).GetSbjgMxNew(pzxh);
                            // This branch needs the record's own tax period, so it fetches the
                            // details before the final fetch at the end of the handler. A record
                            // that passes is therefore requested twice.
                            if (!results.Flag)
                            {
                                Pelbevio.eTax.Common.Utility.MessageEx.ShowErrorMsg(results.Value);
                                return;
                            }
                            FxResult result2 = (new FxSoap()).GetSljgNew();
                            if (!result2.Flag)
                            {
                                Pelbevio.eTax.Common.Utility.MessageEx.ShowErrorMsg(result2.Value);
                                return;
                            }
                            // With XmlResolver set to null, the document does not fetch any
                            // external DTD or entity that the response might reference while
                            // InnerXml is parsed.
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.XmlResolver = null;
                            xmlDoc.InnerXml = result2.Value;
                            // Only the first skssqq and skssqz elements are used. Their first ten
                            // characters are compared as yyyy-MM-dd text.
                            XmlNodeList sks0101Node = xmlDoc.GetElementsByTagName("skssqq");
                            XmlNodeList skf0101Node = xmlDoc.GetElementsByTagName("skssqz");
                            string skks0101 = sks0101Node[0].InnerText.Substring(0, 10).ToString();
                            string skj0101 = skf0101Node[0].InnerText.Substring(0, 10).ToString();
                            // When the period equals the fixed start and end pair, only the
                            // month-5 limit applies. Every other period uses the same-month and
                            // day table below.
                            if (skks0101 == "2018-01-01" && skj0101 == "2018-12-31")
                            {
                                if (int.Parse(dateTimeStr.Substring(5, 2).ToString()) > 5)
                                {
                                    Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                    this.Close();
                                    return;
                                }
                            }
                            else
                            {
                                // The void must happen in the same month as the declaration,
                                // compared by characters 5–6 of each date. A record declared in
                                // month 3 cannot be voided in month 4, whatever the day.
                                if (JL_SBRQ.Substring(5, 2).ToString() != dateTimeStr.Substring(5, 2).ToString())
                                {
                                    Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                    return;
                                }
                                else if (yf == 4)
                                {
                                    if (rf > 18)
                                    {
                                        Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                        return;
                                    }
                                }
                                else if (yf == 5)
                                {
                                    if (rf > 21)
                                    {
                                        Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                        return;
                                    }
                                }
                                else if (yf == 6)
                                {
                                    if (rf > 19)
                                    {
                                        Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                        return;
                                    }
                                }
                                else if (yf == 7)
                                {
                                    if (rf > 15)
                                    {
                                        Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                        return;
                                    }
                                }
                                else if (yf == 8)
                                {
                                    if (rf > 15)
                                    {
                                        Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                        return;
                                    }
                                }
                                else if (yf == 9)
                                {
                                    if (rf > 18)
                                    {
                                        Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                        return;
                                    }
                                }
                                else if (yf == 10)
                                {
                                    if (rf > 24)
                                    {
                                        Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                        return;
                                    }
                                }
                                else if (yf == 11)
                                {
                                    if (rf > 15)
                                    {
                                        Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                        return;
                                    }
                                }
                                else if (yf == 12)
                                {
                                    if (rf > 16)
                                    {
                                        Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                        return;
                                    }
                                }
                            }
                        }
                        else if (Pzzldm == "BDA0610130" || Pzzldm == "BDA0610100")
                        {
                            // Within this pair, only BDA0610100 gets any check. BDA0610130 falls
                            // through to the declaration-method check with no deadline rule.
                            if (Pzzldm == "BDA0610100")
                            {
                                FxResult results = (new FxSoap()).GetSbjgMxNew(pzxh);
                                if (!results.Flag)
                                {
                                    Pelbevio.eTax.Common.Utility.MessageEx.ShowErrorMsg(results.Value);
                                    return;
                                }
                                FxResult result2 = (new FxSoap()).GetSljgNew();
                                if (!result2.Flag)
                                {
                                    Pelbevio.eTax.Common.Utility.MessageEx.ShowErrorMsg(result2.Value);
                                    return;
                                }
                                XmlDocument xmlDoc = new XmlDocument();
                                xmlDoc.XmlResolver = null;
                                xmlDoc.InnerXml = result2.Value;
                                XmlNodeList sks0101Node = xmlDoc.GetElementsByTagName("skssqq");
                                XmlNodeList skf0101Node = xmlDoc.GetElementsByTagName("skssqz");
                                string skks0101 = sks0101Node[0].InnerText.Substring(0, 10).ToString();
                                string skj0101 = skf0101Node[0].InnerText.Substring(0, 10).ToString();
                                // For the fixed full-period pair this block is empty, so a
                                // matching BDA0610100 record has no deadline limit here beyond the
                                // earlier year check.
                                if (skks0101 == "2018-01-01" && skj0101 == "2018-12-31")
                                {

                                }
                                else
                                {
                                    // Records with any other period get the same same-month rule
                                    // and day table as the BDA0611038 branch.
                                    if (JL_SBRQ.Substring(5, 2).ToString() != dateTimeStr.Substring(5, 2).ToString())
                                    {
                                        Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                        return;
                                    }
                                    else if (yf == 4)
                                    {
                                        if (rf > 18)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                            return;
                                        }
                                    }
                                    else if (yf == 5)
                                    {
                                        if (rf > 21)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                            return;
                                        }
                                    }
                                    else if (yf == 6)
                                    {
                                        if (rf > 19)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                            return;
                                        }
                                    }
                                    else if (yf == 7)
                                    {
                                        if (rf > 15)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                            return;
                                        }
                                    }
                                    else if (yf == 8)
                                    {
                                        if (rf > 15)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                            return;
                                        }
                                    }
                                    else if (yf == 9)
                                    {
                                        if (rf > 18)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                            return;
                                        }
                                    }
                                    else if (yf == 10)
                                    {
                                        if (rf > 24)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                            return;
                                        }
                                    }
                                    else if (yf == 11)
                                    {
                                        if (rf > 15)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                            return;
                                        }
                                    }
                                    else if (yf == 12)
                                    {
                                        if (rf > 16)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Every type code not named above uses only the same-month rule and
                            // the day table. No detail fetch happens here.
                            if (JL_SBRQ.Substring(5, 2).ToString() != dateTimeStr.Substring(5, 2).ToString())
                            {
                                Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                return;
                            }
                            else if (yf == 4)
                            {
                                if (rf > 18)
                                {
                                    Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                    return;
                                }
                            }
                            else if (yf == 5)
                            {
                                if (rf > 21)
                                {
                                    Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                    return;
                                }
                            }
                            else if (yf == 6)
                            {
                                if (rf > 19)
                                {
                                    Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                    return;
                                }
                            }
                            else if (yf == 7)
                            {
                                if (rf > 15)
                                {
                                    Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                    return;
                                }
                            }
                            else if (yf == 8)
                            {
                                if (rf > 15)
                                {
                                    Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                    return;
                                }
                            }
                            else if (yf == 9)
                            {
                                if (rf > 18)
                                {
                                    Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                    return;
                                }
                            }
                            else if (yf == 10)
                            {
                                if (rf > 24)
                                {
                                    Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                    return;
                                }
                            }
                            else if (yf == 11)
                            {
                                if (rf > 15)
                                {
                                    Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                    return;
                                }
                            }
                            else if (yf == 12)
                            {
                                if (rf > 16)
                                {
                                    Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("申报期限已过，不允许作废！！！");
                                    return;
                                }
                            }
                        }

                        // Column 6 text is mapped back to a method code, and only the code "32"
                        // may proceed. This check comes after the deadline checks, so an overdue
                        // record shows the deadline message instead.
                        if (OD_BB_CodeToText.OD_SB_SBFS_C(this.dgvBXX.Rows[e.RowIndex].Cells[6].Value.ToString()).Equals("32") == false)
                        {
                            Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("无法发起作废请求，只能作废申报方式为网上申报的征收项目！！！");
                            return;
                        }
                    }
                }
                int sbqs = Convert.ToInt32(this.dateTimePicker1.Value.ToString("MM"));
                int sbjz = Convert.ToInt32(this.dateTimePicker2.Value.ToString("MM"));
                string pzxh1 = this.dgvBXX.Rows[e.RowIndex].Cells[0].Value.ToString();
                string sbbzlxDm = this.dgvBXX.Rows[e.RowIndex].Cells[7].Value.ToString();
                string yzpzzldm = OD_BB_CodeToText.OD_SB_ChPZZLDM(this.dgvBXX.Rows[e.RowIndex].Cells[1].Value.ToString());
                // The details are always fetched by the pzxh read at the start. GetSljgNew is
                // called only after this call succeeds, and its value, not this one, becomes the
                // XML given to the detail form.
                FxResult setResult = (new FxSoap()).GetSbjgMxNew(pzxh);
                if (!setResult.Flag)
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowErrorMsg(setResult.Value);
                    return;
                }
                FxResult result = (new FxSoap()).GetSljgNew();
                // A failed second fetch shows its error text, and the row stays in the grid.
                if (result.Flag)
                {
                    // The detail form takes the XML, the record keys and the searched range (not
                    // the current picker values). TopMost keeps it above other windows while the
                    // modal dialog is open.
                    frmOD_SB_ZFSBB_MX frm = new frmOD_SB_ZFSBB_MX();
                    frm.XmlStr = result.Value;
                    frm.Pzxh = pzxh;
                    frm.Pzzldm = Pzzldm;
                    frm.Sbrq = JL_SBRQ;
                    frm.Sqq = sssq;
                    frm.Sqz = sssz;
                    frm.TopMost = true;
                    frm.ShowDialog();
                    // The detail form's Flag reports a successful void. The row index is still
                    // valid because ShowDialog blocks further grid edits until it returns.
                    if (frm.Flag)
                    {
                        flag = true;
                        // Removing the row stops the same record from being voided twice. Setting
                        // flag makes the form close with OK.
                        this.dgvBXX.Rows.Remove(this.dgvBXX.Rows[e.RowIndex]);
                    }
                }
                else
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowErrorMsg(result.Value);
                }
            }
        }

        private void frmOD_SB_ZFSBB_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The DialogResult set on every close tells the caller whether at least one void
            // succeeded during this session.
            if (flag)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            // Switches the pickers to the quarter range from OD_SB_Date. It does not re-query, so
            // the grid and sssq/sssz keep the last searched range until tsbSearch is clicked.
            this.dateTimePicker1.Value = Convert.ToDateTime(OD_SB_Date.SeasonStartString);
            this.dateTimePicker2.Value = Convert.ToDateTime(OD_SB_Date.SeasonEndString);
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Resets the pickers to the same month range used on Load, again without running a new
            // search.
            this.dateTimePicker1.Value = Convert.ToDateTime(OD_SB_Date.MonthStartString);
            this.dateTimePicker2.Value = Convert.ToDateTime(OD_SB_Date.MonthEndString);
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            // Sets the pickers to the year range from OD_SB_Date. The range is parsed with the
            // current culture like the others.
            this.dateTimePicker1.Value = Convert.ToDateTime(OD_SB_Date.YearStartString);
            this.dateTimePicker2.Value = Convert.ToDateTime(OD_SB_Date.YearEndString);
        }
    }
}
