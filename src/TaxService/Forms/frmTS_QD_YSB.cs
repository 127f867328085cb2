/*
 * Shows the taxpayer's list of declarations due this month in a read-only grid. The toolbar button
 * runs SearchYsbxx, which reads this month's rows from the local database, turns tax item and
 * sub-item codes into names and binds a list of TS_YSBXX. UpdateFKXXALL instead posts a verified
 * request to a server whose address comes from an XML settings file, and binds a list of TS_YSBTJ
 * parsed from the reply. Either binding raises dgvBXX_DataBindingComplete, which swaps the codes
 * in three columns for Chinese labels row by row. RowPostPaint draws a 1-based row number in each
 * row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Utility;
using System.IO;
using System.Xml;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_QD_YSB : Form, ITS_SB_DeclareState
    {
        public frmTS_QD_YSB()
        {
            InitializeComponent();
        }

        private void frmTS_SB_Result_Load(object sender, EventArgs e)
        {
            dgvBXX.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Rows can be bound to TS_YSBXX (local search) or TS_YSBTJ (server reply). Each row is
        /// turned into one TS_YSBXX view so a single set of switches writes display text over the
        /// code held in each cell. A code that matches no case keeps its raw value in the cell.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                for (int i = 0; i < this.dgvBXX.Rows.Count; i++)
                {
                    TS_YSBXX m = dgvBXX.Rows[i].DataBoundItem as TS_YSBXX;
                    TS_YSBTJ tj = dgvBXX.Rows[i].DataBoundItem as TS_YSBTJ;
                    // The two models name the same fields differently (NSQX_DM against NSQXDM,
                    // ZSDLFS_DM against ZSDLFSDM). So a TS_YSBTJ row is copied into a temporary
                    // TS_YSBXX holding only the three codes the switches read. For example, a
                    // TS_YSBTJ with NSQX_DM "06" becomes NSQXDM "06" and is later shown as 月.
                    if (m == null && tj != null) m = new TS_YSBXX() { ZSXM_DM = tj.ZSXM_DM, NSQXDM = tj.NSQX_DM, ZSDLFSDM = tj.ZSDLFS_DM };

                    // Tax item code to display name. For example, "10104" puts 企业所得税 in the item
                    // column. The cell is addressed by the column's Name, not its header text.
                    string str = m.ZSXM_DM;
                    switch (str)
                    {
                        case "10103":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "营业税";
                            break;
                        case "10104":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "企业所得税";
                            break;
                        case "10105":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "企业所得税退税";
                            break;
                        case "10106":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "个人所得税";
                            break;
                        case "10107":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "资源税";
                            break;
                        case "10108":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "固定资产投资方向调节税";
                            break;
                        case "10109":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "城市维护建设税";
                            break;
                        case "10110":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "房产税";
                            break;
                        case "10111":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "印花税";
                            break;
                        case "10112":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "土地使用税";
                            break;
                        case "10113":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "土地增值税";
                            break;
                        case "10114":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "车船税";
                            break;
                        case "10118":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "耕地占用税";
                            break;
                        case "10119":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "契税";
                            break;
                        case "10120":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "烟叶税";
                            break;
                        case "10201":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "基本养老保险基金收入";
                            break;
                        case "10202":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "失业保险基金收入";
                            break;
                        case "10203":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "基本医疗保险基金收入";
                            break;
                        case "10204":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "工伤保险基金收入";
                            break;
                        case "10205":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "生育保险基金收入";
                            break;
                        case "10299":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "其他社会保险基金收入";
                            break;
                        case "30217":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "文化事业建设费";
                            break;
                        case "30216":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "地方教育附加";
                            break;
                        case "30221":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "水利建设专项收入";
                            break;
                        case "30218":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "残疾人就业保障金";
                            break;
                        case "30199":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "其他政府性基金收入";
                            break;
                        case "30203":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "教育费附加";
                            break;
                        case "30299":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "其他专项收入";
                            break;
                        case "30501":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "税务部门罚没收入";
                            break;
                        case "39900":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "其他收入";
                            break;
                        case "50100":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "财务报表";
                            break;
                        case "10121":
                            dgvBXX.Rows[i].Cells[this.zsxmdm.Name].Value = "环保税";
                            break;
                    }
                    // Filing period code to display text. For example, "08" shows 季 and "99" shows
                    // 其他. Other codes are left as they came.
                    str = m.NSQXDM;
                    switch (str)
                    {
                        case "01":
                            dgvBXX.Rows[i].Cells[this.nsqx_dm.Name].Value = "一天";
                            break;
                        case "02":
                            dgvBXX.Rows[i].Cells[this.nsqx_dm.Name].Value = "三天";
                            break;
                        case "03":
                            dgvBXX.Rows[i].Cells[this.nsqx_dm.Name].Value = "五天";
                            break;
                        case "04":
                            dgvBXX.Rows[i].Cells[this.nsqx_dm.Name].Value = "十天";
                            break;
                        case "05":
                            dgvBXX.Rows[i].Cells[this.nsqx_dm.Name].Value = "十五天";
                            break;
                        case "06":
                            dgvBXX.Rows[i].Cells[this.nsqx_dm.Name].Value = "月";
                            break;
                        case "07":
                            dgvBXX.Rows[i].Cells[this.nsqx_dm.Name].Value = "六十天";
                            break;
                        case "08":
                            dgvBXX.Rows[i].Cells[this.nsqx_dm.Name].Value = "季";
                            break;
                        case "09":
                            dgvBXX.Rows[i].Cells[this.nsqx_dm.Name].Value = "半年";
                            break;
                        case "10":
                            dgvBXX.Rows[i].Cells[this.nsqx_dm.Name].Value = "年";
                            break;
                        case "11":
                            dgvBXX.Rows[i].Cells[this.nsqx_dm.Name].Value = "次";
                            break;
                        case "99":
                            dgvBXX.Rows[i].Cells[this.nsqx_dm.Name].Value = "其他";
                            break;
                    }
                    str = m.ZSDLFSDM;
                    // A null agency code leaves the cell as bound. Only the codes 0, 1, 2, 3 and 9
                    // get a label.
                    if (str != null)
                    {
                        switch (str)
                        {
                            case "0":
                                dgvBXX.Rows[i].Cells[this.ZSDLFS_DM.Name].Value = "自行申报";
                                break;
                            case "1":
                                dgvBXX.Rows[i].Cells[this.ZSDLFS_DM.Name].Value = "代收代缴";
                                break;
                            case "2":
                                dgvBXX.Rows[i].Cells[this.ZSDLFS_DM.Name].Value = "代扣代缴";
                                break;
                            case "3":
                                dgvBXX.Rows[i].Cells[this.ZSDLFS_DM.Name].Value = "委托代征";
                                break;
                            case "9":
                                dgvBXX.Rows[i].Cells[this.ZSDLFS_DM.Name].Value = "其他征收代理方式";
                                break;
                        }
                    }

                    // Resizing follows the relabelling so that columns and rows fit the longer
                    // label text and not the short codes. It runs inside the loop, once per row.
                    dgvBXX.AutoResizeColumns();
                    dgvBXX.AutoResizeRows();
                }

            }
            catch
            {
                // An exception stops the loop at the failing row. Rows already relabelled keep
                // their text, the rest keep their codes, and only a generic warning is shown.
                MessageEx.ShowWarnMsg("databinding出错");
                return;
            }
        }


        #region ITS_SB_DeclareState 成员

        /// <summary>
        /// Member required by ITS_SB_DeclareState. Calling it changes nothing on this form.
        /// </summary>
        public void UpdateSBState()
        {

        }

        #endregion

        /// <summary>
        /// Refreshes the grid from the local database only. A false result has already shown its
        /// own message. Any exception is reduced to one generic warning and the grid keeps its
        /// previous data.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
                try
                {
                    //从本地数据库查询当月应申报清单
                    if (SearchYsbxx() == false) return;
                }
                catch
                {
                    MessageEx.ShowWarnMsg("获取应申报清单出错！");
                    return;
                }    
        }

        /// <summary> 
        /// 通过调用PostDataWC方法从局端获取应申报清单信息，并显示在列表中
        /// </summary>
        /// <returns></returns>
        public bool UpdateFKXXALL()
        {
            string YSBXXURL = string.Empty;
            XmlDocument doc = new XmlDocument();
            // The same XmlDocument is reused to parse the server reply, where LoadXml replaces
            // this settings content. The address must therefore be read before that point.
            doc.Load(Path.Combine(Application.StartupPath, "TaxService\\wlpz.XML"));
            YSBXXURL = "http://"+TS_SB_Method.NetworkIP+":"+TS_SB_Method.NetworkPort+doc.GetElementsByTagName("servlet_ysbqd").Item(0).InnerText;//应申报清单

            string nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString();
            string djxh = PublicInfo.Sys_Comp.G3_djxh.ToString();
            string qjlx = "2";
            // Period sent to the server: the current year and zero-padded month as six digits in
            // yyyyMM form.
            string SJSB = DateTime.Now.ToString("yyyyMM");
            string Verfication = string.Empty;
            string ID = string.Empty;
            string JMLX = string.Empty;
            // NumRan is only used by the password branch below, to build both the DES key and the
            // final verification value.
            int NumRan = NumericalPassword.GetRandom(4);
            // A verification type of 1 takes the certificate path. There JMLX comes from
            // SafeVerify, and the picture id and code are each DES-encoded with the same constant
            // key.
            if (TS_SB_Method.VeirifyType == 1)
            {//数字证书登录
                JMLX = SafeVerify.NumJMLX.ToString();
                ID = DESService.DESEnCodeWithKey(SafeVerify.PicID, "CHANGEME");
                Verfication = DESService.DESEnCodeWithKey(SafeVerify.PicCode, "CHANGEME");
            }
            else
            {//数字密码登录
                // Verfication first serves as the DES key for MID: GetSum of NumRan plus PicCode
                // as an integer, right-padded with '0' to eight characters. If GetSum gave 7 and
                // PicCode were "35", the key would be "42000000". A non-numeric PicCode makes
                // Convert.ToInt32 throw before any request is built.
                Verfication = (NumericalPassword.GetSum(NumRan.ToString()) + (Convert.ToInt32(SafeVerify.PicCode))).ToString().PadRight(8, '0');
                ID = DESService.DESEnCodeWithKey(PublicInfo.MID, Verfication);
                // The key value is then replaced by the value actually sent: the two GetSum
                // results added together, not padded.
                Verfication = (NumericalPassword.GetSum(NumRan.ToString()) + NumericalPassword.GetSum(SafeVerify.GongYao)).ToString();
                JMLX = SafeVerify.NumJMLX.ToString();
            }
            TS_SB_Declare SBD_Object = new TS_SB_Declare();
            // The request body parts are assembled by TS_SB_Declare from the taxpayer ids, period
            // and verification fields. They are posted as a list.
            List<JDataBody> scripteng = SBD_Object.GetExtractYsbList(nsrsbh, djxh, qjlx, SJSB, Verfication, ID, JMLX);

            // Starts as a failure so that the result read below is never left unset.
            JResult JResultMSG = new JResult()
            {
                Flag = EnumJFlag.FALSE
            };
            string jgMessage = "";

            JTransmit jt;
            //开始发送请求，并获得返回值
            try
            {
                jt = new JTransmit(YSBXXURL);
                // The post carries the current session id. Any exception while building the
                // transport or posting, such as an unreachable host, ends in the IP and port
                // warning and returns false.
                JResultMSG = jt.PostDataWC(scripteng, SafeVerify.VsessionId);
                jgMessage = JResultMSG.Value;
            }
            catch
            {
                JResultMSG.Flag = EnumJFlag.FALSE;
                JResultMSG.Value = "请确认IP和端口号是否正确！";
                MessageEx.ShowWarnMsg("请确认IP和端口号是否正确！");
                return false;
            }

            //返回值解析
            if (JResultMSG.Flag == EnumJFlag.SUCCESS)
            {
                try
                {
                    // The reply is decompressed first and URL-unescaped second, and only then
                    // parsed as XML. Reversing these steps would hand escaped or compressed text
                    // to LoadXml.
                    JResultMSG.Value = SB_CompressStr.UnCompress(JResultMSG.Value);
                    JResultMSG.Value = Uri.UnescapeDataString(JResultMSG.Value);

                    doc.LoadXml(JResultMSG.Value);
                    
                    // The reply's flag decides the outcome. "0" carries records, "1" means no data
                    // and shows a message, and any other value returns false with no message.
                    string flag = doc.GetElementsByTagName("flag").Item(0).InnerText.ToString();

                    if (flag == "0")
                    {
                        // Only the first HXZGSBYSBTJ element is read. Each of its child elements
                        // is one due-declaration record.
                        XmlNode node = doc.GetElementsByTagName("HXZGSBYSBTJ").Item(0);
                        List<TS_YSBTJ> list_ysbtj = new List<TS_YSBTJ>();
                        TS_YSBTJ ysb = new TS_YSBTJ();
                        for (int i = 0; i < node.ChildNodes.Count; i++)
                        {
                            // Every string field starts empty so that fields this parser never
                            // fills are bound as empty text, not null.
                            ysb = new TS_YSBTJ()
                            {
                                YSBTJUUID = string.Empty,
                                djxh = string.Empty,
                                ZSXM_DM = string.Empty,
                                ZSPM_DM = string.Empty,
                                ND = string.Empty,
                                YF = string.Empty,
                                SKSSQQ = string.Empty,
                                SKSSQZ = string.Empty,
                                NSQX_DM = string.Empty,
                                SBQX = string.Empty,
                                YSBQX = string.Empty,
                                NSSBRQ = string.Empty,
                                SBFS_DM = string.Empty,
                                ZSFS_DM = string.Empty,
                                ZFBZ_1 = string.Empty,
                                ZFRQ_1 = string.Empty,
                                ZFR_DM = string.Empty,
                                SSGLY_DM = string.Empty,
                                ZGSWJ_DM = string.Empty,
                                ZGSWSKFJ_DM = string.Empty,
                                HY_DM = string.Empty,
                                ZSDLFS_DM = string.Empty,
                                SJLYBZ = string.Empty,
                                LRR_DM = string.Empty,
                                LRRQ = string.Empty,
                                XGR_DM = string.Empty,
                                XGRQ = string.Empty,
                                SJGSDQ = string.Empty,
                                SJTB_SJ = DateTime.Now,
                                SYBH_1 = string.Empty,
                                SFCBJJKWSB = string.Empty
                            };

                            // Each field is the inner text of the first matching tag inside the
                            // record. A missing tag throws, and the outer catch shows that
                            // exception's message and returns false.
                            ysb.YSBTJUUID = ((XmlElement)node.ChildNodes[i]).GetElementsByTagName("YSBTJUUID").Item(0).InnerText.ToString();
                            ysb.djxh = ((XmlElement)node.ChildNodes[i]).GetElementsByTagName("DJXH").Item(0).InnerText.ToString();
                            ysb.ZSXM_DM = ((XmlElement)node.ChildNodes[i]).GetElementsByTagName("ZSXM_DM").Item(0).InnerText.ToString();
                            // Records whose item code is 10106 get no further fields and are never
                            // added to the list. This matches the local query, which also leaves
                            // out that code.
                            if (ysb.ZSXM_DM == "10106")
                            {
                            }
                            else
                            {
                                ysb.ZSPM_DM = ((XmlElement)node.ChildNodes[i]).GetElementsByTagName("ZSPM_DM").Item(0).InnerText.ToString();
                                // The literal text "null" from the server is cleared before the
                                // code lookup. The NSSBRQ field below is handled the same way.
                                if (ysb.ZSPM_DM == "null")
                                {
                                    ysb.ZSPM_DM = "";
                                }

                                // The item code is replaced by its name from the "zspm" code list,
                                // so the item column shows a name, not a code.
                                ysb.ZSPM_DM = BLLFactory.BLLInstance.CreateTS_BB_ComLst().GetModel("zspm", ysb.ZSPM_DM).Name.ToString();
                                ysb.ND = ((XmlElement)node.ChildNodes[i]).GetElementsByTagName("ND").Item(0).InnerText.ToString();
                                ysb.YF = ((XmlElement)node.ChildNodes[i]).GetElementsByTagName("YF").Item(0).InnerText.ToString();
                                ysb.SKSSQQ = ((XmlElement)node.ChildNodes[i]).GetElementsByTagName("SKSSQQ").Item(0).InnerText.ToString();
                                ysb.SKSSQZ = ((XmlElement)node.ChildNodes[i]).GetElementsByTagName("SKSSQZ").Item(0).InnerText.ToString();
                                ysb.NSQX_DM = ((XmlElement)node.ChildNodes[i]).GetElementsByTagName("NSQX_DM").Item(0).InnerText.ToString();
                                ysb.SBQX = ((XmlElement)node.ChildNodes[i]).GetElementsByTagName("SBQX").Item(0).InnerText.ToString();
                                ysb.ZSDLFS_DM = ((XmlElement)node.ChildNodes[i]).GetElementsByTagName("ZSDLFS_DM").Item(0).InnerText.ToString();
                                ysb.ZGSWSKFJ_DM = ((XmlElement)node.ChildNodes[i]).GetElementsByTagName("ZGSWSKFJ_DM").Item(0).InnerText.ToString();
                                ysb.LRR_DM = ((XmlElement)node.ChildNodes[i]).GetElementsByTagName("LRR_DM").Item(0).InnerText.ToString();
                                ysb.LRRQ = ((XmlElement)node.ChildNodes[i]).GetElementsByTagName("LRRQ").Item(0).InnerText.ToString();
                                ysb.XGR_DM = ((XmlElement)node.ChildNodes[i]).GetElementsByTagName("XGR_DM").Item(0).InnerText.ToString();
                                ysb.XGRQ = ((XmlElement)node.ChildNodes[i]).GetElementsByTagName("XGRQ").Item(0).InnerText.ToString();
                                ysb.SJGSDQ = ((XmlElement)node.ChildNodes[i]).GetElementsByTagName("SJGSDQ").Item(0).InnerText.ToString();
                                ysb.NSSBRQ = ((XmlElement)node.ChildNodes[i]).GetElementsByTagName("NSSBRQ").Item(0).InnerText.ToString();
                                if (ysb.NSSBRQ == "null")
                                { ysb.NSSBRQ = ""; }

                                ysb.SJTB_SJ = DateTime.Now;         
                                list_ysbtj.Add(ysb);
                            }
                        }
                        // Binding raises DataBindingComplete, which relabels the item, period and
                        // agency columns through the TS_YSBTJ branch.
                        dgvBXX.DataSource = list_ysbtj;
                        return true;
                    }
                    else if (flag == "1")
                    {
                        MessageEx.ShowWarnMsg("查询应申报清单失败，应申报信息不存在！");
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                { MessageEx.ShowWarnMsg(ex.Message); return false; }
            }
            else
            {
                // The logged message puts the numeric flag in front of the reply value. The user
                // sees the reply value under a fixed heading.
                Log.Error("HttpClient", new Exception((int)JResultMSG.Flag + JResultMSG.Value));
                MessageEx.ShowWarnMsg("接收应申报信息失败\r\n" + JResultMSG.Value);
                return false;
            }
        }
        /// <summary> 
        /// 提取本地数据库中应申报清单，用于显示
        /// </summary>
        /// <returns>是否查询成功</returns>
        public bool SearchYsbxx()
        {
            //查询当月应申报清单
            string YF = DateTime.Now.ToString("yyyyMMdd");
            // YF first holds today in yyyyMMdd form. ND takes characters 0–3 (the year) and YF is
            // cut to characters 4–5 (the zero-padded month), matching the nd and yf columns in the
            // query.
            string ND = YF.Substring(0, 4);
            YF = YF.Substring(4, 2);

            // Selects this taxpayer's rows for the current year and month, leaving out item code
            // 10106 and sorted by item code. The taxpayer id passes through SqlText before being
            // placed inside the quotes.
            List<TS_YSBXX> list_ysbxx = BLLFactory.BLLInstance.CreateTS_YSBXX().GetModelList("djxh='" + SqlText(PublicInfo.Sys_Comp.G3_djxh) + "' and nd = '" + ND + "' and yf = '" + YF + "' and zsxm_dm != '10106' order by zsxm_dm");
            // With no rows, a hint is shown and false is returned before any binding. The grid
            // keeps whatever it showed before.
            if (list_ysbxx.Count == 0)
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("提示", "没有该户的应申报信息！\r\n请等待局端系统应申报清册刷新后，再在客户端提取基础数据！");
                return false;
            }
            List<TS_YSBXX> list_ysbtj = new List<TS_YSBXX>();
            //从本地数据库查询当月应申报清单
            TS_YSBXX ysb = new TS_YSBXX();//初始化
            for (int i = 0; i < list_ysbxx.Count;i++ )
            {
                // A new object is made for each source row, so every entry in the bound list is
                // distinct.
                ysb = new TS_YSBXX()
                {
                    ZSXM_DM = string.Empty,
                    ZSPM_DM = string.Empty,
                    ZSZM_DM = string.Empty,
                    ND = string.Empty,
                    YF = string.Empty,
                    SKSSQQ = string.Empty,
                    SKSSQZ = string.Empty,
                    NSQXDM = string.Empty,
                    SBQX = string.Empty,
                    ZSDLFSDM = string.Empty
                };
                ysb.ZSXM_DM = list_ysbxx[i].ZSXM_DM.ToString();
                
                // Item and sub-item codes become names from the "zspm" and "zszm" code lists. The
                // sub-item column is hidden in the grid, while the item name is shown.
                ysb.ZSPM_DM = BLLFactory.BLLInstance.CreateTS_BB_ComLst().GetModel("zspm", list_ysbxx[i].ZSPM_DM).Name.ToString();
                ysb.ZSZM_DM = BLLFactory.BLLInstance.CreateTS_BB_ComLst().GetModel("zszm", list_ysbxx[i].ZSZM_DM).Name.ToString();
                ysb.ND = list_ysbxx[i].ND.ToString();
                ysb.YF = list_ysbxx[i].YF.ToString();
                ysb.SKSSQQ = list_ysbxx[i].SKSSQQ.ToString();
                ysb.SKSSQZ = list_ysbxx[i].SKSSQZ.ToString();
                ysb.NSQXDM = list_ysbxx[i].NSQXDM.ToString();
                ysb.SBQX = list_ysbxx[i].SBQX.ToString();
                ysb.ZSDLFSDM = list_ysbxx[i].ZSDLFSDM.ToString();
                list_ysbtj.Add(ysb);
            }
            // Binding raises DataBindingComplete, which relabels the item, period and agency codes
            // through the TS_YSBXX branch.
            dgvBXX.DataSource = list_ysbtj;
            return true;
        }

        /// <summary>
        /// Converts any value to text and doubles each single quote so it stays inside a quoted SQL
        /// literal. For example, a'b becomes a''b. A null value gives an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        
        /// <summary>
        ///  生成序号
        /// </summary>
        /// <param name="e"></param>
        /// <param name="dataGridView"></param>
        private void dgvBXX_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Raised after each row is painted, so the number is drawn on top of the row's own
            // painting.
            SetDataGridViewRowXh(e, dgvBXX);
        }
        private void SetDataGridViewRowXh(DataGridViewRowPostPaintEventArgs e, DataGridView dataGridView)
        {
            // Text uses the row-header fore colour and the grid's default cell font. It is drawn
            // 10 pixels right of and 4 pixels below the row's top-left corner, which puts it in
            // the row-header area.
            System.Drawing.SolidBrush solidBrush = new System.Drawing.SolidBrush(dataGridView.RowHeadersDefaultCellStyle.ForeColor);
            // RowIndex counts from 0, so the first row is labelled 1.
            int xh = e.RowIndex + 1;
            e.Graphics.DrawString(xh.ToString(System.Globalization.CultureInfo.CurrentUICulture), dataGridView.DefaultCellStyle.Font, solidBrush, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 4);
        }
    }
}
