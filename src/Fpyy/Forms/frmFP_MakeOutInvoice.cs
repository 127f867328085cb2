/*
 * Lists and manages invoice applications of the kind held in efk, merging records from an online
 * service with rows from a local database and showing them in a FarPoint spread grid. lstMain
 * holds the records behind the grid rows, and the row field indexes it by grid row, so every query
 * clears or replaces lstMain and rebuilds the grid, and each button reads lstMain[row]. On load
 * the form checks the taxpayer category and the registered tax codes and may disable itself; on
 * Shown it runs the default query. Add, edit and copy open frmFP_MakeOutInvoiceEdit as a dialog
 * and re-query on OK. Submit checks the totals against the line items, posts through a two-step
 * request and result exchange, and then marks the local record "11".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Pelbevio.eTax.Fpyy.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using System.Data;
using Pelbevio.eTax.Common.Http4J;
using System.Xml;
using System.Xml.Linq;
using Pelbevio.eTax.Fpyy.Model;
using System.IO;

namespace Pelbevio.eTax.Fpyy.Forms
{
    public class frmFP_MakeOutInvoice : Form
    {
        /// <summary>
        /// Set to ADDNEW or EDIT by the add, edit and copy handlers. The editor dialog gets its own
        /// mode through its _pubEdit or _dkModel.
        /// </summary>
        public EnumEditState _pubEdit;
        private SplitContainer splitContainer1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ComboBox cmbState;
        private Label label4;
        private Label label3;
        private DateTimePicker dtEnd;
        private Label label2;
        private DateTimePicker dtStart;
        private Label label1;
        private ToolStripButton toolStripButton5;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private ComboBox cmbApplyID;
        private TextBox txtApplyID;
        private ToolStripButton tsbSearchLocal;
        private ToolStripButton tsbAddFromModel;
        /// <summary>
        /// This is the invoice kind used when the parameterless constructor is chosen. It also
        /// filters local queries by FpKind.
        /// </summary>
        public EnumFpKind efk = EnumFpKind.ZZSZYFP;
        /// <summary>
        /// Records behind the grid rows, in the same order. toolStripButton5_Click clears and
        /// refills it, while tsbSearchLocal_Click replaces the instance.
        /// </summary>
        private List<FP_ZZSDK_FPMainInfo> lstMain = new List<FP_ZZSDK_FPMainInfo>();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// efk keeps its field default of ZZSZYFP here.
        /// </summary>
        public frmFP_MakeOutInvoice()
        {
            InitializeComponent();
            // This is a static setting, so it affects every control in the process, not just this
            // form. Only this constructor sets it.
            CheckForIllegalCrossThreadCalls = false;
        }

        public frmFP_MakeOutInvoice(EnumFpKind fk)
        {
            // efk is set before InitializeComponent, so it is already in place when the Load
            // handler runs.
            efk = fk;
            InitializeComponent();
        }
        /// <summary>
        /// Runs before Shown. It only sets the date range, checks eligibility and sets up tooltips.
        /// The first query is left to the Shown handler.
        /// </summary>
        private void frmFP_MakeOutInvoice_Load(object sender, EventArgs e)
        {
            // The default range runs from the first day of the current month to today.
            dtStart.Text = DateTime.Now.ToString("yyyy-MM") + "-01";
            dtEnd.Text = DateTime.Now.ToString("yyyy-MM-dd");
        
            #region 判断纳税人类别
            // Any category other than "xgm" disables the whole form. Loading still continues, and
            // Shown still runs the query.
            string lb = ComMethod.GetNsrLb();

            if (lb != "xgm")
            {
                MessageEx.ShowWarnMsg("电子税务局提示:只有小规模纳税人可以发票代开！");
                this.Enabled = false;
            }
           
            // Only codes still within their validity period come back from Extract_Sfzrd.
            var rdlst = Extract_Sfzrd();//认定税费种
            // Counts the valid registered codes that start with 10101. Only zero versus nonzero
            // matters below.
            int cXseSl=0;
            foreach (var item in rdlst)
            {
                if (item.StartsWith("10101"))// 增值税销项税额
                {
                    cXseSl++;
                }
            }

            // If no valid code has that prefix, the form is disabled as well.
            if (cXseSl==0)
            {
                MessageEx.ShowWarnMsg("电子税务局提示:没有增值税税费种认定，不能代开！");
                this.Enabled = false;
            }
            #endregion

            // Cell tooltips float after 500 ms. fpSpread1_TextTipFetch turns them on and wraps
            // them at 400 pixels, so long cell text can be read in full.
            fpSpread1.TextTipPolicy = FarPoint.Win.Spread.TextTipPolicy.Floating;
            fpSpread1.TextTipDelay = 500;
            fpSpread1.ScrollTipPolicy = FarPoint.Win.Spread.ScrollTipPolicy.Both;
            fpSpread1.TextTipFetch += new FarPoint.Win.Spread.TextTipFetchEventHandler(fpSpread1_TextTipFetch);
        }


        #region 认定税费种获取
        /// <summary>
        /// 下载未过期的认定税费种税费种代码列表
        /// </summary>
        public List<string> Extract_Sfzrd()
        {
            // Reads a request template from the startup folder and fills in the taxpayer number
            // and djxh. It sends the template through GetJ3Return, then collects the zspmDm of
            // each child of the first sfzrdCxxx element in the reply whose rdyxqz is still in the
            // future.
            List<string> ret = new List<string>();
            
            XmlDocument xmldoc = new XmlDocument();
            // A missing or unreadable template makes Load throw. Neither this method nor the Load
            // handler catches it.
            xmldoc.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\TaxMLBw_ZDY_SFZRDXX.xml"));
            XmlNode guid = XmlOpr.GetNodeByPath(xmldoc, "taxML");

            //xml拼接
            guid.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH;
            // The template's first two child nodes under taxML must be, in this order, the
            // taxpayer number and the djxh value.
            guid.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.G3_djxh;

            // The whole filled document is sent as the request text, not just the taxML node.
            string Value = xmldoc.InnerXml;
            bool bFlag = true;
            // bFlag comes back through ref and decides below whether str can be parsed.
            string str = SoapRequestAndResponseNew.GetJ3Return(Value, "C00.SB.YBSB.sfzrdxxcx", ref bFlag, "");
            // A failed request yields an empty list. The Load handler then treats this as having
            // no VAT registration and disables the form.
            if (!bFlag)
            {
                return ret;
            }

            // The reply replaces the request in the same XmlDocument.
            xmldoc.LoadXml(str);

            // Only the first sfzrdCxxx element is read. Each of its child nodes is one
            // registration entry with rdyxqz and zspmDm children.
            var cols = xmldoc.GetElementsByTagName("sfzrdCxxx").Item(0);
            for (int i = 0; i < cols.ChildNodes.Count; i++)
            {               
                // This is today at midnight. An entry is kept only while today is strictly before
                // its rdyxqz, so an entry whose validity ends on today's date is dropped.
                DateTime dtNow =Convert.ToDateTime( DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                string sYxqz = ((System.Xml.XmlElement)cols.ChildNodes[i]).GetElementsByTagName("rdyxqz").Item(0).InnerText;
                // An rdyxqz that cannot be parsed skips that entry without reporting anything.
                try
                {
                    if (DateTime.Compare(dtNow, Convert.ToDateTime(sYxqz)) < 0)
                    {
                        ret.Add(((System.Xml.XmlElement)cols.ChildNodes[i])
                            .GetElementsByTagName("zspmDm").Item(0).InnerText.ToString());
                    }
                }
                catch (Exception)
                {
                }
            }
            return ret;
        }
        #endregion
        /// <summary>
        /// Every tip request is accepted, so any cell can show its text as a wrapped tooltip.
        /// </summary>
        private void fpSpread1_TextTipFetch(object sender, FarPoint.Win.Spread.TextTipFetchEventArgs e)
        {
            e.ShowTip = true;
            e.WrapText = true;
            e.TipWidth = 400;
        }
        private void frmFP_MakeOutInvoice_Shown(object sender, EventArgs e)
        {
            // toolStripButton5_Click catches its own errors, so this catch mostly sees failures
            // from the empty-grid load or from setting the state index.
            try
            {
                // Loading an empty list first puts the column headers and widths on the grid
                // before any query runs.
                LoadFpMainDeatail(lstMain);
                // Index 1 is "未提交" in the item order set in InitializeComponent. The first query
                // therefore lists only local, unsubmitted applications.
                cmbState.SelectedIndex = 1;
                toolStripButton5_Click(null, null);
            }
            catch (Exception ec)
            {
                MessageEx.ShowInfoMsg("电子税务局提示：\r\n" + ec.ToString());
                return;
            }

        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            this._pubEdit = EnumEditState.ADDNEW;
            frmFP_MakeOutInvoiceEdit frmFP_MamaOutInvoiceEdit = new frmFP_MakeOutInvoiceEdit();
            frmFP_MamaOutInvoiceEdit._pubEdit = EnumEditState.ADDNEW;
            frmFP_MamaOutInvoiceEdit.Fpkind = efk;
            if (frmFP_MamaOutInvoiceEdit.ShowDialog() == DialogResult.OK)
            {
                // After a saved add, the filter switches to "未提交" and re-queries so the new local
                // application is listed. Cancel leaves the list as it was.
                cmbState.SelectedIndex = 1;

                toolStripButton5_Click(null, null);
            }
        }

        /// <summary>
        /// Index into lstMain of the clicked grid row, or -1 when nothing is selected. It relies on
        /// LoadFpMainDeatail adding grid rows in lstMain order. Edit, delete and submit reset it
        /// after use.
        /// </summary>
        int row = -1;

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (row != -1)
            {
                this._pubEdit = EnumEditState.EDIT;
                frmFP_MakeOutInvoiceEdit frmFpMakeOutInvoiceEdit = new frmFP_MakeOutInvoiceEdit();
                // Only states "10" and "12" open editable. Any other state opens read-only,
                // including "11", which this form writes on submission.
                if (lstMain[row].FpState != "10" && lstMain[row].FpState != "12")
                {
                    frmFpMakeOutInvoiceEdit._pubEdit = EnumEditState.ReadOnly;
                }
                else
                {
                    frmFpMakeOutInvoiceEdit._pubEdit = EnumEditState.EDIT;
                }
                frmFpMakeOutInvoiceEdit.fpzm = lstMain[row];
                frmFpMakeOutInvoiceEdit.Fpkind = efk;
                if (frmFpMakeOutInvoiceEdit.ShowDialog() == DialogResult.OK)
                {
                    cmbState.SelectedIndex = 1;
                    toolStripButton5_Click(null, null);
                }
            }
            else
            {
                MessageEx.ShowInfoMsg("电子税务局提示:请选择要修改的数据!");
            }
            // The selection is cleared after every edit attempt, so the next action needs a new
            // click.
            row = -1;
        }
        #region 加载发票详细资料
        /// <summary>
        /// Builds a DataTable of nine text columns from the given records and binds it to the grid.
        /// The grid headers come from the column names, so an empty list still produces headers.
        /// Query handlers only need to fill lstMain and call this.
        /// </summary>
        private void LoadFpMainDeatail(List<FP_ZZSDK_FPMainInfo> lst)
        {
            DataTable dt = new DataTable();
            dt.Columns.Clear();
            dt.Rows.Clear();
            dt.Columns.Add("申请单号");
            dt.Columns.Add("购货方名称");
            dt.Columns.Add("购货方税务登记号");
            dt.Columns.Add("金额");
            dt.Columns.Add("税额");
            dt.Columns.Add("申请日期");
            dt.Columns.Add("完税凭证号");
            dt.Columns.Add("发票状态");
            dt.Columns.Add("原因说明");
            foreach (FP_ZZSDK_FPMainInfo item in lst)
            {
                DataRow drow = dt.NewRow();
                drow[0] = item.ApplyID;
                drow[1] = item.PurchaseNSRName;
                drow[2] = item.PurchaseNSRSBH;
                drow[3] = item.TotalAmount;
                drow[4] = item.TotalTax;
                drow[5] = item.ApplyDate;
                drow[6] = item.PZXH;
                // FpState must be a numeric string. Convert.ToInt32 throws on anything else, which
                // aborts loading the grid.
                drow[7] = TransformEnum.FpStateChinese((EnumPzState)Convert.ToInt32(item.FpState));
                drow[8] = item.Caption;
                dt.Rows.Add(drow);
            }
            fpSpread1.Visible = true;
            fpSpread1.DataSource = dt;
            // The widths below address columns by position, so they depend on the order the
            // columns are added above.
            fpSpread1.Sheets[0].Columns[0].Width = 250f;
            fpSpread1.Sheets[0].Columns[1].Width = 250f;
            // Column 8 holds the reason text, so it gets the widest column and distributed
            // alignment.
            fpSpread1.Sheets[0].Columns[8].Width = 500f;
            fpSpread1.Sheets[0].Columns[8].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Distributed;
        }
        #endregion
        #region 各种方式查询
        /// <summary>
        /// 申请单查询
        /// </summary>
        /// <returns></returns>
        private List<string> GetFromI()
        {
            // Sends the same two-step query as the remote branch of toolStripButton5_Click, using
            // the date range, FxDjxh and the typed apply number. It returns only the ApplyID of
            // each fpdkxxGridlb element, which the local branch uses to find applications the
            // service already has.
            List<string> lst = new List<string>();
            string ssbbYMStart = dtStart.Text; string ssbbYMEnd = dtEnd.Text;
            string sJYSHM = PublicInfo.Sys_Comp.FxDjxh;
            string strGetApply = PutTogetherString.PutTogetherFPDKSPXXCX(ssbbYMStart, ssbbYMEnd, sJYSHM, txtApplyID.Text.Trim());
            JResult jresultApply = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(strGetApply, "SJJZ.FP.SDFPDKSPXXCX.Commom", "GetApply", "", "", "1"));
            // If the first call does not pass, an empty list comes back without any message.
            if (jresultApply.Flag == EnumJFlag.Pass)
            {
                // The value returned by the first call is the key for this result query. On
                // failure the wait form is closed here, and the caller also closes it after
                // GetFromI returns.
                JResult jresultSl = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(strGetApply, "C00.TY.JGCX.fkjgcx", "GetSlJG", jresultApply.Value, "", "1"));
                if (jresultSl.Flag == EnumJFlag.Fail)
                {
                    frmWaitingBox.CloseWaitForm();
                    return lst;
                }
                XDocument doc = XDocument.Parse(jresultSl.Value);
                // Elements are matched by local name at any depth, so a namespace on fpdkxxGridlb
                // does not stop the match.
                IEnumerable<XElement> allElements = from element in doc.Descendants() where element.Name.LocalName == "fpdkxxGridlb" select element;
                foreach (XElement elem in allElements)
                {
                    decimal? amount = null;
                    decimal? taxAmount = null;
                    try
                    {
                        // A missing "je" element or the literal text "null" counts as 0.00. Text
                        // that cannot be converted leaves the amount null instead.
                        amount = Convert.ToDecimal(elem.Element("je") != null ? (elem.Element("je").Value == "null" ? "0.00" : elem.Element("je").Value) : "0.00");
                    }
                    catch
                    {
                        amount = null;
                    }
                    try
                    {
                        taxAmount = Convert.ToDecimal(elem.Element("se") != null ? (elem.Element("se").Value == "null" ? "0.00" : elem.Element("se").Value) : "0.00");
                    }
                    catch
                    {
                        taxAmount = null;
                    }

                    FP_ZZSDK_FPMainInfo fpMainInfo = new FP_ZZSDK_FPMainInfo()
                    {
                        ApplyID = elem.Element("sqdh") != null ? (elem.Element("sqdh").Value == "null" ? "" : elem.Element("sqdh").Value) : "",
                        PurchaseNSRName = elem.Element("ghfmc") != null ? (elem.Element("ghfmc").Value == "null" ? "" : elem.Element("ghfmc").Value) : "",
                        PurchaseNSRSBH = elem.Element("ghfsbh") != null ? (elem.Element("ghfsbh").Value == "null" ? "" : elem.Element("ghfsbh").Value) : "",
                        TotalAmount = amount,
                        TotalTax = taxAmount,
                        ApplyDate = elem.Element("rq") != null ? (elem.Element("rq").Value == "null" ? "" : elem.Element("rq").Value) : "",
                        PZXH = elem.Element("wspz") != null ? (elem.Element("wspz").Value == "null" ? "" : elem.Element("wspz").Value) : "",
                        FpState = TransformEnum.FpStateEnum(elem.Element("fpzt") != null ? (elem.Element("fpzt").Value == "null" ? "" : elem.Element("fpzt").Value) : ""),
                        Caption = elem.Element("yysm") != null ? (elem.Element("yysm").Value == "null" ? "" : elem.Element("yysm").Value) : "",
                    };
                    // Only the apply numbers are kept. The full record built above is used just to
                    // read ApplyID.
                    lst.Add(fpMainInfo.ApplyID);
                }
            }
            return lst;
        }
        #endregion
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            // TimeSpan.Days truncates toward zero. An end only hours before the start still gives
            // 0 and passes this check.
            int d = (dtEnd.Value - dtStart.Value).Days;
            if (d < 0)
            {
                MessageEx.ShowWarnMsg("电子税务局提示:结束日期必须大于等于开始日期!");
                return;
            }

            // The grid and lstMain are cleared together. The row field indexes lstMain through
            // grid row numbers, so the two must stay aligned.
            fpSpread1.Sheets[0].Rows.Clear();
            lstMain.Clear();
            row = -1;
            // Any exception in either branch is shown and closes the wait form. Records gathered
            // before the failure stay in lstMain but are not loaded into the grid.
            try
            {
                // With "全部" the remote results are added first and the local ones after. The grid
                // rows follow this order.
                if (cmbState.Text == "已提交" || cmbState.Text == "全部")
                {
                    #region 查询国家税务总局接口
                    // The wait form covers both network calls and is closed on the failure return
                    // below as well as after the loop.
                    frmWaitingBox.CreateWaitForm();
                    string ssbbYMStart = dtStart.Text; string ssbbYMEnd = dtEnd.Text;
                    string sJYSHM = PublicInfo.Sys_Comp.FxDjxh;
                    string strGetApply = PutTogetherString.PutTogetherFPDKSPXXCX(ssbbYMStart, ssbbYMEnd, sJYSHM, txtApplyID.Text.Trim());
                    JResult jresultApply = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(strGetApply, "SJJZ.FP.SDFPDKSPXXCX.Commom", "GetApply", "", "", "1"));
                    // If the first call does not pass, no remote rows are added and no message is
                    // shown. With "全部", the local branch still runs.
                    if (jresultApply.Flag == EnumJFlag.Pass)
                    {
                        JResult jresultSl = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(strGetApply, "C00.TY.JGCX.fkjgcx", "GetSlJG", jresultApply.Value, "", "1"));
                        if (jresultSl.Flag == EnumJFlag.Fail)
                        {
                            // A failed result query shows its message and returns, so with "全部"
                            // the local branch is skipped as well.
                            MessageEx.ShowInfoMsg(jresultSl.Value);
                            frmWaitingBox.CloseWaitForm();
                            return;
                        }
                        // Malformed reply text makes Parse throw, and the outer catch reports it.
                        XDocument doc = XDocument.Parse(jresultSl.Value);
                        IEnumerable<XElement> allElements = from element in doc.Descendants() where element.Name.LocalName == "fpdkxxGridlb" select element;
                        foreach (XElement elem in allElements)
                        {
                            decimal? amount = null;
                            decimal? taxAmount = null;
                            try
                            {
                                // A missing element or the literal "null" becomes 0.00, while
                                // unconvertible text becomes null. The tax amount below follows
                                // the same rule.
                                amount = Convert.ToDecimal(elem.Element("je") != null ? (elem.Element("je").Value == "null" ? "0.00" : elem.Element("je").Value) : "0.00");
                            }
                            catch
                            {
                                amount = null;
                            }
                            try
                            {
                                taxAmount = Convert.ToDecimal(elem.Element("se") != null ? (elem.Element("se").Value == "null" ? "0.00" : elem.Element("se").Value) : "0.00");
                            }
                            catch
                            {
                                taxAmount = null;
                            }

                            // String fields that are missing or contain the literal "null" become
                            // empty strings.
                            FP_ZZSDK_FPMainInfo fpMainInfo = new FP_ZZSDK_FPMainInfo()
                            {
                                ApplyID = elem.Element("sqdh") != null ? (elem.Element("sqdh").Value == "null" ? "" : elem.Element("sqdh").Value) : "",
                                PurchaseNSRName = elem.Element("ghfmc") != null ? (elem.Element("ghfmc").Value == "null" ? "" : elem.Element("ghfmc").Value) : "",
                                PurchaseNSRSBH = elem.Element("ghfsbh") != null ? (elem.Element("ghfsbh").Value == "null" ? "" : elem.Element("ghfsbh").Value) : "",
                                TotalAmount = amount,
                                TotalTax = taxAmount,
                                ApplyDate = elem.Element("rq") != null ? (elem.Element("rq").Value == "null" ? "" : elem.Element("rq").Value) : "",
                                PZXH = elem.Element("wspz") != null ? (elem.Element("wspz").Value == "null" ? "" : elem.Element("wspz").Value) : "",
                                FpState = TransformEnum.FpStateEnum(elem.Element("fpzt") != null ? (elem.Element("fpzt").Value == "null" ? "" : elem.Element("fpzt").Value) : ""),
                                Caption = elem.Element("yysm") != null ? (elem.Element("yysm").Value == "null" ? "" : elem.Element("yysm").Value) : "",
                            };
                            // TransformEnum.FpStateEnum turns the fpzt text into the state code
                            // that LoadFpMainDeatail later parses as a number. Remote records are
                            // only listed and are not written to the local database.
                            lstMain.Add(fpMainInfo);
                        }
                    }
                    frmWaitingBox.CloseWaitForm();
                    #endregion
                }
                // cmbState keeps the default editable drop-down style. Typed text other than the
                // three items matches neither branch, and the query then shows no rows.
                if (cmbState.Text == "未提交" || cmbState.Text == "全部")
                {
                    #region 查询本地数据库
                    //去除里面已经提交的数据
                    frmWaitingBox.CreateWaitForm();
                    // GetFromI returns an empty list when either remote call fails. In that case
                    // no local rows are marked submitted.
                    List<string> lstJyg = GetFromI();

                    frmWaitingBox.CloseWaitForm();

                    string strSearch = string.Empty;
                    // Only local rows whose state starts with "10" are read here. Single quotes in
                    // the typed apply number are doubled before it goes into the filter text.
                    strSearch = string.Format("FpKind = '{0}'and FpState like '{1}%' and ApplyDate between '{2}'and '{3}' and ApplyID like '%{4}%' and SaleNSRSBH = '{5}'",
                        (int)efk, "10", dtStart.Text, dtEnd.Text, txtApplyID.Text.Trim().Replace("'", "''"), PublicInfo.Sys_Comp.NSRSBH);
                    // The condition compares ApplyDate with the picker texts, which are in
                    // yyyy-MM-dd form because of their CustomFormat. The LIKE on FpState matches
                    // any code that begins with "10", for example "10" or "101".
                    List<FP_ZZSDK_FPMainInfo> lstLocalMain = new BLL.FP_ZZSDK_FPMainInfo().GetModelList(strSearch);
                    // Any local application whose ApplyID the online service already returns is
                    // taken off the local list and saved as "11". This stops a submitted
                    // application from showing twice, once from each source.
                    foreach (var item in lstJyg)
                    {
                        // Find returns only the first match. If two local rows share an ApplyID,
                        // only one is taken off the list for each matching online ApplyID.
                        FP_ZZSDK_FPMainInfo local = lstLocalMain.Find(o => o.ApplyID == item);
                        if (local != null)
                        {
                            lstLocalMain.Remove(local);
                            local.FpState = "11";
                            local.Caption = "已提交";
                            // Each match is saved at once, with one Update per matched row, before
                            // anything is shown.
                            new BLL.FP_ZZSDK_FPMainInfo().Update(local);
                        }
                    }
                    lstMain.AddRange(lstLocalMain);
                    #endregion
                }

                // With nothing found, LoadFpMainDeatail is not called and the grid keeps the rows
                // cleared above.
                if (lstMain.Count == 0)
                {
                    return;
                }
                LoadFpMainDeatail(lstMain);
            }
            catch (Exception ex)
            {
                MessageEx.ShowInfoMsg("电子税务局提示:查询失败" + ex.ToString());
                frmWaitingBox.CloseWaitForm();
            }
        }

        /// <summary>
        /// Only CellClick and CellDoubleClick set row, so moving the selection with the keyboard
        /// leaves row unchanged.
        /// </summary>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            row = e.Row;
        }
        /// <summary>
        /// Opens the same editor as the Edit button, with the same state rule. On OK it refreshes
        /// with the current filter instead of switching to "未提交", and it does not reset row
        /// afterwards.
        /// </summary>
        private void fpSpread1_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            if (fpSpread1.ActiveSheet.RowCount == 0)
            {
                row = -1;
            }
            else
            {
                row = e.Row;
            }
            if (row != -1)
            {
                row = e.Row;
                this._pubEdit = EnumEditState.EDIT;
                frmFP_MakeOutInvoiceEdit frmFpMakeOutInvoiceEdit = new frmFP_MakeOutInvoiceEdit();
                // Same state rule as the Edit button: only "10" and "12" are editable.
                if (lstMain[row].FpState != "10" && lstMain[row].FpState != "12")
                {
                    frmFpMakeOutInvoiceEdit._pubEdit = EnumEditState.ReadOnly;
                }
                else
                {
                    frmFpMakeOutInvoiceEdit._pubEdit = EnumEditState.EDIT;
                }
                frmFpMakeOutInvoiceEdit.fpzm = lstMain[row];
                frmFpMakeOutInvoiceEdit.Fpkind = efk;
                if (frmFpMakeOutInvoiceEdit.ShowDialog() == DialogResult.OK)
                {
                    toolStripButton5_Click(null, null);
                }
            }
            else
            {
                MessageEx.ShowInfoMsg("电子税务局提示:请选择要修改的数据!");
            }
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            try
            {
                if (row != -1)
                {
                    // Delete is allowed only in states "10" and "12". This is the same set that
                    // Edit and Submit accept.
                    if ((lstMain[row].FpState == "10" || lstMain[row].FpState == "12"))
                    {
                        // Cancelling here returns before row is reset, so a second Delete press
                        // asks again about the same record. The refusal for other states below
                        // also keeps row.
                        if (DialogResult.Cancel == MessageEx.ShowAskMsg("确定要删除吗？"))
                        {
                            return;
                        }

                        // Line items are matched to the header by its ID, so they go into the same
                        // delete call as the header.
                        List<FP_ZZSDK_GoodsDetail> pGoodsDetails = new BLL.FP_ZZSDK_GoodsDetail().GetModelList(string.Format("ID = '{0}'", lstMain[row].ID));

                        new BLL.FP_ZZSDK_FPMainInfo().MainAndDetailDeleteTrans(lstMain[row], pGoodsDetails);
                        // The item is removed from memory after the transactional delete of the
                        // header and its line items. The refresh below then rebuilds the list.
                        lstMain.RemoveAt(row);

                        MessageEx.ShowInfoMsg("电子税务局提示:删除成功!");
                        cmbState.SelectedIndex = 1;
                        toolStripButton5_Click(null, null);
                    }
                    else
                    {
                        MessageEx.ShowInfoMsg("电子税务局提示:已提交的数据不能删除!");
                        return;
                    }
                }
                else
                {
                    MessageEx.ShowInfoMsg("电子税务局提示:请选择要删除的数据!");
                }
                row = -1;
            }
            catch (Exception ex)
            {
                // Failures are logged with the exception and shown only as a short message. row is
                // not reset on this path.
                Log.Error("增值税代开", ex);
                MessageEx.ShowInfoMsg("电子税务局提示:删除失败!");
            }
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            try
            {
                if (row != -1)
                {
                    // Submission is allowed only from states "10" and "12". A row already in "11"
                    // is refused below.
                    if (lstMain[row].FpState == "10" || lstMain[row].FpState == "12")
                    {
                        #region
                        // The button stays disabled while the checks and the two network calls
                        // run, so a second click cannot post the same application twice. Every
                        // early return below turns it back on.
                        toolStripButton4.Enabled = false;
                        // Line items are loaded by the header ID before validation. The four
                        // checks below compare the header totals with each other and with sums
                        // over these items.
                        List<FP_ZZSDK_GoodsDetail> pGoodsDetails = new BLL.FP_ZZSDK_GoodsDetail().GetModelList(string.Format("ID = '{0}'", lstMain[row].ID));
                        string strPost = string.Empty;
                        #region  验证数据

                        //1验证
                        if (lstMain[row].TaxAndAmount != lstMain[row].TotalTax + lstMain[row].TotalAmount)
                        {
                            MessageEx.ShowInfoMsg("电子税务局提示:合计金额+合计税额！=合计销售额");
                            row = -1;
                            toolStripButton4.Enabled = true;
                            return;
                        }
                        //2验证
                        if (lstMain[row].TotalAmount != pGoodsDetails.Sum(o => o.Amount))
                        {
                            MessageEx.ShowInfoMsg("电子税务局提示:代开金额与明细表金额不等，请检查后再提交!");
                            row = -1;
                            toolStripButton4.Enabled = true;
                            return;
                        }
                        //3验证
                        if (lstMain[row].TotalTax != pGoodsDetails.Sum(o => o.TaxAmount))
                        {
                            MessageEx.ShowInfoMsg("电子税务局提示:代开税额与明细表税额不等，请检查后再提交!");
                            row = -1;
                            toolStripButton4.Enabled = true;
                            return;
                        }
                        //4验证
                        if (lstMain[row].TaxAndAmount != pGoodsDetails.Sum(o => o.SaleAmount))
                        {
                            MessageEx.ShowInfoMsg("电子税务局提示:代开税额与明细表价税合计不等，请检查后再提交!");
                            row = -1;
                            toolStripButton4.Enabled = true;
                            return;
                        }
                        #endregion
                        frmWaitingBox.CreateWaitForm();

                        // The request text is built from the header and its line items.
                        strPost = PutTogetherString.PutTogetherFpZzsDk(lstMain[row], pGoodsDetails);
                        // First step of a two-step exchange. The value returned here is passed to
                        // the result query below as its key.
                        JResult jresultApply = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(strPost, "SJJZ.FP.FPZPDK.SP", "GetApply", "", "0024", "1"));
                        if (jresultApply.Flag == EnumJFlag.Fail)
                        {
                            MessageEx.ShowInfoMsg(jresultApply.Value);
                            toolStripButton4.Enabled = true;
                            frmWaitingBox.CloseWaitForm();
                            row = -1;
                            return;
                        }
                        JResult jresultSl = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(strPost, "C00.TY.JGCX.fkjgcx", "GetSlJG", jresultApply.Value, "", "1"));
                        if (jresultSl.Flag == EnumJFlag.Fail)
                        {
                            MessageEx.ShowInfoMsg(jresultSl.Value);
                            toolStripButton4.Enabled = true;
                            frmWaitingBox.CloseWaitForm();
                            row = -1;
                            return;
                        }

                        frmWaitingBox.CloseWaitForm();

                        // The local record is marked submitted only after both the posting and the
                        // result query report success. A failure in either step leaves it
                        // editable.
                        lstMain[row].FpState = "11";
                        lstMain[row].Caption = "已提交";
                        new BLL.FP_ZZSDK_FPMainInfo().Update(lstMain[row]);

                        MessageEx.ShowOkMsg("电子税务局提示:提交成功");

                        // The refresh keeps the current state filter, so the row just submitted
                        // moves out of a "未提交" view.
                        toolStripButton5_Click(null, null);
                        #endregion
                        // These lines run after the refresh, which has already cleared lstMain and
                        // set row to -1.
                        toolStripButton4.Enabled = true;
                        row = -1;
                    }
                    else
                    {
                        // On this path the button was never disabled and row keeps its value.
                        MessageEx.ShowInfoMsg("电子税务局提示:已提交，不能反复提交!");
                    }
                }
                else
                {
                    MessageEx.ShowInfoMsg("电子税务局提示:请选择要提交的发票信息!");
                }
            }
            catch (Exception ex)
            {
                // CloseWaitForm is called whether or not the wait form was opened before the
                // exception. row keeps its value.
                frmWaitingBox.CloseWaitForm();
                toolStripButton4.Enabled = true;
                MessageEx.ShowInfoMsg("电子税务局提示:" + ex.ToString());
            }

        }

        /// <summary>
        /// 本地查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSearchLocal_Click(object sender, EventArgs e)
        {
            // Unlike toolStripButton5_Click, this reads only the local database. It does not check
            // the date order or reset row.
            fpSpread1.Sheets[0].Rows.Clear();
            lstMain.Clear();
            string strSearch = string.Empty;
            // "全部" drops the state condition. Any other choice filters by the state prefix mapped
            // from its text.
            if (cmbState.SelectedItem.ToString() == "全部")
            {
                strSearch = string.Format("FpKind = '{0}' and ApplyDate between '{1}'and '{2}'",
                   (int)efk, dtStart.Text, dtEnd.Text);
            }
            else
            {
                // The selected text is mapped by TransformEnum.FpStateEnum, and the resulting code
                // is used as a LIKE prefix on FpState.
                strSearch = string.Format("FpKind = '{0}'and FpState like '{1}%' and ApplyDate between '{2}'and '{3}'",
                    (int)efk, TransformEnum.FpStateEnum(cmbState.SelectedItem.ToString()), dtStart.Text, dtEnd.Text);
            }            
            // lstMain is replaced with a new list here instead of being refilled.
            lstMain = new BLL.FP_ZZSDK_FPMainInfo().GetModelList(strSearch);
            LoadFpMainDeatail(lstMain);
        }
        /// <summary>
        /// 根据模板填写信息 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbAddFromModel_Click(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet.RowCount == 0)
            {
                row = -1;
            }
            else
            {
                // This uses the sheet's active row rather than the row field, so a row works here
                // even if it was not clicked since the last reset.
                this.row = fpSpread1.ActiveSheet.ActiveRow.Index;
            }
            if (row != -1)
            {
                this._pubEdit = EnumEditState.ADDNEW;
                frmFP_MakeOutInvoiceEdit frmFpMakeOutInvoiceEdit = new frmFP_MakeOutInvoiceEdit();
                // Copying a non-editable application opens the editor in modelTwo, and copying an
                // editable one in modelOne. Either way the dialog opens as a new application.
                if (lstMain[row].FpState != "10" && lstMain[row].FpState != "12")
                {
                    frmFpMakeOutInvoiceEdit._dkModel = EnumDkModel.modelTwo;
                }
                else
                {
                    frmFpMakeOutInvoiceEdit._dkModel = EnumDkModel.modelOne;
                }
                frmFpMakeOutInvoiceEdit.fpzm = lstMain[row];
                // A saved copy refreshes with the current filter. row is not reset afterwards.
                if (frmFpMakeOutInvoiceEdit.ShowDialog() == DialogResult.OK)
                {
                    toolStripButton5_Click(null, null);
                }
            }
            else
            {
                MessageEx.ShowInfoMsg("电子税务局提示:请选择要新增的模板!");
            }
        }

        /// <summary>
        /// Disposes the designer container. The controls themselves are disposed through the form's
        /// control tree by base.Dispose.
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
        /// Creates the controls and fills cmbState in the order "全部", "未提交", "已提交", which the
        /// SelectedIndex 1 calls elsewhere rely on. It also wires the toolbar clicks, the grid cell
        /// clicks and the Load and Shown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFP_MakeOutInvoice));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtApplyID = new System.Windows.Forms.TextBox();
            this.cmbApplyID = new System.Windows.Forms.ComboBox();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tsbAddFromModel = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.tsbSearchLocal = new System.Windows.Forms.ToolStripButton();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.txtApplyID);
            this.splitContainer1.Panel1.Controls.Add(this.cmbApplyID);
            this.splitContainer1.Panel1.Controls.Add(this.cmbState);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.dtEnd);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.dtStart);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            this.splitContainer1.Panel2.Controls.Add(this.fpSpread1);
            this.splitContainer1.Size = new System.Drawing.Size(936, 429);
            this.splitContainer1.SplitterDistance = 71;
            this.splitContainer1.TabIndex = 0;
            // 
            // txtApplyID
            // 
            this.txtApplyID.Location = new System.Drawing.Point(693, 39);
            this.txtApplyID.Name = "txtApplyID";
            this.txtApplyID.Size = new System.Drawing.Size(111, 21);
            this.txtApplyID.TabIndex = 16;
            // 
            // cmbApplyID
            // 
            this.cmbApplyID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbApplyID.FormattingEnabled = true;
            this.cmbApplyID.Location = new System.Drawing.Point(826, 40);
            this.cmbApplyID.Name = "cmbApplyID";
            this.cmbApplyID.Size = new System.Drawing.Size(98, 20);
            this.cmbApplyID.TabIndex = 15;
            this.cmbApplyID.Visible = false;
            // 
            // cmbState
            // 
            this.cmbState.FormattingEnabled = true;
            this.cmbState.Items.AddRange(new object[] {
            "全部",
            "未提交",
            "已提交"});
            this.cmbState.Location = new System.Drawing.Point(433, 40);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(121, 20);
            this.cmbState.TabIndex = 14;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(386, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 13;
            this.label4.Text = "状态：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(598, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "申请单号：";
            // 
            // dtEnd
            // 
            this.dtEnd.CustomFormat = "yyyy-MM-dd";
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEnd.Location = new System.Drawing.Point(264, 37);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(102, 21);
            this.dtEnd.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(192, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "申请日期止：";
            // 
            // dtStart
            // 
            this.dtStart.CustomFormat = "yyyy-MM-dd";
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStart.Location = new System.Drawing.Point(84, 37);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(102, 21);
            this.dtStart.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "申请日期起：";
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.tsbAddFromModel,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripButton5,
            this.tsbSearchLocal});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(936, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = Properties.Resources._13;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(64, 24);
            this.toolStripButton1.Text = "新增  ";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tsbAddFromModel
            // 
            this.tsbAddFromModel.Image = Properties.Resources._13;
            this.tsbAddFromModel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddFromModel.Name = "tsbAddFromModel";
            this.tsbAddFromModel.Size = new System.Drawing.Size(116, 24);
            this.tsbAddFromModel.Text = "从选中模板新增";
            this.tsbAddFromModel.ToolTipText = "纳税人可以复制申请单信息，生成新的待提交申请";
            this.tsbAddFromModel.Click += new System.EventHandler(this.tsbAddFromModel_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = Properties.Resources._32;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(64, 24);
            this.toolStripButton2.Text = "修改  ";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = Properties.Resources._12;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(64, 24);
            this.toolStripButton3.Text = "删除  ";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(64, 24);
            this.toolStripButton4.Text = "提交  ";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Image = Properties.Resources.Search;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(64, 24);
            this.toolStripButton5.Text = "查询  ";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // tsbSearchLocal
            // 
            this.tsbSearchLocal.Image = ((System.Drawing.Image)(resources.GetObject("tsbSearchLocal.Image")));
            this.tsbSearchLocal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearchLocal.Name = "tsbSearchLocal";
            this.tsbSearchLocal.Size = new System.Drawing.Size(80, 24);
            this.tsbSearchLocal.Text = "本地查询";
            this.tsbSearchLocal.Visible = false;
            this.tsbSearchLocal.Click += new System.EventHandler(this.tsbSearchLocal_Click);
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = Properties.Resources.String;
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(936, 354);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellDoubleClick);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            this.fpSpread1_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.fpSpread1_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpread1_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // frmFP_MakeOutInvoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(936, 429);
            this.Controls.Add(this.splitContainer1);
            this.Name = "frmFP_MakeOutInvoice";
            this.Text = "代开增值税专用发票";
            this.Load += new System.EventHandler(this.frmFP_MakeOutInvoice_Load);
            this.Shown += new System.EventHandler(this.frmFP_MakeOutInvoice_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
