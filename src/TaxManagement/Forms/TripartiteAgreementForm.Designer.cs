using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 涉税事项 三方协议
    /// </summary>
    public partial class TripartiteAgreementForm : Form
    {
        #region 组织新增提交报文
        /// <summary>
        /// 组织新增提交报文
        /// </summary>
        /// <param name="WJXH"></param>
        /// <returns></returns>
        public string Add_Sfxyxx(string WJXH)
        {
            SheetView sheet = fpSpread1.ActiveSheet;
            XmlDocument doc = new XmlDocument();
            string str = "";
            string ssz = "taxML/ZSsfxyVO";
            Sys_Comp comp = PublicInfo.Sys_Comp;
            if (WJXH == "HXZG_ZS_00039")
            {
                //新增
                str = "TaxManagement\\SBMB\\SSSX_WQSFXY_Request.xml";
            }
            else if (WJXH == "HXZG_ZS_00193")
            {
                //修改
                str = "TaxManagement\\SBMB\\SSSX_WQSFXY_Update_SFXYXX_Request.xml";
            }
            else if (WJXH == "HXZG_ZS_00041")
            {
                //审批
                str = "TaxManagement\\SBMB\\SSSX_WQSFXY_Verification_SFXYXX_Request.xml";
            }
            else if (WJXH == "HXZG_ZS_00042")
            {
                //撤销
                str = "TaxManagement\\SBMB\\SSSX_WQSFXY_Revoke_SFXYXX_Request.xml";
            }

            doc.Load(Path.Combine(Application.StartupPath, str));

            XmlNode sonnode = SBBW_XmlOpr.GetNodeByPath(doc, ssz);

            sonnode.ChildNodes[0].InnerText = sheet.Cells[sheet.ActiveRowIndex, 0].Tag != null ? sheet.Cells[sheet.ActiveRowIndex, 0].Tag.ToString() : "";//三方协议uuid
            sonnode.ChildNodes[1].InnerText = TS_SX_TextToCode.TS_ObjectToString(sheet.Cells[sheet.ActiveRowIndex, 15].Value);//批扣标识 
            sonnode.ChildNodes[2].InnerText = comp.G3_djxh;//登记序号
            sonnode.ChildNodes[3].InnerText = sheet.Cells[sheet.ActiveRowIndex, 2].Tag != null ? sheet.Cells[sheet.ActiveRowIndex, 2].Tag.ToString() : ""; //税款所属税务机关
            sonnode.ChildNodes[4].InnerText = sheet.Cells[sheet.ActiveRowIndex, 3].Text.ToString();//三方协议号
            sonnode.ChildNodes[5].InnerText = sheet.Cells[sheet.ActiveRowIndex, 7].Tag.ToString();//银行行别代码
            sonnode.ChildNodes[6].InnerText = sheet.Cells[sheet.ActiveRowIndex, 9].Text.ToString();//签收银行行号
            sonnode.ChildNodes[7].InnerText = sheet.Cells[sheet.ActiveRowIndex, 10].Text.ToString();//开户银行行号
            sonnode.ChildNodes[8].InnerText = sheet.Cells[sheet.ActiveRowIndex, 12].Text.ToString();//经扣账号
            sonnode.ChildNodes[9].InnerText = sheet.Cells[sheet.ActiveRowIndex, 11].Text.ToString();//经扣账号名称
            sonnode.ChildNodes[10].InnerText = sheet.Cells[sheet.ActiveRowIndex, 13].Text.ToString();//三方协议有效期
            sonnode.ChildNodes[11].InnerText = sheet.Cells[sheet.ActiveRowIndex, 5].Tag.ToString() + sheet.Cells[sheet.ActiveRowIndex, 6].Tag.ToString();//行政区划代码 
            sonnode.ChildNodes[12].InnerText = sheet.Cells[sheet.ActiveRowIndex, 8].Tag.ToString();//银行营业网点代码
            sonnode.ChildNodes[13].InnerText = TS_SX_TextToCode.TS_ObjectToString(sheet.Cells[sheet.ActiveRowIndex, 14].Value);//三方协议状态代码
            sonnode.ChildNodes[14].InnerText = sheet.Cells[sheet.ActiveRowIndex, 1].Tag != null ? sheet.Cells[sheet.ActiveRowIndex, 1].Tag.ToString() : "";//三方协议源文信息
            sonnode.ChildNodes[15].InnerText = SxParm.Entry_Clerk.ToString();//操作人
            sonnode.ChildNodes[16].InnerText = "";//备用扩展
            sonnode.ChildNodes[17].InnerText = comp.NSRSBH;//纳税人识别号

            return doc.InnerXml;
        }

        #endregion

        #region 组织作废提交报文
        /// <summary>
        /// 组织作废提交报文
        /// </summary>
        /// <returns></returns>
        public string Tovoid_Sfxyxx()
        {
            SheetView sheet = fpSpread1.ActiveSheet;
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\SSSX_WQSFXY_Tovoid_SFXYXX_Request.xml"));
            XmlNode sonnode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");
            Sys_Comp comp = PublicInfo.Sys_Comp;
            sonnode.ChildNodes[0].InnerText = SxParm.Entry_Clerk.ToString();
            sonnode.ChildNodes[1].InnerText = sheet.Cells[sheet.ActiveRowIndex, 0].Tag.ToString();
            return doc.InnerXml;
        }

        #endregion

        #region 组织下载明细报文
        /// <summary>
        /// 组织下载明细报文
        /// </summary>
        /// <returns></returns>
        public string Select_BW_Sfxyxx()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\SSSX_WQSFXY_Get_SFXYXX_Request.xml"));
            XmlNode sonnode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");
            Sys_Comp comp = PublicInfo.Sys_Comp;
            sonnode.ChildNodes[0].InnerText = comp.G3_djxh;

            return doc.InnerXml;
        }
        #endregion

        #region 数据下载
        /// <summary>
        /// 数据下载
        /// </summary>
        private void Data_Download(string xyzt, string sfxy)
        {
            //请求facade
            #region 组织报文
            Sys_Comp comp = PublicInfo.Sys_Comp;
            string safeXyzt = (xyzt ?? "").Replace("'", "''");
            string safeSfxy = (sfxy ?? "").Replace("'", "''");
            StringBuilder temp = new StringBuilder();
            temp.Append("select t.sfxydjuuid,t.djxh,t.skssswjg_dm,t.sfxyh,t.yhhb_dm,t.yhyywd_dm,t.xzqhsz_dm,t.qsyhhh,t.khyhhh,t.jkzh,");
            temp.Append("t.jkzhmc,t.sfxyzt_dm,t.sfxyyzxx,to_char(t.sfxyyztg_rq,'yyyy-mm-dd') sfxyyztg_rq,t.pkbz ,t.sjtb_sj,t.nsrsbh,");
            temp.Append("'','','','','','','','','' ");
            temp.Append("from hx_zs.zs_sky_sfxy t where t.djxh =" + comp.G3_djxh + " and t.sfxyzt_dm like '%" + safeXyzt + "%' and t.sfxyh like '%" + safeSfxy + "%'");
            #endregion
            #region Facade操作
            SxResult result = new SxSoapClient().Submit_Request("SJJZ.TY.CXJK26.Commom", SB_CompressStr.Compress(temp.ToString()));
            #endregion
            if (result.Flag == true)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(result.Value);
                XmlDocument doc1 = new XmlDocument { InnerXml = doc.InnerXml };
                XmlNode node1 = SBBW_XmlOpr.GetNodeByPath(doc1, "tiripPackage/returnState/returnMessage");
                //返回数据集
                List<SW_SX_WQSFXY> lst_Wqsfxy = new List<SW_SX_WQSFXY>();
                //返回报文
                XmlElement root = doc.DocumentElement;
                XmlNodeList nodelist = root.GetElementsByTagName("tyCx26Gridlb");
                if (nodelist.Count > 0)
                {
                    string sfxydjuuid = "";
                    string djxh = "";
                    string skssswjg_dm = "";
                    string sfxyh = "";
                    string yhhb_dm = "";
                    string yhyywd_dm = "";
                    string xzqhsz_dm = "";
                    string qsyhhh = "";
                    string khyhhh = "";
                    string jkzh = "";
                    string jkzhmc = "";
                    string sfxyzt_dm = "";
                    string sfxyyzxx = "";
                    string sfxyyztg_rq = "";
                    string pkbz = "";
                    string nsrsbh = "";

                    foreach (XmlNode xn in nodelist)
                    {
                        XmlNodeList sfxydjuuid1 = ((XmlElement)xn).GetElementsByTagName("aa");
                        XmlNodeList djxh1 = ((XmlElement)xn).GetElementsByTagName("bb");
                        XmlNodeList skssswjg_dm1 = ((XmlElement)xn).GetElementsByTagName("cc");
                        XmlNodeList sfxyh1 = ((XmlElement)xn).GetElementsByTagName("dd");
                        XmlNodeList yhhb_dm1 = ((XmlElement)xn).GetElementsByTagName("ee");
                        XmlNodeList yhyywd_dm1 = ((XmlElement)xn).GetElementsByTagName("ff");
                        XmlNodeList xzqhsz_dm1 = ((XmlElement)xn).GetElementsByTagName("gg");
                        XmlNodeList qsyhhh1 = ((XmlElement)xn).GetElementsByTagName("hh");
                        XmlNodeList khyhhh1 = ((XmlElement)xn).GetElementsByTagName("ii");
                        XmlNodeList jkzh1 = ((XmlElement)xn).GetElementsByTagName("jj");
                        XmlNodeList jkzhmc1 = ((XmlElement)xn).GetElementsByTagName("kk");
                        XmlNodeList sfxyzt_dm1 = ((XmlElement)xn).GetElementsByTagName("ll");
                        XmlNodeList sfxyyzxx1 = ((XmlElement)xn).GetElementsByTagName("mm");
                        XmlNodeList sfxyyztg_rq1 = ((XmlElement)xn).GetElementsByTagName("nn");
                        XmlNodeList pkbz1 = ((XmlElement)xn).GetElementsByTagName("oo");
                        XmlNodeList nsrsbh1 = ((XmlElement)xn).GetElementsByTagName("qq");

                        sfxydjuuid = sfxydjuuid1.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(sfxydjuuid1[0].InnerText) : "";
                        djxh = djxh1.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(djxh1[0].InnerText) : "";
                        skssswjg_dm = skssswjg_dm1.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(skssswjg_dm1[0].InnerText) : "";
                        sfxyh = sfxyh1.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(sfxyh1[0].InnerText) : "";
                        yhhb_dm = yhhb_dm1.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(yhhb_dm1[0].InnerText) : "";
                        yhyywd_dm = yhyywd_dm1.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(yhyywd_dm1[0].InnerText) : "";
                        xzqhsz_dm = xzqhsz_dm1.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(xzqhsz_dm1[0].InnerText) : "";
                        qsyhhh = qsyhhh1.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(qsyhhh1[0].InnerText) : "";
                        khyhhh = khyhhh1.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(khyhhh1[0].InnerText) : "";
                        jkzh = jkzh1.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(jkzh1[0].InnerText) : "";
                        jkzhmc = jkzhmc1.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(jkzhmc1[0].InnerText) : "";
                        sfxyzt_dm = sfxyzt_dm1.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(sfxyzt_dm1[0].InnerText) : "";
                        sfxyyzxx = sfxyyzxx1.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(sfxyyzxx1[0].InnerText) : "";
                        sfxyyztg_rq = sfxyyztg_rq1.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(sfxyyztg_rq1[0].InnerText) : "";
                        pkbz = pkbz1.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(pkbz1[0].InnerText) : "";
                        nsrsbh = nsrsbh1.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(nsrsbh1[0].InnerText) : "";

                        //实体类
                        SW_SX_WQSFXY SX_WQSFXY = new SW_SX_WQSFXY();
                        SX_WQSFXY = new SW_SX_WQSFXY
                        {
                            sfxydjuuid = sfxydjuuid,
                            djxh = djxh,
                            skssswjgDm = skssswjg_dm,
                            sfxyh = sfxyh,
                            yhhbDm = yhhb_dm,
                            yhyywdDm = yhyywd_dm,
                            xzqhszDm = xzqhsz_dm,
                            qsyhhh = qsyhhh,
                            khyhhh = khyhhh,
                            jkzh = jkzh,
                            jkzhmc = jkzhmc,
                            sfxyztDm = sfxyzt_dm,
                            sfxyyzxx = sfxyyzxx,
                            sfxyyztgRq = sfxyyztg_rq,
                            pkbz = pkbz,
                            nsrsbh = nsrsbh
                        };

                        fpSpread1.StopCellEditing();

                        lst_Wqsfxy.Add(SX_WQSFXY);
                    }
                    this.lst_Wqsfxy_Download = lst_Wqsfxy;


                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示：" + "\r\n\r\n" + "三方协议数据下载失败，请关闭重试！");
                    WaitFormService.CloseWaitForm();
                    this.Button_Enabled();
                }

            }
            else
            {
                MessageEx.ShowWarnMsg(result.Value);
                WaitFormService.CloseWaitForm();
            }
        }
        #endregion

        #region 加载数据到表格中
        /// <summary>
        /// 加载数据到表格中
        /// </summary>
        private void Data_Loading()
        {
            if (lst_Wqsfxy_Download.Count > 0)
            {
                string path = Path.Combine(Application.StartupPath, "TaxManagement\\XMLDB\\XML_TS_SX_ComLst.xml");
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                string path1 = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst.xml");
                XmlDocument doc1 = new XmlDocument();
                doc1.Load(path1);
                Sys_Comp comp = PublicInfo.Sys_Comp;
                this.Delete_All();
                for (int i = 0; i <= lst_Wqsfxy_Download.Count - 1; i++)
                {
                    if (i > 0)
                    {
                        Add_Lin();
                    }
                    fpSpread1.ActiveSheet.Cells[i + 4, 0].Tag = lst_Wqsfxy_Download[i].sfxydjuuid.ToString();//三方协议uuid
                    fpSpread1.ActiveSheet.Cells[i + 4, 0].Text = comp.NSRMC;//纳税人名称
                    fpSpread1.ActiveSheet.Cells[i + 4, 1].Tag = lst_Wqsfxy_Download[i].sfxyyzxx.ToString();//三方协议源文信息
                    fpSpread1.ActiveSheet.Cells[i + 4, 1].Text = lst_Wqsfxy_Download[i].nsrsbh.ToString();//纳税人识别号
                    fpSpread1.ActiveSheet.Cells[i + 4, 2].Tag = lst_Wqsfxy_Download[i].skssswjgDm.ToString();//税款所属税务机关代码
                    fpSpread1.ActiveSheet.Cells[i + 4, 3].Text = lst_Wqsfxy_Download[i].sfxyh.ToString();//三方协议号   
                    fpSpread1.ActiveSheet.Cells[i + 4, 4].Tag = "23";//区划
                    fpSpread1.ActiveSheet.Cells[i + 4, 4].Text = "黑龙江省";//区划
                    if (lst_Wqsfxy_Download[i].xzqhszDm != "")
                    {
                        fpSpread1.ActiveSheet.Cells[i + 4, 5].Tag = lst_Wqsfxy_Download[i].xzqhszDm.Substring(0, 4);//行政区划代码
                    }
                    if (lst_Wqsfxy_Download[i].xzqhszDm != "")
                    {
                        fpSpread1.ActiveSheet.Cells[i + 4, 6].Tag = lst_Wqsfxy_Download[i].xzqhszDm.Substring(4, 2);//行政区划代码
                    }
                    fpSpread1.ActiveSheet.Cells[i + 4, 6].Text = "";
                    fpSpread1.ActiveSheet.Cells[i + 4, 7].Tag = lst_Wqsfxy_Download[i].yhhbDm.ToString();//行别代码暂定
                    fpSpread1.ActiveSheet.Cells[i + 4, 8].Tag = lst_Wqsfxy_Download[i].yhyywdDm.ToString();//银行营业网点代码
                    fpSpread1.ActiveSheet.Cells[i + 4, 9].Text = lst_Wqsfxy_Download[i].qsyhhh.ToString();//签收银行行号
                    fpSpread1.ActiveSheet.Cells[i + 4, 10].Text = lst_Wqsfxy_Download[i].khyhhh.ToString();//开户银行行号
                    fpSpread1.ActiveSheet.Cells[i + 4, 11].Text = lst_Wqsfxy_Download[i].jkzhmc.ToString();//经扣账号名称
                    fpSpread1.ActiveSheet.Cells[i + 4, 12].Text = lst_Wqsfxy_Download[i].jkzh.ToString();//经扣账号
                    fpSpread1.ActiveSheet.Cells[i + 4, 14].Value = lst_Wqsfxy_Download[i].sfxyztDm.ToString();//三方协议状态代码
                    fpSpread1.ActiveSheet.Cells[i + 4, 15].Value = lst_Wqsfxy_Download[i].pkbz.ToString();

                    fpSpread1.ActiveSheet.Cells[i + 4, 13].Text = lst_Wqsfxy_Download[i].sfxyyztgRq != "" ? Convert.ToDateTime(lst_Wqsfxy_Download[i].sfxyyztgRq).ToString("yyyy-MM-dd") : "";//三方协议有效期

                    //获取行政区划
                    foreach (XmlNode xn in doc.ChildNodes[1].ChildNodes)
                    {
                        XmlNode node = (XmlNode)(xn);
                        if (lst_Wqsfxy_Download[i].xzqhszDm != "")
                        {
                            if (node.Attributes["Type"].Value.Trim() == "DM_CKZHB_XZQH_SH" && node.Attributes["Code1"].Value.Trim() == lst_Wqsfxy_Download[i].xzqhszDm.Substring(0, 4))
                            {
                                fpSpread1.ActiveSheet.Cells[i + 4, 5].Text = node.Attributes["Name"].Value.Trim();
                            }
                        }
                    }
                    //获取行别
                    foreach (XmlNode xn in doc.ChildNodes[1].ChildNodes)
                    {
                        XmlNode node = (XmlNode)(xn);
                        if (node.Attributes["Type"].Value.Trim() == "DM_CKZHB_YHHB" && node.Attributes["Code"].Value.Trim() == lst_Wqsfxy_Download[i].yhhbDm)
                        {
                            fpSpread1.ActiveSheet.Cells[i + 4, 7].Text = node.Attributes["Name"].Value.Trim();
                        }
                    }

                    //获取银行营业网点
                    foreach (BankOutletRecord node1 in BankOfficeList)
                    {
                        if (node1.YHYYWD_DM == lst_Wqsfxy_Download[i].yhyywdDm)
                        {
                            fpSpread1.ActiveSheet.Cells[i + 4, 8].Text = node1.YHYYWDMC;
                        }
                    }
                    #region 获取机构（省局单轨制）,（地方主管，总局管理）
                    //省局模式
                    if (SxParm.flow == "1")
                    {
                        foreach (XmlNode xn in doc.ChildNodes[1].ChildNodes)
                        {
                            XmlNode node = (XmlNode)(xn);
                            if (node.Attributes["Type"].Value.Trim() == "DM_GY_SWJG" && node.Attributes["Code1"].Value.Trim() == lst_Wqsfxy_Download[i].skssswjgDm)
                            {
                                fpSpread1.ActiveSheet.Cells[i + 4, 2].Text = node.Attributes["Name"].Value.Trim();
                            }
                        }
                    }
                    else if (SxParm.flow == "2")
                    {
                        foreach (XmlNode xn1 in doc1.ChildNodes[1].ChildNodes)
                        {
                            if (xn1.Attributes["Type"].Value.Trim() == "DM_GY_ZGSWJG_FJ" && xn1.Attributes["Code1"].Value.Trim() == lst_Wqsfxy_Download[i].skssswjgDm)
                            {
                                fpSpread1.ActiveSheet.Cells[i + 4, 2].Text = xn1.Attributes["Name"].Value.Trim();
                            }
                        }
                    }
                    #endregion
                }
            }
        }
        #endregion

        #region 打印
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tsb_Print_Click(object sender, EventArgs e)
        {

            SheetView sheet = fpSpread1.ActiveSheet;
            if (fpSpread1.ActiveSheet.ActiveRowIndex < 4)
            {
                MessageEx.ShowWarnMsg("系统提示：" + "\r\n\r\n" + "请选择有效的数据行！");
            }
            else if (TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 13].Tag) != "")
            {
                MessageEx.ShowWarnMsg("系统提示：" + "\r\n\r\n" + "当前三方协议状态待审批，无法操作！");
            }
            else if (TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 0].Tag) == "")
            {
                MessageEx.ShowWarnMsg("系统提示：" + "\r\n\r\n" + "不能打印未保存的三方协议信息，请确认！");
            }
            else
            {
                Sys_Comp comp = PublicInfo.Sys_Comp;
                #region 组织报文
                StringBuilder temp = new StringBuilder();
                temp.Append(sheet.Cells[sheet.ActiveRowIndex, 2].Tag.ToString());//税款所属税务机关代码
                #endregion

                #region Facade操作
                SxResult result = new SxSoapClient().Submit_Request("SJJZ.TY.QDQZ.Commom", SB_CompressStr.Compress(temp.ToString()));
                #endregion
                if (result.Flag == true)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(result.Value);
                    XmlDocument doc1 = new XmlDocument { InnerXml = doc.InnerXml };
                    XmlNode node1 = SBBW_XmlOpr.GetNodeByPath(doc1, "tiripPackage/returnState/returnMessage");
                    //返回报文
                    XmlElement root = doc.DocumentElement;
                    XmlNodeList nodelist = root.GetElementsByTagName("gdQzGridlb");
                    if (nodelist.Count > 0)
                    {
                        foreach (XmlNode xn in nodelist)
                        {
                            XmlNodeList qzFile = ((XmlElement)xn).GetElementsByTagName("qzFile");
                            Image_Info = qzFile.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(qzFile[0].InnerText) : "";
                        }
                        if (Image_Info == "")
                        {
                            MessageEx.ShowWarnMsg("系统提示：" + "\r\n\r\n" + "获取签章失败，请关闭重新尝试！");
                            return;
                        }
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg("系统提示：" + "\r\n\r\n" + "打印出现错误，签章失败请重新尝试！");

                        return;
                    }
                }
                else
                {
                    MessageEx.ShowWarnMsg(result.Value);
                    return;
                }

                frmSX_WQSFXY_Print sfxy = new frmSX_WQSFXY_Print();

                sfxy.ls_sfxyh = sheet.Cells[sheet.ActiveRowIndex, 3].Text.ToString();
                sfxy.ls_nsrsbh = sheet.Cells[sheet.ActiveRowIndex, 1].Text.ToString();
                sfxy.ls_zhmc = sheet.Cells[sheet.ActiveRowIndex, 11].Text.ToString();
                sfxy.ls_zhzz = sheet.Cells[sheet.ActiveRowIndex, 12].Text.ToString();
                sfxy.ls_khyhhh = sheet.Cells[sheet.ActiveRowIndex, 10].Text.ToString();
                sfxy.ls_qsyhhh = sheet.Cells[sheet.ActiveRowIndex, 9].Text.ToString();
                sfxy.ls_zgswjg = sheet.Cells[sheet.ActiveRowIndex, 2].Text.ToString();
                sfxy.ls_zgswjgDm = sheet.Cells[sheet.ActiveRowIndex, 2].Tag.ToString();
                sfxy.image_info = Image_Info;
                sfxy.ShowDialog();
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }


}
