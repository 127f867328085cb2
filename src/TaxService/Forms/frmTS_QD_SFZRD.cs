/*
 * Shows the current taxpayer's tax and fee registration records in a read-only grid, filled in one
 * of two ways. tsbSearch_Click reads records already stored locally. UpdateFKXXALL, reached
 * through toolStripButton1_Click, builds a signed request, posts it to the server, parses the XML
 * reply into TS_SFZRDXXB objects, stores them and binds them. Both paths set dgvBXX.DataSource, so
 * dgvBXX_DataBindingComplete rewrites code cells as readable labels after every bind, and
 * dgvBXX_RowPostPaint numbers the rows. The record key in both paths is
 * PublicInfo.Sys_Comp.G3_djxh.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;

#endregion

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_QD_SFZRD : Form, ITS_SB_DeclareState
    {
        public frmTS_QD_SFZRD() {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form loads, before either toolbar button can bind data.
        /// </summary>
        private void frmTS_SB_Result_Load(object sender, EventArgs e)
        {
            // Turning off auto-generation keeps the grid to the designer's columns, which match
            // the model's properties through DataPropertyName. If the list were bound with this
            // left on, extra columns would be added for every property the designer did not
            // declare.
            this.dgvBXX.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Runs after each DataSource assignment and walks every bound row. It replaces code values
        /// in selected cells with Chinese labels, using fixed switch tables for the main/additional
        /// flag, collection item, collection sub-item, filing deadline, payment period and
        /// collection agency method. A code with no case leaves the cell holding its bound value.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Any exception in the loop, such as a row whose bound item is not a TS_SFZRDXXB,
            // stops the remaining rows and shows one warning.
            try {
                for (int i = 0; i < dgvBXX.Rows.Count; i++) {
                    // The "as" cast gives null for any other item type, and the next property read
                    // then throws into the catch below.
                    TS_SFZRDXXB model = dgvBXX.Rows[i].DataBoundItem as TS_SFZRDXXB;
                    string code = "";

                    // Only "0" counts as main tax. Every other value, including empty or null,
                    // falls to the default and is shown as additional tax, so this cell is always
                    // overwritten.
                    code = model.ZFSBZ;
                    switch (code) {
                        case "0":
                            dgvBXX.Rows[i].Cells[zfsbz.Name].Value = "主税";
                            break;
                        default:
                            dgvBXX.Rows[i].Cells[zfsbz.Name].Value = "附税";
                            break;
                    }

                    //征收项目
                    code = model.ZSXM_DM;
                    // Maps the five-digit collection item code. For example, "10106" writes the
                    // individual income tax label into the cell of the zsxmdm column. Codes with
                    // no case, including empty strings, leave the cell unchanged.
                    switch (code) {
                        case "10103":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "营业税";

                            break;
                        case "10104":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "企业所得税";

                            break;
                        case "10105":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "企业所得税退税";

                            break;
                        case "10106":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "个人所得税";

                            break;
                        case "10107":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "资源税";

                            break;
                        case "10108":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "固定资产投资方向调节税";

                            break;
                        case "10109":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "城市维护建设税";

                            break;
                        case "10110":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "房产税";

                            break;
                        case "10111":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "印花税";

                            break;
                        case "10112":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "土地使用税";

                            break;
                        case "10113":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "土地增值税";

                            break;
                        case "10114":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "车船税";

                            break;
                        case "10118":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "耕地占用税";

                            break;
                        case "10119":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "契税";

                            break;
                        case "10120":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "烟叶税";

                            break;
                        case "10201":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "基本养老保险基金收入";

                            break;
                        case "10202":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "失业保险基金收入";

                            break;
                        case "10203":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "基本医疗保险基金收入";

                            break;
                        case "10204":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "工伤保险基金收入";

                            break;
                        case "10205":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "生育保险基金收入";

                            break;
                        case "10299":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "其他社会保险基金收入";

                            break;
                        case "30217":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "文化事业建设费";

                            break;
                        case "30216":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "地方教育附加";

                            break;
                        case "30221":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "水利建设专项收入";

                            break;
                        case "30218":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "残疾人就业保障金";

                            break;
                        case "30199":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "其他政府性基金收入";

                            break;
                        case "30203":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "教育费附加";

                            break;
                        case "30299":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "其他专项收入";

                            break;
                        case "30501":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "税务部门罚没收入";

                            break;
                        case "39900":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "其他收入";

                            break;
                    }

                    code = model.ZSPM_DM;
                    // Maps the nine-digit collection sub-item code in the same way, writing into
                    // the zspmdm cell. The Chinese comments above each group name the item the
                    // sub-item belongs to.
                    switch (code) {

                        //营业税
                        case "101030901":
                            dgvBXX.Rows[i].Cells[zspmdm.Name].Value = "销售建筑物或构筑物";

                            break;

                        //企业所得税
                        case "101040001":
                            dgvBXX.Rows[i].Cells[zspmdm.Name].Value = "应纳税所得额";

                            break;

                        //个人所得税
                        case "101060100":
                            dgvBXX.Rows[i].Cells[zspmdm.Name].Value = "工资薪金所得";

                            break;

                        //城市维护建设税
                        case "101090102":
                            dgvBXX.Rows[i].Cells[zspmdm.Name].Value = "市区（营业税附征）";

                            break;

                        //印花税
                        case "101110200":
                            dgvBXX.Rows[i].Cells[zspmdm.Name].Value = "产权转移书据";

                            break;
                        case "101110501":
                            dgvBXX.Rows[i].Cells[zspmdm.Name].Value = "资金账簿";

                            break;
                        case "101110599":
                            dgvBXX.Rows[i].Cells[zspmdm.Name].Value = "其他营业账簿";

                            break;

                        //城建个税
                        case "101130503":
                            dgvBXX.Rows[i].Cells[zspmdm.Name].Value = "房地产纳税人预征其他类型房地产";

                            break;
                        case "101130502":
                            dgvBXX.Rows[i].Cells[zspmdm.Name].Value = "房地产纳税人预征非普通住宅";

                            break;
                        case "101130501":
                            dgvBXX.Rows[i].Cells[zspmdm.Name].Value = "房地产纳税人预征普通住宅";

                            break;

                        //教育费附加
                        case "302030200":
                            dgvBXX.Rows[i].Cells[zspmdm.Name].Value = "营业税教育费附加";

                            break;

                        //地方教育费附加
                        case "302160200":
                            dgvBXX.Rows[i].Cells[zspmdm.Name].Value = "营业税地方教育附加";

                            break;

                        //残疾人就业保障金
                        case "302180100":
                            dgvBXX.Rows[i].Cells[zspmdm.Name].Value = "残疾人就业保障金";

                            break;

                        //城市生活垃圾处置费
                        case "302990200":
                            dgvBXX.Rows[i].Cells[zspmdm.Name].Value = "城市生活垃圾处置费";

                            break;

                        //工会经费
                        case "399001010":
                            dgvBXX.Rows[i].Cells[zspmdm.Name].Value = "工会经费";

                            break;

						//借款合同
						case "101110108":
                            dgvBXX.Rows[i].Cells[zspmdm.Name].Value = "借款合同";

                            break;

						    //原煤
						case "101070303":
                            dgvBXX.Rows[i].Cells[zspmdm.Name].Value = "原煤";

                            break;

						    //轻稀土矿
						case "101070601":
                            dgvBXX.Rows[i].Cells[zspmdm.Name].Value = "轻稀土矿";

                            break;
                        //晾晒烟叶
                        case "101200100":
                            dgvBXX.Rows[i].Cells[zspmdm.Name].Value = "晾晒烟叶";

                            break;
                        case "10299":
                            dgvBXX.Rows[i].Cells[zspmdm.Name].Value = "其他社会保险基金收入";

                            break;

                        case "30217":
                            dgvBXX.Rows[i].Cells[zspmdm.Name].Value = "文化事业建设费";

                            break;
                        case "30216":
                            dgvBXX.Rows[i].Cells[zspmdm.Name].Value = "地方教育附加";

                            break;
                    }

                    //申报期限
                    code = model.SBQX_DM;
                    // Maps the two-digit filing deadline code to its wording. For example, "04"
                    // gives "within 15 days after the period ends". Codes that are absent here,
                    // such as "11" to "22", keep their raw value.
                    switch (code) {
                        case "01":
                            dgvBXX.Rows[i].Cells[sbqx_dm.Name].Value = "期满之日起5日内";

                            break;
                        case "02":
                            dgvBXX.Rows[i].Cells[sbqx_dm.Name].Value = "期满之日起7日内";

                            break;
                        case "03":
                            dgvBXX.Rows[i].Cells[sbqx_dm.Name].Value = "期满之日起10日内";

                            break;
                        case "04":
                            dgvBXX.Rows[i].Cells[sbqx_dm.Name].Value = "期满之日起15日内";

                            break;
                        case "05":
                            dgvBXX.Rows[i].Cells[sbqx_dm.Name].Value = "期满之日起30日内";

                            break;
                        case "06":
                            dgvBXX.Rows[i].Cells[sbqx_dm.Name].Value = "期满之日起60日内";

                            break;
                        case "07":
                            dgvBXX.Rows[i].Cells[sbqx_dm.Name].Value = "期满之日起3个月内";

                            break;
                        case "08":
                            dgvBXX.Rows[i].Cells[sbqx_dm.Name].Value = "企业所得税汇算清缴专用(5月31号)";

                            break;
                        case "09":
                            dgvBXX.Rows[i].Cells[sbqx_dm.Name].Value = "期止当月月底";

                            break;
                        case "10":
                            dgvBXX.Rows[i].Cells[sbqx_dm.Name].Value = "申报日后下月月底";

                            break;
                        case "23":
                            dgvBXX.Rows[i].Cells[sbqx_dm.Name].Value = "当年8月31日";

                            break;
                    }

                    //纳税期限
                    code = model.NSQX_DM;
                    // Maps the two-digit payment period code. "06" gives month, "08" quarter and
                    // "10" year, and "99" is the catch-all "other".
                    switch (code) {
                        case "01":
                            dgvBXX.Rows[i].Cells[nsqx_dm.Name].Value = "一天";

                            break;
                        case "02":
                            dgvBXX.Rows[i].Cells[nsqx_dm.Name].Value = "三天";

                            break;
                        case "03":
                            dgvBXX.Rows[i].Cells[nsqx_dm.Name].Value = "五天";

                            break;
                        case "04":
                            dgvBXX.Rows[i].Cells[nsqx_dm.Name].Value = "十天";

                            break;
                        case "05":
                            dgvBXX.Rows[i].Cells[nsqx_dm.Name].Value = "十五天";

                            break;
                        case "06":
                            dgvBXX.Rows[i].Cells[nsqx_dm.Name].Value = "月";

                            break;
                        case "07":
                            dgvBXX.Rows[i].Cells[nsqx_dm.Name].Value = "六十天";

                            break;
                        case "08":
                            dgvBXX.Rows[i].Cells[nsqx_dm.Name].Value = "季";

                            break;
                        case "09":
                            dgvBXX.Rows[i].Cells[nsqx_dm.Name].Value = "半年";

                            break;
                        case "10":
                            dgvBXX.Rows[i].Cells[nsqx_dm.Name].Value = "年";

                            break;
                        case "11":
                            dgvBXX.Rows[i].Cells[nsqx_dm.Name].Value = "次";

                            break;
                        case "12":
                            dgvBXX.Rows[i].Cells[nsqx_dm.Name].Value = "定额期";

                            break;
                        case "99":
                            dgvBXX.Rows[i].Cells[nsqx_dm.Name].Value = "其他";

                            break;
                    }

                    // Maps the single-digit collection agency method, from "0" (self-filed)
                    // through "9" (other). Values "4" to "8" have no case.
                    code = model.ZSDLFS_DM;
                    switch (code) {

                        case "0":
                            dgvBXX.Rows[i].Cells[zsdlfs_dm.Name].Value = "自行申报";
                            break;
                        case "1":
                            dgvBXX.Rows[i].Cells[zsdlfs_dm.Name].Value = "代收代缴";
                            break;
                        case "2":
                            dgvBXX.Rows[i].Cells[zsdlfs_dm.Name].Value = "代扣代缴";
                            break;
                        case "3":
                            dgvBXX.Rows[i].Cells[zsdlfs_dm.Name].Value = "委托代征";
                            break;
                        case "9":
                            dgvBXX.Rows[i].Cells[zsdlfs_dm.Name].Value = "其他征收代理方式";
                            break;
                    }
                    // Column and row sizing runs inside the loop, so it runs once for every row
                    // processed and takes in the labels written so far.
                    dgvBXX.AutoResizeColumns();
                    dgvBXX.AutoResizeRows();
                    
                }
            }
            catch {
                // One generic warning covers every failure in the loop. Rows processed before the
                // failure keep their translated values.
                MessageEx.ShowWarnMsg("databinding出错");
            }
        }

        public void UpdateSBState() {
        }

        /// <summary>
        /// Downloads the records again from the server. It starts only after the verification check
        /// on the form's controls passes.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e) {
            try {
                // A false result from the verification check ends the handler silently, and no
                // request is sent.
                if (!TS_SB_Veryfy.CAOrSafeVeryfy(this.Controls)) return;
                // UpdateFKXXALL shows its own messages on failure, so a false return needs nothing
                // more here.
                if (!UpdateFKXXALL()) {
                    return;
                }
            } catch {
                // Catches exceptions that UpdateFKXXALL does not handle itself: a missing or
                // unreadable wlpz.XML, a missing servlet_sfzrd element, a non-numeric picture code
                // in Convert.ToInt32, or an exception from building the request body.
                MessageEx.ShowWarnMsg("同步反馈过程出错！");
            }
        }

        //反馈信息
        public bool UpdateFKXXALL() {
            // Fetches this taxpayer's records from the server. On success it saves them and binds
            // them to the grid and returns true. It returns false after showing a warning when the
            // post fails, the reply flag is "1" or unknown, or parsing throws.
            string strUrl = string.Empty;
            XmlDocument doc = new XmlDocument();
            // With a null resolver, the document does not fetch external DTDs or entities that the
            // configuration file references while loading.
            doc.XmlResolver = null;
            // The configuration file is expected at TaxService\wlpz.XML under the application's
            // startup folder. If it is missing, Load throws, and nothing in this method catches
            // that.
            doc.Load(Path.Combine(Application.StartupPath, "TaxService\\wlpz.XML"));
            strUrl = "http://" + TS_SB_Method.NetworkIP + ":" + TS_SB_Method.NetworkPort + doc.GetElementsByTagName("servlet_sfzrd").Item(0).InnerText;

            string nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString();
            string djxh = PublicInfo.Sys_Comp.G3_djxh.ToString();

            string pwd = string.Empty;
            string npic = string.Empty;
            string rtpic = string.Empty;
            string jmlx = string.Empty;
            //验证问题
            int random100 = NumericalPassword.GetRandom(4);
            // Chooses between two ways of building the verification values, based on
            // TS_SB_Method.VeirifyType. Both give pwd, rtpic and jmlx, which go into the request
            // body below.
            if (TS_SB_Method.VeirifyType != 1) {
                // The sum produced for the random number plus the integer value of the picture
                // code is padded with '0' on the right to at least eight characters. For example,
                // a sum of 12 and a picture code of "345" give 357, which becomes "35700000". A
                // non-numeric picture code makes Convert.ToInt32 throw.
                npic = (NumericalPassword.GetSum(random100.ToString()) + Convert.ToInt32(SafeVerify.PicCode)).ToString().PadRight(8, '0');
                // The padded eight-character value goes to DESEnCodeWithKey together with
                // PublicInfo.MID, and the result is sent as pwd.
                pwd = DESService.DESEnCodeWithKey(PublicInfo.MID, npic);
                // rtpic combines the same random-number sum with the sum produced for
                // SafeVerify.GongYao and is sent as plain decimal text.
                rtpic = (NumericalPassword.GetSum(random100.ToString()) + NumericalPassword.GetSum(SafeVerify.GongYao)).ToString();
                jmlx = SafeVerify.NumJMLX.ToString();
            } else {
                // In this mode jmlx is set the same way as in the other branch, but pwd and rtpic
                // come from the picture ID and picture code, each encoded with the same literal.
                jmlx = SafeVerify.NumJMLX.ToString();
                pwd = DESService.DESEnCodeWithKey(SafeVerify.PicID, "KEY_HERE");
                rtpic = DESService.DESEnCodeWithKey(SafeVerify.PicCode, "KEY_HERE");
            }
            // The request body is built from the taxpayer ID, djxh, the fixed argument "2" and the
            // three verification values, in that argument order.
            List<JDataBody> lstBody = new TS_SB_Declare().GetExtractSfzrdList(nsrsbh, djxh, "2", rtpic, pwd, jmlx);
            // Starts as ERROR, so if the post throws, the result already reports failure.
            JResult result = new JResult() { Flag = EnumJFlag.ERROR };
            string jsonResult = "";
            JTransmit transmit;
            try {
                transmit = new JTransmit(strUrl);
                // The current verification session ID is sent with the post.
                result = transmit.PostDataWC(lstBody, SafeVerify.VsessionId);
                jsonResult = result.Value;
            }
            catch {
                // Any exception from creating the transmitter or posting is treated as a
                // connection problem and reported as a wrong IP or port. The method returns false
                // without reading a reply.
                result.Flag = EnumJFlag.ERROR;
                result.Value = "请确认IP和端口号是否正确！";
                MessageEx.ShowWarnMsg("请确认IP和端口号是否正确！");
                return false;
            }

            // Only a SUCCESS flag leads to parsing. Any other flag goes to the logging branch at
            // the end.
            if (result.Flag == EnumJFlag.SUCCESS) {
                try {
                    // The reply value is decompressed first and then parsed as XML. LoadXml
                    // replaces the configuration content still held in doc, so the same document
                    // object is reused.
                    result.Value = SB_CompressStr.UnCompress(result.Value);
                    doc.LoadXml(result.Value.ToString());

                    // The first flag element decides the outcome: "0" means records follow, "1"
                    // means the server has no records for this taxpayer, and any other value is
                    // treated as an abnormal reply.
                    string resTemp = doc.GetElementsByTagName("flag").Item(0).InnerText.ToString();
                    if (resTemp == "0") {
                        // Records are read from the child nodes of the first HXZGRDSFZRDXXB
                        // element. If that element is missing, xnl is null, and the loop's Count
                        // access throws into the catch below.
                        XmlNode xnl = doc.GetElementsByTagName("HXZGRDSFZRDXXB")[0];
                        List<TS_SFZRDXXB> lst = new List<TS_SFZRDXXB>();
                        TS_SFZRDXXB xq = new TS_SFZRDXXB();
                        // Builds one fresh object per child node and adds it to the list. Every
                        // child must be an element, because each one is cast to XmlElement, and a
                        // non-element child throws an InvalidCastException.
                        for (int i = 0; i < xnl.ChildNodes.Count; i++) {
                            // The initializer sets every string property to empty and both
                            // decimals to 0, although the assignments that follow overwrite all of
                            // them.
                            xq = new TS_SFZRDXXB() {RDPZUUID="",DJXH="",ZFSBZ="",RDZSUUID="",ZSXM_DM="",ZSXM_MC="",ZSPM_DM="",ZSPM_MC="",ZSZM_DM="",ZSZM_MC="",RDYXQQ="",RDYXQZ="",HY_DM="",HY_MC="",SBQX_DM="",SBQX_MC="",NSQX_DM="",SLHDWSE=0,YSKM_DM="",ZSL=0,YSFPBL_DM="",SKGK_DM="",JKQX_DM="",JKQX_MC="",ZSDLFS_DM="",ZGSWSKFJ_DM="",LRR_DM="",LRRQ="",XGR_DM="",XGRQ="",SJGSDQ="",YXBZ="",GFJBJG_DM="",ZSXMCXBZ_DM="",JFJC_DM="" };
                            // Each field takes the text of the first descendant with that tag
                            // name. A missing tag makes Item(0) null and throws, which abandons
                            // the whole reply before anything is saved or bound.
                            xq.RDPZUUID = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("RDPZUUID").Item(0).InnerText.ToString();
                            xq.DJXH = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("DJXH").Item(0).InnerText.ToString();
                            xq.ZFSBZ = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("ZFSBZ").Item(0).InnerText.ToString();
                            xq.RDZSUUID = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("RDZSUUID").Item(0).InnerText.ToString();
                            xq.ZSXM_DM = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("ZSXM_DM").Item(0).InnerText.ToString();
                            xq.ZSXM_MC = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("ZSXM_MC").Item(0).InnerText.ToString();
                            xq.ZSPM_DM = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("ZSPM_DM").Item(0).InnerText.ToString();
                            xq.ZSPM_MC = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("ZSPM_MC").Item(0).InnerText.ToString();
                            xq.ZSZM_DM = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("ZSZM_DM").Item(0).InnerText.ToString();
                            xq.ZSZM_MC = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("ZSZM_MC").Item(0).InnerText.ToString();
                            xq.RDYXQQ = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("RDYXQQ").Item(0).InnerText.ToString();
                            xq.RDYXQZ = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("RDYXQZ").Item(0).InnerText.ToString();
                            xq.HY_DM = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("HY_DM").Item(0).InnerText.ToString();
                            xq.HY_MC = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("HY_MC").Item(0).InnerText.ToString();
                            xq.SBQX_DM = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("SBQX_DM").Item(0).InnerText.ToString();
                            xq.SBQX_MC = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("SBQX_MC").Item(0).InnerText.ToString();
                            xq.NSQX_DM = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("NSQX_DM").Item(0).InnerText.ToString();
                            // The rate or per-unit amount, and the ZSL value further down, go
                            // through TS_DataConvert.GetDecimalFromCellText instead of being kept
                            // as strings, because the model holds them as decimals.
                            xq.SLHDWSE = TS_DataConvert.GetDecimalFromCellText(((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("SLHDWSE").Item(0).InnerText.ToString());
                            xq.YSKM_DM = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("YSKM_DM").Item(0).InnerText.ToString();
                            xq.ZSL = TS_DataConvert.GetDecimalFromCellText(((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("ZSL").Item(0).InnerText.ToString());
                            xq.YSFPBL_DM = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("YSFPBL_DM").Item(0).InnerText.ToString();
                            xq.SKGK_DM = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("SKGK_DM").Item(0).InnerText.ToString();
                            xq.JKQX_DM = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("JKQX_DM").Item(0).InnerText.ToString();
                            xq.JKQX_MC = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("JKQX_MC").Item(0).InnerText.ToString();
                            xq.ZSDLFS_DM = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("ZSDLFS_DM").Item(0).InnerText.ToString();
                            xq.ZGSWSKFJ_DM = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("ZGSWSKFJ_DM").Item(0).InnerText.ToString();
                            xq.LRR_DM = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("LRR_DM").Item(0).InnerText.ToString();
                            xq.LRRQ = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("LRRQ").Item(0).InnerText.ToString();
                            xq.XGR_DM = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("XGR_DM").Item(0).InnerText.ToString();
                            xq.XGRQ = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("XGRQ").Item(0).InnerText.ToString();
                            xq.SJGSDQ = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("SJGSDQ").Item(0).InnerText.ToString();
                            xq.YXBZ = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("YXBZ").Item(0).InnerText.ToString();
                            // SJTB_SJ is not read from the reply and stays empty.
                            xq.SJTB_SJ = "";
                            xq.GFJBJG_DM = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("GFJBJG_DM").Item(0).InnerText.ToString();
                            xq.ZSXMCXBZ_DM = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("ZSXMCXBZ_DM").Item(0).InnerText.ToString();
                            xq.JFJC_DM = ((XmlElement)xnl.ChildNodes[i]).GetElementsByTagName("JFJC_DM").Item(0).InnerText.ToString();
                            // The list is handed to DeleteAddTran for this djxh only after the
                            // loop has parsed every record, and only then bound to the grid. A
                            // parse error never reaches storage, and an exception from storage
                            // skips the binding.
                            lst.Add(xq);
                        }
                        //table信息
                        BLLInstance.CreateTS_SFZRDXXB().DeleteAddTran(djxh, lst);

                       //载入信息
                        this.dgvBXX.DataSource = lst;
                        return true;
                    } else if (resTemp == "1") {
                        // Flag "1" shows that no registration information exists, and the grid
                        // keeps its previous contents.
                        MessageEx.ShowWarnMsg("查询税费种认定失败，税费种认定信息不存在！");
                        return false;
                    } else {
                        // Any flag other than "0" or "1" is reported as an abnormal server flag.
                        MessageEx.ShowWarnMsg("局端返回标志异常！");
                        return false;
                    }
                } catch (Exception ex) {
                    // Shows the raw exception message from decompression, XML parsing, field
                    // extraction or storage.
                    MessageEx.ShowWarnMsg(ex.Message);
                    return false;
                }
            }

            else {
                // The log text is the flag's integer value followed directly by the reply value.
                // For example, a flag of 2 and a value of "x" give "2x".
                Log.Error("HttpClient", new Exception((int)result.Flag + result.Value));
                MessageEx.ShowWarnMsg("接收税费种认定信息失败" + "\r\n" + result.Value);
                return false;
            }
        }

        /// <summary>
        /// Loads this taxpayer's records from local storage and binds them to the grid, without
        /// contacting the server.
        /// </summary>
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            //载入信息
            List<TS_SFZRDXXB> lst = BLLInstance.CreateTS_SFZRDXXB().GetModelList("djxh='" + Convert.ToString(PublicInfo.Sys_Comp.G3_djxh).Replace("'", "''") + "' ");
            // An empty result shows a prompt to confirm the records on the server side and then
            // fetch the basic data in the client. Binding still happens afterwards, so the grid is
            // cleared.
            if (lst.Count==0)
            {
                MessageEx.ShowWarnMsg("提示","没有该户的税费种认定信息！\r\n请在局端进行确认后，在客户端提取基础数据！");
            }
            // Assigning the list triggers dgvBXX_DataBindingComplete, which translates the codes.
            this.dgvBXX.DataSource = lst;
        }

        /// <summary>
        /// Runs after each row is painted and draws that row's number in its header area.
        /// </summary>
        private void dgvBXX_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            SetDataGridViewRowXh(e, dgvBXX);
        }

        /// <summary>
        /// Draws a one-based row number near the top-left corner of the row's bounds, using the
        /// header text color and the grid's default cell font.
        /// </summary>
        private void SetDataGridViewRowXh(DataGridViewRowPostPaintEventArgs e, DataGridView dataGridView)
        {
            // A new brush is created on every call, because the header color is read from the grid
            // each time.
            SolidBrush brush = new SolidBrush(dataGridView.RowHeadersDefaultCellStyle.ForeColor);
            // The display number is the row index plus one, so row index 0 shows "1".
            int rowID = e.RowIndex + 1;
            // The number is formatted with the current UI culture and drawn 10 pixels right of and
            // 4 pixels below the row's top-left corner.
            e.Graphics.DrawString(rowID.ToString(System.Globalization.CultureInfo.CurrentUICulture), dataGridView.DefaultCellStyle.Font, brush, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 4);
        }
    }
}
