/*
 * Drives a Windows Forms screen for paying pension insurance plans. When the form is shown, it
 * reads the taxpayer's stored third-party payment agreement, checks it against the tax office's
 * agreement list, and then lets the user fetch payment plans from a configured HTTP endpoint into
 * the grid. For each row the user types a headcount and a unit contribution base, and
 * CellValueChanged recomputes that row's unit amount and total from the rate. The 划款 button checks
 * every row, joins the rows' values into "^~^"-separated strings, posts them to a second endpoint
 * and, on success, reloads the plans. PublicInfo.Sys_Comp supplies the taxpayer identifiers and
 * SafeVerify the session and key material that both requests use; sfxyh.Text is filled first on
 * Shown and is read later by the agreement check and by the payment request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 养老保险申报信息查询划款
    /// </summary>
    public partial class frmTS_SBSB : Form
    {
        public frmTS_SBSB()
        {
            InitializeComponent();
        }

        //加载前，数据格式化
        private void frmTS_SBSB_Load(object sender, EventArgs e)
        {
            // Without this, binding a List<TS_SB_SBJH> would add a column for every public
            // property. With it, only the designer's columns appear, each matched by its
            // DataPropertyName. It has to be set before UpdateFKXXALL assigns the DataSource.
            this.dgvBXX.AutoGenerateColumns = false;
        }
        //显示后
        private void frmTS_SBSB_Shown(object sender, EventArgs e)
        {
            #region 查询三方协议信息
            // Doubles any single quote in the registration number so the value stays inside the
            // quoted literal of the filter. A null registration number becomes an empty string.
            // Only agreements flagged dssbf = '1' are returned, and the first match is used.
            List<TS_SB_SFXY> l_SFXY = BLLFactory.BLLInstance.CreateTS_SB_SFXY().GetModelList("djxh='" + (PublicInfo.Sys_Comp.G3_djxh ?? "").Replace("'", "''") + "' and dssbf = '1'");
            if (l_SFXY.Count > 0)
            {
                // These text boxes must be filled before UpdateFKXXALL_swjg runs, because that
                // method compares each returned agreement number with sfxyh.Text. The payment
                // request also sends sfxyh.Text.
                sfxyh.Text = l_SFXY[0].sfxyh.ToString();
                jkzh.Text = l_SFXY[0].jkzh.ToString();
                jkzhmc.Text = l_SFXY[0].jkzhmc.ToString();
            }
            else
            {
                MessageEx.ShowWarnMsg("请先去三方协议设置中设置“社保费”的三方协议号！");
                // With no stored agreement the form closes right away, so neither the remote
                // agreement check nor the welcome dialog runs.
                this.Close();
                return;
            }
            #endregion

            // Sends the registration number to the tax service and checks that the agreement shown
            // above belongs to the taxpayer's own tax office. If the request, the parsing or the
            // office check fails, the form closes.
            if (!UpdateFKXXALL_swjg()) //自动反馈当前纳税人社保信息
            {
                this.Close();
                return;
            }
            #region 养老保险
            string s = "1";
            // Shows a modal dialog with ls_bs set to "1". When the dialog leaves ls_lx as "1",
            // this form closes; any other value keeps it open with an empty grid.
            frmTS_SBF_WELCOME_YLBX f = new frmTS_SBF_WELCOME_YLBX();
            f.ls_bs = s;
            f.ShowDialog();
            if (f.ls_lx == "1")
            {
                this.Close();
            }
            #endregion
        }
        //绑定DataGridView,取险种名称
        void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                // Runs after every DataSource assignment, including the empty lists set on
                // failure. With no rows, the loop does nothing.
                for (int i = 0; i < dgvBXX.Rows.Count; i++)
                {
                    // If a row is not bound to a TS_SB_SBJH, sb is null and reading sb.XZMC
                    // throws. The catch below then reports a conversion error for the whole pass.
                    TS_SB_SBJH sb = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBJH;
                    // UpdateFKXXALL copies the same XZ code into both XZDM and XZMC, and this
                    // switch replaces only the XZMC display. For example, code "84" becomes 医疗保险,
                    // while XZDM still shows 84. A code outside 82–87 keeps its raw value.
                    switch (sb.XZMC)
                    {
                        case "82":
                            // Setting a cell value raises CellValueChanged, so each renamed row
                            // also goes through the handler that recomputes LR_DWFE and JEHJ from
                            // that row's entered base.
                            dgvBXX.Rows[i].Cells[XZMC.Name].Value = "养老保险";
                            break;
                        case "83":
                            dgvBXX.Rows[i].Cells[XZMC.Name].Value = "失业保险";
                            break;
                        case "84":
                            dgvBXX.Rows[i].Cells[XZMC.Name].Value = "医疗保险";
                            break;
                        case "85":
                            dgvBXX.Rows[i].Cells[XZMC.Name].Value = "工伤保险";
                            break;
                        case "86":
                            dgvBXX.Rows[i].Cells[XZMC.Name].Value = "生育保险";
                            break;
                        case "87":
                            dgvBXX.Rows[i].Cells[XZMC.Name].Value = "机关事业养老保险";
                            break;
                            
                    }
                    // Both resizes run once per row inside the loop, so columns and rows are sized
                    // again after each conversion.
                    dgvBXX.AutoResizeColumns();
                    dgvBXX.AutoResizeRows();
                }
            }
            catch
            {
                MessageEx.ShowWarnMsg("险种转化出错");
            }
        }
        /// <summary>
        /// 更新申报状态
        /// </summary>
        public void UpdateSBState()
        {
        }

        //增加手工获取社保计划
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            GetCompFromNet cfn = new GetCompFromNet();
            // The second argument is passed as an empty string. If this call fails, no plans are
            // requested and the grid keeps its current contents.
            if (!cfn.GetCompInfoG3(PublicInfo.Sys_Comp.NSRSBH, ""))
            {
                MessageEx.ShowWarnMsg("新增社保用户失败！");
                return;
            }
            else
            {
                try
                {
                    // Any exception that UpdateFKXXALL does not handle itself, such as a missing
                    // wlpz.XML, is caught here and reported as a sync failure.
                    if (!UpdateFKXXALL())
                    {
                        return;
                    }
                }
                catch
                {
                    MessageEx.ShowWarnMsg("同步反馈过程出错！");
                }
            }
        }

        /// <summary>
        /// 向局端获取反馈信息
        /// </summary>
        /// <returns></returns>
        public bool UpdateFKXXALL()
        {
            string url = string.Empty;
            // The same document first holds the local network config, which gives the servlet
            // path. Later it is reloaded with the decompressed reply.
            XmlDocument resultdoc = new XmlDocument();
            resultdoc.XmlResolver = null;
            resultdoc.Load(Path.Combine(Application.StartupPath, "TaxService\\wlpz.XML"));

            // Builds the URL from the configured IP and port plus the servlet_getsb element's
            // text. If that element is missing, indexing [0] yields null and the next access
            // throws, and nothing here catches it.
            url = "http://" + TS_SB_Method.NetworkIP + ":" + TS_SB_Method.NetworkPort + resultdoc.GetElementsByTagName("servlet_getsb")[0].InnerText;

            string nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString();
            string djxh = PublicInfo.Sys_Comp.G3_djxh.ToString();
            // The current year and month as six digits in yyyyMM form, sent to the service along
            // with the identifiers.
            string ymfk = DateTime.Now.ToString("yyyyMM");
            string enpass = string.Empty;
            string deskey = string.Empty;
            string xlh = string.Empty;
            string jmlx = string.Empty;
            // A four-digit random value. In the second branch it is mixed into both the DES key
            // and the serial value, so each request carries freshly derived values.
            int randomNumber = NumericalPassword.GetRandom(4);

            //20180524 兼容加密方式
            if (TS_SB_Method.VeirifyType == 1)   //ID+"MID"
            {
                jmlx = SafeVerify.NumJMLX.ToString();
                deskey =DESService.DESEnCodeWithKey(SafeVerify.PicID,"XXXXXXXX");
                xlh = DESService.DESEnCodeWithKey(SafeVerify.PicCode, "XXXXXXXX");
            }
            else
            {  //明文
                // The digit sum of the random number plus the numeric PicCode is padded on the
                // right with '0' to eight characters, which is the DES key length. Convert.ToInt32
                // throws if PicCode is not numeric.
                enpass = (NumericalPassword.GetSum(randomNumber.ToString()) + Convert.ToInt32(SafeVerify.PicCode)).ToString().PadRight(8, '0');
                deskey = DESService.DESEnCodeWithKey(PublicInfo.MID, enpass);
                xlh = (NumericalPassword.GetSum(randomNumber.ToString()) + NumericalPassword.GetSum(SafeVerify.GongYao)).ToString();
                jmlx = SafeVerify.NumJMLX.ToString();  //加密类型优先调取公钥加密中的加密类型
            }

            jmlx = "9999";   //强制用主密匙

            TS_SB_Declare df_ksb = new TS_SB_Declare();
            List<JDataBody> jbtxt = df_ksb.GetExtractSxdmList(nsrsbh, djxh, "2", ymfk, xlh, deskey, jmlx);                 
                   
            // The result starts as Error. If the transmit throws, the catch reports an address
            // problem and returns false without looking at the reply.
            JResult Result = new JResult() { Flag = EnumJFlag.Error };//返回值,无返回时默认错误
            JTransmit jt;
            try
            {
                jt = new JTransmit(url);
                Result = jt.PostDataWC(jbtxt, SafeVerify.VsessionId);
            }
            catch
            {
                Result.Flag = EnumJFlag.Error;
                Result.Value = "请确认IP和端口号是否正确！";
                MessageEx.ShowWarnMsg("请确认IP和端口号是否正确！");
                return false;
            }
            // Only an OK transport flag leads to decompressing and parsing the reply. Any other
            // flag is logged with its numeric value and shown to the user.
            if (Result.Flag == EnumJFlag.OK)
            {
                try
                {
                    try
                    {
                        Result.Value = SB_CompressStr.UnCompress(Result.Value);
                        resultdoc.LoadXml(Result.Value);
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowWarnMsg("解析局端返回报文失败！");
                        return false;
                    }
                    // A flag of "0" means plans were returned. Any other flag shows the server's
                    // flagMsg and binds an empty list, which clears the grid.
                    string resultCode = resultdoc.GetElementsByTagName("flag")[0].InnerText.ToString();
                    List<TS_SB_SBJH> lxx = new List<TS_SB_SBJH>();
                    if (resultCode == "0")
                    {
                        // Each child of TBSISBJH82 is one plan. If that element is absent, node is
                        // null and the outer catch reports a parse failure.
                        XmlNode node = resultdoc.GetElementsByTagName("TBSISBJH82")[0]; ;

                        if (node.ChildNodes.Count <= 0)
                        {    
                            MessageEx.ShowWarnMsg("没有查询到待划款的记录！");                            
                            this.dgvBXX.DataSource = lxx;
                            return false;
                        }

                        TS_SB_SBJH tsjk = new TS_SB_SBJH();

                        for (int i = 0; i < node.ChildNodes.Count; i++)
                        {
                            // Each child gets a new object with every field preset, so values that
                            // are never read from the XML (LR_SBRS, LR_DWJS, LR_DWFE) start at
                            // zero for the user to fill in. Those two input columns are the only
                            // editable ones in the grid.
                            tsjk = new TS_SB_SBJH()
                            {
                                XZDM = string.Empty,
                                XZMC = string.Empty,
                                SQQ = string.Empty,
                                SQZ = string.Empty,
                                JHLSH = string.Empty,
                                JEHJ = 0.00M,
                                LR_SBRS = 0,
                                LR_DWJS = 0,
                                GRJFJS = 0,
                                DWJFFL = 0.00M,
                                LR_DWFE = 0,
                                JHLX = string.Empty,
                                GRJF = 0.00M,
                                SBBH = string.Empty,
                                BZ = string.Empty,
                                FKSQ = string.Empty
                            };

                            // Every listed child element must exist. Item(0) on a missing tag
                            // returns null, and the resulting exception lands in the outer catch.
                            tsjk.XZDM = (node.ChildNodes[i] as XmlElement).GetElementsByTagName("XZ").Item(0).InnerText.ToString();
                            tsjk.XZMC = (node.ChildNodes[i] as XmlElement).GetElementsByTagName("XZ").Item(0).InnerText.ToString();
                            tsjk.SQQ = (node.ChildNodes[i] as XmlElement).GetElementsByTagName("SQQ").Item(0).InnerText.ToString(); ;
                            tsjk.SQZ = (node.ChildNodes[i] as XmlElement).GetElementsByTagName("SQZ").Item(0).InnerText.ToString();
                            tsjk.JHLSH = (node.ChildNodes[i] as XmlElement).GetElementsByTagName("JHLSH").Item(0).InnerText.ToString();
                            tsjk.JEHJ = TS_DataConvert.GetDecimalFromCellText((node.ChildNodes[i] as XmlElement).GetElementsByTagName("JEHJ").Item(0).InnerText.ToString());
                            tsjk.LR_SBRS = 0;
                            tsjk.GRJFJS = TS_DataConvert.GetDecimalFromCellText((node.ChildNodes[i] as XmlElement).GetElementsByTagName("GRJFJS").Item(0).InnerText.ToString());
                            tsjk.LR_DWJS = 0;
                            // The rate arrives as a fraction and is stored as a percentage: 0.16
                            // becomes 16.00. The checks below can then replace it.
                            tsjk.DWJFFL = TS_DataConvert.GetDecimalFromCellText((node.ChildNodes[i] as XmlElement).GetElementsByTagName("DWJFFL").Item(0).InnerText.ToString()) * 100;   //这行影响缴费费率的倍数

                            //调整单位缴费比例
                            tsjk.FKSQ = (node.ChildNodes[i] as XmlElement).GetElementsByTagName("JHSQ").Item(0).InnerText.ToString();
                            string swjlzcdm = PublicInfo.Sys_Comp.G3_djzclxDm.ToString();
                            // The rate is chosen by the taxpayer's registration type and the plan
                            // period. A type from 400 to 499 other than 421 gives 12. Any other
                            // type gives 20 for periods up to 201904 and 16 from 201905. For
                            // example, type 110 with JHSQ 201903 gives 20. A JHSQ that is not
                            // numeric makes Convert.ToInt32 throw into the outer catch.
                            if (TS_DataConvert.GetDecimalFromCellText(swjlzcdm) >= 400 && TS_DataConvert.GetDecimalFromCellText(swjlzcdm) != 421 && TS_DataConvert.GetDecimalFromCellText(swjlzcdm) < 500)
                            {
                                tsjk.DWJFFL = 12.00M;
                            }
                            else if (Convert.ToInt32(tsjk.FKSQ) <= 201904)
                            {
                                tsjk.DWJFFL = 20.00M;
                            }
                            else if (Convert.ToInt32(tsjk.FKSQ) >= 201905)
                            {
                                tsjk.DWJFFL = 16.00M;
                            }
                            tsjk.LR_DWFE = 0.00M;
                            tsjk.JHLX = (node.ChildNodes[i] as XmlElement).GetElementsByTagName("JHLX").Item(0).InnerText.ToString();
                            tsjk.GRJF = TS_DataConvert.GetDecimalFromCellText((node.ChildNodes[i] as XmlElement).GetElementsByTagName("GRJF").Item(0).InnerText.ToString());
                            tsjk.SBBH = (node.ChildNodes[i] as XmlElement).GetElementsByTagName("SBBH").Item(0).InnerText.ToString();
                            // The server sends the literal text "null" for a missing registration
                            // number or branch name, so that text is shown as blank.
                            if (tsjk.SBBH.ToString() == "null")
                            {
                                tsjk.SBBH = "";
                            }
                            tsjk.BZ = (node.ChildNodes[i] as XmlElement).GetElementsByTagName("SBMC").Item(0).InnerText.ToString();
                            if (tsjk.BZ.ToString() == "null")
                            {
                                tsjk.BZ = "";
                            }

                            lxx.Add(tsjk);
                        }
                        // Binding the list raises DataBindingComplete, which converts the
                        // insurance codes to names for display.
                        this.dgvBXX.DataSource = lxx;
                        return true;
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg(resultdoc.GetElementsByTagName("flagMsg")[0].InnerText.ToString());
                        this.dgvBXX.DataSource = lxx;
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    MessageEx.ShowWarnMsg("解析局端返回报文失败,请重新获取社保计划！");
                    Log.Error("解析局端返回报文失败,请重新获取社保计划", ex);
                    return false;
                }
            }
            else
            {
                //上送的日志记录接收不顺利的模块
                Log.Error("HttpClient", new Exception((int)Result.Flag + Result.Value));
                MessageEx.ShowWarnMsg("接收反馈信息失败\r\n" + Result.Value);
                return false;
            }

        }


        //增加划款功能
        private void tsbHK_Click(object sender, EventArgs e)
        {
            #region 变量声明
            string emox = String.Empty;

            string l_zsfs = "2";
            #endregion

            // Commits any cell still being edited so the last value typed reaches the bound list
            // before the checks below read it.
            this.dgvBXX.EndEdit();
            if (dgvBXX.RowCount <= 0)
            {
                MessageEx.ShowWarnMsg("请先点击获取社保计划，获取计划再进行划款！");
                return;
            }
            string sbhh = "";
            // Only the first row's registration number is passed to the confirmation dialog. A
            // dialog result of "1" cancels the payment before any keys are built.
            sbhh = dgvBXX.Rows[0].Cells[SBBH.Name].FormattedValue.ToString();
            if (sbhh == "null")
            {
                sbhh = "";
            }
            #region 医疗显示信息
            frmTS_SBF_WELCOME f = new frmTS_SBF_WELCOME();
            f.ls_sbhh = sbhh;
            f.ls_bs = "1";
            f.ShowDialog();
            if (f.ls_lx == "1")
            {
                return;
            }
            #endregion

            string jmlx = string.Empty;
            string key1 = string.Empty;
            string key2 = string.Empty;
            int randomNumber = NumericalPassword.GetRandom(4);

            //20180524 兼容加密方式
            if (TS_SB_Method.VeirifyType == 1)   //ID+"MID"
            {
                // The key material is derived the same way as in UpdateFKXXALL. In this method
                // key1 plays the role of deskey and key2 the role of xlh, and they are passed to
                // DoExtractSbhkList in the order key2, key1.
                jmlx = SafeVerify.NumJMLX.ToString();
                key1 = DESService.DESEnCodeWithKey(SafeVerify.PicID, "XXXXXXXX");
                key2 = DESService.DESEnCodeWithKey(SafeVerify.PicCode, "XXXXXXXX");
            }
            else
            {  //明文
                //企业社保加密处理方式
                string xlh = (NumericalPassword.GetSum(randomNumber.ToString()) + Convert.ToInt32(SafeVerify.PicCode)).ToString().PadRight(8, '0');
                key1 = DESService.DESEnCodeWithKey(PublicInfo.MID, xlh);
                key2 = (NumericalPassword.GetSum(randomNumber.ToString()) + NumericalPassword.GetSum(SafeVerify.GongYao)).ToString();
                jmlx = SafeVerify.NumJMLX.ToString();  //加密类型优先调取公钥加密中的加密类型
            }

            List<JDataBody> yzp163 = new List<JDataBody>();
            string nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString();
            string djxh = PublicInfo.Sys_Comp.G3_djxh.ToString();
            string jhbs = "";
            string sfxy = sfxyh.Text;

            string dwjffl = "";
            string lr_sbrs = "";
            string lr_dwjs = "";
            string grjfjs = "";
            string lr_dwfe = "";
            decimal decTh = 0.0M;
            string jehj = "";
            decimal deck = 0.0M;

            if (dgvBXX.Rows.Count > 0)
            {
                // Rows are indexed by the list position k. This works because the grid does not
                // allow user-added rows, so row k is always bound to lis_JH[k].
                List<TS_SB_SBJH> lis_JH = dgvBXX.DataSource as List<TS_SB_SBJH>;
                for (int k = 0; k < lis_JH.Count; k++)
                {
                    // The headcount column uses the N0 format, so its formatted text can contain
                    // thousands separators. They are stripped before parsing: "1,200" becomes
                    // 1200. Zero or a negative count stops the whole payment.
                    if (Convert.ToInt32(dgvBXX.Rows[k].Cells[LR_SBRS.Name].FormattedValue.ToString().Replace(",", "")) <= 0)
                    {
                        MessageEx.ShowWarnMsg("录入的参保人数应大于0，请重新填写参保人数，再进行划款！");
                        return;
                    }
                    // The payment is rejected when the plan's personal base is larger than the
                    // entered unit base. For example, a personal base of 4000 with an entered unit
                    // base of 3500 stops it.
                    if (Convert.ToDecimal(lis_JH[k].GRJFJS.ToString()) > Convert.ToDecimal(lis_JH[k].LR_DWJS.ToString()))
                    {
                        MessageEx.ShowWarnMsg("录入的单位缴费基数【"+lis_JH[k].LR_DWJS.ToString()+"】,小于计划的个人缴费基数【"+lis_JH[k].GRJFJS.ToString()+"】，请重新填写单位缴费基数，再进行划款！");
                        return;
                    }
                    // Bases above 9999999999.99 are rejected before anything is sent, even if the
                    // grid accepted a larger value.
                    if (Convert.ToDecimal(lis_JH[k].LR_DWJS.ToString()) > 9999999999.99M)
                    {
                        MessageEx.ShowWarnMsg("录入的单位缴费基数【" + lis_JH[k].LR_DWJS.ToString() + "】,应小于【9999999999.99】，请重新填写单位缴费基数，再进行划款！");
                        return;
                    }
                    // every plan line is sent: the plan ids "^~^"-ended, the entered values "^~^"-joined in the same order
                    string sep = k > 0 ? "^~^" : "";
                    // With plans A and B, jhbs becomes "A^~^B^~^", while the entered fields
                    // become, for example, "10^~^5" with no trailing separator.
                    jhbs = jhbs + lis_JH[k].JHLSH.ToString() + "^~^";
                    lr_sbrs = lr_sbrs + sep + dgvBXX.Rows[k].Cells[LR_SBRS.Name].FormattedValue.ToString().Replace(",", "");
                    lr_dwjs = lr_dwjs + sep + lis_JH[k].LR_DWJS.ToString();
                    grjfjs = lis_JH[k].GRJFJS.ToString();
                    dwjffl = dwjffl + sep + lis_JH[k].DWJFFL.ToString();
                    lr_dwfe = lr_dwfe + sep + lis_JH[k].LR_DWFE.ToString();
                    jehj = lis_JH[k].JEHJ.ToString();
                    deck = Convert.ToDecimal(jehj);

                    // The total is the sum of every row's JEHJ. For example, 1200.00 + 350.50 =
                    // 1550.50, which is shown in the confirmation prompt and sent as the amount.
                    decTh = decTh + deck;
                }
                // Only a result whose text is "OK" goes on to payment. Any other answer leaves the
                // grid as it is.
                string aa = Pelbevio.eTax.Common.Utility.MessageEx.ShowAskMsg("是否进行划款", "本次划款的金额为：" + decTh.ToString() + "。是否确认划款？\r\n点击【确认】进行划款，\r\n点击【取消】取消划款！").ToString();
                if (aa == "OK")
                {
                    TS_SB_SBJH sbjh = new TS_SB_SBJH();
                    List<TS_SB_SBJH> lxx = new List<TS_SB_SBJH>();
                    // The grid is cleared before sending because every value it held has already
                    // been copied into the strings above. On success it is refilled by
                    // UpdateFKXXALL. On failure it stays empty until the plans are fetched again.
                    this.dgvBXX.DataSource = lxx;

                    emox = "9999";
                    yzp163 = new TS_SB_Declare().DoExtractSbhkList(nsrsbh, djxh, l_zsfs, jhbs, sfxy, lr_sbrs, lr_dwjs, dwjffl, lr_dwfe, decTh.ToString(), key2, key1, emox);
                    XmlDocument resultdoc = new XmlDocument();
                    resultdoc.XmlResolver = null;
                    resultdoc.Load(Path.Combine(Application.StartupPath, "TaxService\\wlpz.XML"));
                    // The payment goes to the servlet_dosb path of the same network config, while
                    // plans are fetched from servlet_getsb.
                    string UploadUrl = "http://" + TS_SB_Method.NetworkIP + ":" + TS_SB_Method.NetworkPort + resultdoc.GetElementsByTagName("servlet_dosb")[0].InnerText;
                    JResult JR_reasult;
                    try
                    {
                        JR_reasult = new JTransmit(UploadUrl).PostDataWC(yzp163, SafeVerify.VsessionId);
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowWarnMsg("请确认IP和端口号是否正确！");
                        Log.Error(ex);
                        return;
                    }
                    if (JR_reasult.Flag == EnumJFlag.OK)
                    {
                        try
                        {
                            JR_reasult.Value = SB_CompressStr.UnCompress(JR_reasult.Value);
                            resultdoc.LoadXml(JR_reasult.Value);
                        }
                        catch (Exception ex)
                        {
                            MessageEx.ShowWarnMsg("错误信息：返回数据格式错误！");
                            Log.Error(ex);
                            return;
                        }
                        // A returnCode of "000" means the payment was accepted. Any other code is
                        // shown together with returnMessage. A reply missing either element
                        // throws, and nothing in this method catches it.
                        string resultCode = resultdoc.GetElementsByTagName("returnCode")[0].InnerText.ToString();
                        string resultMsg = resultdoc.GetElementsByTagName("returnMessage")[0].InnerText.ToString();
                        if (resultCode == "000")
                        {
                            MessageEx.ShowOkMsg(resultMsg);
                            //划款完成后，刷新反馈
                            try
                            {
                                // Reloads the plans so the grid shows what remains payable after
                                // the payment.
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
                            MessageEx.ShowWarnMsg("划款失败！" + "\r\n错误代码：" + resultCode + "\r\n错误原因：" + resultMsg);
                        }
                    }

                    else
                    {
                        MessageEx.ShowWarnMsg("划款失败！" + JR_reasult.Value);
                    }

                }
            }
        }
        //添加查看明细功能
        private void dgvBXX_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// 按键处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dgvBXX_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
            }
        }                
        /// <summary>
        /// True while a cell change is being handled. Changes made by that handling see it set and
        /// return at once.
        /// </summary>
        private bool inCellValueChanged;
        /// <summary>
        /// 单元格内容发生改变时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBXX_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Under Mono, EndEdit and each cell set below raise CellValueChanged again (.NET raises it once, for a changed
            // value), so a change made from within this handler is not handled again.
            if (inCellValueChanged) return;
            inCellValueChanged = true;
            // The finally block resets the flag even if the recalculation throws, so later edits
            // are still handled.
            try { dgvBXX_CellValueChangedOnce(e); } finally { inCellValueChanged = false; }
        }

        private void dgvBXX_CellValueChangedOnce(DataGridViewCellEventArgs e)
        {
            // Commits the edit so the cell values read below include what the user just typed.
            // DoEvents then lets pending grid messages run first.
            dgvBXX.EndEdit();
            Application.DoEvents();
            // Header-cell changes arrive with a row index of -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                decimal deck = 0.00M;
                decimal dwjffl = 0.00M;
                decimal grjf = 0.00M;
                decimal lr_dwjfje = 0.00M;
                decimal JEHJ = 0.00M;
                decimal strTh = 0.00M;
                string lr_sbrs = "";

                string lr_dwjs = "";

                lr_sbrs = dgvBXX.Rows[e.RowIndex].Cells["LR_SBRS"].Value.ToString();
                lr_dwjs = dgvBXX.Rows[e.RowIndex].Cells["LR_DWJS"].Value.ToString();
                // DWJFFL is already a percentage here, such as 16.00, so the formula below divides
                // by 100.
                dwjffl = TS_DataConvert.GetDecimalFromCellText(dgvBXX.Rows[e.RowIndex].Cells["DWJFFL"].Value.ToString());
                grjf = TS_DataConvert.GetDecimalFromCellText(dgvBXX.Rows[e.RowIndex].Cells["GRJF"].Value.ToString());

                lr_dwjfje = TS_DataConvert.GetDecimalFromCellText(dgvBXX.Rows[e.RowIndex].Cells["LR_DWJS"].Value.ToString());

                // The unit amount is base times rate divided by 100, rounded to 2 places. For
                // example, base 5000 at 16 gives 800.00; with GRJF 400.00 the row total becomes
                // 1200.00.
                deck = Math.Round(lr_dwjfje * dwjffl / 100, 2);
                JEHJ = deck + grjf;

                // These assignments raise CellValueChanged again, and the flag set by the caller
                // stops them from starting another recalculation. The bound list receives the new
                // values that the payment later reads.
                dgvBXX.Rows[e.RowIndex].Cells["LR_DWFE"].Value = deck;
                dgvBXX.Rows[e.RowIndex].Cells["JEHJ"].Value = JEHJ;

            }
        }
        #region 增加医疗保险的三方协议显示
        public bool UpdateFKXXALL_swjg()
        {
            XmlDocument aXmlDoc = new XmlDocument();
            aXmlDoc.XmlResolver = null;
            // A request template is loaded from disk, and its first child under taxML receives the
            // registration number. The template's layout decides which element that is.
            aXmlDoc.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\TaxMLBw_HXZG_ZS_SFXY.xml"));
            XmlNode djxhNode = SBBW_XmlOpr.GetNodeByPath(aXmlDoc, "taxML");
            djxhNode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh;
            string xml = aXmlDoc.InnerXml;
            string aStr = DsParm.GetTranSeq("SFXY");

            // The filled template is compressed and submitted to the named query service. Unlike
            // the plan reply, this reply is parsed without decompression.
            DsResult aResult = new DsSoap().Submit_Request("SJJZ.ZS.CXSFXYXXBYDJXH.Commom", SB_CompressStr.Compress(xml));
            if (aResult.Flag)
            {
                try
                {
                    try
                    {
                        aXmlDoc.LoadXml(aResult.Value);
                    }
                    catch (Exception e)
                    {
                        MessageEx.ShowWarnMsg("三方协议查询失败 错误信息：局端返回报文格式错误！");
                        Log.Error("加载三方协议返回报文异常", e);
                        return false;
                    }
                    // If sfxyxxGrid is absent, nodeSFXY is null and the catch below reports a
                    // receive failure. If the element is present but empty, the user is told to
                    // sign an agreement.
                    XmlNode nodeSFXY = aXmlDoc.GetElementsByTagName("sfxyxxGrid")[0];
                    if (nodeSFXY.ChildNodes.Count <= 0)
                    {
                        MessageEx.ShowWarnMsg(" 没有三方协议信息，请到所属税务机关签定三方协议！");
                        return false;
                    }
                    #region 三方协议信息
                    List<TS_SB_SFXY> lsfxy = new List<TS_SB_SFXY>();
                    TS_SB_SFXY sfxyz = new TS_SB_SFXY();

                    string l_sfxyh = "";
                    string jkzh = "";
                    string jkzhmc = "";
                    string skssswjgDm = "";
                    for (int i = 0; i < nodeSFXY.ChildNodes.Count; i++)
                    {
                        l_sfxyh = (nodeSFXY.ChildNodes[i] as XmlElement).GetElementsByTagName("sfxyh")[0].InnerText.ToString();
                        jkzh = (nodeSFXY.ChildNodes[i] as XmlElement).GetElementsByTagName("jkzh")[0].InnerText.ToString();
                        jkzhmc = (nodeSFXY.ChildNodes[i] as XmlElement).GetElementsByTagName("jkzhmc")[0].InnerText.ToString();
                        skssswjgDm = (nodeSFXY.ChildNodes[i] as XmlElement).GetElementsByTagName("skssswjgDm")[0].InnerText.ToString();
                        // Only the entry whose number equals the one shown in sfxyh is checked
                        // against the taxpayer's tax office. If no returned entry matches, the
                        // loop finishes and the method returns true.
                        if (l_sfxyh == sfxyh.Text.Trim())
                        {
                            if (skssswjgDm != PublicInfo.Sys_Comp.ZGSWJG)
                            {
                                MessageEx.ShowWarnMsg("此三方协议信息不为该纳税人所在税务机关，请重新选择三方协议信息！");
                                return false;
                            }
                        }

                    }

                    #endregion
                    return true;

                }
                catch
                {
                    MessageEx.ShowWarnMsg("接收三方协议信息失败！");
                    return false;
                }
            }
            else
            {
                //上送的日志记录接收不顺利的模块
                Log.Error("HttpClient", new Exception(aResult.Value));
                // A failed submission is logged with the returned text and shown to the user. The
                // method returns false, and the Shown handler then closes the form.
                MessageEx.ShowWarnMsg("接收三方协议信息失败\r\n" + aResult.Value);
                return false;
            }
        }
        #endregion
    }
}
