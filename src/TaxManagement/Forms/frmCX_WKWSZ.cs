/*
 * Queries a taxpayer's payment records from the tax service and shows them in a spreadsheet,
 * either as one row per record or as one row per tax item. It can then request a payment
 * certificate for those rows and preview it. Load fills the three drop-downs and Shown opens the
 * detail sheet layout. A search checks the dates, fills lst_wkwsz through Get_data and draws it
 * with Data_Loading. The search also saves its selections in the public string fields. Printing
 * reads lst_wkwsz and those saved fields, so it always reflects the last search rather than the
 * current controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.Common.Utility;



namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmCX_WKWSZ : Form
    {
        /// <summary>
        /// Rows from the last successful search, in detail or grouped form. Changing the query mode
        /// clears it, so printing stays blocked until a new search is run.
        /// </summary>
        public List<CX_WKWSZ> lst_wkwsz = new List<CX_WKWSZ>();
        /// <summary>
        /// The query-mode value ("01" or "02") captured at search time. Add_Wkwsz and
        /// Check_repetition read it later.
        /// </summary>
        public string ls_cxfs = "";
        /// <summary>
        /// The tax-item code chosen at search time. It goes into the certificate request and the
        /// duplicate check.
        /// </summary>
        public string ls_zsxm = "";
        /// <summary>
        /// The date-type value ("01" or "02") captured at search time. Check_repetition filters on
        /// it.
        /// </summary>
        public string ls_sqlx = "";
        /// <summary>
        /// The start date as "yyyy-MM-dd" from the last search. This format lets the code compare
        /// dates as strings and match them against to_char output in the duplicate check.
        /// </summary>
        public string rq_start = "";
        /// <summary>
        /// The end date as "yyyy-MM-dd" from the last search. It is paired with rq_start.
        /// </summary>
        public string rq_end = "";
        public frmCX_WKWSZ()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs after Load. The dates set here replace the ones Load wrote, so the user first sees
        /// January 1 of the current year through today. It also opens the detail layout from its
        /// XML template.
        /// </summary>
        private void frmCX_WKWSZ_Shown(object sender, EventArgs e)
        {
            string p = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\WKWSZ", "SSSX_WKWSZ_MX.xml");
            this.fpSpread1.Open(p);
            this.dt_start.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-01-01");
            this.dt_end.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// Sets the default dates and binds the three drop-downs to UnitModel lists. ValueID is the
        /// value and ShowName is the display text. Setting DataSource and SelectedIndex raises
        /// SelectedIndexChanged, so the mode and date-type handlers already run during Load.
        /// </summary>
        private void frmTS_SB_Result_Load(object sender, EventArgs e)
        {
            //初始化选择缴款起止时间
            this.dt_start.Text = DateTime.Now.ToString("yyyy-MM") + "-01";
            this.dt_end.Text = DateTime.Now.ToString("yyyy-MM-dd");

            //初始化查询方式
            List<UnitModel> list_dept = new List<UnitModel>();
            List<UnitModel> list_cc = new List<UnitModel>();
            List<UnitModel> list_sq = new List<UnitModel>();
            //对data里面的内容进行填充
            list_dept.Add(new UnitModel() { ValueID = "01", ShowName = "汇总" });
            list_dept.Add(new UnitModel() { ValueID = "02", ShowName = "明细" });
            CBox_CXFS.DataSource = list_dept;
            CBox_CXFS.ValueMember = "ValueID";
            CBox_CXFS.DisplayMember = "ShowName";

            // Index 1 selects "明细", the detail mode, which matches the layout that Shown opens.
            CBox_CXFS.SelectedIndex = 1;

            list_sq.Add(new UnitModel() { ValueID = "01", ShowName = "税款属期" });
            list_sq.Add(new UnitModel() { ValueID = "02", ShowName = "缴(退)税时间" });
            CBox_SQ.DataSource = list_sq;
            CBox_SQ.ValueMember = "ValueID";
            CBox_SQ.DisplayMember = "ShowName";

            // Index 1 selects the payment-time date type. Month-start and month-end checks then do
            // not apply until the user switches to "01".
            CBox_SQ.SelectedIndex = 1;

            // The tax items offered depend on SxParm.flow. Value "1" gets the longer list, and any
            // other value gets the shorter one. The chosen ValueID is sent as the tax-item filter.
            if (SxParm.flow == "1")
            {
                list_cc.Add(new UnitModel() { ValueID = "10101", ShowName = "增值税" });
                list_cc.Add(new UnitModel() { ValueID = "10102", ShowName = "消费税" });
                list_cc.Add(new UnitModel() { ValueID = "10103", ShowName = "营业税" });
                list_cc.Add(new UnitModel() { ValueID = "10106", ShowName = "个人所得税" });
                list_cc.Add(new UnitModel() { ValueID = "10116", ShowName = "车辆购置税" });
                list_cc.Add(new UnitModel() { ValueID = "10104", ShowName = "企业所得税" });
                list_cc.Add(new UnitModel() { ValueID = "10105", ShowName = "企业所得税退税" });
                list_cc.Add(new UnitModel() { ValueID = "30217", ShowName = "文化事业建设费" });
                list_cc.Add(new UnitModel() { ValueID = "30175", ShowName = "废弃电器电子产品处理基金收入" });
                list_cc.Add(new UnitModel() { ValueID = "10119", ShowName = "契税" });
                list_cc.Add(new UnitModel() { ValueID = "10120", ShowName = "烟叶税" });
                list_cc.Add(new UnitModel() { ValueID = "10103", ShowName = "营业税" });
                list_cc.Add(new UnitModel() { ValueID = "10114", ShowName = "车船税" });
                list_cc.Add(new UnitModel() { ValueID = "10107", ShowName = "资源税" });
                list_cc.Add(new UnitModel() { ValueID = "10110", ShowName = "房产税" });
                list_cc.Add(new UnitModel() { ValueID = "10111", ShowName = "印花税" });
                list_cc.Add(new UnitModel() { ValueID = "39900", ShowName = "其他收入" });
                list_cc.Add(new UnitModel() { ValueID = "30203", ShowName = "教育费附加" });
                list_cc.Add(new UnitModel() { ValueID = "30216", ShowName = "地方教育附加" });
                list_cc.Add(new UnitModel() { ValueID = "10109", ShowName = "城市维护建设税" });
                list_cc.Add(new UnitModel() { ValueID = "10118", ShowName = "耕地占用税" });
                list_cc.Add(new UnitModel() { ValueID = "10113", ShowName = "土地增值税" });
                list_cc.Add(new UnitModel() { ValueID = "10121", ShowName = "环境保护税" });
                list_cc.Add(new UnitModel() { ValueID = "10104", ShowName = "企业所得税" });
                list_cc.Add(new UnitModel() { ValueID = "10106", ShowName = "个人所得税" });
                list_cc.Add(new UnitModel() { ValueID = "10199", ShowName = "其他税收收入" });
                list_cc.Add(new UnitModel() { ValueID = "30299", ShowName = "其他专项收入" }); 
	            list_cc.Add(new UnitModel() { ValueID = "10112", ShowName = "城镇土地使用税" });
	            list_cc.Add(new UnitModel() { ValueID = "10202", ShowName = "失业保险基金收入" }); 
	            list_cc.Add(new UnitModel() { ValueID = "30501", ShowName = "税务部门罚没收入" }); 
	            list_cc.Add(new UnitModel() { ValueID = "30218", ShowName = "残疾人就业保障金" });
            }
            else
            {
                list_cc.Add(new UnitModel() { ValueID = "10119", ShowName = "契税" });
                list_cc.Add(new UnitModel() { ValueID = "10120", ShowName = "烟叶税" });
                list_cc.Add(new UnitModel() { ValueID = "10103", ShowName = "营业税" });
                list_cc.Add(new UnitModel() { ValueID = "10114", ShowName = "车船税" });
                list_cc.Add(new UnitModel() { ValueID = "10107", ShowName = "资源税" });
                list_cc.Add(new UnitModel() { ValueID = "10110", ShowName = "房产税" });
                list_cc.Add(new UnitModel() { ValueID = "10111", ShowName = "印花税" });
                list_cc.Add(new UnitModel() { ValueID = "39900", ShowName = "其他收入" });
                list_cc.Add(new UnitModel() { ValueID = "30203", ShowName = "教育费附加" });
                list_cc.Add(new UnitModel() { ValueID = "30216", ShowName = "地方教育附加" });
                list_cc.Add(new UnitModel() { ValueID = "10109", ShowName = "城市维护建设税" });
                list_cc.Add(new UnitModel() { ValueID = "10118", ShowName = "耕地占用税" });
                list_cc.Add(new UnitModel() { ValueID = "10113", ShowName = "土地增值税" });
                list_cc.Add(new UnitModel() { ValueID = "10121", ShowName = "环境保护税" });
                list_cc.Add(new UnitModel() { ValueID = "10104", ShowName = "企业所得税" });
                list_cc.Add(new UnitModel() { ValueID = "10106", ShowName = "个人所得税" });
                list_cc.Add(new UnitModel() { ValueID = "10199", ShowName = "其他税收收入" });
                list_cc.Add(new UnitModel() { ValueID = "10112", ShowName = "城镇土地使用税" });
                list_cc.Add(new UnitModel() { ValueID = "10202", ShowName = "失业保险基金收入" });
                list_cc.Add(new UnitModel() { ValueID = "30501", ShowName = "税务部门罚没收入" });
                list_cc.Add(new UnitModel() { ValueID = "30218", ShowName = "残疾人就业保障金" });
            }
            CBox_SZ.DataSource = list_cc;
            CBox_SZ.ValueMember = "ValueID";
            CBox_SZ.DisplayMember = "ShowName";

            // Index 0 is the first entry of whichever list was bound.
            CBox_SZ.SelectedIndex = 0;
        }
        /// <summary>
        /// The search button handler. It captures the current selections, validates the date range,
        /// resets the grid to its template rows, shows the wait form and calls Get_data. Get_data
        /// closes the wait form on every path that returns normally.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            SheetView theSheet = this.fpSpread1.ActiveSheet;

            this.rq_start = this.dt_start.Value.ToString("yyyy-MM-dd");
            this.rq_end = this.dt_end.Value.ToString("yyyy-MM-dd");

            ls_cxfs = this.CBox_CXFS.SelectedValue.ToString();
            ls_zsxm = this.CBox_SZ.SelectedValue.ToString();
            ls_sqlx = this.CBox_SQ.SelectedValue.ToString();

            //校验上传信息
            if(rq_start.Substring(0,4).ToString() != rq_end.Substring(0,4).ToString())
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n日期错误，不允许跨年度查询!");
                return;
            }
            else if (string.Compare(this.rq_end, this.rq_start) < 0)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n【缴款发起日起】不能大于【缴款发起日止】");
                return;
            }
            else
            {
                // For the tax-period date type, the range must cover whole months. The start must
                // be day 01 and the end must be the last day of its month.
                if (this.CBox_SQ.SelectedValue.ToString() == "01")
                {
                    if (rq_start.Substring(8,2) != "01")
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n税款属期起必须为月初[1日]，请检查！");
                        return;
                    }

                    DateTime rq = Convert.ToDateTime(rq_end);
                    string day = rq_end.Substring(8, 2);
                    // Moves to the 1st, adds a month and steps back one day to get the month's
                    // last day. For example, 2024-02-15 becomes 2024-02-01, then 2024-03-01, then
                    // 2024-02-29, so the end day must be "29".
                    if (day != rq.AddDays(1 - rq.Day).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd").Substring(8,2))
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n税款属期止必须为月末，请检查！");
                        return;
                    }
                }

                // Removes every row after index 1 and blanks row 1. This leaves the header and one
                // empty template row, which Data_Loading and Add_Lin rely on.
                if (theSheet.RowCount > 2)
                {
                    //清空列表
                    theSheet.RemoveRows(2, theSheet.RowCount - 2);
                    for (int i = 0; i < theSheet.ColumnCount; i++)
                    {
                        theSheet.Cells[theSheet.RowCount - 1, i].Text = "";
                        theSheet.Cells[theSheet.RowCount - 1, i].Tag = "";
                    }
                }

                // If creating the wait form throws, it is closed again and the search continues
                // without it.
                try
                {
                    WaitFormService.CreateWaitForm();
                }
                catch
                {
                    WaitFormService.CloseWaitForm();
                }

                // Clears the previous results before querying, so a failed or empty query leaves
                // no stale rows for printing.
                lst_wkwsz.Clear();
                Get_data();
            }
        }

        /// <summary>
        /// 生成打印数据源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsb_print_Click(object sender, EventArgs e)
        {
            // Printing needs at least one row from a successful search. An empty result, or a mode
            // change after the search, stops here.
            if (!(lst_wkwsz.Count > 0))
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n没有完税信息，无法打印!");
                return;
            }
            else if (Check_repetition())
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n当前税款属期内您已开据完税证明，请移至完税证明开据查询模块查看已开据信息！");
                return;
            }

            try
            {
                WaitFormService.CreateWaitForm();
            }
            catch
            {
                WaitFormService.CloseWaitForm();
            }

            //生成请求串
            string msgStr = SB_CompressStr.Compress(Add_Wkwsz());

            SxResult result = new SxSoapClient().Submit_Request("SJJZ.SB.WSZMKJDY.Commom", msgStr);

            if (result.Flag)
            {
                // 读取返回的信息
                XmlDocument docResult = new XmlDocument();

                docResult.LoadXml(result.Value);


                XmlDocument wszxxPdfGridlb = new XmlDocument();
                wszxxPdfGridlb.InnerXml = docResult.InnerXml;
                //查看pdf文件路径返回是否成功
                XmlNode wszxxPdfPath = SBBW_XmlOpr.GetNodeByPath(wszxxPdfGridlb, "tiripPackage/returnState/returnMessage");

                XmlElement XmlRoot = docResult.DocumentElement;

                XmlNodeList wszxxPdfGridlbROOT = XmlRoot.GetElementsByTagName("wszxxPdfGridlb");

                // The response is read from the wszxxPdfGridlb elements. If there are several,
                // only the last one's wszxxPdfFile text is kept.
                if (wszxxPdfGridlbROOT.Count > 0)
                {
                    string pdfpath = "";

                    foreach (XmlNode node in wszxxPdfGridlbROOT)
                    {
                        var wszxxPdfFileROOT = ((XmlElement)node).GetElementsByTagName("wszxxPdfFile");
                        pdfpath = wszxxPdfFileROOT.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(wszxxPdfFileROOT[0].InnerText) : "";
                    }

                    if (pdfpath == "")
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n获取打印信息失败，请关闭重新尝试！");
                        WaitFormService.CloseWaitForm();
                    }
                    else
                    {
                        //检出数据到指定文件
                        // 把返回的信息转换为字节数组
                        byte[] byteArray = Convert.FromBase64String(pdfpath);
                        File.WriteAllBytes(Application.StartupPath + "\\Wkwsz.xls", byteArray);

                        // More than 114 records go through Sx_XlsConvetPdf, which can fail and
                        // show an upgrade message. Smaller lists are converted with Spire.XLS.
                        // Both write Wkwsz.pdf into the startup folder, where the preview form is
                        // opened.
                        if (lst_wkwsz.Count > 114)
                        {
                            //xlsx转pdf
                            if (!Sx_XlsConvetPdf.XLSConvertToPDF(Application.StartupPath + "\\Wkwsz.xls", Application.StartupPath + "\\Wkwsz.pdf"))
                            {
                                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n生成完税凭证失败，请将Office升级至2007以上版本！");
                                WaitFormService.CloseWaitForm();
                                return;
                            }
                        }
                        else
                        {
                            //xlsx转pdf
                            Spire.Xls.Workbook wb = new Spire.Xls.Workbook();
                            wb.LoadFromFile(Application.StartupPath + "\\Wkwsz.xls");
                            wb.SaveToFile(Application.StartupPath + "\\Wkwsz.pdf", Spire.Xls.FileFormat.Version97to2003);
                        }

                        // The wait form is closed before the modal preview opens, so the preview
                        // is not hidden behind it.
                        WaitFormService.CloseWaitForm();

                        //打开打印预览
                        frmCX_WKWSZ_Check frm = new frmCX_WKWSZ_Check();
                        frm.ShowDialog();
                    }
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n请求失败，请重新尝试！");
                    WaitFormService.CloseWaitForm();
                }
            }
            else //反馈状态为失败
            {
                MessageEx.ShowWarnMsg(result.Value);
                WaitFormService.CloseWaitForm();
            }
        }

        //添加行
        private void Add_Lin()
        {
            SheetView theSheet = this.fpSpread1.ActiveSheet;
            theSheet.AddRows(theSheet.RowCount - 1, 1);
            theSheet.CopyRange(theSheet.RowCount - 1, 0, theSheet.RowCount - 2, 0, 1, theSheet.ColumnCount, false);

            for (int i = 0; i < theSheet.ColumnCount; i++)
            {
                theSheet.Cells[theSheet.RowCount - 1, i].Text = "";
                theSheet.Cells[theSheet.RowCount - 1, i].Tag = "";
            }
        }
        //完税信息查询
        private void Get_data()
        {
            string path = Path.Combine(Application.StartupPath, "TaxManagement\\XMLDB\\XML_TS_SX_ComLst_ZS.xml");
            XmlDocument doc1 = new XmlDocument();
            // The local code list is loaded on every search. Its second child node is used as the
            // list root for both name lookups below.
            doc1.Load(path);

            string msgStr = SB_CompressStr.Compress(Add_Wkwsz_cx());

            SxParm.GetTranSeq("0099");

            SxResult result = new SxSoapClient().Submit_Request("SJJZ.ZM.CXWSSNSRSKJNXX.Commom", msgStr);

            if (result.Flag)
            {
                // 读取返回的信息
                XmlDocument docResult = new System.Xml.XmlDocument();

                docResult.LoadXml(result.Value);

                XmlDocument WszcxjnskxxVOGridlb = new XmlDocument();
                WszcxjnskxxVOGridlb.InnerXml = docResult.InnerXml;
                //查看返回是否成功
                XmlNode desiredNode1 = SBBW_XmlOpr.GetNodeByPath(WszcxjnskxxVOGridlb, "tiripPackage/returnState/returnMessage");
                List<CX_WKWSZ> lst_CX_WKWSZ = new List<CX_WKWSZ>();
                List<CX_WKWSZ> lst_CX_WKWSZ_group = new List<CX_WKWSZ>();

                XmlElement XmlRoot = docResult.DocumentElement;
                XmlNodeList ZmWszcxjnskxxVOGridlbROOT = XmlRoot.GetElementsByTagName("ZmWszcxjnskxxVOGridlb");
                if (ZmWszcxjnskxxVOGridlbROOT.Count > 0)
                {
                    string DZSPHM = "";
                    string ZSXM_DM = "";
                    string ZSXM = "";
                    string ZSPM_DM = "";
                    string ZSPM="";
                    string SKSSQQ = "";
                    string SKSSQZ = "";
                    string KJRQ = "";
                    string SJJE = "";
                    foreach (XmlNode node in ZmWszcxjnskxxVOGridlbROOT)
                    {
                        var DZSPHMROOT = ((XmlElement)node).GetElementsByTagName("dzsphm");
                        var ZSXM_DMROOT = ((XmlElement)node).GetElementsByTagName("zsxmDm");
                        var ZSPM_DMROOT = ((XmlElement)node).GetElementsByTagName("zspmDm");
                        var SKSSQQROOT = ((XmlElement)node).GetElementsByTagName("skssqq");
                        var SKSSQZROOT = ((XmlElement)node).GetElementsByTagName("skssqz");
                        var KJRQROOT = ((XmlElement)node).GetElementsByTagName("rkrq");
                        var SJJEROOT = ((XmlElement)node).GetElementsByTagName("sjje");

                        DZSPHM = DZSPHMROOT.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(DZSPHMROOT[0].InnerText) : "";
                        ZSXM_DM = ZSXM_DMROOT.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(ZSXM_DMROOT[0].InnerText) : "";
                        ZSPM_DM = ZSPM_DMROOT.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(ZSPM_DMROOT[0].InnerText) : "";
                        // Date fields are parsed and reformatted to "yyyy-MM-dd". This keeps them
                        // comparable as strings when the summary takes Min/Max over them.
                        SKSSQQ = SKSSQQROOT.Count > 0 ? Convert.ToDateTime(TS_SX_TextToCode.TS_NULLToEmpty(SKSSQQROOT[0].InnerText)).ToString("yyyy-MM-dd") : "";
                        SKSSQZ = SKSSQZROOT.Count > 0 ? Convert.ToDateTime(TS_SX_TextToCode.TS_NULLToEmpty(SKSSQZROOT[0].InnerText)).ToString("yyyy-MM-dd") : "";
                        KJRQ = KJRQROOT.Count > 0 ? Convert.ToDateTime(TS_SX_TextToCode.TS_NULLToEmpty(KJRQROOT[0].InnerText)).ToString("yyyy-MM-dd") : "";
                        SJJE = SJJEROOT.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(SJJEROOT[0].InnerText) : "";
                        ZSXM = "";
                        ZSPM = "";

                        if (ZSXM_DM != "")
                        {
                            // The local code list is scanned in full. If several entries match,
                            // the last one wins. If none match, the name stays empty.
                            foreach (XmlNode nodechild1 in doc1.ChildNodes[1].ChildNodes)
                            {
                                XmlNode xn = (XmlNode)nodechild1;
                                if (xn.Attributes["Type"].Value.Trim() == "zsxm" && xn.Attributes["Code"].Value.Trim() == ZSXM_DM)
                                {
                                    ZSXM = xn.Attributes["Name"].Value.Trim();
                                }
                            }
                        }

                        if (ZSPM_DM != "")
                        {
                            foreach (XmlNode nodechild1 in doc1.ChildNodes[1].ChildNodes)
                            {
                                XmlNode xn = (XmlNode)nodechild1;
                                if (xn.Attributes["Type"].Value.Trim() == "ZSPM_New" && xn.Attributes["Code1"].Value.Trim() == ZSPM_DM)
                                {
                                    ZSPM = xn.Attributes["Name"].Value.Trim();
                                }
                            }
                        }

                        CX_WKWSZ CX_WKWSZ1 = new CX_WKWSZ();

                        CX_WKWSZ1 = new CX_WKWSZ()
                        {
                            DZSPHM = DZSPHM,
                            ZSXM_DM = ZSXM_DM,
                            ZSXM = ZSXM,
                            ZSPM_DM = ZSPM_DM,
                            ZSPM = ZSPM,
                            SKSSQQ = SKSSQQ,
                            SKSSQZ = SKSSQZ,
                            KJRQ = KJRQ,
                            SJJE = SJJE,
                            ZT = "1"
                        };

                        fpSpread1.StopCellEditing();
                        lst_CX_WKWSZ.Add(CX_WKWSZ1);
                    }

                    // The mode is read from the drop-down's current text, not from ls_cxfs.
                    // Data_Loading reads the same text, so the two stay consistent.
                    if (this.CBox_CXFS.Text.ToString() == "明细")
                    {
                        lst_wkwsz = lst_CX_WKWSZ;
                    }
                    else
                    {
                        // One summary row per tax-item code. For example, two records for the same
                        // code with SJJE "100.50" and "" give a total of 100.50, assuming
                        // TS_NULLToF0 turns empty into zero. Both take the earliest start and
                        // latest end date. The other fields come from the group's first record.
                        var CX_WKWSZ_group = lst_CX_WKWSZ.GroupBy(t => t.ZSXM_DM).Select(
                                  g => new
                                  {
                                      DZSPHM = g.First().DZSPHM,
                                      ZSXM = g.First().ZSXM,
                                      ZSXM_DM = g.First().ZSXM_DM,
                                      ZSPM_DM = g.First().ZSPM_DM,
                                      ZSPM = g.First().ZSPM,
                                      JKQX = g.First().JKQX,
                                      KJRQ = g.First().KJRQ,
                                      SJJE = g.Sum(t => Convert.ToDecimal(TS_SX_TextToCode.TS_NULLToF0(t.SJJE))),
                                      SKSSQQ = g.Min(t => t.SKSSQQ),
                                      SKSSQZ = g.Max(t => t.SKSSQZ),
                                  });

                        foreach (var w1 in CX_WKWSZ_group)
                        {
                            CX_WKWSZ CX_WKWSZ1 = new CX_WKWSZ();

                            CX_WKWSZ1 = new CX_WKWSZ()
                            {
                                DZSPHM = w1.DZSPHM,
                                ZSXM_DM = w1.ZSXM_DM,
                                ZSXM = w1.ZSXM,
                                ZSPM_DM = w1.ZSPM_DM,
                                ZSPM = w1.ZSPM,
                                SKSSQQ = w1.SKSSQQ,
                                SKSSQZ = w1.SKSSQZ,
                                KJRQ = w1.KJRQ,
                                SJJE = w1.SJJE.ToString(),
                                ZT = "1"
                            };

                            fpSpread1.StopCellEditing();
                            lst_CX_WKWSZ_group.Add(CX_WKWSZ1);
                        }
                        lst_wkwsz = lst_CX_WKWSZ_group;
                    }
                    //加载数据
                    Data_Loading(); 
                    WaitFormService.CloseWaitForm();
                }
                else
                {
                    // An empty result is treated as "nothing found", not as an error. lst_wkwsz
                    // stays empty in that case.
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n在当前属期内，没有查询到缴税信息！");
                    WaitFormService.CloseWaitForm();
                }
            }
            else //反馈状态为失败
            {
                MessageEx.ShowWarnMsg(result.Value);
                WaitFormService.CloseWaitForm();
            }
        }
        /// <summary>
        /// Builds the certificate request from the SSSX_WKWSZ_Request.xml template by writing into
        /// taxML's children by position. The template's child order must therefore match these
        /// indexes. Children 7 and 8 keep their template text, and child 6 is filled only when flow
        /// is "1" or "2".
        /// </summary>
        public string Add_Wkwsz()
        {
            XmlDocument xmldoc = new XmlDocument();

            Sys_Comp sys_comp = PublicInfo.Sys_Comp;

            string path = Path.Combine(Application.StartupPath, "TaxManagement\\XMLDB\\XML_TS_SX_ComLst.xml");
            XmlDocument doc = new XmlDocument();
            doc.Load(path);

            string path1 = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst.xml");
            XmlDocument doc1 = new XmlDocument();
            doc1.Load(path1);

            xmldoc.Load(Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\SSSX_WKWSZ_Request.xml"));
            //获取根结点
            XmlNode theXmlNode = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML");
            // Positions 0–5 take the flow value, the query mode saved at search time and four
            // company fields from PublicInfo.Sys_Comp.
            theXmlNode.ChildNodes.Item(0).InnerText = SxParm.flow;
            theXmlNode.ChildNodes.Item(1).InnerText = ls_cxfs;
            theXmlNode.ChildNodes.Item(2).InnerText = sys_comp.G3_djxh;
            theXmlNode.ChildNodes.Item(3).InnerText = sys_comp.NSRSBH;
            theXmlNode.ChildNodes.Item(4).InnerText = sys_comp.NSRMC;
            theXmlNode.ChildNodes.Item(5).InnerText = sys_comp.G3_zgswjDm;

            // Looks up the tax office name by G3_zgswjDm. Flow "1" uses the TaxManagement list and
            // flow "2" uses the TaxService list. If no entry matches, child 6 keeps its template
            // text.
            if (SxParm.flow == "1")
            {
                foreach (XmlNode nodechild1 in doc.ChildNodes[1].ChildNodes)
                {
                    XmlNode xn = (XmlNode)nodechild1;
                    if (xn.Attributes["Type"].Value.Trim() == "DM_GY_SWJG" && xn.Attributes["Code1"].Value.Trim() == sys_comp.G3_zgswjDm)
                    {
                        theXmlNode.ChildNodes.Item(6).InnerText = xn.Attributes["Name"].Value.Trim();
                    }
                }
            }
            else if (SxParm.flow == "2")
            {
                foreach (XmlNode nodechild1 in doc1.ChildNodes[1].ChildNodes)
                {
                    XmlNode xn = (XmlNode)nodechild1;
                    if (xn.Attributes["Type"].Value.Trim() == "DM_GY_ZGSWJG_FJ" && xn.Attributes["Code1"].Value.Trim() == sys_comp.G3_zgswjDm)
                    {
                        theXmlNode.ChildNodes.Item(6).InnerText = xn.Attributes["Name"].Value.Trim();
                    }
                }
            }
           
            theXmlNode.ChildNodes.Item(9).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            theXmlNode.ChildNodes.Item(10).InnerText = "";
            theXmlNode.ChildNodes.Item(11).InnerText = "";
            // The same total is written twice: in words by chang and as a plain decimal. For
            // example, a total of 1234.5 gives "壹仟贰佰叁拾肆圆伍角整" and "1234.5".
            theXmlNode.ChildNodes.Item(12).InnerText = chang(Convert.ToDouble(lst_wkwsz.Sum(t => Convert.ToDecimal(TS_SX_TextToCode.TS_NULLToF0(t.SJJE)))));
            theXmlNode.ChildNodes.Item(13).InnerText = lst_wkwsz.Sum(t => Convert.ToDecimal(TS_SX_TextToCode.TS_NULLToF0(t.SJJE))).ToString();
            theXmlNode.ChildNodes.Item(14).InnerText = lst_wkwsz.Count().ToString();
            theXmlNode.ChildNodes.Item(15).InnerText = ls_zsxm;
            theXmlNode.ChildNodes.Item(16).InnerText = "0001";
            theXmlNode.ChildNodes.Item(17).InnerText = rq_start;
            theXmlNode.ChildNodes.Item(18).InnerText = rq_end;
            theXmlNode.ChildNodes.Item(19).InnerText = ls_sqlx;

            // The grid's first child acts as a row template. From the second row on, child 0 is
            // cloned after it has already been filled, so positions 0 and 2, which are never set
            // here, carry the first row's values into every row.
            for (int i = 0; i < lst_wkwsz.Count; i++)
            { //添加节点循环次数
                //获取节点
                theXmlNode = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/wszxxGrid");
                if (i > 0)
                {
                    theXmlNode.AppendChild(theXmlNode.ChildNodes.Item(0).Clone());
                }
                theXmlNode.ChildNodes[i].ChildNodes.Item(1).InnerText = SxParm.flow;
                theXmlNode.ChildNodes[i].ChildNodes.Item(3).InnerText = lst_wkwsz[i].DZSPHM;
                theXmlNode.ChildNodes[i].ChildNodes.Item(4).InnerText = lst_wkwsz[i].ZSXM_DM;
                theXmlNode.ChildNodes[i].ChildNodes.Item(5).InnerText = lst_wkwsz[i].ZSXM;
                theXmlNode.ChildNodes[i].ChildNodes.Item(6).InnerText = lst_wkwsz[i].ZSPM_DM;
                theXmlNode.ChildNodes[i].ChildNodes.Item(7).InnerText = lst_wkwsz[i].ZSPM;
                theXmlNode.ChildNodes[i].ChildNodes.Item(8).InnerText = lst_wkwsz[i].SKSSQQ;
                theXmlNode.ChildNodes[i].ChildNodes.Item(9).InnerText = lst_wkwsz[i].SKSSQZ;
                theXmlNode.ChildNodes[i].ChildNodes.Item(10).InnerText = lst_wkwsz[i].KJRQ;
                theXmlNode.ChildNodes[i].ChildNodes.Item(11).InnerText = lst_wkwsz[i].SJJE;
            }

            string msg = xmldoc.InnerXml;
            return msg.ToString();
        }

        /// <summary>
        /// Builds the query request from SSSX_WKWSZ_CX_Request.xml, setting children of
        /// zmWszjnskcxtjVO by position. The date type decides whether the range goes into positions
        /// 3–4 or 5–6, and the other pair is sent empty. Positions 8–10 keep their template text.
        /// </summary>
        public string Add_Wkwsz_cx()
        {
            XmlDocument xmldoc = new XmlDocument();

            Sys_Comp sys_comp = PublicInfo.Sys_Comp;

            xmldoc.Load(Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\SSSX_WKWSZ_CX_Request.xml"));
            //获取根结点
            XmlNode theXmlNode = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zmWszjnskcxtjVO");
            theXmlNode.ChildNodes.Item(0).InnerText = "N";
            theXmlNode.ChildNodes.Item(1).InnerText = sys_comp.G3_djxh;
            theXmlNode.ChildNodes.Item(2).InnerText = sys_comp.NSRSBH;
            if (this.CBox_SQ.SelectedValue.ToString() == "01")
            {
                theXmlNode.ChildNodes.Item(3).InnerText = dt_start.Value.ToString("yyyy-MM-dd");
                theXmlNode.ChildNodes.Item(4).InnerText = dt_end.Value.ToString("yyyy-MM-dd");
                theXmlNode.ChildNodes.Item(5).InnerText = "";
                theXmlNode.ChildNodes.Item(6).InnerText = "";
            }
            else
            {
                theXmlNode.ChildNodes.Item(3).InnerText = "";
                theXmlNode.ChildNodes.Item(4).InnerText = "";
                theXmlNode.ChildNodes.Item(5).InnerText = dt_start.Value.ToString("yyyy-MM-dd");
                theXmlNode.ChildNodes.Item(6).InnerText = dt_end.Value.ToString("yyyy-MM-dd"); 
            }
            // A tax-item value of "%" is sent as an empty filter. Any other value is sent as is.
            if (CBox_SZ.SelectedValue.ToString() == "%")
            {
                theXmlNode.ChildNodes.Item(7).InnerText = "";
            }else{
                theXmlNode.ChildNodes.Item(7).InnerText = CBox_SZ.SelectedValue.ToString();
            }
                theXmlNode.ChildNodes.Item(11).InnerText = "N";
            string msg = xmldoc.InnerXml;
            return msg.ToString();
        }

        //加载数据

        private void Data_Loading()
        {
            // Row 0 is the header, so record i goes to row i+1. The first record uses the existing
            // template row, and each later one first calls Add_Lin to append a row. This assumes
            // the sheet was reset to the header plus one template row before the call.
            for (int i = 0; i <= lst_wkwsz.Count - 1; i++)
            {
                if (i > 0) { Add_Lin(); }
                if (this.CBox_CXFS.Text.ToString() == "明细")
                {
                    
                    this.fpSpread1.ActiveSheet.Cells[i + 1, 0].Text = lst_wkwsz[i].ZT.ToString();
                    this.fpSpread1.ActiveSheet.Cells[i + 1, 1].Text = lst_wkwsz[i].DZSPHM.ToString();
                    this.fpSpread1.ActiveSheet.Cells[i + 1, 2].Text = lst_wkwsz[i].ZSXM.ToString();
                    this.fpSpread1.ActiveSheet.Cells[i + 1, 3].Text = lst_wkwsz[i].ZSPM.ToString();
                    this.fpSpread1.ActiveSheet.Cells[i + 1, 4].Text = lst_wkwsz[i].SKSSQQ.ToString();
                    this.fpSpread1.ActiveSheet.Cells[i + 1, 5].Text = lst_wkwsz[i].SKSSQZ.ToString();
                    this.fpSpread1.ActiveSheet.Cells[i + 1, 6].Text = lst_wkwsz[i].KJRQ.ToString();
                    this.fpSpread1.ActiveSheet.Cells[i + 1, 7].Text = lst_wkwsz[i].SJJE.ToString();
                }
                else
                {
                    // The summary layout has only five columns filled here: status, tax item,
                    // start, end and amount. The receipt number and item name are not shown.
                    this.fpSpread1.ActiveSheet.Cells[i + 1, 0].Text = lst_wkwsz[i].ZT.ToString();
                    this.fpSpread1.ActiveSheet.Cells[i + 1, 1].Text = lst_wkwsz[i].ZSXM.ToString();
                    this.fpSpread1.ActiveSheet.Cells[i + 1, 2].Text = lst_wkwsz[i].SKSSQQ.ToString();
                    this.fpSpread1.ActiveSheet.Cells[i + 1, 3].Text = lst_wkwsz[i].SKSSQZ.ToString();
                    this.fpSpread1.ActiveSheet.Cells[i + 1, 4].Text = lst_wkwsz[i].SJJE.ToString();
                }
            }
        }



        /// <summary>
        /// A value/display pair used as the DataSource item for the three drop-downs.
        /// </summary>
        public class UnitModel
        {
            private string _ValueID;
            private string _ShowName;
            public string ValueID { get => _ValueID; set => _ValueID = value; }
            public string ShowName { get => _ShowName; set => _ShowName = value; }
        }


        /// <summary>
        /// Switching mode opens the matching spreadsheet layout, either "SSSX_WKWSZ_HZ.xml" or
        /// "SSSX_WKWSZ_MX.xml", and clears lst_wkwsz. The grid then shows no data and printing is
        /// refused until the next search. This also runs during Load when the list is bound.
        /// </summary>
        private void CBox_CXFS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CBox_CXFS.Text.ToString() == "汇总")
            {
                string p = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\WKWSZ", "SSSX_WKWSZ_HZ.xml");
                this.fpSpread1.Open(p);
                lst_wkwsz.Clear();
            }
            else
            {
                string p = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\WKWSZ", "SSSX_WKWSZ_MX.xml");
                this.fpSpread1.Open(p);

                lst_wkwsz.Clear();
            }
        }


        /// <summary>
        /// Writes an amount in Chinese uppercase words. It formats the amount to two decimals,
        /// drops the point and pairs each digit with a unit counted from the right, ending with 分.
        /// It then collapses zeros and removes empty units. Chines has 18 units, so at most 18
        /// digits (16 before the point) can be indexed. For example, 1005 becomes "100500", which
        /// gives "壹仟零佰零拾伍圆零角零分" and then "壹仟零伍圆整".
        /// </summary>
        public static string chang(double Digital)
        {
            string s = "";
            // For a negative value, the first character of its text (the minus sign) is dropped
            // and "负数" is added in front. For example, -5 becomes "负数伍圆整".
            if (Digital < 0)
            {
                string sz = Digital.ToString().Substring(1);
                s = "负数";
                Digital = Convert.ToDouble(sz);
            }
            string[] Chines = new string[] { "分", "角", "圆", "拾", "佰", "仟", "万", "拾", "佰", "仟", "亿", "拾", "佰", "仟", "兆", "拾", "佰", "仟" };
            string[] Chinese = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
            string ChineseNumber = "";
            bool IsPoint = false;
            string KK = Digital.ToString("0.00");
            if (KK.IndexOf(".") != -1)
            {
                KK = KK.Remove(KK.IndexOf("."), 1);
                IsPoint = true;
            }
           
            int m = KK.Length;
            for (; m > 0; m--)
            {
                int n = Convert.ToInt16(KK[KK.Length - m].ToString());
                ChineseNumber = ChineseNumber + Chinese[n];
                if (IsPoint)
                {
                    // With the point removed, m counts digits left from the end. The last digit
                    // (m=1) gets "分", m=2 gets "角" and m=3 gets "圆".
                    ChineseNumber = ChineseNumber + Chines[m - 1];
                }
                else
                {
                    // When the formatted text has no ".", the units are indexed two places higher,
                    // so the last digit gets "圆".
                    ChineseNumber = ChineseNumber + Chines[m + 1];
                }
            }
            // Zeros are collapsed in two passes. The replacements in between turn "零佰" and "零拾"
            // into "零", which can create new "零零" pairs that the second loop removes.
            while (ChineseNumber.Contains("零零"))
            {
                ChineseNumber = ChineseNumber.Replace("零零", "零");
            }
            ChineseNumber = ChineseNumber.Replace("零亿", "亿");
            ChineseNumber = ChineseNumber.Replace("亿万", "亿");
            ChineseNumber = ChineseNumber.Replace("零万", "万");
            ChineseNumber = ChineseNumber.Replace("零仟", "零");
            ChineseNumber = ChineseNumber.Replace("零佰", "零");
            ChineseNumber = ChineseNumber.Replace("零拾", "零");
            while (ChineseNumber.Contains("零零"))
            {
                ChineseNumber = ChineseNumber.Replace("零零", "零");
            }
            // Trailing zeros in the 圆, 角 and 分 places are dropped, and "整" is always appended. For
            // example, 1234.50 ends as "…肆圆伍角整".
            ChineseNumber = ChineseNumber.Replace("零圆", "圆");
            ChineseNumber = ChineseNumber.Replace("零角", "");
            ChineseNumber = ChineseNumber.Replace("零分", "");
            ChineseNumber = ChineseNumber + "整";
            return s + ChineseNumber;
        }
        /// <summary>
        /// Only changes the two date labels to match the date type. The month-start and month-end
        /// checks and the request field positions are chosen elsewhere from the selected value.
        /// </summary>
        private void CBox_SQ_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CBox_SQ.Text.ToString() == "税款属期")
            {
                this.label1.Text = "税款所属起";
                this.label2.Text = "税款所属止";
            }
            else
            {
                this.label1.Text = "缴款所属起";
                this.label2.Text = "缴款所属止";
            }
        }


        /// <summary>
        /// Returns true when the server reports at least one tyCx26Gridlb row for this company,
        /// flow, tax office, saved mode, tax item and date type, with "yxbz = 'Y'" and "zdlx =
        /// '0001'". The saved dates must match exactly. A failed request or an empty result returns
        /// false.
        /// </summary>
        public bool Check_repetition()
        {
            StringBuilder strSql = new StringBuilder();

            Sys_Comp sys_comp = PublicInfo.Sys_Comp;

            strSql.Append("select a.pzzh,a.djxh,a.nsrsbh,a.nsrmc,a.swjg,a.swjgmc,a.sspzzh,a.gdbz,a.lxbz,a.tfrq,a.tpr,a.bz,a.jehjdx,a.jehjxx,a.dyts,a.yxbz,a.zsxm,a.zdlx,a.skssqq,a.skssqz,a.sqlx,'','','','',''");
            strSql.Append(" from sw_sx_wszmkjb a");
            strSql.Append(" where a.djxh = '" + SqlText(PublicInfo.Sys_Comp.FxDjxh) + "' and a.gdbz = '" + SqlText(SxParm.flow) + "'");
            strSql.Append(" and a.swjg ='" + SqlText(sys_comp.G3_zgswjDm) + "' and a.lxbz  = '" + SqlText(this.ls_cxfs) + "' and a.yxbz = 'Y' and a.zdlx = '0001'");
            strSql.Append(" and a.zsxm ='" + SqlText(ls_zsxm) + "' and a.sqlx = '" + SqlText(ls_sqlx) + "' ");
            // The dates are compared as "yyyy-MM-dd" text, so rq_start and rq_end must keep that
            // format.
            strSql.Append(" and  to_char(a.skssqq,'yyyy-MM-dd') ='" + SqlText(this.rq_start) + "' and to_char(a.skssqz,'yyyy-MM-dd') ='" + SqlText(this.rq_end) + "' ");


            SxParm.GetTranSeq("WKWSZ");

            SxResult result = new SxSoapClient().Submit_Request("SJJZ.TY.CXJK26_BD.Commom", SB_CompressStr.Compress(strSql.ToString()));

            if (result.Flag)
            {

                // 读取返回的信息
                XmlDocument docResult = new XmlDocument();

                docResult.LoadXml(result.Value);

                XmlDocument XMLWSPZ = new XmlDocument();

                XMLWSPZ.InnerXml = docResult.InnerXml;

                XmlNode DesiredNode1 = SBBW_XmlOpr.GetNodeByPath(XMLWSPZ, "tiripPackage/returnState/returnMessage");

                XmlElement XmlRoot = docResult.DocumentElement;
                XmlNodeList ZmWszcxjnskxxVOGridlbROOT = XmlRoot.GetElementsByTagName("tyCx26Gridlb");
                if (ZmWszcxjnskxxVOGridlbROOT.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal. A null value
        /// becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
