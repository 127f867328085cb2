/*
 * Lets the user look up tax records waiting to be paid and send a payment request for the ones
 * they tick, under the stored three-party agreement number for the current djxh. Shown reads that
 * agreement from TS_SB_SFXY and fills the read-only boxes, or closes the form if there is none.
 * Search calls UpdateFKXXALL, which fills an XML template, submits it through DsSoap and binds the
 * parsed rows to dgvBXX; DataBindingComplete then replaces codes with readable names. Ticking a
 * row ticks every row with the same yzpzxh. The pay button sends each ticked yzpzxh once, stores
 * the returned detail lines, marks the matching TS_SB_SBXX records as paid, and then runs the
 * search again to refresh the grid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 地税划款
    /// </summary>
    public partial class frmTS_SB_HK : Form
    {
        /// <summary>
        /// InitializeComponent builds the controls and attaches every grid, toolbar and form event
        /// handler used below, so it must run before the form is shown.
        /// </summary>
        public frmTS_SB_HK()
        {
            InitializeComponent();
        }

        #region Load事件
        private void frmTS_SB_HK_Load(object sender, EventArgs e)
        {
            // With automatic columns off, only the designer's columns appear, and each takes its
            // value from the list item property named in its DataPropertyName. Any other
            // TS_SB_CXHK property stays hidden.
            dgvBXX.AutoGenerateColumns = false;

            // Clears the status text and progress bar. DoEvents repaints them before the Shown
            // handler starts its database query.
            tsslInfo.Text = string.Empty;
            tspbInfo.Value = 0;
            Application.DoEvents();
        }

        private void frmTS_SB_HK_Shown(object sender, EventArgs e)
        {
            // Reads the stored agreements for the current djxh where dssz is '1'. Single quotes in
            // djxh are doubled so they stay inside the SQL literal; a null djxh becomes an empty
            // string.
            var dskmxxjh = BLLInstance.CreateTS_SB_SFXY().GetModelList(
                "djxh='" + (PublicInfo.Sys_Comp.G3_djxh ?? string.Empty).Replace("'", "''") + "' and dssz = '1'");

            // Without such an agreement the form cannot fill the agreement number that tsbHK_Click
            // puts into the payment request, so it warns the user and closes.
            if (dskmxxjh.Count <= 0)
            {
                MessageEx.ShowWarnMsg("请先去三方协议设置中设置“地税税种”的三方协议号！");
                Close();
            }
            else
            {
                // When several agreements match, only the first is used. Its sfxyh later goes into
                // the payment request, while the account number and name are shown for reference
                // only.
                sfxyh.Text = dskmxxjh[0].sfxyh.ToString();
                jkzh.Text = dskmxxjh[0].jkzh.ToString();
                jkzhmc.Text = dskmxxjh[0].jkzhmc.ToString();

                // Builds the red notice shown under the agreement boxes. It warns that land use
                // tax and property tax records covering several periods need the tax office to
                // change their source data.
                string sTmsg = "注意事项：";
                sTmsg += "土地使用税、房产税，存在多条不同属期的应划款记录时，请与税务机关联系，修改土地使用税、房产税的税源信息。";

                label1.Text = sTmsg;
            }
        }

        /// <summary>
        /// Runs after each change to DataSource, including the empty list bound when a search finds
        /// nothing. It rewrites the display cells of each row, and any exception becomes a single
        /// warning.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                for (var i = 0; i < dgvBXX.Rows.Count; i++)
                {
                    // Each grid row is bound to one TS_SB_CXHK from the list built in
                    // UpdateFKXXALL, and the codes are read from that item rather than from the
                    // cells being overwritten.
                    var item = dgvBXX.Rows[i].DataBoundItem as TS_SB_CXHK;

                    // Maps the levy item code to its name in the tax type column. A code with no
                    // case keeps showing the raw code.
                    switch (item.zsxmDm)
                    {
                        case "10104": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "企业所得税"; break;
                        case "10105": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "企业所得税退税"; break;
                        case "10106": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "个人所得税"; break;
                        case "10107": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "资源税"; break;
                        case "10108": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "固定资产投资方向调节税"; break;
                        case "10109": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "城市维护建设税"; break;
                        case "10110": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "房产税"; break;
                        case "10111": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "印花税"; break;
                        case "10112": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "土地使用税"; break;
                        case "10113": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "土地增值税"; break;
                        case "10114": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "车船税"; break;
                        case "10118": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "耕地占用税"; break;
                        case "10119": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "契税"; break;
                        case "10120": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "烟叶税"; break;
                        case "10201": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "基本养老保险基金收入"; break;
                        case "10202": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "失业保险基金收入"; break;
                        case "10203": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "基本医疗保险基金收入"; break;
                        case "10204": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "工伤保险基金收入"; break;
                        case "10205": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "生育保险基金收入"; break;
                        case "10299": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "其他社会保险基金收入"; break;
                        case "30217": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "文化事业建设费"; break;
                        case "30216": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "地方教育附加"; break;
                        case "30221": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "水利建设专项收入"; break;
                        case "30218": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "残疾人就业保障金"; break;
                        case "30199": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "其他政府性基金收入"; break;
                        case "30203": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "教育费附加"; break;
                        case "30299": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "其他专项收入"; break;
                        case "30501": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "税务部门罚没收入"; break;
                        case "39900": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "其他收入"; break;
                        case "10121": dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "环保税"; break;
                    }

                    // The yzpzzlmc property holds the form code copied in UpdateFKXXALL, so this
                    // switch replaces that code with the form's title. A code with no case keeps
                    // showing the raw code.
                    switch (item.yzpzzlmc)
                    {
                        case "BDA0610750": dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《车船税纳税申报表》"; break;
                        case "BDA0610133": dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《车船税代收代缴报告表》"; break;
                        case "BDA0610791": dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《房产税纳税申报表》"; break;
                        case "BDA0610286": dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《土地增值税纳税申报表》"; break;
                        // These two codes fall through to the same government fund title.
                        case "BDA0610100":
                        case "BDA0610297": dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《政府基金(费)》"; break;
                        case "BDA0610007": dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《耕地占用税纳税申报表》"; break;
                        case "BDA0610040":
                            dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《中华人民共和国企业所得税月（季）度预缴纳税申报表（A类）》"; break;
                        case "BDA0610756":
                            dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《企业所得税（查账征收）月季度预缴纳税申报表（A类，2015版）》"; break;
                        case "BDA0610764":
                            dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《中华人民共和国企业所得税月（季）度纳税申报表（B类，2015年版）》"; break;
                        case "BDA0610088": dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《烟叶税纳税申报表》"; break;
                        case "BDA0610683":
                            dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《土地增值税纳税申报表（一）》（从事房地产开发的纳税人预征适用）"; break;
                        case "BDA0610099":
                            dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《土地增值税纳税申报表（二）（非从事房地产开发的纳税人适用）》"; break;
                        case "BDA0610108": dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《契税纳税申报表》"; break;
                        case "BDA0610790": dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《城镇土地使用税纳税申报表》"; break;
                        case "BDA0610794": dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《印花税纳税申报（报告）表》"; break;
                        case "BDA0610136": dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《代扣代缴、代收代缴税款报告表》"; break;
                        case "BDA0610678":
                            dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《城建税、教育费附加、地方教育附加税（费）申报表》"; break;
                        case "BDA0610887": dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《资源税纳税申报表》"; break;
                        case "BDA0610130": dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《委托代征税款报告表》"; break;
                        case "BDA0610980": dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《环保税申报表（A表）》"; break;
                        case "BDA0610986": dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《环保税申报表（B表）》"; break;
                        case "BDA0610994":
                            dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《中华人民共和国企业所得税年度纳税申报表（A类）》"; break;
                        case "BDA0610779":
                            dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《中华人民共和国企业所得税年度纳税申报表（B类）》"; break;
                        case "BDA0610922":
                            dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "《中华人民共和国企业所得税年度关联业务往来汇总表》"; break;
                        case "BDA0611033":
                            dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "企业所得税（查账征收）月季度预缴纳税申报表（A类）"; break;
                        case "BDA0611038":
                            dgvBXX.Rows[i].Cells[this.yzpzzlmc.Name].Value = "企业所得税（核定征收）月季度预缴纳税申报表（B类）"; break;
                    }

                    // Maps the filing method code to its name. Codes other than 10, 32 and 50 are
                    // shown as they are.
                    switch (item.sbfsDm)
                    {
                        case "10": dgvBXX.Rows[i].Cells[this.sbfsdm.Name].Value = "直接(上门)申报"; break;
                        case "32": dgvBXX.Rows[i].Cells[this.sbfsdm.Name].Value = "网络申报"; break;
                        case "50": dgvBXX.Rows[i].Cells[this.sbfsdm.Name].Value = "简易申报"; break;
                    }

                    // Resizes the columns and rows after each row so that the longer names written
                    // above fit.
                    dgvBXX.AutoResizeColumns();
                    dgvBXX.AutoResizeRows();
                }
            }
            catch
            {
                // Any exception while rewriting a row ends the loop here, so later rows keep their
                // raw codes.
                MessageEx.ShowWarnMsg("databinding出错");
            }
        }
        #endregion

        #region 查询工具栏    
        /// <summary>
        /// 查询
        /// </summary>
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // The status and progress updates are repainted at once with DoEvents, because the
                // query below runs on the UI thread.
                tsslInfo.Text = "安全验证...";
                tspbInfo.Value = 20;
                Application.DoEvents();

                // UpdateFKXXALL reports its own failures, so the returned value only decides
                // whether to stop. This catch handles exceptions thrown outside that method's own
                // handlers, such as a failure to load the template file.
                if (!UpdateFKXXALL())
                {
                    return;
                }

            }
            catch
            {
                MessageEx.ShowWarnMsg("查询申报记录失败！");
                tsslInfo.Text = "查询失败...";
                tspbInfo.Value = 100;
                Application.DoEvents();
            }
        }

        #region 查询方法
        /// <summary>
        /// Queries the pending payment records and rebinds dgvBXX. It returns true only when at
        /// least one grid entry was parsed, and false for an empty result, a service failure or a
        /// reply that could not be parsed. tsbHK_Click also calls it after a payment to refresh the
        /// grid.
        /// </summary>
        public bool UpdateFKXXALL()
        {
            tsslInfo.Text = "开始查询...";
            tspbInfo.Value = 30;
            Application.DoEvents();

            var doc = new XmlDocument();
            // The request template is read from a fixed path under the application's startup
            // folder. A missing file throws here, before any try block in this method.
            var path = Path.Combine(Application.StartupPath, @"TaxService\SBMB\TaxMLBw_HXZG_ZS_DHK.xml");
            doc.Load(path);
            var root = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");
            // The second child of the template's taxML root receives the taxpayer's djxh. This
            // relies on the template keeping that element at index 1.
            root.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.G3_djxh;
            string result = doc.InnerXml;


            //获取流水号
            DsParm.GetTranSeq("CDHK");
            // GetTranSeq is called with "CDHK" just before the submit, and its return value is not
            // used here.
            tspbInfo.Value = 60;
            Application.DoEvents();

            // Sends the compressed request text to the named service. The reply's Flag says
            // whether the call succeeded, and Value holds either the reply XML or an error
            // message.
            DsResult kkRet = new DsSoap().Submit_Request("C00.JK.ZSJK.nsrwqjcx", SB_CompressStr.Compress(result));

            if (kkRet.Flag)
            {
                try
                {
                    tspbInfo.Value = 70;
                    Application.DoEvents();

                    try
                    {
                        // The template document is reused to hold the reply. Text that is not XML
                        // is logged and reported as a format error.
                        doc.LoadXml(kkRet.Value);
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowWarnMsg("划款查询失败 错误信息：局端返回报文格式错误！");
                        Log.Error("加载划款查询返回报文异常", ex);

                        return false;
                    }

                    List<TS_SB_CXHK> lstkkxx = new List<TS_SB_CXHK>();
                    // Each child of the first nsrwqjxxGrid element is one pending record. A reply
                    // without that element ends in the catch below, with a parse error message.
                    XmlNode nmXXGrid = doc.GetElementsByTagName("nsrwqjxxGrid").Item(0);

                    // An empty result binds an empty list so that old rows disappear, and it still
                    // returns false.
                    if (nmXXGrid.ChildNodes.Count <= 0)
                    {
                        MessageEx.ShowWarnMsg("没有查询到待划款的记录！");
                        dgvBXX.DataSource = lstkkxx;
                        tsslInfo.Text = "查询完成...";
                        tspbInfo.Value = 100;
                        Application.DoEvents();
                        return false;
                    }

                    TS_SB_CXHK tmpkkxx = new TS_SB_CXHK();
                    for (int i = 0; i < nmXXGrid.ChildNodes.Count; i++)
                    {
                        tmpkkxx = new TS_SB_CXHK()
                        {
                            sfxz = string.Empty,
                            yzpzxh = string.Empty,
                            yzpzmxxh = string.Empty,
                            yzpzzldm = string.Empty,
                            yzpzzlmc = string.Empty,
                            yjse = 0.00M,
                            zsxmDm = string.Empty,
                            zspmDm = string.Empty,
                            skssqq = string.Empty,
                            skssqz = string.Empty,
                            ybtse = 0.00M,
                            nssbrq = string.Empty,
                            sbfsDm = string.Empty,
                            jkqx = string.Empty,
                            znj = 0.00M,
                            lx = 0.00M
                        };

                        // The sfxz check box column is not bound: a row is selected by its ticked box (a bool), which
                        // Mono commits unconverted and could not write into this string.
                        tmpkkxx.sfxz = "0";
                        // Each field is read from the first element with that tag inside the
                        // record. A missing tag throws and sends control to the catch below.
                        tmpkkxx.yzpzxh = ((XmlElement)nmXXGrid.ChildNodes[i]).GetElementsByTagName("yzpzxh").Item(0).InnerText.ToString();
                        tmpkkxx.yzpzmxxh = ((XmlElement)nmXXGrid.ChildNodes[i]).GetElementsByTagName("yzpzmxxh").Item(0).InnerText.ToString();
                        tmpkkxx.yzpzzldm = ((XmlElement)nmXXGrid.ChildNodes[i]).GetElementsByTagName("yzpzzlDm").Item(0).InnerText.ToString();
                        // yzpzzlmc deliberately receives the same form code as yzpzzldm.
                        // DataBindingComplete later turns it into the form title shown in the
                        // grid.
                        tmpkkxx.yzpzzlmc = ((XmlElement)nmXXGrid.ChildNodes[i]).GetElementsByTagName("yzpzzlDm").Item(0).InnerText.ToString();
                        // Amount texts are converted with TS_DataConvert.GetDecimalFromCellText.
                        // The grid shows these values with the N2 format, that is, two decimals
                        // with group separators.
                        tmpkkxx.yjse = TS_DataConvert.GetDecimalFromCellText(((XmlElement)nmXXGrid.ChildNodes[i]).GetElementsByTagName("yjse").Item(0).InnerText.ToString());
                        tmpkkxx.zsxmDm = ((XmlElement)nmXXGrid.ChildNodes[i]).GetElementsByTagName("zsxmDm").Item(0).InnerText.ToString();
                        tmpkkxx.zspmDm = ((XmlElement)nmXXGrid.ChildNodes[i]).GetElementsByTagName("zspmDm").Item(0).InnerText.ToString();
                        // Only the first ten characters of the date text are kept. A text shorter
                        // than ten characters throws ArgumentOutOfRangeException, which is caught
                        // below.
                        tmpkkxx.skssqq = ((XmlElement)nmXXGrid.ChildNodes[i]).GetElementsByTagName("skssqq").Item(0).InnerText.ToString().Substring(0, 10);
                        tmpkkxx.skssqz = ((XmlElement)nmXXGrid.ChildNodes[i]).GetElementsByTagName("skssqz").Item(0).InnerText.ToString().Substring(0, 10);
                        tmpkkxx.ybtse = TS_DataConvert.GetDecimalFromCellText(((XmlElement)nmXXGrid.ChildNodes[i]).GetElementsByTagName("ybtse").Item(0).InnerText.ToString());
                        tmpkkxx.znj = TS_DataConvert.GetDecimalFromCellText(((XmlElement)nmXXGrid.ChildNodes[i]).GetElementsByTagName("znjLrExt").Item(0).InnerText.ToString());
                        tmpkkxx.lx = TS_DataConvert.GetDecimalFromCellText(((XmlElement)nmXXGrid.ChildNodes[i]).GetElementsByTagName("znorJfkorLxExt").Item(0).InnerText.ToString());
                        tmpkkxx.nssbrq = ((XmlElement)nmXXGrid.ChildNodes[i]).GetElementsByTagName("nssbrq").Item(0).InnerText.ToString().Substring(0, 10);
                        tmpkkxx.sbfsDm = ((XmlElement)nmXXGrid.ChildNodes[i]).GetElementsByTagName("sbfsDm").Item(0).InnerText.ToString();
                        tmpkkxx.jkqx = ((XmlElement)nmXXGrid.ChildNodes[i]).GetElementsByTagName("jkqx").Item(0).InnerText.ToString().Substring(0, 10);

                        // Records whose zsxmDm is 10106 are parsed but never added, so they are
                        // not shown and cannot be selected for payment.
                        if (tmpkkxx.zsxmDm == "10106") continue;

                        lstkkxx.Add(tmpkkxx);
                    }

                    // Binding the new list raises DataBindingComplete. tsbHK_Click later reads
                    // this list back, and it relies on list index i matching grid row i.
                    dgvBXX.DataSource = lstkkxx;
                    tsslInfo.Text = "查询完成...";
                    tspbInfo.Value = 100;
                    Application.DoEvents();

                    return true;
                }
                catch (Exception ex)
                {
                    MessageEx.ShowWarnMsg("解析局端返回报文失败！" + ex.Message);
                    tsslInfo.Text = "查询失败...";
                    tspbInfo.Value = 100;
                    Application.DoEvents();

                    return false;
                }
            }
            else
            {
                // A failed call has its message text logged and shown to the user unchanged.
                Log.Error("HttpClient", new Exception(kkRet.Value));
                MessageEx.ShowWarnMsg(kkRet.Value);
                tsslInfo.Text = "查询失败...";
                tspbInfo.Value = 100;
                Application.DoEvents();

                return false;
            }
        }
        #endregion
        #endregion

        #region 划款工具栏
        /// <summary>
        /// 划款
        /// </summary>
        private void tsbHK_Click(object sender, EventArgs e)
        {
            // Commits a check box edit that is still pending, so the tick in the current cell is
            // visible in the cell values read below.
            dgvBXX.EndEdit();

            //获取xml文件,调用申报的第一个报文
            var doc = new XmlDocument();
            // Loads the payment request template, whose yzpzxhGrid element must start with exactly
            // one entry. The loop below fills that entry first and clones it for each further
            // voucher.
            var path = Path.Combine(Application.StartupPath, @"TaxService\SBMB\TaxMLBw_HXZG_SB_CXHK.xml");
            doc.Load(path);
            XmlNode root = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/yzpzxhGrid");

            // An empty grid means no search has run, or it found nothing. Only a warning is shown,
            // and the template is never used.
            if (dgvBXX.RowCount <= 0)
            {
                MessageEx.ShowWarnMsg("请先查询待划款的记录！");


            }
            else
            {
                // This is the list bound by UpdateFKXXALL, one grid row an item; a row's ticked box selects it.
                var lsetkkmx = dgvBXX.DataSource as List<TS_SB_CXHK>;

                // ckck becomes "1" once any voucher has been written, which means later vouchers
                // need a cloned entry. ckck2 marks whether the current row's yzpzxh is new. xsh is
                // the index of the next entry to fill.
                var ckck = "0";
                var ckck2 = "0";
                int xsh = 0;
                string yzpzxh = "";

                List<string> yzpzxhlist = new List<string>();
                int zhsh = 0;
                // The loop walks the bound list by index and reads the tick from the grid row at
                // the same index.
                for (int i = 0; i < lsetkkmx.Count; i++)
                {
                    ckck2 = "0";
                    // true.Equals accepts only a boxed bool true, so unticked cells and cells
                    // never touched (null) are both skipped.
                    if (true.Equals(dgvBXX.Rows[i].Cells[sfxz.Name].Value))
                    {
                        yzpzxh = lsetkkmx[i].yzpzxh.ToString();

                        // This check removes duplicates. Ticked rows A, A, B give A in entry 0
                        // with xsh then 1; the second A matches the list and is skipped; B matches
                        // nothing, so entry 1 is cloned and gets B. The request therefore carries
                        // two entries.
                        if (yzpzxhlist.Count == 0)
                        {
                            ckck2 = "1";
                        }
                        else
                        {
                            // A match breaks with ckck2 set to "0". Only when no entry in the list
                            // matches does ckck2 stay "1".
                            for (zhsh = 0; zhsh < yzpzxhlist.Count; zhsh++)
                            {
                                if (yzpzxh == yzpzxhlist[zhsh].ToString())
                                {
                                    ckck2 = "0";
                                    break;
                                }
                                else
                                {
                                    ckck2 = "1";
                                }
                            }
                        }

                        if (ckck2 == "1")
                        {
                            if (ckck != "0")
                            {
                                // The clone copies entry 0 with its yzpzxh, and the line below
                                // then overwrites that value in the new entry.
                                XmlNode xn = root.ChildNodes.Item(0).Clone();
                                root.AppendChild(xn);
                            }
                            // The first child of each entry holds the voucher number. Indexing by
                            // xsh works because entries are appended in the same order as xsh
                            // counts up.
                            root.ChildNodes.Item(xsh).ChildNodes.Item(0).InnerText = yzpzxh;
                            ckck = "1";
                            xsh += 1;
                            yzpzxhlist.Add(yzpzxh);
                        }
                    }
                }
                // If nothing was ticked, the user is warned and no request is sent.
                if (ckck == "0")
                {
                    MessageEx.ShowWarnMsg("请先选择待划款的记录！");
                }
                else
                {
                    // Fills the header children of taxML by position: 0 gets djxh, 2 the shown
                    // agreement number, 3 G3_zgswjDm and 4 G3_lrrDm. Index 1 is left as it is in
                    // the template.
                    root = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");
                    root.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();
                    root.ChildNodes.Item(2).InnerText = sfxyh.Text;
                    root.ChildNodes.Item(3).InnerText = PublicInfo.Sys_Comp.G3_zgswjDm.ToString();
                    root.ChildNodes.Item(4).InnerText = PublicInfo.Sys_Comp.G3_lrrDm.ToString();

                    string result = doc.InnerXml;

                    tsslInfo.Text = "开始划款...";
                    tspbInfo.Value = 20;
                    Application.DoEvents();

                    //申报前置申请流水号 ZSHK
                    DsParm.GetTranSeq("ZSHK");
                    // GetTranSeq is called with "ZSHK" just before the payment submit, and its
                    // return value is not used here.
                    tspbInfo.Value = 60;
                    Application.DoEvents();

                    // Submits the compressed request to the payment service. The reply's Flag and
                    // Value are used in the same way as in UpdateFKXXALL.
                    DsResult kkRet = new DsSoap().Submit_Request("SJJZ.ZS.NFJK.Submit.nfjk", SB_CompressStr.Compress(result));

                    if (kkRet.Flag)
                    {
                        try
                        {
                            // The reply replaces the request in the same document. Text that is
                            // not XML is logged, reported as a format error, and ends the method
                            // without refreshing the grid.
                            doc.LoadXml(kkRet.Value);
                        }
                        catch (Exception ex)
                        {
                            MessageEx.ShowWarnMsg(" 划款失败 错误信息：局端返回报文格式错误！");
                            Log.Error("加载划款返回报文异常", ex);
                            tsslInfo.Text = "划款失败...";
                            tspbInfo.Value = 100;
                            Application.DoEvents();
                            return;
                        }

                        tspbInfo.Value = 80;
                        Application.DoEvents();

                        string dzsphm = string.Empty;
                        string kkfhmc = string.Empty;
                        string kkfhdm = string.Empty;
                        decimal sjse = 0.00M;

                        // The first kkfhDm and kkfhmc elements hold the result code and message.
                        // The code then chooses one of three outcomes: 000 for success, 999 for an
                        // error to be handled at the tax office, or any other code for a failure.
                        kkfhdm = doc.GetElementsByTagName("kkfhDm").Item(0).InnerText.ToString();
                        kkfhmc = doc.GetElementsByTagName("kkfhmc").Item(0).InnerText.ToString();

                        if (kkfhdm == "000")
                        {
                            // On success, the receipt number and total amount from the reply are
                            // copied into every detail record built below.
                            dzsphm = doc.GetElementsByTagName("dzsphm").Item(0).InnerText.ToString();
                            sjse = TS_DataConvert.GetDecimalFromCellText(doc.GetElementsByTagName("sjse").Item(0).InnerText.ToString());

                            List<TS_SB_HKXX> lstkkhk = new List<TS_SB_HKXX>();
                            // Each child of the first szmxGrid element becomes one TS_SB_HKXX
                            // record for a voucher detail line.
                            XmlNode nmszmx = doc.GetElementsByTagName("szmxGrid").Item(0);
                            for (int i = 0; i < nmszmx.ChildNodes.Count; i++)
                            {
                                var model = new TS_SB_HKXX()
                                {
                                    dzsphm = dzsphm,
                                    sjse = sjse,
                                    kkfhmc = kkfhmc,
                                    kkfhDm = kkfhdm,
                                    yzpzxh = string.Empty,
                                    yzpzmxxh = string.Empty,
                                    ybtse = 0.00M,
                                    zsxmDm = string.Empty,
                                    zspmDm = string.Empty,
                                    skssqq = string.Empty,
                                    skssqz = string.Empty,
                                    skgkDm = string.Empty,
                                    zsswjgDm = string.Empty,
                                    hkrq = string.Empty,
                                };

                                model.yzpzxh = ((XmlElement)nmszmx.ChildNodes[i]).GetElementsByTagName("yzpzxh").Item(0).InnerText.ToString();
                                model.yzpzmxxh = ((XmlElement)nmszmx.ChildNodes[i]).GetElementsByTagName("yzpzmxxh").Item(0).InnerText.ToString();
                                model.ybtse = TS_DataConvert.GetDecimalFromCellText(((XmlElement)nmszmx.ChildNodes[i]).GetElementsByTagName("ybtse").Item(0).InnerText.ToString());
                                model.zsxmDm = ((XmlElement)nmszmx.ChildNodes[i]).GetElementsByTagName("zsxmDm").Item(0).InnerText.ToString();
                                model.zspmDm = ((XmlElement)nmszmx.ChildNodes[i]).GetElementsByTagName("zspmDm").Item(0).InnerText.ToString();
                                model.skssqq = ((XmlElement)nmszmx.ChildNodes[i]).GetElementsByTagName("skssqq").Item(0).InnerText.ToString();
                                model.skssqz = ((XmlElement)nmszmx.ChildNodes[i]).GetElementsByTagName("skssqz").Item(0).InnerText.ToString();
                                model.skgkDm = ((XmlElement)nmszmx.ChildNodes[i]).GetElementsByTagName("skgkDm").Item(0).InnerText.ToString();
                                model.zsswjgDm = ((XmlElement)nmszmx.ChildNodes[i]).GetElementsByTagName("zsswjgDm").Item(0).InnerText.ToString();
                                // The payment date is the local date when the reply is processed,
                                // formatted as yyyyMMdd.
                                model.hkrq = DateTime.Now.ToString("yyyyMMdd");

                                lstkkhk.Add(model);
                            }

                            // All detail records are saved together through AddTran, before the
                            // lookups below read them back.
                            BLLInstance.CreateTS_SB_HKXX().AddTran(lstkkhk);

                            // Reads back the saved records for this receipt whose yzpzmxxh is '1',
                            // which gives one record for each voucher's first detail line. The
                            // receipt number has its quotes doubled for the SQL literal.
                            var currentProcessData = BLLInstance.CreateTS_SB_HKXX().GetModelList("dzsphm='" + (dzsphm ?? string.Empty).Replace("'", "''") + "' and yzpzmxxh= '1'");

                            decimal rzse = 0.00M;
                            string rzyzxh = "";
                            // For each voucher found, this sums ybtse over all returned lines with
                            // the same yzpzxh. For example, lines of 100.00 and 20.50 give 120.50.
                            for (int i = 0; i < currentProcessData.Count; i++)
                            {
                                rzyzxh = currentProcessData[i].yzpzxh;
                                for (int j = 0; j < lstkkhk.Count; j++)
                                {
                                    if (lstkkhk[j].yzpzxh == rzyzxh)
                                    {
                                        rzse += Convert.ToDecimal(lstkkhk[j].ybtse);
                                    }
                                }

                                // Looks up the filing record with this voucher number. When one
                                // exists, the first match is marked as paid and given the summed
                                // amount; without a match nothing is updated.
                                var tmpsbxx = new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX().GetModelList("YZPZXH='" + (rzyzxh ?? string.Empty).Replace("'", "''") + "'");
                                if (tmpsbxx.Count > 0)
                                {
                                    tmpsbxx[0].KKBZ = "1";
                                    tmpsbxx[0].KKJE = rzse;

                                    BLLInstance.CreateTS_SB_SBXX().Update(tmpsbxx[0]);
                                }

                                // Resets the voucher number and sum so each voucher is totalled
                                // separately.
                                rzyzxh = "";
                                rzse = 0.00M;
                            }

                            MessageEx.ShowOkMsg("划款成功！");
                            tsslInfo.Text = "划款成功...";
                            tspbInfo.Value = 100;
                            Application.DoEvents();

                        }
                        else if (kkfhdm == "999")
                        {
                            // Code 999 tells the user to contact the tax office, showing the code
                            // and message from the reply.
                            MessageEx.ShowWarnMsg("划款异常！错误代码" + kkfhdm + "," + kkfhmc + "\r\n请到主管税务机关处理！");
                            tsslInfo.Text = "划款失败...";
                            tspbInfo.Value = 100;
                            Application.DoEvents();
                        }
                        else
                        {
                            // Any other code is reported as a failure, with the code and message.
                            MessageEx.ShowWarnMsg("划款失败！错误代码" + kkfhdm + "," + kkfhmc);
                            tsslInfo.Text = "划款失败...";
                            tspbInfo.Value = 100;
                            Application.DoEvents();
                        }

                        // The grid is searched again after each reply that was parsed, whatever
                        // its code, so paid records drop out and the rebinding clears all ticks.
                        if (!UpdateFKXXALL())
                        {
                            return;
                        }
                    }
                    else
                    {
                        // When the call itself fails, the message is shown and the grid is left as
                        // it is.
                        MessageEx.ShowWarnMsg(kkRet.Value);
                        tsslInfo.Text = "划款失败...";
                        tspbInfo.Value = 100;
                        Application.DoEvents();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Keeps the ticks matched to vouchers: whatever state the clicked box ends in is copied to
        /// every row with the same yzpzxh, because the payment request sends each voucher number
        /// only once.
        /// </summary>
        private void dgvBXX_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // EndEdit commits the check box edit, so the clicked cell already holds its new state
            // when it is read below.
            dgvBXX.EndEdit();

            var yzpzxhdm = string.Empty;
            var kkbz = string.Empty;

            // Header clicks (row index -1) and clicks in other columns are ignored.
            if (e.RowIndex >= 0 && dgvBXX.Columns[e.ColumnIndex].Name == "sfxz")
            {
                // The clicked row's voucher number is compared as text with every other row, and
                // each row's yzpzxh cell must hold a value.
                yzpzxhdm = dgvBXX.Rows[e.RowIndex].Cells[yzpzxh.Name].Value.ToString();
                //选中时
                if (true.Equals(dgvBXX.Rows[e.RowIndex].Cells[sfxz.Name].Value))
                {
                    kkbz = "1";
                }
                else
                {
                    kkbz = "0";
                }

                // Every row with the same yzpzxh, including the clicked row, is set to the clicked
                // row's state.
                for (int i = 0; i < dgvBXX.RowCount; i++)
                {
                    if (dgvBXX.Rows[i].Cells[yzpzxh.Name].Value.ToString() == yzpzxhdm)
                    {
                        if (kkbz == "1")
                        {
                            dgvBXX.Rows[i].Cells[sfxz.Name].Value = true;
                        }
                        else
                        {
                            dgvBXX.Rows[i].Cells[sfxz.Name].Value = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same voucher-wide tick update when the check box cell is double-clicked, so
        /// a fast second click is handled the same way as a single click.
        /// </summary>
        private void dgvBXX_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvBXX.EndEdit();

            var yzpzxhdm = string.Empty;
            var kkbz = string.Empty;

            if (e.RowIndex >= 0 && dgvBXX.Columns[e.ColumnIndex].Name == "sfxz")
            {
                yzpzxhdm = dgvBXX.Rows[e.RowIndex].Cells[yzpzxh.Name].Value.ToString();
                //选中时
                if (true.Equals(dgvBXX.Rows[e.RowIndex].Cells[sfxz.Name].Value))
                {
                    kkbz = "1";
                }
                else
                {
                    kkbz = "0";
                }

                for (int i = 0; i < dgvBXX.RowCount; i++)
                {
                    if (dgvBXX.Rows[i].Cells[yzpzxh.Name].Value.ToString() == yzpzxhdm)
                    {
                        if (kkbz == "1")
                        {
                            dgvBXX.Rows[i].Cells[sfxz.Name].Value = true;
                        }
                        else
                        {
                            dgvBXX.Rows[i].Cells[sfxz.Name].Value = false;
                        }
                    }
                }
            }
        }
    }
}
