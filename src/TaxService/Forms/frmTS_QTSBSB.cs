/*
 * Windows Forms screen that lists pending social insurance fee payment plans from a remote service
 * and submits a bank deduction for the ticked rows. When the form is shown, it reads the locally
 * stored agreement record whose dssbf is '1' and fills the read-only agreement fields. It then
 * asks the remote agreement query whether that agreement belongs to the taxpayer's tax authority,
 * and closes the form if either step fails. UpdateFKXXALL posts a request to a servlet named in
 * wlpz.XML, decompresses the XML reply and binds one TS_SB_SBJH per record to the grid. The
 * payment button sums the ticked rows, posts their plan serial numbers to a second servlet and
 * then reloads the grid through UpdateFKXXALL.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Utility;
using System.Xml;
using Pelbevio.eTax.Common.Security;
using System.IO;
using Pelbevio.eTax.Common.Public;

using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// Handlers share state through the grid's DataSource, a List&lt;TS_SB_SBJH&gt; written by
    /// UpdateFKXXALL and read by the payment and select-all handlers, and through the sfxyh text
    /// box, filled in Shown and read by UpdateFKXXALL_swjg and the payment request.
    /// </summary>
    public class frmTS_QTSBSB : Form
    {
        private System.Windows.Forms.ToolStrip toolStrip1;
        /// <summary>
        /// Plan grid; its first column XZ is the tick box that the payment and select-all handlers
        /// read by FormattedValue or set through Cells[0].
        /// </summary>
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// Agreement number shown to the user; it is also the value sent in the payment request and
        /// the key matched in UpdateFKXXALL_swjg.
        /// </summary>
        private System.Windows.Forms.TextBox sfxyh;
        private System.Windows.Forms.TextBox jkzh;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox jkzhmc;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ToolStripButton tsbHK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn XZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn XH;
        private System.Windows.Forms.DataGridViewTextBoxColumn SBBH;
        private System.Windows.Forms.DataGridViewTextBoxColumn XZDM;
        private System.Windows.Forms.DataGridViewTextBoxColumn XZMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn SQQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn SQZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn BZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn JHLSH;
        private System.Windows.Forms.DataGridViewTextBoxColumn JEHJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn GRJF;
        private System.Windows.Forms.DataGridViewTextBoxColumn DWJF_GRBF;
        private System.Windows.Forms.DataGridViewTextBoxColumn DWJF_SHTC;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.ComponentModel.IContainer components = null;

        public frmTS_QTSBSB()
        {
            InitializeComponent();
        }

        private void frmTS_QTSBSB_Load(object sender, EventArgs e)
        {
            // With column generation off, only the designer columns appear, and each is filled
            // from the TS_SB_SBJH property named by its DataPropertyName.
            dgvBXX.AutoGenerateColumns = false;
        }

        private void frmTS_QTSBSB_Shown(object sender, EventArgs e)
        {
            List<TS_SB_SFXY> parm_list_sfxy = null;
            // The filter is built by concatenation, so any single quote in djxh is doubled to keep
            // it inside the SQL string literal; a null djxh becomes an empty string, and dssbf =
            // '1' picks the agreement marked for social insurance fees.
            parm_list_sfxy = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_SB_SFXY().GetModelList("djxh='" + (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh ?? string.Empty).Replace("'", "''") + "' and dssbf = '1'");
            // With no matching agreement the user is told to set one up and the form closes before
            // any remote call is made.
            if (parm_list_sfxy.Count <= 0)
            {
                MessageEx.ShowWarnMsg("请先去三方协议设置中设置“社保费”的三方协议号！");
                this.Close();
                return;
            }
            else
            {
                // Only the first matching record is used when several agreements match the filter.
                sfxyh.Text = parm_list_sfxy[0].sfxyh.ToString();
                jkzh.Text = parm_list_sfxy[0].jkzh.ToString();
                jkzhmc.Text = parm_list_sfxy[0].jkzhmc.ToString();
            }
            // This must run after the text boxes are filled, because UpdateFKXXALL_swjg compares
            // each remote agreement number against sfxyh.Text.
            if (!UpdateFKXXALL_swjg())
            {
                this.Close();
            }
        }

        /// <summary>
        /// Runs after each bind of the grid and replaces the displayed insurance name with a label.
        /// XZMC arrives holding the same raw code as XZDM, and codes 82 to 87 are mapped to
        /// pension, unemployment, medical, work injury, maternity and public-institution pension
        /// insurance; any other code is left showing as the raw code.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                for (int i = 0; i < dgvBXX.Rows.Count; i++)
                {
                    // If a row is not bound to a TS_SB_SBJH, tss is null and reading XZMC throws,
                    // which the catch below turns into a single warning for the whole bind.
                    TS_SB_SBJH tss = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBJH;

                    switch (tss.XZMC)
                    {
                        case "82":
                            dgvBXX.Rows[i].Cells[this.XZMC.Name].Value = "养老保险";
                            break;
                        case "83":
                            dgvBXX.Rows[i].Cells[this.XZMC.Name].Value = "失业保险";
                            break;
                        case "84":
                            dgvBXX.Rows[i].Cells[this.XZMC.Name].Value = "医疗保险";
                            break;
                        case "85":
                            dgvBXX.Rows[i].Cells[this.XZMC.Name].Value = "工伤保险";
                            break;
                        case "86":
                            dgvBXX.Rows[i].Cells[this.XZMC.Name].Value = "生育保险";
                            break;
                        case "87":
                            dgvBXX.Rows[i].Cells[this.XZMC.Name].Value = "机关事业养老保险";
                            break;
                    }
                    // The resize calls sit inside the loop, so they run once for every row rather
                    // than once per bind.
                    dgvBXX.AutoResizeColumns();
                    dgvBXX.AutoResizeRows();
                }

            }
            catch
            {
                MessageEx.ShowWarnMsg("databinding出错");
            }
        }
        //获取社保计划
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            // The company record is refreshed from the network before the plans are fetched; if
            // that refresh reports failure, no plan request is sent.
            GetCompFromNet getcompinfo = new GetCompFromNet();
            if (!(getcompinfo.GetCompInfoG3(PublicInfo.Sys_Comp.NSRSBH, "")))
            {
                MessageEx.ShowWarnMsg("新增社保用户失败！");
                return;
            }
            try
            {
                // Exceptions that escape UpdateFKXXALL, such as a missing wlpz.XML or a failure
                // while building the request, are turned into a warning here.
                if (!UpdateFKXXALL())
                {
                    return;
                }
            }
            catch
            {
                MessageEx.ShowWarnMsg("同步反馈过程出错！");
                return;
            }

        }
        /// <summary>
        /// 方法：取得反馈信息
        /// </summary>
        /// <returns></returns>
        public bool UpdateFKXXALL()
        {
            string xml = string.Empty;
            XmlDocument doc = new XmlDocument();
            //加载网络配置信息
            doc.Load(Path.Combine(Application.StartupPath, "TaxService\\wlpz.XML"));
            xml = @"http://" + TS_SB_Method.NetworkIP + @":" + TS_SB_Method.NetworkPort + doc.GetElementsByTagName("servlet_getqtsb").Item(0).InnerText;

            string nsrsbh = string.Empty;
            string djxh = string.Empty;
            string extractDate = string.Empty;
            string strPwd = string.Empty;
            string mima = string.Empty;//密码域
            string tranPwd = string.Empty;//密码域加密密钥
            string jmlx = string.Empty;//加密类型

            nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString();
            djxh = PublicInfo.Sys_Comp.G3_djxh.ToString();
            // The period sent is year and month of the local clock, e.g. a run in March 2024 sends
            // "202403".
            extractDate = System.DateTime.Now.ToString("yyyyMM");


            int randomnum = NumericalPassword.GetRandom(4);
            // Two ways to build the credential fields. For any VeirifyType other than 1, a
            // password is derived from a fresh random number and the numeric PicCode and encrypted
            // with MID. For type 1, PicID and PicCode are each DES-encoded with a fixed key.
            if (TS_SB_Method.VeirifyType != 1)
            {
                // PadRight only lengthens the sum to eight characters, e.g. 5123 becomes
                // "51230000"; a sum that is already eight digits or longer is kept as is. A
                // PicCode that is not an integer makes Convert.ToInt32 throw.
                strPwd = (NumericalPassword.GetSum(randomnum.ToString()) + Convert.ToInt32(SafeVerify.PicCode)).ToString().PadRight(8, '0');//本次用验证码转换后密码
               mima = DESService.DESEnCodeWithKey(Pelbevio.eTax.Common.Model.PublicInfo.MID, strPwd);
                tranPwd = (NumericalPassword.GetSum(randomnum.ToString()) + NumericalPassword.GetSum(SafeVerify.GongYao)).ToString();
                jmlx = SafeVerify.NumJMLX.ToString();
            }
            else
            {
                jmlx = SafeVerify.NumJMLX.ToString();
                mima = DESService.DESEnCodeWithKey(SafeVerify.PicID, "etaxxate");
                tranPwd = DESService.DESEnCodeWithKey(SafeVerify.PicCode, "etaxxate");
            }
            // Whatever the branches above put in jmlx, the value passed on in the request is this
            // literal.
            jmlx = "9999";
            List<JDataBody> parms = new TS_SB_Declare().GetExtractSxdmList(nsrsbh, djxh, "2", extractDate, tranPwd, mima, jmlx);
            JResult jr = new JResult();
            // Starting as timeOut means the result counts as failed unless PostDataWC returns a
            // success flag.
            jr.Flag = EnumJFlag.timeOut;
            JTransmit jt;

            try
            {
                jt = new JTransmit(xml);
                jr = jt.PostDataWC(parms, SafeVerify.VsessionId);
            }
            catch (Exception ex)
            {
                jr.Flag = EnumJFlag.timeOut;
                jr.Value = "请确认IP和端口号是否正确！";//HttpClient连接服务器连接异常，请确认服务器地址和端口有效...
                MessageEx.ShowWarnMsg("请确认IP和端口号是否正确！");//HttpClient连接服务器连接异常，请确认服务器地址和端口有效...
                return false;
            }
            //处理返回信息
            if (jr.Flag == EnumJFlag.success)
            {
                try
                {
                    try
                    {
                        
                        // The reply body arrives compressed and is expanded before it is parsed as
                        // XML.
                        jr.Value = SB_CompressStr.UnCompress(jr.Value);
                        doc.LoadXml(jr.Value);
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowWarnMsg("查询失败 错误信息：局端返回报文格式错误！");//税务局端返回数据格式错误
                        Log.Error("加载划款查询返回报文异常", ex);
                    }

                    string flag;
                    flag = doc.GetElementsByTagName("flag").Item(0).InnerText.ToString();

                    List<TS_SB_SBJH> parm_list = new List<TS_SB_SBJH>();
                    if (flag == "0")
                    {
                        // Each child node of TBSISBJH is one plan record; an empty TBSISBJH is
                        // treated as nothing left to pay and returns false.
                        XmlNode rootnode = doc.GetElementsByTagName("TBSISBJH").Item(0);
                        if (rootnode.ChildNodes.Count <= 0)
                        {
                            MessageEx.ShowWarnMsg("没有查询到待划款的记录！");
                            dgvBXX.DataSource = parm_list;
                            return false;
                        }
                        TS_SB_SBJH parm_modelsb = new TS_SB_SBJH();
                        for (int i = 0; i < rootnode.ChildNodes.Count; i++)
                        {
                            //险种代码 险种名称 费款所属期起 费款所属期止 记号流水号 缴费合计 
                            //     单位缴费 社保登记号 社保名称01

                            parm_modelsb = new TS_SB_SBJH();
                            // All fields are preset to empty or zero so that properties not read
                            // from the reply, such as DWJFFL, never stay unset.
                            parm_modelsb.XZDM = string.Empty;
                            parm_modelsb.XZMC = string.Empty;
                            parm_modelsb.SQQ = string.Empty;
                            parm_modelsb.SQZ = string.Empty;
                            parm_modelsb.JHLSH = string.Empty;
                            parm_modelsb.JEHJ = 0.00m;
                            parm_modelsb.DWJFFL = 0.00m;
                            parm_modelsb.GRJF = 0.00m;
                            parm_modelsb.DWJF_GRBF = 0.00m;
                            parm_modelsb.DWJF_SHTC = 0.00m;
                            parm_modelsb.SBBH = string.Empty;
                            parm_modelsb.BZ = string.Empty;
                            parm_modelsb.XH = string.Empty;

                            parm_modelsb.XZDM = ((XmlElement)rootnode.ChildNodes[i]).GetElementsByTagName("XZ").Item(0).InnerText.ToString();

                            // XZMC deliberately gets the raw code too; dgvBXX_DataBindingComplete
                            // turns it into a display name after binding.
                            parm_modelsb.XZMC = ((XmlElement)rootnode.ChildNodes[i]).GetElementsByTagName("XZ").Item(0).InnerText.ToString();
                            parm_modelsb.SQQ = ((XmlElement)rootnode.ChildNodes[i]).GetElementsByTagName("SQQ").Item(0).InnerText.ToString();
                            parm_modelsb.SQZ = ((XmlElement)rootnode.ChildNodes[i]).GetElementsByTagName("SQZ").Item(0).InnerText.ToString();
                            parm_modelsb.JHLSH = ((XmlElement)rootnode.ChildNodes[i]).GetElementsByTagName("JHLSH").Item(0).InnerText.ToString();

                            // Amounts are parsed with TS_DataConvert.GetDecimalFromCellText rather
                            // than Convert.ToDecimal; a missing tag makes Item(0) null and throws
                            // into the outer catch.
                            parm_modelsb.JEHJ = TS_DataConvert.GetDecimalFromCellText(((XmlElement)rootnode.ChildNodes[i]).GetElementsByTagName("JEHJ").Item(0).InnerText.ToString());
                            parm_modelsb.GRJF = TS_DataConvert.GetDecimalFromCellText(((XmlElement)rootnode.ChildNodes[i]).GetElementsByTagName("GRJF").Item(0).InnerText.ToString());
                            parm_modelsb.DWJF_GRBF = TS_DataConvert.GetDecimalFromCellText(((XmlElement)rootnode.ChildNodes[i]).GetElementsByTagName("DWJF_GRBF").Item(0).InnerText.ToString());
                            parm_modelsb.DWJF_SHTC = TS_DataConvert.GetDecimalFromCellText(((XmlElement)rootnode.ChildNodes[i]).GetElementsByTagName("DWJF_SHTC").Item(0).InnerText.ToString());
                            parm_modelsb.SBBH = ((XmlElement)rootnode.ChildNodes[i]).GetElementsByTagName("SBBH").Item(0).InnerText.ToString();
                            // The service can send the literal text "null" for SBBH and SBMC; it
                            // is shown as an empty cell instead.
                            if (parm_modelsb.SBBH.ToString() == "null")
                            {
                                parm_modelsb.SBBH = "";
                            }
                            parm_modelsb.BZ = ((XmlElement)rootnode.ChildNodes[i]).GetElementsByTagName("SBMC").Item(0).InnerText.ToString();
                            if (parm_modelsb.BZ.ToString() == "null")
                            {
                                parm_modelsb.BZ = "";
                            }
                            // The sequence number is 1-based and follows the order of the reply,
                            // e.g. the third record gets "3".
                            parm_modelsb.XH = (i + 1).ToString();

                            parm_list.Add(parm_modelsb);
                        }
                        // The list bound here is the one the payment and select-all handlers later
                        // read back through DataSource.
                        dgvBXX.DataSource = parm_list;
                        return true;
                    }
                    else
                    {
                        //查询失败
                        string error;
                        error = doc.GetElementsByTagName("flagMsg").Item(0).InnerText.ToString();
                        MessageEx.ShowWarnMsg(doc.GetElementsByTagName("flagMsg").Item(0).InnerText.ToString());
                        dgvBXX.DataSource = parm_list;
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    MessageEx.ShowWarnMsg("解析局端返回报文失败,请重新获取社保计划！");    //返回报文解析失败
                    Log.Error("解析局端返回报文失败,请重新获取社保计划", ex);
                    return false;
                }
            }
            else
            {
                // A non-success flag is logged with its numeric value followed by the reply text,
                // e.g. flag 2 with value "x" logs "2x".
                Log.Error("HttpClient", new Exception((int)jr.Flag + jr.Value));
                MessageEx.ShowWarnMsg("接收反馈信息失败\r\n" + jr.Value);
                return false;
            }
        }

        private void tsbHK_Click(object sender, EventArgs e)
        {
            #region 划款操作
            // EndEdit commits a tick box still being edited, so the FormattedValue checks below
            // see the user's latest click.
            this.dgvBXX.EndEdit();
            if (dgvBXX.RowCount <= 0)
            {
                MessageEx.ShowWarnMsg("请先点击获取社保计划，获取计划再进行划款！");
            }
            else
            {
                // A welcome dialog comes first, and the payment goes ahead only if it does not set
                // ls_lx to "1".
                frmTS_SBF_WELCOME frm = new frmTS_SBF_WELCOME();
                frm.ls_bs = "0";
                frm.ShowDialog();
                if (frm.ls_lx == "1")
                {
                    return;
                }
                string cllx;
                #region 参数设置
                // cllx "2" is passed unchanged to DoExtractSbhkList; the credential fields are
                // built the same way as in UpdateFKXXALL.
                cllx = "2";
                string zqzc;
                string zqzczfc;
                string zqzczf;
                string tranPwd;
                int randomnum = NumericalPassword.GetRandom(4);
                if (TS_SB_Method.VeirifyType != 1)
                {
                    zqzc = (NumericalPassword.GetSum(randomnum.ToString()) + Convert.ToInt32(SafeVerify.PicCode)).ToString().PadRight(8, '0');//本次用验证码转换后密码
                    zqzczfc = Pelbevio.eTax.Common.Security.DESService.DESEnCodeWithKey(Pelbevio.eTax.Common.Model.PublicInfo.MID, zqzc);
                    tranPwd = (NumericalPassword.GetSum(randomnum.ToString()) + NumericalPassword.GetSum(SafeVerify.GongYao)).ToString();
                    zqzczf = SafeVerify.NumJMLX.ToString();
                }
                else
                {
                    zqzczfc = DESService.DESEnCodeWithKey(SafeVerify.PicID, "etaxxate");
                    tranPwd = DESService.DESEnCodeWithKey(SafeVerify.PicCode, "etaxxate");
                    zqzczf = SafeVerify.NumJMLX.ToString();
                }
                List<JDataBody> parms = new List<JDataBody>();
                string nsrsbh;//纳税人识别号
                nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString();
                string djxh;//登记序号
                djxh = PublicInfo.Sys_Comp.G3_djxh.ToString();
                string sfxyh;
                sfxyh = this.sfxyh.Text;

                // The account number and account name are sent empty even though the text boxes
                // show them; only sfxyh is taken from the form.
                string jkzh;
                jkzh = "";

                string jkzhmc;//缴款账户名称
                jkzhmc = "";
                string kkje;//扣款金额
                kkje = "";
                #endregion
                decimal jns;
                jns = 0.00m;
                string jhlshs;
                #region 投递计划流水号
                jhlshs = "";
                // Both loops assume grid row i shows list item i, since ticks are read from the
                // rows while serial numbers and amounts are read from the list.
                List<TS_SB_SBJH> list = dgvBXX.DataSource as List<TS_SB_SBJH>;
                int selectedCount = 0;
                for (int i = 0; i < list.Count; i++)
                {
                    if (dgvBXX.Rows[i].Cells[XZ.Name].FormattedValue.ToString() == "True")
                    {
                        selectedCount++;
                    }
                }
                if (selectedCount == 0)
                {
                    MessageEx.ShowWarnMsg("请先选择社保计划后，再进行划款！");
                    return;
                }
                // Each ticked row appends its serial number followed by "^~^" and adds its JEHJ to
                // the total. E.g. ticked rows A with 100.50 and B with 20.00 give jhlshs
                // "A^~^B^~^" and jns 120.50.
                for (int i = 0; i < list.Count; i++)
                {
                    if (dgvBXX.Rows[i].Cells[XZ.Name].FormattedValue.ToString() == "True")
                    {
                        kkje = (list)[i].JEHJ.ToString();
                        jhlshs = jhlshs + list[i].JHLSH.ToString() + "^~^";
                        jns = jns + Convert.ToDecimal(kkje);
                    }
                }
                #endregion

                // The total is shown for confirmation, and the request is sent only when the
                // dialog result's text is "OK".
                string msg = MessageEx.ShowAskMsg("是否进行划款", "本次划款的金额为：" + jns.ToString() + "。是否确认划款？\r\n点击【确认】进行划款，\r\n点击【取消】取消划款！").ToString();
                if (msg == "OK")
                {
                    TS_SB_SBJH parm_QUERYMODEL = new TS_SB_SBJH();
                    List<TS_SB_SBJH> parm_LISTSECOND = new List<TS_SB_SBJH>();
                    // The grid is emptied before the request is sent, so plans being paid are not
                    // shown as still due; the call after this block reloads it.
                    dgvBXX.DataSource = parm_LISTSECOND;

                    zqzczf = "9999";
                    parms = new TS_SB_Declare().DoExtractSbhkList(nsrsbh, djxh, cllx, jhlshs, sfxyh, jkzh, jkzhmc, "0", "0", jns.ToString(), tranPwd, zqzczfc, zqzczf);

                    XmlDocument doc_back = new XmlDocument();
                    doc_back.Load(Path.Combine(Application.StartupPath, "TaxService\\wlpz.XML"));
                    // The payment servlet path comes from the servlet_doqtsb element in the same
                    // config file used for the plan query.
                    string soapurl_back = @"http://" + TS_SB_Method.NetworkIP + @":" + TS_SB_Method.NetworkPort + @doc_back.GetElementsByTagName("servlet_doqtsb")[0].InnerText;
                    JResult jr = new JResult();
                    try
                    {
                        jr = new JTransmit(soapurl_back).PostDataWC(parms, SafeVerify.VsessionId);
                    }
                    catch (Exception ex)
                    {
                        // Connection errors are only logged, and the flag set here sends control
                        // to the warning below that points the user to the plan query module.
                        jr.Flag = EnumJFlag.timeOut;
                        Log.Error(ex);
                    }
                    if (jr.Flag == EnumJFlag.success)
                    {
                        try
                        {
                            jr.Value = SB_CompressStr.UnCompress(jr.Value);
                            doc_back.LoadXml(jr.Value);
                        }
                        catch (Exception ex)
                        {
                            MessageEx.ShowWarnMsg("！错误信息：返回数据格式错误");
                            Log.Error(ex);
                            return;
                        }
                        string returncode = doc_back.GetElementsByTagName("returnCode").Item(0).InnerText.ToString();
                        string returnmessage = doc_back.GetElementsByTagName("returnMessage").Item(0).InnerText;
                        // Return code "000" means the payment was accepted. The server's message
                        // is shown and the plans are fetched again, so on this path UpdateFKXXALL
                        // runs here and once more below.
                        if (returncode == "000")
                        {
                            MessageEx.ShowOkMsg(returnmessage);

                            try
                            {
                                if (!UpdateFKXXALL())
                                {
                                    return;
                                }
                            }
                            catch
                            {
                                MessageEx.ShowWarnMsg("同步反馈过程出错！");
                                return;
                            }
                        }
                        else
                        {
                            MessageEx.ShowWarnMsg("划款失败！\r\n错误代码：" + returncode + "\r\n错误原因：" + returnmessage);
                        }
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg("划款异常，请到查询社保计划模块进行社保状态查询！");
                    }
                }
                // Reached after every branch that does not return early, including a cancelled
                // confirmation, so the grid is reloaded from the server; an exception thrown here
                // is not caught in this handler.
                if (!UpdateFKXXALL())
                {
                }
            }
            #endregion
        }
        public void UpdateSBState()
        {
        }
        /// <summary>
        /// 方法：查询三方协议信息
        /// </summary>
        /// <returns></returns>
        public bool UpdateFKXXALL_swjg()
        {
            //处理返回信息
            #region 查询三方协议信息
            XmlDocument doc = new XmlDocument();
            // The request body is a template file; its taxML node's first child receives the djxh
            // before the whole document is serialised as the request.
            doc.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\TaxMLBw_HXZG_ZS_SFXY.xml"));
            XmlNode node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");
            node.ChildNodes[0].InnerText = PublicInfo.Sys_Comp.G3_djxh;
            string MAXD = doc.InnerXml;
            string TranSeq = DsParm.GetTranSeq("SFXY");  //获取交易流水号

            // The request is compressed before submission, but the reply in result.Value is parsed
            // as it arrives.
            DsResult result = new DsSoap().Submit_Request("SJJZ.ZS.CXSFXYXXBYDJXH.Commom", SB_CompressStr.Compress(MAXD));
            if (result.Flag)
            {
                try
                {
                    try
                    {
                        doc.LoadXml(result.Value);
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowWarnMsg("三方协议查询失败 错误信息：局端返回报文格式错误！");//税务局端返回数据格式错误
                        Log.Error("加载三方协议返回报文异常", ex);
                        return false;
                    }

                    XmlNode rootnode = doc.GetElementsByTagName("sfxyxxGrid").Item(0);

                    if (rootnode.ChildNodes.Count > 0)
                    {
                        List<TS_SB_SFXY> parm_list_sfxy = new List<TS_SB_SFXY>();
                        TS_SB_SFXY parm_model_sfxy = new TS_SB_SFXY();
                        string sfxyh = "";
                        string jkzh = "";
                        string jkzhmc = "";
                        string skssswjgDm = "";
                        for (int i = 0; i < rootnode.ChildNodes.Count; i++)
                        {
                            sfxyh = ((XmlElement)rootnode.ChildNodes[i]).GetElementsByTagName("sfxyh").Item(0).InnerText.ToString();
                            jkzh = ((XmlElement)rootnode.ChildNodes[i]).GetElementsByTagName("jkzh").Item(0).InnerText.ToString();
                            jkzhmc = ((XmlElement)rootnode.ChildNodes[i]).GetElementsByTagName("jkzhmc").Item(0).InnerText.ToString();
                            skssswjgDm = ((XmlElement)rootnode.ChildNodes[i]).GetElementsByTagName("skssswjgDm").Item(0).InnerText.ToString();
                            // Only entries whose number equals the trimmed text box value are
                            // checked; the first mismatching authority code ends the loop with
                            // false.
                            if (sfxyh == this.sfxyh.Text.Trim())
                            {
                                if (skssswjgDm != PublicInfo.Sys_Comp.ZGSWJG)
                                {
                                    MessageEx.ShowWarnMsg("此三方协议信息不为该纳税人所在税务机关，请重新选择三方协议信息！");
                                    return false;
                                }
                            }
                        }
                        return true;
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg(" 没有三方协议信息，请到所属税务机关签定三方协议！");
                        return false;
                    }
                }
                catch
                {
                    MessageEx.ShowWarnMsg("接收三方协议信息失败！");
                    return false;
                }
            }
            else
            {
                Log.Error("HttpClient", new Exception(result.Value));
                MessageEx.ShowWarnMsg("接收三方协议信息失败\r\n" + result.Value);
                return false;
            }
            #endregion
        }

        /// <summary>
        /// Select-all toggle: if any row is ticked, every tick is cleared; if none is ticked, every
        /// row is ticked. E.g. with 5 rows and 1 ticked, one click leaves 0 ticked, and the next
        /// click ticks all 5.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            int selectedCount = 0;
            // An empty grid does nothing, so a DataSource that is not yet a list is never read.
            if (dgvBXX.RowCount <= 0)
            {

            }
            else
            {
                this.dgvBXX.EndEdit();
                List<TS_SB_SBJH> list = dgvBXX.DataSource as List<TS_SB_SBJH>;
                for (int i = 0; i < list.Count; i++)
                {
                    if (dgvBXX.Rows[i].Cells[XZ.Name].FormattedValue.ToString() == "True")
                    {
                        selectedCount++;
                    }
                }
                for (int i = 0; i < list.Count; i++)
                {
                    if (selectedCount > 0)
                    {
                        // Cells[0] is the XZ tick column, since it is first in the designer's
                        // column order.
                        dgvBXX.Rows[i].Cells[0].Value = false; // a bool, as a ticked box holds: Mono draws a check box from a bool only
                    }
                    else
                    {
                        dgvBXX.Rows[i].Cells[0].Value = true;
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container along with the form.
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
        /// Designer layout: toolbar with fetch, pay and select-all buttons, a top panel with the
        /// read-only agreement fields and a red notice, and a grid filling the rest. The grid has
        /// 13 bound columns with XZ first, and the amount columns use "N2" format with "0" shown
        /// for null values.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbHK = new System.Windows.Forms.ToolStripButton();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.jkzhmc = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.jkzh = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.sfxyh = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.XZ = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.XH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SBBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XZDM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XZMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SQQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SQZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JHLSH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JEHJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GRJF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DWJF_GRBF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DWJF_SHTC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSearch,
            this.tsbHK,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(993, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSearch
            // 
            this.tsbSearch.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._24;
            this.tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Size = new System.Drawing.Size(104, 24);
            this.tsbSearch.Text = "获取社保计划";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // tsbHK
            // 
            this.tsbHK.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._32;
            this.tsbHK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHK.Name = "tsbHK";
            this.tsbHK.Size = new System.Drawing.Size(56, 24);
            this.tsbHK.Text = "划款";
            this.tsbHK.Click += new System.EventHandler(this.tsbHK_Click);
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = System.Drawing.Color.FromArgb(181, 203, 227);
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBXX.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBXX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.XZ,
            this.XH,
            this.SBBH,
            this.XZDM,
            this.XZMC,
            this.SQQ,
            this.SQZ,
            this.BZ,
            this.JHLSH,
            this.JEHJ,
            this.GRJF,
            this.DWJF_GRBF,
            this.DWJF_SHTC});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(0, 102);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.ShowEditingIcon = false;
            this.dgvBXX.Size = new System.Drawing.Size(993, 388);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.panel8);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(993, 75);
            this.panel1.TabIndex = 44;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.jkzhmc);
            this.panel8.Controls.Add(this.label21);
            this.panel8.Controls.Add(this.jkzh);
            this.panel8.Controls.Add(this.label20);
            this.panel8.Controls.Add(this.sfxyh);
            this.panel8.Controls.Add(this.label19);
            this.panel8.Location = new System.Drawing.Point(9, 13);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(803, 32);
            this.panel8.TabIndex = 66;
            // 
            // jkzhmc
            // 
            this.jkzhmc.Location = new System.Drawing.Point(495, 6);
            this.jkzhmc.Name = "jkzhmc";
            this.jkzhmc.ReadOnly = true;
            this.jkzhmc.Size = new System.Drawing.Size(305, 21);
            this.jkzhmc.TabIndex = 72;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(408, 10);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(89, 12);
            this.label21.TabIndex = 71;
            this.label21.Text = "缴款账户名称：";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // jkzh
            // 
            this.jkzh.Location = new System.Drawing.Point(244, 6);
            this.jkzh.Name = "jkzh";
            this.jkzh.ReadOnly = true;
            this.jkzh.Size = new System.Drawing.Size(162, 21);
            this.jkzh.TabIndex = 70;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(184, 10);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 12);
            this.label20.TabIndex = 69;
            this.label20.Text = "缴款帐号：";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sfxyh
            // 
            this.sfxyh.Location = new System.Drawing.Point(81, 6);
            this.sfxyh.Name = "sfxyh";
            this.sfxyh.ReadOnly = true;
            this.sfxyh.Size = new System.Drawing.Size(94, 21);
            this.sfxyh.TabIndex = 68;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(9, 10);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(77, 12);
            this.label19.TabIndex = 67;
            this.label19.Text = "三方协议号：";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(12, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(854, 20);
            this.label1.TabIndex = 67;
            this.label1.Text = "每笔划款交易最多可缴纳15笔记录（特殊说明：当选择险种为医疗保险时，每笔最多会生成4笔交易记录），请分批次选择险种划款。";
            // 
            // XZ
            // 
            this.XZ.DataPropertyName = "XZ";
            this.XZ.HeaderText = "选择";
            this.XZ.Name = "XZ";
            this.XZ.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.XZ.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.XZ.Width = 55;
            // 
            // XH
            // 
            this.XH.DataPropertyName = "XH";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.XH.DefaultCellStyle = dataGridViewCellStyle2;
            this.XH.HeaderText = "序号";
            this.XH.Name = "XH";
            this.XH.ReadOnly = true;
            this.XH.Width = 55;
            // 
            // SBBH
            // 
            this.SBBH.DataPropertyName = "SBBH";
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.SBBH.DefaultCellStyle = dataGridViewCellStyle3;
            this.SBBH.HeaderText = "社保编号";
            this.SBBH.Name = "SBBH";
            this.SBBH.ReadOnly = true;
            // 
            // XZDM
            // 
            this.XZDM.DataPropertyName = "XZDM";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.XZDM.DefaultCellStyle = dataGridViewCellStyle4;
            this.XZDM.HeaderText = "参保险种";
            this.XZDM.Name = "XZDM";
            this.XZDM.ReadOnly = true;
            // 
            // XZMC
            // 
            this.XZMC.DataPropertyName = "XZMC";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.XZMC.DefaultCellStyle = dataGridViewCellStyle5;
            this.XZMC.HeaderText = "参保险种名称";
            this.XZMC.Name = "XZMC";
            this.XZMC.ReadOnly = true;
            this.XZMC.Width = 130;
            // 
            // SQQ
            // 
            this.SQQ.DataPropertyName = "SQQ";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.SQQ.DefaultCellStyle = dataGridViewCellStyle6;
            this.SQQ.HeaderText = "费款所属期起";
            this.SQQ.Name = "SQQ";
            this.SQQ.ReadOnly = true;
            this.SQQ.Width = 130;
            // 
            // SQZ
            // 
            this.SQZ.DataPropertyName = "SQZ";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.SQZ.DefaultCellStyle = dataGridViewCellStyle7;
            this.SQZ.HeaderText = "费款所属期止";
            this.SQZ.Name = "SQZ";
            this.SQZ.ReadOnly = true;
            this.SQZ.Width = 130;
            // 
            // BZ
            // 
            this.BZ.DataPropertyName = "BZ";
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BZ.DefaultCellStyle = dataGridViewCellStyle8;
            this.BZ.HeaderText = "分支机构";
            this.BZ.Name = "BZ";
            this.BZ.ReadOnly = true;
            // 
            // JHLSH
            // 
            this.JHLSH.DataPropertyName = "JHLSH";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.JHLSH.DefaultCellStyle = dataGridViewCellStyle9;
            this.JHLSH.HeaderText = "计划流水号";
            this.JHLSH.Name = "JHLSH";
            this.JHLSH.ReadOnly = true;
            this.JHLSH.Width = 150;
            // 
            // JEHJ
            // 
            this.JEHJ.DataPropertyName = "JEHJ";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = "0";
            this.JEHJ.DefaultCellStyle = dataGridViewCellStyle10;
            this.JEHJ.HeaderText = "缴费合计";
            this.JEHJ.Name = "JEHJ";
            this.JEHJ.ReadOnly = true;
            // 
            // GRJF
            // 
            this.GRJF.DataPropertyName = "GRJF";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle11.Format = "N2";
            dataGridViewCellStyle11.NullValue = "0";
            this.GRJF.DefaultCellStyle = dataGridViewCellStyle11;
            this.GRJF.HeaderText = "个人缴费";
            this.GRJF.Name = "GRJF";
            this.GRJF.ReadOnly = true;
            // 
            // DWJF_GRBF
            // 
            this.DWJF_GRBF.DataPropertyName = "DWJF_GRBF";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle12.Format = "N2";
            dataGridViewCellStyle12.NullValue = "0";
            this.DWJF_GRBF.DefaultCellStyle = dataGridViewCellStyle12;
            this.DWJF_GRBF.HeaderText = "个人账户";
            this.DWJF_GRBF.Name = "DWJF_GRBF";
            this.DWJF_GRBF.ReadOnly = true;
            this.DWJF_GRBF.Width = 130;
            // 
            // DWJF_SHTC
            // 
            this.DWJF_SHTC.DataPropertyName = "DWJF_SHTC";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle13.Format = "N2";
            dataGridViewCellStyle13.NullValue = "0";
            this.DWJF_SHTC.DefaultCellStyle = dataGridViewCellStyle13;
            this.DWJF_SHTC.HeaderText = "统筹账户";
            this.DWJF_SHTC.Name = "DWJF_SHTC";
            this.DWJF_SHTC.ReadOnly = true;
            this.DWJF_SHTC.Width = 150;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._8;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(56, 24);
            this.toolStripButton1.Text = "全选";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // frmTS_QTSBSB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(993, 490);
            this.Controls.Add(this.dgvBXX);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTS_QTSBSB";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "其他社保费申报划款";
            this.Load += new System.EventHandler(this.frmTS_QTSBSB_Load);
            this.Shown += new System.EventHandler(this.frmTS_QTSBSB_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
