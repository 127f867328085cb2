/*
 * Lets the user pick one registered project for the current taxpayer and passes the chosen record
 * back through public fields. When the form is shown, Sign picks the query: 1 runs Obtain_FK and 2
 * runs Obtain_JA. Each one sends a compressed SQL string through SxSoap, parses the XML reply into
 * a list of records and binds their code and name pairs to the combo box. The confirm button finds
 * the record behind the selected code, stores it as a one-item list and closes the form.
 * FormClosing closes without asking only when such a selection exists; otherwise it asks the user,
 * and sets Receipt to false if they leave.
 */
#region
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Dalneren.ClassLib;
using SxSoap = Pelbevio.eTax.TaxManagement.ClassLib.SxSoap;
using SxResult = Pelbevio.eTax.TaxManagement.ClassLib.SxResult;
using Pelbevio.eTax.Dalneren.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using WaitFormService = Pelbevio.eTax.TaxManagement.ClassLib.WaitFormService;
#endregion

namespace Pelbevio.eTax.Dalneren.Forms
{
    public partial class ProjectInfoInitForm : Form
    {

        #region 成员变量

        /// <summary>
        /// Set to true once a query has loaded rows, and again when the user confirms a project.
        /// Set to false when the query fails or returns no rows, or when the user closes the form
        /// without choosing.
        /// </summary>
        public bool Receipt = false;

        /// <summary>
        /// When true, each loader sets the combo text to Local_xmmc after binding, so the entry
        /// whose shown name matches is preselected.
        /// </summary>
        public bool Qutes = false;

        /// <summary>
        /// Chooses which loader runs on Shown: 1 runs Obtain_FK, 2 runs Obtain_JA. Any other value
        /// loads nothing and leaves both selection lists null.
        /// </summary>
        public int Sign = 1;

        /// <summary>
        /// Project name used for preselection; it is read only when Qutes is true.
        /// </summary>
        public string Local_xmmc = "";

        //反馈用变量
        public List<PaymentProjectRecord> lst_fkxmdj;
        /// <summary>
        /// Holds every record parsed by Obtain_JA; the confirm button searches it by project code
        /// when Sign is 2.
        /// </summary>
        public List<SW_SX_JAQYXMDJ> lst_jaxmdj;
        /// <summary>
        /// Selection lists are rebuilt by the confirm button and hold at most one record. A
        /// non-empty list is what lets FormClosing close the form without asking.
        /// </summary>
        public List<PaymentProjectRecord> lst_fkxmdj_Selected;
        public List<SW_SX_JAQYXMDJ> lst_jaxmdj_Selected ;
        #endregion

        /// <summary>
        /// Sign, Qutes and Local_xmmc are first read in the Shown handler, not here, so values set
        /// on the instance after construction and before showing still take effect.
        /// </summary>
        public ProjectInfoInitForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loading runs on Shown rather than Load, so it happens after the form is first displayed.
        /// </summary>
        private void ProjectInfoInitForm_Shown(object sender, EventArgs e)
        {
            // If creating the wait form throws, the catch closes it, and loading goes ahead
            // anyway.
            try
            {
                WaitFormService.CreateWaitForm();
            }
            catch
            {
                WaitFormService.CloseWaitForm();
            }

            // Each loader closes the wait form on its own success, empty-result and failure
            // branches.
            if (Sign == 1)
            {
                //反馈取数
                Obtain_FK();
            }
            else if (Sign == 2)
            {
                //核查取数
                Obtain_JA();
            }
        }

        /// <summary>
        /// Left empty; all data loading waits for the Shown event.
        /// </summary>
        private void ProjectInfoInitForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Decides whether the form may close. Confirming a project closes it silently, and any
        /// other close asks the user first.
        /// </summary>
        private void ProjectInfoInitForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A selection exists only after the confirm button has stored one record for the
            // current Sign.
            if ((lst_fkxmdj_Selected != null && lst_fkxmdj_Selected.Count != 0)
                || (lst_jaxmdj_Selected != null && lst_jaxmdj_Selected.Count != 0))
            {
                // The handler unhooks itself before calling Close again, so the nested close does
                // not run this check a second time.
                FormClosing -= ProjectInfoInitForm_FormClosing;
                Close();
            }
            else
            {
                // ShowAskMsg returns a DialogResult; only OK lets the form close without a
                // selection.
                if (DialogResult.OK == MessageEx.ShowAskMsg("系统提示：\r\n\r\n没有做项目信息初始化操作，是否确定退出？"))
                {
                    FormClosing -= ProjectInfoInitForm_FormClosing;
                    // Receipt is cleared even when a query had loaded rows, so it ends true only
                    // if the user confirmed a project.
                    Receipt = false;
                    Close();
                }
                else
                {
                    // Cancelling the event keeps the form open so the user can still pick a
                    // project.
                    e.Cancel = true;
                }
            }

        }

        #region 控件事件处理

        //确定
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            

            int colonIndex = 0;
            // An empty combo stops here with a warning. This also covers a query that found no
            // rows, because the combo is then never bound.
            if (comboBox1.Text.Trim() == "" || comboBox1.Text.Trim() == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n项目名称为空，请您选择项目！");
                return;
            }
             // New lists are built on each click, so confirming replaces any earlier selection
             // instead of adding to it.
             List<PaymentProjectRecord> fkxmdj_Selected = new List<PaymentProjectRecord>();
             List<SW_SX_JAQYXMDJ> jaxmdj_Selected = new List<SW_SX_JAQYXMDJ> ();
                colonIndex = comboBox1.Text.IndexOf(":");

