/*
 * Fetches the current month's social insurance payment plans from the tax bureau server, shows
 * them in a grid, and lets the user ask the server to recheck the transfer status of plans whose
 * outcome is unclear. Both toolbar buttons go through UpdateFKXXALL, which builds a keyed request
 * from values held in SafeVerify, PublicInfo and TS_SB_Method, posts it, decompresses and parses
 * the XML reply, and binds a list of TS_SB_SBRK rows to the grid. The status button reads that
 * bound list back from the grid's DataSource, so a search must have bound data first, and
 * afterwards it calls UpdateFKXXALL again to refresh the rows. DataBindingComplete then turns raw
 * insurance codes into display names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Data.SqlClient;

using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Security;

using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SBJHCX : Form
    {
        /// <summary>
        /// Only builds the designer controls; no data is loaded until the user clicks a toolbar
        /// button.
        /// </summary>
        public frmTS_SBJHCX()
        {
            InitializeComponent();
        }

        private void frmTS_SBJHCX_Load(object sender, EventArgs e)
        {
            // With automatic columns off, only the designer columns appear, each filled through
            // its DataPropertyName from the matching TS_SB_SBRK property, so a new property shows
            // up only if a column with that DataPropertyName is added.
            dgvBXX.AutoGenerateColumns = false;
        }

        private void frmTS_SBJHCX_Shown(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// Runs after every DataSource assignment in UpdateFKXXALL and rewrites the display of the
        /// insurance name column, which UpdateFKXXALL fills with the same raw code as XZDM.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                for (int i = 0; i < dgvBXX.Rows.Count; i++)
                {
                    // If a bound item is not a TS_SB_SBRK, row is null and reading XZMC throws,
                    // which lands in the catch below and shows the warning instead of crashing the
                    // form.
                    TS_SB_SBRK row = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBRK;
                    // Codes 82 to 87 get a Chinese insurance name; any other code is left showing
                    // as the raw code, because the default case writes nothing.
                    switch (row.XZMC)
                    {
                        case "82":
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
                        default:
                            break;

                    }
                    // These resize calls sit inside the loop, so the whole grid is measured again
                    // after each row; with no rows the loop body never runs and no resizing
                    // happens.
                    dgvBXX.AutoResizeColumns();
                    dgvBXX.AutoResizeRows();
                }
            }
            catch
            {
                // Any exception during the renaming or resizing is reduced to this one warning.
                MessageEx.ShowWarnMsg("系统解析社保险种登记时异常！");
            }
        }

        /// <summary>
        /// The boolean result is not used here; the catch only handles exceptions that escape
        /// UpdateFKXXALL, such as a missing config file or config element, or a non-numeric
        /// PicCode.
        /// </summary>
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (!UpdateFKXXALL())
                    return;
            }
            catch
            {
                MessageEx.ShowWarnMsg("同步反馈过程出错！");
            }
        }
        /// <summary>
        /// 获取税局反馈信息总和
        /// </summary>
        /// <returns></returns>

        public bool UpdateFKXXALL()
        {
            // Returns true only when the server answers flag 0 with at least one plan record and
            // every record parses; every other path shows a warning and returns false.
            string strUrl = String.Empty;
            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver means neither the config file nor the server reply loaded into this
            // same document can make the parser fetch external DTDs or entities.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(Path.Combine(Application.StartupPath, @"TaxService\wlpz.XML"));
            strUrl = @"http://" + TS_SB_Method.NetworkIP + ":" + TS_SB_Method.NetworkPort + xmlDoc.GetElementsByTagName("servlet_getsball").Item(0).InnerText;
            //身份关键项

            string skssswjg_dm = PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Both identity values come from the logged-in company record and are passed to the
            // request builder as the first two arguments.
            string swjgzzjg_dm = PublicInfo.Sys_Comp.G3_djxh.ToString();
            // The period is the current month as a four-digit year followed by a two-digit month.
            string begin_date = DateTime.Now.ToString("yyyyMM");
            
            //加密开始
            string mwxx = string.Empty;
            string aeskey = string.Empty;
            string strDataTimes = string.Empty;
            string jmlx = string.Empty;
            
            //获取随机数
            int intRandomNum = NumericalPassword.GetRandom(4);
            //设为企业
            if (TS_SB_Method.VeirifyType != 1)
            {
                // The sum plus the numeric PicCode is right-padded with zeros to at least 8
                // characters, so a total of 1234 becomes "12340000", while a total already 8
                // digits long is kept unchanged; Convert.ToInt32 throws if PicCode is not numeric.
                mwxx = (NumericalPassword.GetSum(intRandomNum.ToString()) + Convert.ToInt32(SafeVerify.PicCode)).ToString().PadRight(8, '0');
                aeskey = DESService.DESEnCodeWithKey(PublicInfo.MID, mwxx);
                strDataTimes = (NumericalPassword.GetSum(intRandomNum.ToString()) + NumericalPassword.GetSum(SafeVerify.GongYao)).ToString();
                jmlx = SafeVerify.NumJMLX.ToString();
            }
            else
            {
                jmlx = SafeVerify.NumJMLX.ToString();
                // In this branch the key and the data-times value are each produced by
                // DES-encoding a SafeVerify value with the fixed key string, instead of being
                // derived from the random number.
                aeskey = DESService.DESEnCodeWithKey(SafeVerify.PicID, "DESKEY__");
                strDataTimes = DESService.DESEnCodeWithKey(SafeVerify.PicCode, "DESKEY__");
            }
            jmlx = "9999";
            //组织信息
            List<JDataBody> list = new TS_SB_Declare().GetExtractSxdmList(skssswjg_dm, swjgzzjg_dm, "2", begin_date, strDataTimes, aeskey, jmlx);

            // The result starts as an error, so any path that does not reach a successful post is
            // treated as a failure.
            JResult jRet = new JResult() { Flag = EnumJFlag.Err };

            JTransmit transmit;
            try
            {
                transmit = new JTransmit(strUrl);
                jRet = transmit.PostDataWC(list, SafeVerify.VsessionId);
            }
            catch
            {
                // A failure to build the transmitter or to post, for example an unreachable
                // address, is reported as a wrong IP or port and ends the query.
                jRet.Flag = EnumJFlag.Err;
                jRet.Value = "请确认IP和端口号是否正确！";
                MessageEx.ShowWarnMsg("请确认IP和端口号是否正确！");
                return false;
            }

            if (jRet.Flag == EnumJFlag.Ok)
            {
                try
                {
                    try
                    {
                        // The reply body is compressed; it is decompressed and then parsed into
                        // the same XmlDocument, overwriting the config content, which is safe
                        // because the URL was already read out.
                        jRet.Value = SB_CompressStr.UnCompress(jRet.Value);
                        xmlDoc.LoadXml(jRet.Value);
                    }
                    catch (Exception ex)
                    {
                        // Decompression or parse failures get their own message and log entry;
                        // missing elements further down are handled by the outer catch with the
                        // same message.
                        MessageEx.ShowWarnMsg("解析局端返回报文失败！");
                        Log.Error("解析局端返回报文失败",ex);
                        return false;
                    }
                    string flag = xmlDoc.GetElementsByTagName("flag").Item(0).InnerText.ToString();
                    List<TS_SB_SBRK> listSBDJ = new List<TS_SB_SBRK>();
                    // A flag of 0 means success; any other flag shows the server's flagMsg and
                    // binds an empty list, which clears the grid.
                    if (flag == "0")
                    {
                        // Each child of TBSISBJH is one plan record; its fields are read by tag
                        // name, and a missing tag makes Item(0) null and sends control to the
                        // outer catch.
                        XmlNode xNode = xmlDoc.GetElementsByTagName("TBSISBJH").Item(0);
                        if (xNode.ChildNodes.Count > 0)
                        {
                            TS_SB_SBRK ssbJHRK = new TS_SB_SBRK();
                            for (int i = 0; i < xNode.ChildNodes.Count; i++)
                            {
                                // Every record gets a fresh object with empty strings and zero
                                // amounts, so each list entry is distinct.
                                ssbJHRK = new TS_SB_SBRK()
                                {
                                    SFXZ = string.Empty,
                                    XZDM = string.Empty,
                                    XZMC = string.Empty,
                                    SQQ = string.Empty,
                                    SQZ = string.Empty,
                                    JHLSH = string.Empty,
                                    SPLSH = string.Empty,
                                    HKFLAG = string.Empty,
                                    JEHJ = 0.00m,
                                    GRJF = 0.00m,
                                    DWJF_GRBF = 0.00m,
                                    DWJF_SHTC = 0.00m,
                                    BY6 = 0,
                                    DWJFJS = 0.00m,
                                    DWJFFL = 0.00m,
                                    BY3 = 0.00m
                                };
                                //选择
                                string strBZ = "";
                                // BZ drives two things: SFXZ, the tick box whose TrueValue is "1",
                                // and the status text shown under HKFLAG.
                                string strSFXZVlaue = (xNode.ChildNodes[i] as XmlElement).GetElementsByTagName("BZ").Item(0).InnerText.ToString();
                                if (strSFXZVlaue == "00")//未划款
                                {
                                    strSFXZVlaue = "0";
                                    strBZ = "未划款";
                                }
                                else if (strSFXZVlaue == "01")
                                {
                                    // Codes 01 and 99 set SFXZ to 1, and only rows with SFXZ 1 are
                                    // sent by the status query button; codes 00, 02, 04, 06 and
                                    // unknown codes all set 0.
                                    strSFXZVlaue = "1";
                                    strBZ = "未知";
                                }
                                else if (strSFXZVlaue == "99")
                                {
                                    strSFXZVlaue = "1";
                                    strBZ = "未知";
                                }
                                else if (strSFXZVlaue == "02")
                                {
                                    strSFXZVlaue = "0";//划款成功
                                    strBZ = "划款成功";
                                }
                                else if (strSFXZVlaue == "04")
                                {
                                    strSFXZVlaue = "0";
                                    strBZ = "局端强制取回";
                                }
                                else if (strSFXZVlaue == "06")
                                {
                                    strSFXZVlaue = "0";
                                    strBZ = "局端到期撤回";
                                }
                                else
                                {
                                    strSFXZVlaue = "0";//其他失败
                                    strBZ = "失败";
                                }
                                // SFXZ is fixed from BZ alone; the null check on the ticket number
                                // below clears the status text but leaves this value as it is.
                                ssbJHRK.SFXZ = strSFXZVlaue;

                                //险种代码
                                ssbJHRK.XZDM = (xNode.ChildNodes[i] as XmlElement).GetElementsByTagName("XZ").Item(0).InnerText.ToString();
                                //险种名称
                                ssbJHRK.XZMC = (xNode.ChildNodes[i] as XmlElement).GetElementsByTagName("XZ").Item(0).InnerText.ToString();
                                //费款所属期起
                                ssbJHRK.SQQ = (xNode.ChildNodes[i] as XmlElement).GetElementsByTagName("SQQ").Item(0).InnerText.ToString();
                                // 费款所属期止
                                ssbJHRK.SQZ = (xNode.ChildNodes[i] as XmlElement).GetElementsByTagName("SQZ").Item(0).InnerText.ToString();
                                //计划流水号
                                ssbJHRK.JHLSH = (xNode.ChildNodes[i] as XmlElement).GetElementsByTagName("JHLSH").Item(0).InnerText.ToString();
                                //电子税票号
                                string aaa = (xNode.ChildNodes[i] as XmlElement).GetElementsByTagName("SPLSH").Item(0).InnerText.ToString();
                                // When the reply holds the literal text null, both the ticket
                                // number and the status text are shown blank.
                                if (aaa == "null" || aaa == null)
                                {
                                    strBZ = "";
                                    aaa = "";
                                }
                                ssbJHRK.SPLSH = aaa;
                                //划款状态
                                ssbJHRK.HKFLAG = strBZ;
                                //缴费合计
                                ssbJHRK.JEHJ = TS_DataConvert.GetDecimalFromCellText((xNode.ChildNodes[i] as XmlElement).GetElementsByTagName("JEHJ").Item(0).InnerText.ToString());
                                //个人缴费额
                                ssbJHRK.GRJF = TS_DataConvert.GetDecimalFromCellText((xNode.ChildNodes[i] as XmlElement).GetElementsByTagName("GRJF").Item(0).InnerText.ToString());
                                //单位缴费个人部分
                                ssbJHRK.DWJF_GRBF = TS_DataConvert.GetDecimalFromCellText((xNode.ChildNodes[i] as XmlElement).GetElementsByTagName("DWJF_GRBF").Item(0).InnerText.ToString());
                                //单位缴费其中_统筹部分
                                ssbJHRK.DWJF_SHTC = TS_DataConvert.GetDecimalFromCellText((xNode.ChildNodes[i] as XmlElement).GetElementsByTagName("DWJF_SHTC").Item(0).InnerText.ToString());
                                //参保人数
                                ssbJHRK.BY6 = TS_DataConvert.GetDecimalFromCellText((xNode.ChildNodes[i] as XmlElement).GetElementsByTagName("BY6").Item(0).InnerText.ToString());
                                //单位缴费基数
                                ssbJHRK.DWJFJS = TS_DataConvert.GetDecimalFromCellText((xNode.ChildNodes[i] as XmlElement).GetElementsByTagName("DWJFJS").Item(0).InnerText.ToString());
                                //单位缴费费率
                                ssbJHRK.DWJFFL = TS_DataConvert.GetDecimalFromCellText((xNode.ChildNodes[i] as XmlElement).GetElementsByTagName("DWJFFL").Item(0).InnerText.ToString()) * 100;
                                //单位缴费额
                                ssbJHRK.BY3 = TS_DataConvert.GetDecimalFromCellText((xNode.ChildNodes[i] as XmlElement).GetElementsByTagName("BY3").Item(0).InnerText.ToString());
                                //添加
                                listSBDJ.Add(ssbJHRK);
                            }
                            // Binding triggers DataBindingComplete, which renames the insurance
                            // codes before the grid is seen.
                            dgvBXX.DataSource = listSBDJ;
                            return true;
                        }
                        else
                        {
                            // An empty TBSISBJH still binds the empty list so rows from an earlier
                            // search are cleared.
                            MessageEx.ShowWarnMsg("没有查询到本期社保计划！");
                            dgvBXX.DataSource = listSBDJ;
                            return false;
                        }
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg(xmlDoc.GetElementsByTagName("flagMsg").Item(0).InnerText.ToString());
                        dgvBXX.DataSource = listSBDJ;
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    MessageEx.ShowWarnMsg("解析局端返回报文失败！");
                    Log.Error("解析局端返回报文失败", ex);
                    return false;
                }
            }
            else
            {
                // A non-Ok transport result shows its Value text and logs the numeric flag
                // followed by that text.
                MessageEx.ShowWarnMsg("接收反馈信息失败\r\n" + jRet.Value);
                Log.Error("HttpClient", new Exception(((int)(jRet.Flag)) + jRet.Value));
                return false;
            }
        }


        /// <summary>
        /// Sends a status recheck for every row whose SFXZ is "1", then refreshes the grid by
        /// calling UpdateFKXXALL again.
        /// </summary>
        private void tsbHK_Click(object sender, EventArgs e)
        {
            // Commits any pending cell edit before the rows are counted and read.
            dgvBXX.EndEdit();
            // An empty grid, including one that was never searched, stops here before the
            // DataSource is cast.
            if (dgvBXX.RowCount <= 0)
            {
                MessageEx.ShowWarnMsg("请先点击查询社保计划，获取计划再进行划款！");
                return;
            }
            else
            {
                //校验
                List<TS_SB_SBRK> list_SBdj = dgvBXX.DataSource as List<TS_SB_SBRK>;
                // Becomes "1" as soon as any row has SFXZ "1"; for example rows with 0, 1, 0 give
                // "1", while all zeros stop with the warning below.
                string blOK = "0";
                for (int i = 0; i < list_SBdj.Count; i++)
                {
                    if (blOK == "0")
                    {
                        if (list_SBdj[i].SFXZ == "1")
                        {
                            blOK = "1";
                        }
                    }
                }

                if (blOK == "0")
                {
                    MessageEx.ShowWarnMsg("没有划款情况不明的记录，不需要发起划款状态查询！");
                    return;
                }

                // This is passed to DoExtractSbCheckList as the type of check being requested.
                string dclx = "2";//2-社保费划款状态查询

                string mwxx = string.Empty;
                string aeskey = string.Empty;
                string strDataTimes = string.Empty;
                string jmlx = string.Empty;

                int intRandomNum = NumericalPassword.GetRandom(4);
                if (TS_SB_Method.VeirifyType != 1)//设为企业
                {
                    // The key material is built the same way as in UpdateFKXXALL, with a newly
                    // drawn random number.
                    mwxx = (NumericalPassword.GetSum(intRandomNum.ToString()) + Convert.ToInt32(SafeVerify.PicCode)).ToString().PadRight(8, '0');
                    aeskey = DESService.DESEnCodeWithKey(PublicInfo.MID, mwxx);
                    strDataTimes = (NumericalPassword.GetSum(intRandomNum.ToString()) + NumericalPassword.GetSum(SafeVerify.GongYao)).ToString();
                    jmlx = SafeVerify.NumJMLX.ToString();
                }
                else//设为手机用户
                {
                    aeskey = DESService.DESEnCodeWithKey(SafeVerify.PicID, "DESKEY__");
                    strDataTimes = DESService.DESEnCodeWithKey(SafeVerify.PicCode, "DESKEY__");
                    jmlx = SafeVerify.NumJMLX.ToString();
                }

                List<JDataBody> list = new List<JDataBody>();
                string skssswjg_dm = PublicInfo.Sys_Comp.NSRSBH.ToString();
                string swjgzzjg_dm = PublicInfo.Sys_Comp.G3_djxh.ToString();
                string sfxybh = sfxyh.Text;

                string Asbz = "";
                string Apzxh = "";
                list_SBdj = dgvBXX.DataSource as List<TS_SB_SBRK>;
                for (int i = 0; i < list_SBdj.Count; i++)
                {
                    if (list_SBdj[i].SFXZ == "1")//选中
                    {
                        // Plan and ticket numbers of the ticked rows are joined with a trailing
                        // "^~^" each, so rows A and B give "A^~^B^~^", and the two strings list
                        // the rows in the same order.
                        Asbz += list_SBdj[i].JHLSH.ToString() + "^~^";
                        Apzxh += list_SBdj[i].SPLSH.ToString() + "^~^";
                    }
                }
                jmlx = "9999";
                list = new TS_SB_Declare().DoExtractSbCheckList(skssswjg_dm, swjgzzjg_dm, dclx, Asbz, Apzxh, strDataTimes, aeskey, jmlx);
                //服务端网址
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(Path.Combine(Application.StartupPath, @"TaxService\wlpz.XML"));
                // The recheck goes to the servlet_dochecksb path from the same config file, on the
                // same host and port as the search.
                string strUrl = @"http://" + TS_SB_Method.NetworkIP + ":" + TS_SB_Method.NetworkPort + xmlDoc.GetElementsByTagName("servlet_dochecksb")[0].InnerText;

                JResult jRet;
                try
                {
                    JTransmit transmit = new JTransmit(strUrl);
                    jRet = transmit.PostDataWC(list, SafeVerify.VsessionId);
                }
                catch
                {
                    // Any failure while posting ends the click with this warning and sends no
                    // refresh.
                    MessageEx.ShowWarnMsg("请确认IP和端口号是否正确！");
                    return;
                }

                if (jRet.Flag == EnumJFlag.Ok)
                {
                    try
                    {
                        // Decompression or parse failures of the reply are logged and end the
                        // click without a refresh.
                        jRet.Value = SB_CompressStr.UnCompress(jRet.Value);
                        xmlDoc.LoadXml(jRet.Value);
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowWarnMsg("！错误信息：返回数据格式错误");
                        Log.Error(ex);
                        return;
                    }

                    // A missing returnCode or returnMessage element throws outside any try, so the
                    // exception leaves this handler.
                    string strReturnCode = xmlDoc.GetElementsByTagName("returnCode").Item(0).InnerText.ToString();
                    string strReturnMessage = xmlDoc.GetElementsByTagName("returnMessage").Item(0).InnerText.ToString();

                    // On code 000 the server's message is shown first, and then the grid is
                    // reloaded so changed BZ values update the ticks and status texts.
                    if (strReturnCode == "000")
                    {
                        MessageEx.ShowOkMsg(strReturnMessage);
                        //获取反馈信息
                        try
                        {
                            if (!UpdateFKXXALL())
                                return;
                        }
                        catch
                        {
                            MessageEx.ShowWarnMsg("同步反馈过程出错！");
                        }
                    }

                    else
                    {
                        //获取反馈信息
                        UpdateFKXXALL();
                        // On other codes the refresh runs before the warning, so the grid already
                        // shows the server's current state when the error code and reason appear.
                        MessageEx.ShowWarnMsg("划款失败！\r\n错误代码：" + strReturnCode + "\r\n错误原因：" + strReturnMessage);
                    }
                }
                else
                {
                    // A failed transport result shows its Value text after the fixed prefix.
                    MessageEx.ShowWarnMsg("划款失败！" + jRet.Value);
                }
            }
        }
    }
}