                    // The branch follows Sign, so the record comes from the same list the combo
                    // was bound from.
                    if (Sign == 1)
                    {
                        // SelectedValue is the ValueID bound earlier, which is the record's xmdm.
                        // For example, with records coded "A01" and "A02" and the second entry
                        // chosen, FindIndex returns 1 and that record is stored. If codes repeat,
                        // the first match in list order is used.
                        PaymentProjectRecord lst_fkqyxmdj = lst_fkxmdj[lst_fkxmdj.FindIndex(o => o.xmdm == comboBox1.SelectedValue.ToString())];
                        fkxmdj_Selected.Add(lst_fkqyxmdj);
                        lst_fkxmdj_Selected = fkxmdj_Selected;
                    }
                    else if (Sign == 2)
                    {
                        // Same lookup as the Sign 1 branch, but over the lst_jaxmdj records loaded
                        // by Obtain_JA.
                        SW_SX_JAQYXMDJ lst_jaqyxmdj = lst_jaxmdj[lst_jaxmdj.FindIndex(o => o.xmdm == comboBox1.SelectedValue.ToString())];
                        jaxmdj_Selected.Add(lst_jaqyxmdj);
                        lst_jaxmdj_Selected = jaxmdj_Selected;
                    }
            // Setting Receipt before Close matters: Close raises FormClosing, which now sees a
            // non-empty selection and lets the form close without asking.
            Receipt = true;
            Close();
        }
        #endregion


        /// <summary>
        /// 反馈取数
        /// </summary>
        public void Obtain_FK()
        {
            // The taxpayer's FxDjxh from the shared company info is the only filter value that
            // comes from outside this form.
            Sys_Comp ComInfo = PublicInfo.Sys_Comp;
            StringBuilder SQL_String = new StringBuilder();

            // The column list is sent as plain text; the reply's row elements are later read by
            // lower-case tag names that match these columns.
            SQL_String.Append("select A.BXH,A.NSRSBH,A.DJXH, A.NSRMC,A.XMDM,A.XMMC,A.XMDZ,A.JSDWMC,A.JSDWNSRSBH,A.SGDWMC,A.SGDWNSRSBH,");
            SQL_String.Append("A.TDSYZFFDW,A.TDSYZBH,A.GHXKZFFDW,A.GHXKZBH,A.XSXKZFFDW,A.XSXKZBH,A.JSYDGHXKZFFDW,A.JSYDGHXKZBH,");
            SQL_String.Append("A.SGXKZFFJG,A.SGXKZBH,A.JZMJ,A.FWTS,A.XMZTZE,A.GCZZJ,A.ZDMJ,A.KGRQ,A.YJJGRQ,A.SJJGRQ,A.YJXSRQ,");
            SQL_String.Append("A.JSFS,A.ZQJSZQ,A.ZFTDZRJ,A.XZFZFFY,A.XDWGRZFY,A.CSJCSSPTF,A.FKFS,A.ZQJSJE,A.QTSKFSSM,A.HTYDGDSKRQ,A.HTYDGDSKJE,");
            SQL_String.Append("A.JGSWJG,A.XMSWJG,A.ZGKG,A.SGY,A.GLRQQ,A.GLRQZ,A.LRRQ,A.CZY,A.RJL,A.ZT,A.YXBZ,A.XMXZ from DALNEREN_XM_FKXMDJ A ");
            // Single quotes in FxDjxh are doubled, and a null value becomes an empty string. For
            // example, ab'c becomes ab''c inside the literal. Only rows with ZT 'wc' and YXBZ 'Y'
            // are requested, ordered by xmdm.
            SQL_String.Append("where A.DJXH='" + (ComInfo.FxDjxh ?? "").Replace("'", "''") + "' and A.ZT = 'wc' and A.YXBZ='Y' order by xmdm ");

            SxSoap LogSb = new SxSoap();
            // The SQL text is compressed with SB_CompressStr before it is sent under this service
            // name. On success sxr.Value carries the XML reply; on failure it carries the message
            // shown to the user.
            SxResult sxr = LogSb.Submit_Request("SJJZ.DALNEREN.FKXMDJCX.Commom", SB_CompressStr.Compress(SQL_String.ToString()));

            if (sxr.Flag)
            {
                XmlDocument ReturnXmlDoc = new XmlDocument();
                // LoadXml throws if the reply is not well-formed XML; no handler here catches it.
                ReturnXmlDoc.LoadXml(sxr.Value);
                XmlDocument doc = new XmlDocument { InnerXml = ReturnXmlDoc.InnerXml };
                XmlNode xn = SBBW_XmlOpr.GetNodeByPath(doc, "tiripPackage/returnState/returnMessage");
                List<PaymentProjectRecord> lst_fkqyxmdj = new List<PaymentProjectRecord>();
                XmlElement root = ReturnXmlDoc.DocumentElement;
                // GetElementsByTagName searches all descendants, so each fkxmGridlb element at any
                // depth becomes one record, in the order the reply lists them.
                XmlNodeList rootList = root.GetElementsByTagName("fkxmGridlb");

                // With no rows, Receipt is cleared and the method returns without binding the
                // combo or showing a message.
                if (rootList.Count <= 0)
                {
                    Receipt = false;
                    WaitFormService.CloseWaitForm();
                    return;
                }

                // These locals are declared once, outside the loop, and refilled for each row
                // before a record is built from them.
                string bxh = "", nsrsbh = "", djxh = "", nsrmc = "", xmdm = "", xmmc = "", xmdz = "", jsdwmc = "", jsdwnsrsbh = "", sgdwmc = "", sgdwnsrsbh = "", tdsyzffdw = "",
                    tdsyzbh = "", ghxkzkfdw = "", ghxkzbh = "", xsxkzfzjg = "", xsxkzbh = "", jsydghxkzffdw = "", jsydghxkzbh = "", sgxkzffjg = "", sgxkzbh = "",
                    jzmj = "", fwts = "", xmztze = "", ggzzj = "", zdmj = "", kgrq = "", yjjgrq = "", sjjgrq = "", yjxsrq = "", jsfs = "", jsfs_dm = "", zqjszq = "", zqjszq_dm = "",
                    zftdzrj = "", xzfzffy = "", xdwgrzfy = "", csjcssptf = "", fkfs = "", fkfs_dm = "", zqjsje = "", qtskfssm = "", rjl = "", zt = "", yxbz = "", xmxz = "", xmxz_dm = "";

                // Each row element is searched again by child tag name, and only the first match
                // of each tag is used.
                foreach (XmlNode xd in rootList)
                {
                    //获取节点的文本值
                    XmlNodeList xk_bxh = ((XmlElement)xd).GetElementsByTagName("bxh");
                    XmlNodeList xk_nsrsbh = ((XmlElement)xd).GetElementsByTagName("nsrsbh");
                    XmlNodeList xk_djxh = ((XmlElement)xd).GetElementsByTagName("djxh");
                    XmlNodeList xk_nsrmc = ((XmlElement)xd).GetElementsByTagName("nsrmc");
                    XmlNodeList xk_xmdm = ((XmlElement)xd).GetElementsByTagName("xmdm");
                    XmlNodeList xk_xmmc = ((XmlElement)xd).GetElementsByTagName("xmmc");
                    XmlNodeList xk_xmdz = ((XmlElement)xd).GetElementsByTagName("xmdz");
                    XmlNodeList xk_jsdwmc = ((XmlElement)xd).GetElementsByTagName("jsdwmc");
                    XmlNodeList xk_jsdwnsrsbh = ((XmlElement)xd).GetElementsByTagName("jsdwnsrsbh");
                    XmlNodeList xk_sgdwmc = ((XmlElement)xd).GetElementsByTagName("sgdwmc");
                    XmlNodeList xk_sgdwnsrsbh = ((XmlElement)xd).GetElementsByTagName("sgdwnsrsbh");
                    XmlNodeList xk_tdsyzffdw = ((XmlElement)xd).GetElementsByTagName("tdsyzffdw");
                    XmlNodeList xk_tdsyzbh = ((XmlElement)xd).GetElementsByTagName("tdsyzbh");
                    XmlNodeList xk_ghxkzffdw = ((XmlElement)xd).GetElementsByTagName("ghxkzffdw");
                    XmlNodeList xk_ghxkzbh = ((XmlElement)xd).GetElementsByTagName("ghxkzbh");
                    XmlNodeList xk_xsxkzffdw = ((XmlElement)xd).GetElementsByTagName("xsxkzffdw");
                    XmlNodeList xk_xsxkzbh = ((XmlElement)xd).GetElementsByTagName("xsxkzbh");
                    XmlNodeList xk_jsydghxkzffdw = ((XmlElement)xd).GetElementsByTagName("jsydghxkzffdw");
                    XmlNodeList xk_jsydghxkzbh = ((XmlElement)xd).GetElementsByTagName("jsydghxkzbh");
                    XmlNodeList xk_sgxkzffjg = ((XmlElement)xd).GetElementsByTagName("sgxkzffjg");
                    XmlNodeList xk_sgxkzbh = ((XmlElement)xd).GetElementsByTagName("sgxkzbh");
                    XmlNodeList xk_jzmj = ((XmlElement)xd).GetElementsByTagName("jzmj");
                    XmlNodeList xk_fwts = ((XmlElement)xd).GetElementsByTagName("fwts");
                    XmlNodeList xk_xmztze = ((XmlElement)xd).GetElementsByTagName("xmztze");
                    XmlNodeList xk_gczzj = ((XmlElement)xd).GetElementsByTagName("gczzj");
                    XmlNodeList xk_zdmj = ((XmlElement)xd).GetElementsByTagName("zdmj");
                    XmlNodeList xk_kgrq = ((XmlElement)xd).GetElementsByTagName("kgrq");
                    XmlNodeList xk_yjjgrq = ((XmlElement)xd).GetElementsByTagName("yjjgrq");
                    XmlNodeList xk_sjjgrq = ((XmlElement)xd).GetElementsByTagName("sjjgrq");
                    XmlNodeList xk_yjxsrq = ((XmlElement)xd).GetElementsByTagName("yjxsrq");
                    XmlNodeList xk_jsfs = ((XmlElement)xd).GetElementsByTagName("jsfs");
                    XmlNodeList xk_zqjszq = ((XmlElement)xd).GetElementsByTagName("zqjszq");
                    XmlNodeList xk_zftdzrj = ((XmlElement)xd).GetElementsByTagName("zftdzrj");
                    XmlNodeList xk_xzfzffy = ((XmlElement)xd).GetElementsByTagName("xzfzffy");
                    XmlNodeList xk_xdwgrzfy = ((XmlElement)xd).GetElementsByTagName("xdwgrzfy");
                    XmlNodeList xk_csjcssptf = ((XmlElement)xd).GetElementsByTagName("csjcssptf");
                    XmlNodeList xk_fkfs = ((XmlElement)xd).GetElementsByTagName("fkfs");
                    XmlNodeList xk_zqjsje = ((XmlElement)xd).GetElementsByTagName("zqjsje");
                    XmlNodeList xk_qtskfssm = ((XmlElement)xd).GetElementsByTagName("qtskfssm");
                    XmlNodeList xk_rjl = ((XmlElement)xd).GetElementsByTagName("rjl");
                    XmlNodeList xk_zt = ((XmlElement)xd).GetElementsByTagName("zt");
                    XmlNodeList xk_yxbz = ((XmlElement)xd).GetElementsByTagName("yxbz");
                    XmlNodeList xk_xmxz = ((XmlElement)xd).GetElementsByTagName("xmxz");


                    // XmlNodeList returns null for an index it does not have, so a missing tag
                    // makes InnerText throw. The catch then stores an empty string. Every guarded
                    // field below follows this pattern.
                    try { bxh = xk_bxh[0].InnerText; }
                    catch { bxh = ""; }
                    try
                    {
                        nsrsbh = xk_nsrsbh[0].InnerText;
                    }
                    catch { nsrsbh = ""; }
                    try
                    {
                        djxh = xk_djxh[0].InnerText;
                    }
                    catch { djxh = ""; }
                    try
                    {
                        nsrmc = xk_nsrmc[0].InnerText;
                    }
                    catch { nsrmc = ""; }
                    try
                    {
                        xmdm = xk_xmdm[0].InnerText;
                    }
                    catch { xmdm = ""; }
                    try
                    {
                        xmmc = xk_xmmc[0].InnerText;
                    }
                    catch { xmmc = ""; }
                    try
                    {
                        xmdz = xk_xmdz[0].InnerText;
                    }
                    catch { xmdz = ""; }
                    try
                    {
                        jsdwmc = xk_jsdwmc[0].InnerText;
                    }
                    catch { jsdwmc = ""; }
                    try
                    {
                        jsdwnsrsbh = xk_jsdwnsrsbh[0].InnerText;
                    }
                    catch { jsdwnsrsbh = ""; }
                    try
                    {
                        sgdwmc = xk_sgdwmc[0].InnerText;
                    }
                    catch { sgdwmc = ""; }
                    try
                    {
                        sgdwnsrsbh = xk_sgdwnsrsbh[0].InnerText;
                    }
                    catch { sgdwnsrsbh = ""; }
                    try
                    {
                        tdsyzffdw = xk_tdsyzffdw[0].InnerText;
                    }
                    catch { tdsyzffdw = ""; }
                    try
                    {
                        tdsyzbh = xk_tdsyzbh[0].InnerText;
                    }
                    catch { tdsyzbh = ""; }
                    try
                    {
                        // The local ghxkzkfdw is filled from the ghxkzffdw tag and is stored under
                        // the record's ghxkzkfdw member.
                        ghxkzkfdw = xk_ghxkzffdw[0].InnerText;
                    }
                    catch { ghxkzkfdw = ""; }
                    try
                    {
                        ghxkzbh = xk_ghxkzbh[0].InnerText;
                    }
                    catch { ghxkzbh = ""; }
                    try
                    {
                        // The local xsxkzfzjg comes from the xsxkzffdw tag and keeps that name on
                        // the record.
                        xsxkzfzjg = xk_xsxkzffdw[0].InnerText;
                    }
                    catch { xsxkzfzjg = ""; }
                    try
                    {
                        xsxkzbh = xk_xsxkzbh[0].InnerText;
                    }
                    catch { xsxkzbh = ""; }
                    try
                    {
                        jsydghxkzffdw = xk_jsydghxkzffdw[0].InnerText;
                    }
                    catch { jsydghxkzffdw = ""; }
                    try
                    {
                        jsydghxkzbh = xk_jsydghxkzbh[0].InnerText;
                    }
                    catch { jsydghxkzbh = ""; }
                    try
                    {
                        sgxkzffjg = xk_sgxkzffjg[0].InnerText;
                    }
                    catch { sgxkzffjg = ""; }
                    try
                    {
                        sgxkzbh = xk_sgxkzbh[0].InnerText;
                    }
                    catch { sgxkzbh = ""; }
                    try
                    {
                        jzmj = xk_jzmj[0].InnerText;
                    }
                    catch { jzmj = ""; }
                    try
                    {
                        fwts = xk_fwts[0].InnerText;
                    }
                    catch { fwts = ""; }
                    try
                    {
                        xmztze = xk_xmztze[0].InnerText;
                    }
                    catch { xmztze = ""; }
                    try
                    {
                        // The local ggzzj comes from the gczzj tag and is stored as the record's
                        // ggzzj.
                        ggzzj = xk_gczzj[0].InnerText;
                    }
                    catch { ggzzj = ""; }
                    try
                    {
                        zdmj = xk_zdmj[0].InnerText;
                    }
                    catch { zdmj = ""; }
                    try
                    {
                        kgrq = xk_kgrq[0].InnerText;
                    }
                    catch { kgrq = ""; }
                    try
                    {
                        yjjgrq = xk_yjjgrq[0].InnerText;
                    }
                    catch { yjjgrq = ""; }
                    try
                    {
                        sjjgrq = xk_sjjgrq[0].InnerText;
                    }
                    catch { sjjgrq = ""; }
                    try
                    {
                        yjxsrq = xk_yjxsrq[0].InnerText;
                    }
                    catch { yjxsrq = ""; }
                    // jsfs is cleared before reading, so an unmapped code gets an empty label. For
                    // example, "03" leaves jsfs as "" while jsfs_dm keeps "03". A missing tag
                    // leaves both empty.
                    try
                    {
                        jsfs = "";
                        jsfs_dm = xk_jsfs[0].InnerText;
                        if (jsfs_dm == "01")
                        {
                            jsfs = "简易";
                        }
                        else if (jsfs_dm == "02")
                        {
                            jsfs = "一般";
                        }
                    }
                    catch { jsfs_dm = ""; }
                    // Maps the period code to a label: "01" month, "02" quarter, "03" half year,
                    // "04" one year. The raw code stays in zqjszq_dm, and any other code leaves
                    // the label empty.
                    try
                    {
                        zqjszq = "";
                        zqjszq_dm = xk_zqjszq[0].InnerText;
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
                    catch { zqjszq_dm = ""; }
                    try
                    {
                        zftdzrj = xk_zftdzrj[0].InnerText;
                    }
                    catch { zftdzrj = ""; }
                    try
                    {
                        xzfzffy = xk_xzfzffy[0].InnerText;
                    }
                    catch { xzfzffy = ""; }
                    try
                    {
                        xdwgrzfy = xk_xdwgrzfy[0].InnerText;
                    }
                    catch { xdwgrzfy = ""; }
                    try
                    {
                        csjcssptf = xk_csjcssptf[0].InnerText;
                    }
                    catch { csjcssptf = ""; }
                    // fkfs_dm keeps the raw code. Codes "01", "02" and "03" map to the three
                    // payment-mode labels.
                    try
                    {
                        fkfs_dm = xk_fkfs[0].InnerText;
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
                    catch { fkfs_dm = ""; }
                    try
                    {
                        zqjsje = xk_zqjsje[0].InnerText;
                    }
                    catch { zqjsje = ""; }
                    try
                    {
                        qtskfssm = xk_qtskfssm[0].InnerText;
                    }
                    catch { qtskfssm = ""; }
                    try
                    {
                        rjl = xk_rjl[0].InnerText;
                    }
                    catch { rjl = ""; }
                    try
                    {
                        zt = xk_zt[0].InnerText;
                    }
                    catch { zt = ""; }
                    try
                    {
                        yxbz = xk_yxbz[0].InnerText;
                    }
                    catch { yxbz = ""; }
                    // This read has no guard, so every row must carry an xmxz element. The raw
                    // code is kept in xmxz_dm, and the TS_STR_FKXMXZ result is stored in xmxz.
                    xmxz_dm = xk_xmxz[0].InnerText;
                    xmxz = TS_SX_TextToCode.TS_STR_FKXMXZ(xk_xmxz[0].InnerText);

                    PaymentProjectRecord SX_FKQYXMDJ = new PaymentProjectRecord();

                    // Each record keeps both the raw code (the _dm members) and the label for
                    // jsfs, zqjszq, fkfs and xmxz.
                    SX_FKQYXMDJ = new PaymentProjectRecord
                    {
                        bxh=bxh,nsrsbh=nsrsbh,djxh = djxh, nsrmc = nsrmc,
                        xmdm = xmdm,
                        xmmc = xmmc,
                        xmdz = xmdz,
                        jsdwmc = jsdwmc,
                        jsdwnsrsbh = jsdwnsrsbh,
                        sgdwmc = sgdwmc,
                        sgdwnsrsbh = sgdwnsrsbh,
                        tdsyzffdw = tdsyzffdw,
                        tdsyzbh = tdsyzbh,
                        ghxkzkfdw = ghxkzkfdw,
                        ghxkzbh = ghxkzbh,
                        xsxkzfzjg = xsxkzfzjg,
                        xsxkzbh = xsxkzbh,
                        jsydghxkzffdw = jsydghxkzffdw,
                        jsydghxkzbh = jsydghxkzbh,
                        sgxkzffjg = sgxkzffjg,
                        sgxkzbh = sgxkzbh,
                        jzmj = jzmj,
                        fwts = fwts,
                        xmztze = xmztze,
                        ggzzj = ggzzj,
                        zdmj = zdmj,
                        kgrq = kgrq,
                        yjjgrq = yjjgrq,
                        sjjgrq = sjjgrq,
                        yjxsrq = yjxsrq,
                        jsfs = jsfs,
                        jsfs_dm = jsfs_dm,
                        zqjszq = zqjszq,
                        zqjszq_dm =zqjszq_dm,
                        zftdzrj = zftdzrj,
                        xzfzffy = xzfzffy,
                        xdwgrzfy = xdwgrzfy,
                        csjcssptf = csjcssptf,
                        fkfs = fkfs,
                        fkfs_dm=fkfs_dm,
                        zqjsje = zqjsje,
                        qtskfssm = qtskfssm,
                        rjl = rjl,
                        zt = zt,
                        yxbz = yxbz,
                        xmxz = xmxz,
                        xmxz_dm = xmxz_dm
                        
                    };
                    lst_fkqyxmdj.Add(SX_FKQYXMDJ);
                }

                // The previous list is replaced, not merged, so only this reply's rows can be
                // selected.
                lst_fkxmdj = lst_fkqyxmdj;

                List<UnitModel> mList = new List<UnitModel>();
                for (int i = 0; i < lst_fkxmdj.Count; i++)
                {
                    // The combo's value is the project code and its shown text is the project
                    // name; the confirm button relies on this to match xmdm.
                    mList.Add(new UnitModel { ValueID = lst_fkxmdj[i].xmdm.ToString(), ShowName = lst_fkxmdj[i].xmmc.ToString() });
                }
                // After binding, SelectedValue returns the ValueID of the chosen entry.
                comboBox1.DataSource = mList;
                comboBox1.ValueMember = "ValueID";
                comboBox1.DisplayMember = "ShowName";

                // Receipt is set here to mark a successful load; FormClosing can still reset it if
                // the user leaves without confirming.
                Receipt = true;
                if (Qutes)
                {
                    // Preselection matches on the shown project name, not on the code.
                    comboBox1.Text = Local_xmmc;
                }
                WaitFormService.CloseWaitForm();
            }
            else
            {
                Receipt = false;
                WaitFormService.CloseWaitForm();
                // On failure the combo is not rebound, and the service's own text is shown as the
                // warning.
                MessageEx.ShowWarnMsg(sxr.Value);
            }
        }

        /// <summary>
        /// 核查取数
        /// </summary>
        public void Obtain_JA()
        {
            // Same shape as Obtain_FK, but it reads the DALNEREN_XM_JAXMDJ table and fills
            // lst_jaxmdj with SW_SX_JAQYXMDJ records.
            Sys_Comp ComInfo = PublicInfo.Sys_Comp;
            StringBuilder SQL_String = new StringBuilder();

            SQL_String.Append("select A.BXH,A.NSRSBH,A.DJXH, A.NSRMC,A.XMDM,A.XMMC,A.XMDZ,A.JSFS,A.JSDWMC,A.JSDWNSRSBH,A.SGDWMC,A.SGDWNSRSBH,");
            SQL_String.Append("A.XMXZ,A.GCL,A.XMYS,A.HTJE,A.SGXKZFFDW,A.SGXKZBH,A.WGZMBH,A.WGZYXQZ,A.CBFS,A.KGRQ,A.YJJGRQ,A.SJJGRQ,A.SKFS,");
            SQL_String.Append("A.ZQJSZQ,A.ZQJSJE,A.QTSKFSSM,A.HTYDGDSKRQ,A.HTYDGDSKJE,A.JGSWJG,A.XMSWJG,A.ZGKG,A.SGY,A.GLRQQ,A.GLRQZ,A.LRRQ,");
            SQL_String.Append("A.CZY,A.ZT,A.YXBZ,A.KGSWJG,A.JSSWJG,A.JSRY,A.XMSWJGMC,A.FKXMDM,A.FKXMMC,A.XMLB,A.XMXZLX   from DALNEREN_XM_JAXMDJ A ");
            // Same quote doubling and status filters as Obtain_FK, but rows are ordered by lrrq,
            // so the combo lists projects in that order rather than by code.
            SQL_String.Append("where A.DJXH='" + (ComInfo.FxDjxh ?? "").Replace("'", "''") + "' and A.ZT = 'wc' and A.YXBZ='Y'   order by lrrq ");

            SxSoap LogSb = new SxSoap();
            // This uses a different service name from Obtain_FK; success and failure are reported
            // through sxr in the same way.
            SxResult sxr = LogSb.Submit_Request("SJJZ.DALNEREN.JAXMDJCX.Commom", SB_CompressStr.Compress(SQL_String.ToString()));
            if (sxr.Flag)
            {
                XmlDocument ReturnXmlDoc = new XmlDocument();
                ReturnXmlDoc.LoadXml(sxr.Value);
                XmlDocument doc = new XmlDocument { InnerXml = ReturnXmlDoc.InnerXml };
                XmlNode xn = SBBW_XmlOpr.GetNodeByPath(doc, "tiripPackage/returnState/returnMessage");
                List<SW_SX_JAQYXMDJ> lst_jaqyxmdj = new List<SW_SX_JAQYXMDJ>();
                XmlElement root = ReturnXmlDoc.DocumentElement;
                // Rows are the jaxmGridlb elements, found anywhere under the root element.
                XmlNodeList rootList = root.GetElementsByTagName("jaxmGridlb");

                // As in Obtain_FK, no rows means Receipt is false, the combo stays unbound and no
                // message is shown.
                if (rootList.Count <= 0)
                {
                    Receipt = false;
                    WaitFormService.CloseWaitForm();
                    return;
                }

                // The code and label pairs here use a _mc suffix for the label, while the
                // unsuffixed name holds the raw code.
                string bxh = "", nsrsbh = "", djxh = "", nsrmc = "", xmdm = "", xmmc = "", xmdz = "", jsfs = "", jsfs_mc = "", jsdwmc = "", jsdwnsrsbh = "", sgdwmc = "", sgdwnsrsbh = "", xmxz = "", xmxz_mc = "",
                    gcl = "", xmys = "", htje = "", sgxkzffdw = "", sgxkzbh = "", wgzmbh = "", wgzyxqz = "", cbfs = "", cbfs_mc = "", kgrq = "", yjjgrq = "", sjjgrq = "", skfs = "", skfs_mc = "", zqjszq = "", zqjszq_mc = "",
                    zqjsje = "", qtskfssm = "", htydgdskrq = "", htydgdskje = "", jgswjg = "", xmswjg = "", zgkg = "", sgy = "", glrqq = "", glrqz = "", lrrq = "", yxbz = "", xmswjgmc = "", fkxmdm = "", fkxmmc = "", xmlb = "",
                    xmlb_mc = "", xmxzlx = "";

                // Each jaxmGridlb element becomes one record, in the order the reply lists them.
                foreach (XmlNode xd in rootList)
                {
                    //获取节点的文本值
                    XmlNodeList xk_bxh = ((XmlElement)xd).GetElementsByTagName("bxh");
                    XmlNodeList xk_djxh = ((XmlElement)xd).GetElementsByTagName("djxh");
                    XmlNodeList xk_nsrsbh = ((XmlElement)xd).GetElementsByTagName("nsrsbh");
                    XmlNodeList xk_nsrmc = ((XmlElement)xd).GetElementsByTagName("nsrmc");
                    XmlNodeList xk_xmdm = ((XmlElement)xd).GetElementsByTagName("xmdm");
                    XmlNodeList xk_xmmc = ((XmlElement)xd).GetElementsByTagName("xmmc");
                    XmlNodeList xk_xmdz = ((XmlElement)xd).GetElementsByTagName("xmdz");
                    XmlNodeList xk_jsfs = ((XmlElement)xd).GetElementsByTagName("jsfs");
                    XmlNodeList xk_jsdwmc = ((XmlElement)xd).GetElementsByTagName("jsdwmc");
                    XmlNodeList xk_jsdwnsrsbh = ((XmlElement)xd).GetElementsByTagName("jsdwnsrsbh");
                    XmlNodeList xk_sgdwmc = ((XmlElement)xd).GetElementsByTagName("sgdwmc");
                    XmlNodeList xk_sgdwnsrsbh = ((XmlElement)xd).GetElementsByTagName("sgdwnsrsbh");
                    XmlNodeList xk_xmxz = ((XmlElement)xd).GetElementsByTagName("xmxz");
                    XmlNodeList xk_gcl = ((XmlElement)xd).GetElementsByTagName("gcl");
                    XmlNodeList xk_xmys = ((XmlElement)xd).GetElementsByTagName("xmys");
                    XmlNodeList xk_htje = ((XmlElement)xd).GetElementsByTagName("htje");
                    XmlNodeList xk_sgxkzffdw = ((XmlElement)xd).GetElementsByTagName("sgxkzffdw");
                    XmlNodeList xk_sgxkzbh = ((XmlElement)xd).GetElementsByTagName("sgxkzbh");
                    XmlNodeList xk_wgzmbh = ((XmlElement)xd).GetElementsByTagName("wgzmbh");
                    XmlNodeList xk_wgzyxqz = ((XmlElement)xd).GetElementsByTagName("wgzyxqz");
                    XmlNodeList xk_cbfs = ((XmlElement)xd).GetElementsByTagName("cbfs");
                    XmlNodeList xk_kgrq = ((XmlElement)xd).GetElementsByTagName("kgrq");
                    XmlNodeList xk_yjjgrq = ((XmlElement)xd).GetElementsByTagName("yjjgrq");
                    XmlNodeList xk_sjjgrq = ((XmlElement)xd).GetElementsByTagName("sjjgrq");
                    XmlNodeList xk_skfs = ((XmlElement)xd).GetElementsByTagName("skfs");
                    XmlNodeList xk_zqjszq = ((XmlElement)xd).GetElementsByTagName("zqjszq");
                    XmlNodeList xk_zqjsje = ((XmlElement)xd).GetElementsByTagName("zqjsje");
                    XmlNodeList xk_qtskfssm = ((XmlElement)xd).GetElementsByTagName("qtskfssm");
                    XmlNodeList xk_htydgdskrq = ((XmlElement)xd).GetElementsByTagName("htydgdskrq");
                    XmlNodeList xk_htydgdskje = ((XmlElement)xd).GetElementsByTagName("htydgdskje");
                    XmlNodeList xk_jgswjg = ((XmlElement)xd).GetElementsByTagName("jgswjg");
                    XmlNodeList xk_xmswjg = ((XmlElement)xd).GetElementsByTagName("xmswjg");
                    XmlNodeList xk_zgkg = ((XmlElement)xd).GetElementsByTagName("zgkg");
                    XmlNodeList xk_sgy = ((XmlElement)xd).GetElementsByTagName("sgy");
                    XmlNodeList xk_glrqq = ((XmlElement)xd).GetElementsByTagName("glrqq");
                    XmlNodeList xk_glrqz = ((XmlElement)xd).GetElementsByTagName("glrqz");
                    XmlNodeList xk_lrrq = ((XmlElement)xd).GetElementsByTagName("lrrq");
                    XmlNodeList xk_yxbz = ((XmlElement)xd).GetElementsByTagName("yxbz");
                    XmlNodeList xk_xmswjgmc = ((XmlElement)xd).GetElementsByTagName("xmswjgmc");
                    XmlNodeList xk_fkxmdm = ((XmlElement)xd).GetElementsByTagName("fkxmdm");
                    XmlNodeList xk_fkxmmc = ((XmlElement)xd).GetElementsByTagName("fkxmmc");
                    XmlNodeList xk_xmlb = ((XmlElement)xd).GetElementsByTagName("xmlb");
                    XmlNodeList xk_xmxzlx = ((XmlElement)xd).GetElementsByTagName("xmxzlx");


                    // yxbz is read first and without a guard, so every row must carry it. It is
                    // passed through TS_ObjectToString and stored on the record from this local.
                    String str_yxbz = TS_SX_TextToCode.TS_ObjectToString(xk_yxbz[0].InnerText);
                    try
                    {
                        bxh = xk_bxh[0].InnerText;
                    }
                    catch { bxh = ""; }
                    try
                    {
                        djxh = xk_djxh[0].InnerText;
                    }
                    catch { djxh = ""; }
                    try
                    {
                        nsrsbh = xk_nsrsbh[0].InnerText;
                    }
                    catch { nsrsbh = ""; }
                    try
                    {
                        nsrmc = xk_nsrmc[0].InnerText;
                    }
                    catch { nsrmc = ""; }
                    try
                    {
                        xmdm = xk_xmdm[0].InnerText;
                    }
                    catch { xmdm = ""; }
                    try
                    {
                        xmmc = xk_xmmc[0].InnerText;
                    }
                    catch { xmmc = ""; }
                    try
                    {
                        xmdz = xk_xmdz[0].InnerText;
                    }
                    catch { xmdz = ""; }
                    // Here jsfs keeps the raw code and jsfs_mc gets the label, the reverse of the
                    // names in Obtain_FK. For example, "02" gives jsfs "02" and jsfs_mc "一般".
                    try
                    {
                        jsfs_mc = "";
                        jsfs = xk_jsfs[0].InnerText;
                        if (jsfs == "01")
                        {
                            jsfs_mc = "简易";
                        }
                        else if (jsfs == "02")
                        {
                            jsfs_mc = "一般";
                        }
                    }
                    catch { jsfs = ""; }
                    try
                    {
                        jsdwmc = xk_jsdwmc[0].InnerText;
                    }
                    catch { jsdwmc = ""; }
                    try
                    {
                        jsdwnsrsbh = xk_jsdwnsrsbh[0].InnerText;
                    }
                    catch { jsdwnsrsbh = ""; }
                    try
                    {
                        sgdwmc = xk_sgdwmc[0].InnerText;
                    }
                    catch { sgdwmc = ""; }
                    try
                    {
                        sgdwnsrsbh = xk_sgdwnsrsbh[0].InnerText;
                    }
                    catch { sgdwnsrsbh = ""; }
                    // No guard here: every row must carry xmxz. The raw code stays in xmxz, and
                    // TS_STR_XMXZ supplies xmxz_mc.
                    xmxz = TS_SX_TextToCode.TS_ObjectToString(xk_xmxz[0].InnerText);
                    xmxz_mc = TS_SX_TextToCode.TS_STR_XMXZ(xmxz);
                    try
                    {
                        gcl = xk_gcl[0].InnerText;
                    }
                    catch { gcl = ""; }
                    try
                    {
                        xmys = xk_xmys[0].InnerText;
                    }
                    catch { xmys = ""; }
                    try
                    {
                        htje = xk_htje[0].InnerText;
                    }
                    catch { htje = ""; }
                    try
                    {
                        sgxkzffdw = xk_sgxkzffdw[0].InnerText;
                    }
                    catch { sgxkzffdw = ""; }
                    try
                    {
                        sgxkzbh = xk_sgxkzbh[0].InnerText;
                    }
                    catch { sgxkzbh = ""; }
                    try
                    {
                        wgzmbh = xk_wgzmbh[0].InnerText;
                    }
                    catch { wgzmbh = ""; }
                    try
                    {
                        wgzyxqz = xk_wgzyxqz[0].InnerText;
                    }
                    catch { wgzyxqz = ""; }
                    // cbfs is read without a guard and mapped by TS_STR_CBFS into cbfs_mc.
                    cbfs = TS_SX_TextToCode.TS_ObjectToString(xk_cbfs[0].InnerText);
                    cbfs_mc = TS_SX_TextToCode.TS_STR_CBFS(cbfs);
                    try
                    {
                        kgrq = xk_kgrq[0].InnerText;
                    }
                    catch { kgrq = ""; }
                    try
                    {
                        yjjgrq = xk_yjjgrq[0].InnerText;
                    }
                    catch { yjjgrq = ""; }
                    try
                    {
                        sjjgrq = xk_sjjgrq[0].InnerText;
                    }
                    catch { sjjgrq = ""; }
                    // These two codes are mapped through helper methods instead of the inline if
                    // chains used in Obtain_FK. Both tags are read without a guard.
                    skfs = TS_SX_TextToCode.TS_ObjectToString(xk_skfs[0].InnerText);
                    skfs_mc = TS_SX_TextToCode.TS_STR_SFKFS(skfs);
                    zqjszq = TS_SX_TextToCode.TS_ObjectToString(xk_zqjszq[0].InnerText);
                    zqjszq_mc = TS_SX_TextToCode.TS_STR_ZQJSZQ(zqjszq);
                    try
                    {
                        zqjsje = xk_zqjsje[0].InnerText;
                    }
                    catch { zqjsje = ""; }
                    try
                    {
                        qtskfssm = xk_qtskfssm[0].InnerText;
                    }
                    catch { qtskfssm = ""; }
                    try
                    {
                        htydgdskrq = xk_htydgdskrq[0].InnerText;
                    }
                    catch { htydgdskrq = ""; }
                    try
                    {
                        htydgdskje = xk_htydgdskje[0].InnerText;
                    }
                    catch { htydgdskje = ""; }
                    try
                    {
                        jgswjg = xk_jgswjg[0].InnerText;
                    }
                    catch { jgswjg = ""; }
                    try
                    {
                        xmswjg = xk_xmswjg[0].InnerText;
                    }
                    catch { xmswjg = ""; }
                    try
                    {
                        zgkg = xk_zgkg[0].InnerText;
                    }
                    catch { zgkg = ""; }
                    try
                    {
                        sgy = xk_sgy[0].InnerText;
                    }
                    catch { sgy = ""; }
                    try
                    {
                        glrqq = xk_glrqq[0].InnerText;
                    }
                    catch { glrqq = ""; }
                    try
                    {
                        glrqz = xk_glrqz[0].InnerText;
                    }
                    catch { glrqz = ""; }
                    try
                    {
                        lrrq = xk_lrrq[0].InnerText;
                    }
                    catch { lrrq = ""; }
                    // These trailing fields are all read without a guard, so a row missing any of
                    // these tags makes the access throw out of the method. xmlb also gets its
                    // label from TS_STR_XMLB.
                    xmswjgmc = TS_SX_TextToCode.TS_ObjectToString(xk_xmswjgmc[0].InnerText);
                    fkxmdm = TS_SX_TextToCode.TS_ObjectToString(xk_fkxmdm[0].InnerText);
                    fkxmmc = TS_SX_TextToCode.TS_ObjectToString(xk_fkxmmc[0].InnerText);
                    xmlb = TS_SX_TextToCode.TS_ObjectToString(xk_xmlb[0].InnerText);
                    xmlb_mc = TS_SX_TextToCode.TS_STR_XMLB(xmlb);
                    xmxzlx = TS_SX_TextToCode.TS_ObjectToString(xk_xmxzlx[0].InnerText);

                    SW_SX_JAQYXMDJ SX_JAQYXMDJ = new SW_SX_JAQYXMDJ();

                    // Each record keeps both raw codes and labels; yxbz comes from str_yxbz, which
                    // was read at the top of the loop.
                    SX_JAQYXMDJ = new SW_SX_JAQYXMDJ
                    {
                        bxh = bxh,
                        djxh = djxh,
                        nsrsbh = nsrsbh,
                        nsrmc = nsrmc,
                        xmdm = xmdm,
                        xmmc = xmmc,
                        xmdz = xmdz,
                        jsfs = jsfs,
                        jsfs_mc = jsfs_mc,
                        jsdwmc = jsdwmc,
                        jsdwnsrsbh = jsdwnsrsbh,
                        sgdwmc = sgdwmc,
                        sgdwnsrsbh = sgdwnsrsbh,
                        xmxz = xmxz,
                        xmxz_mc = xmxz_mc,
                        gcl = gcl,
                        xmys = xmys,
                        htje = htje,
                        sgxkzffdw = sgxkzffdw,
                        sgxkzbh = sgxkzbh,
                        wgzmbh = wgzmbh,
                        wgzyxqz = wgzyxqz,
                        cbfs = cbfs,
                        cbfs_mc = cbfs_mc,
                        kgrq = kgrq,
                        yjjgrq = yjjgrq,
                        sjjgrq = sjjgrq,
                        skfs = skfs,
                        skfs_mc = skfs_mc,
                        zqjszq = zqjszq,
                        zqjszq_mc = zqjszq_mc,
                        zqjsje = zqjsje,
                        qtskfssm = qtskfssm,
                        htydgdskrq = htydgdskrq,
                        htydgdskje = htydgdskje,
                        jgswjg = jgswjg,
                        xmswjg = xmswjg,
                        zgkg = zgkg,
                        sgy = sgy,
                        glrqq = glrqq,
                        glrqz = glrqz,
                        lrrq = lrrq,
                        yxbz = str_yxbz,
                        xmswjgmc = xmswjgmc,
                        fkxmdm = fkxmdm,
                        fkxmmc = fkxmmc,
                        xmlb = xmlb,
                        xmlb_mc = xmlb_mc,
                        xmxzlx = xmxzlx
                    };
                    lst_jaqyxmdj.Add(SX_JAQYXMDJ);
                }

                // The previous list is replaced, so the confirm button only searches this reply's
                // rows.
                lst_jaxmdj = lst_jaqyxmdj;

                List<UnitModel> mList = new List<UnitModel>();
                for (int i = 0; i < lst_jaxmdj.Count; i++)
                {
                    // Binds the project code as the value and the project name as the shown text,
                    // matching what the confirm button looks up by xmdm.
                    mList.Add(new UnitModel { ValueID = lst_jaxmdj[i].xmdm.ToString(), ShowName = lst_jaxmdj[i].xmmc.ToString() });
                }
                comboBox1.DataSource = mList;
                comboBox1.ValueMember = "ValueID";
                comboBox1.DisplayMember = "ShowName";

                // Marks a successful load; closing without confirming still resets it to false.
                Receipt = true;
                if (Qutes)
                {
                    // Preselects by the shown project name when Qutes is true.
                    comboBox1.Text = Local_xmmc;
                }
                WaitFormService.CloseWaitForm();
            }
            else
            {
                // On failure Receipt is false, the wait form closes and the service's own text is
                // shown as a warning.
                Receipt = false;
                WaitFormService.CloseWaitForm();
                MessageEx.ShowWarnMsg(sxr.Value);
            }
        }
    }
}
