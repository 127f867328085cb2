/*
 * Builds XML and SQL requests for cancelling a taxpayer registration, sends them compressed
 * through SxSoapClient.Submit_Request, and turns the answers into form state, print lists or
 * "1"/"0" results. The two save methods fill XML templates from the application folder with values
 * from PublicInfo.Sys_Comp, CnRecords and CnZbRecords. SaveBwData_HXZG_DJ_00862 then passes the
 * server's returned text on to Post_WSZG_info. The query methods send SELECT text to one query
 * service and read each returned jmbaGridlb row through its child elements aa, bb, cc and so on.
 * The print methods map those rows into SW_SX_ZXDJ_CNS lists for frmSX_ZXDJ_BBB_Print. Results
 * travel through form fields such as lcslid, CancellationUuid, authorityText and the Handler*
 * fields, as well as through return values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 注销登记（00862 即办注销、00858 清税证明承诺）
    /// </summary>
    public partial class CancelRegistrationForm : Form
    {
        /// <summary>
        /// 提交00862告知事项信息并回传文书字轨
        /// </summary>
        public string SaveBwData_HXZG_DJ_00862()
        {
            // The result starts at "0" and becomes "1" only after both the registration submit and
            // the follow-up Post_WSZG_info call succeed, so exceptions and rejected submits all
            // return "0".
            string FanHuiJGM = "0";
            string sWord = SxParm.GetTranSeq("0140");
            try
            {
                Sys_Comp myComp = PublicInfo.Sys_Comp;
                // A new flow-instance id is made on every call, 32 hex digits with no hyphens ("N"
                // format), and kept in the form field so later code can read the value that was
                // sent.
                lcslid = Guid.NewGuid().ToString("N");
                XmlDocument yh_beian_xmlDoc = new XmlDocument();
                // The template is resolved against Application.StartupPath; if it is missing or
                // malformed, Load throws and the outer catch returns "0".
                yh_beian_xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_ZXDJ_HXZGDJ00862.xml"));
                XmlNode datasBode = SBBW_XmlOpr.GetNodeByPath(yh_beian_xmlDoc, "taxML");
                datasBode = SBBW_XmlOpr.GetNodeByPath(yh_beian_xmlDoc, "taxML/DJJyzxwsxxVO");
                // Values go into the template's children by position, so the element order of
                // DJJyzxwsxxVO in the template must match indexes 0 to 3, or values land in the
                // wrong fields.
                datasBode.ChildNodes.Item(0).InnerText = myComp.FxDjxh;     //纳税人登记序号(必录)
                datasBode.ChildNodes.Item(1).InnerText = myComp.NSRSBH;     //纳税人识别号(必录)
                datasBode.ChildNodes.Item(2).InnerText = myComp.NSRMC;      //纳税人名称(必录)
                datasBode.ChildNodes.Item(3).InnerText = lcslid;            //流程实例ID(必录提交后返回)
                datasBode = SBBW_XmlOpr.GetNodeByPath(yh_beian_xmlDoc, "taxML/DJJyzxwsxxVO/jyzxjkbtgxxGrid");
                // The template grid holds one row element, which is cloned Count-1 times: for 3
                // records, 2 clones give 3 rows. With zero records neither loop runs and the
                // single template row is sent unchanged.
                for (int i = 1; i < CnRecords.Count; i++)
                {
                    // XmlNode.Clone copies the row with all its child elements, and cloning
                    // happens before any row is filled, so every copy starts from template values.
                    datasBode.AppendChild(datasBode.ChildNodes.Item(0).Clone());
                }
                // Row i is filled from CnRecords[i], so rows and records stay in the same order.
                for (int i = 0; i < CnRecords.Count; i++)
                {
                    datasBode.ChildNodes[i].ChildNodes.Item(0).InnerText = CnRecords[i].jkxmDm.ToString();    //监控项目代码
                    datasBode.ChildNodes[i].ChildNodes.Item(1).InnerText = CnRecords[i].jkxmms.ToString();   //监控项目描述
                    datasBode.ChildNodes[i].ChildNodes.Item(2).InnerText = CnRecords[i].mxxx.ToString();      //明细信息
                }

                string strYhBeian_xml = yh_beian_xmlDoc.InnerXml;
                // The whole XML text is compressed by SB_CompressStr.Compress before submission;
                // the first argument of Submit_Request names the server operation.
                string strToBeian = Pelbevio.eTax.TaxManagement.ClassLib.SB_CompressStr.Compress(yh_beian_xmlDoc.InnerXml);
                SxResult sxr = new SxSoapClient().Submit_Request("SJJZ.DJ.INITANDSAVEGZSXX.Submit", strToBeian);
                if (sxr.Flag == true)
                {

                    // The response replaces the request in the same XmlDocument; only the root's
                    // InnerText is used afterwards.
                    yh_beian_xmlDoc.LoadXml(sxr.Value);
                    XmlElement xmlRoot = yh_beian_xmlDoc.DocumentElement;
                    try
                    {
                        // InnerText joins the text of every descendant of the root, so the whole
                        // response text becomes authorityText.
                        authorityText = xmlRoot.InnerText;
                    }
                    catch
                    {
                        authorityText = "";
                        FanHuiJGM = "0";
                    }

                    // The returned text is sent back through Post_WSZG_info. If that second call
                    // fails, the registration has already been accepted but this method still
                    // returns "0".
                    if (Post_WSZG_info(authorityText) == "1")
                    {
                        FanHuiJGM = "1";
                    }
                }
                else
                {
                    FanHuiJGM = "0";
                }

            }

            catch
            {
                FanHuiJGM = "0";
            }

            return FanHuiJGM;

        }

        /// <summary>
        /// 提交00858清税证明承诺书
        /// </summary>
        public string SaveBwData_HXZG_DJ_00858()
        {
            // Same result convention as the 00862 submit: "0" unless the submission flag comes
            // back true.
            string FanHuiJGM = "0";
            DateTime dt1 = System.DateTime.Now;
            DateTime dt2 = System.DateTime.Now;
            try
            {
                string sWord = SxParm.GetTranSeq("0140");

                Sys_Comp myComp = PublicInfo.Sys_Comp;
                // CancellationUuid is regenerated on each call and stored on the form. SQMBH and
                // CNMBH below are made once per call and written into every grid row, so all rows
                // share those two ids.
                CancellationUuid = Guid.NewGuid().ToString("N");
                string SQMBH = Guid.NewGuid().ToString("N");
                string CNMBH = Guid.NewGuid().ToString("N");
                XmlDocument commondocXmLDoc = new XmlDocument();
                commondocXmLDoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_ZXDJ_HXZGDJ00858.xml"));
                XmlNode datasBode = SBBW_XmlOpr.GetNodeByPath(commondocXmLDoc, "taxML");

                // Children of qszmcnsVO are set by position. Indexes not written here (4, 15 to
                // 18, 22, 23, 27 to 29) keep whatever the template holds.
                datasBode = SBBW_XmlOpr.GetNodeByPath(commondocXmLDoc, "taxML/qszmcnsbd/qszmcnsVO");
                datasBode.ChildNodes.Item(0).InnerText = CancellationUuid;//主表UUID	
                datasBode.ChildNodes.Item(1).InnerText = myComp.FxDjxh;          //登记序号	
                datasBode.ChildNodes.Item(2).InnerText = myComp.NSRMC;
                datasBode.ChildNodes.Item(3).InnerText = myComp.NSRSBH;   //纳税人识别号
                // CnZbRecords[0] must exist: an empty list throws, and the outer catch returns
                // "0". Convert.ToDateTime parses with the current culture, and text it cannot
                // parse also ends in "0".
                dt1 =Convert.ToDateTime( CnZbRecords[0].cnrq.ToString());
                // Whatever form the parsed date had, it is written as four-digit year, two-digit
                // month and two-digit day joined by hyphens.
                datasBode.ChildNodes.Item(5).InnerText =dt1. ToString("yyyy-MM-dd");
                dt2 =Convert.ToDateTime( CnZbRecords[0].cnrqz.ToString());
                datasBode.ChildNodes.Item(6).InnerText =dt2.ToString("yyyy-MM-dd");
                datasBode.ChildNodes.Item(7).InnerText = CnZbRecords[0].jbr.ToString();
                datasBode.ChildNodes.Item(8).InnerText = CnZbRecords[0].jbrzjlx.ToString();
                datasBode.ChildNodes.Item(9).InnerText = CnZbRecords[0].jbrzjhm.ToString();
                // The handler name from jbr is written both here and at index 7.
                datasBode.ChildNodes.Item(10).InnerText = CnZbRecords[0].jbr.ToString();
                // Unlike indexes 5 and 6, cnrq is written here as its raw text without
                // reformatting, and the same holds at indexes 21, 26 and in each grid row.
                datasBode.ChildNodes.Item(11).InnerText = CnZbRecords[0].cnrq.ToString();     //	申请日期	
                datasBode.ChildNodes.Item(12).InnerText = myComp.FxZgswjDm;              //主管税务局
                datasBode.ChildNodes.Item(13).InnerText = myComp.FxZgswjMc;              //主管税务局名称
                // Indexes 14 and 19 are explicitly cleared to empty instead of keeping template
                // content.
                datasBode.ChildNodes.Item(14).InnerText = "";
                datasBode.ChildNodes.Item(19).InnerText = ""; //登记表识别码	
                datasBode.ChildNodes.Item(20).InnerText = myComp.G3_lrrDm;     //录入人
                datasBode.ChildNodes.Item(21).InnerText = CnZbRecords[0].cnrq.ToString();
                datasBode.ChildNodes.Item(24).InnerText = myComp.FxSjgsdq; //税局归属代码
                datasBode.ChildNodes.Item(25).InnerText = "Y"; //流程状态                             
                datasBode.ChildNodes.Item(26).InnerText = CnZbRecords[0].cnrq.ToString();
                datasBode.ChildNodes.Item(30).InnerText = myComp.G3_cwfzrxm;
                datasBode.ChildNodes.Item(31).InnerText = myComp.G3_cwfzrsfzjzlDm;
                datasBode.ChildNodes.Item(32).InnerText = myComp.G3_cwfzrsfzjhm;
                datasBode.ChildNodes.Item(33).InnerText = myComp.G3_fddbrxm;
                datasBode.ChildNodes.Item(34).InnerText = myComp.G3_fddbrsfzjlxDm;
                datasBode.ChildNodes.Item(35).InnerText = myComp.G3_fddbrsfzjhm;

                // This uses the same clone-then-fill pattern as the 00862 grid, one row per
                // CnRecords entry. Indexes 7, 8 and 11 get values that are the same for every row.
                datasBode = SBBW_XmlOpr.GetNodeByPath(commondocXmLDoc, "taxML/qszmcnsbd/wbjsxGrid");
                for (int i = 1; i < CnRecords.Count; i++)
                {
                    datasBode.AppendChild(datasBode.ChildNodes.Item(0).Clone());
                }
                for (int i = 0; i < CnRecords.Count; i++)
                {

                    datasBode.ChildNodes[i].ChildNodes.Item(0).InnerText = SQMBH;
                    datasBode.ChildNodes[i].ChildNodes.Item(1).InnerText = CNMBH;
                    datasBode.ChildNodes[i].ChildNodes.Item(2).InnerText = CnRecords[i].jkxmDm.ToString();
                    datasBode.ChildNodes[i].ChildNodes.Item(3).InnerText = CnRecords[i].jkxmms.ToString();
                    datasBode.ChildNodes[i].ChildNodes.Item(4).InnerText = CnRecords[i].mxxx.ToString();
                    datasBode.ChildNodes[i].ChildNodes.Item(7).InnerText = myComp.G3_lrrDm;     //录入人
                    datasBode.ChildNodes[i].ChildNodes.Item(8).InnerText = CnZbRecords[0].cnrq.ToString();
                    datasBode.ChildNodes[i].ChildNodes.Item(11).InnerText = myComp.FxSjgsdq; //税局归属代码
                }

                string strToBeian_bak = commondocXmLDoc.InnerXml;
                string strToBeian = Pelbevio.eTax.TaxManagement.ClassLib.SB_CompressStr.Compress(commondocXmLDoc.InnerXml);
                SxResult sxr = new SxSoapClient().Submit_Request("SJJZ.DJ.BCQSZNCNS.Submit", strToBeian);

                // Only the submission flag decides the result; the response body is not read.
                if (sxr.Flag == true)
                {
                    FanHuiJGM = "1";

                }
                else
                {
                    FanHuiJGM = "0";
                }

            }

            catch
            {
                FanHuiJGM = "0";
            }

            return FanHuiJGM;

        }

        /// <summary>
        /// 获取办税人姓名及证件
        /// </summary>
        private void Get_bsr_info()
        {
            // my_str_out is shown as the warning in the catch block, and it is set only on the
            // rejected-submit path, just before that path returns.
            string my_str_out = "";
            string strReturn = "";
            try
            {
                XmlDocument my_xmlDoc = new XmlDocument();
                my_xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_BGDJ_CSH_Request.xml"));
                XmlNode datasBode = SBBW_XmlOpr.GetNodeByPath(my_xmlDoc, "taxML");
                // The request carries G3_djxh as the first child of taxML.
                datasBode.ChildNodes.Item(0).InnerText   = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh.ToString();

                string mystrTianxie = my_xmlDoc.InnerXml;
                XmlDocument retdoc = new XmlDocument();

                SxResult sxr = new SxSoapClient().Submit_Request("SJJZ.DJ.BGXMMCX.Commom", Pelbevio.eTax.TaxManagement.ClassLib.SB_CompressStr.Compress(mystrTianxie));
                if (sxr.Flag == true)
                {
                    my_xmlDoc.LoadXml(sxr.Value);
                    XmlElement DocRoot = my_xmlDoc.DocumentElement;
                    // GetElementsByTagName matches at any depth, and each match is processed in
                    // turn, so when several blocks exist the last one's values remain.
                    XmlNodeList ndlist = DocRoot.GetElementsByTagName("bgcxDJSwdjbxxVO");
                    foreach (XmlNode nd in ndlist)
                    {
                        XmlNodeList cs_bsrxm_list = ((XmlElement)nd).GetElementsByTagName("bsrxm");
                        XmlNodeList cs_bsr_zjlx_list = ((XmlElement)nd).GetElementsByTagName("bsrsfzjzlDm");
                        XmlNodeList cs_bsr_zjhm_list = ((XmlElement)nd).GetElementsByTagName("bsrsfzjhm");

                        // Fields are set only when a block has exactly one bsrxm. Otherwise the id
                        // number and type are cleared, while HandlerName keeps its previous value.
                        if (cs_bsrxm_list.Count == 1)
                        {
                            // A missing element makes the list indexer return null, so InnerText
                            // throws and that field alone falls back to "". The three reads are
                            // wrapped separately so one missing element does not clear the others.
                            try
                            {
                                HandlerName = cs_bsrxm_list[0].InnerText;
                            }
                            catch
                            {
                                HandlerName = "";
                            }
                            try
                            {
                                HandlerIdNumber = cs_bsr_zjhm_list[0].InnerText;
                            }
                            catch
                            {
                                HandlerIdNumber = "";
                            }
                            try
                            {
                                HandlerIdType = cs_bsr_zjlx_list[0].InnerText;
                            }
                            catch
                            {
                                HandlerIdType = "";
                            }
                        }
                        else
                        {
                            HandlerIdNumber = "";
                            HandlerIdType = "";
                        }

                    }


                }
                else
                {
                    // A rejected request clears the id fields, shows the server's message text and
                    // returns without touching HandlerName.
                    HandlerIdNumber = "";
                    HandlerIdType = "";

                    MessageEx.ShowWarnMsg(sxr.Value);
                    my_str_out = sxr.Value;
                    return;
                }

            }

            catch
            {
                HandlerIdNumber = "";
                HandlerIdType = "";

                MessageEx.ShowWarnMsg(my_str_out);

            }

        }

        /// <summary>
        /// BBB文书的打印获取
        /// </summary>
        /// <returns></returns>
        private string Get_WS_info_bbb()  //显示文书
        {
            // Returns "1" once the print dialog has been shown. Any exception, including a row
            // missing one of its child elements, leaves it at "0" with no dialog.
            string msg = "0";
            try
            {
                string dyxh = "";
                string WJSXMX = "";
                string JFXMDM = "";
                string JKXMMC = "";
                string XSDZ = "";
                string JFLBDM = "";
                string SWSKFSDM = "";
                string WJSXH = "";
                List<SW_SX_ZXDJ_CNS> tznb_lst = new List<SW_SX_ZXDJ_CNS>();
                StringBuilder sbc = new StringBuilder();

                // The SQL takes, for the current FxDjxh, the gzsxx row with the largest bxh and
                // joins its wjsx and wsg rows. The registration number passes through SqlLiteral
                // so embedded quotes are doubled.
                sbc.Append("select b.wjsxmc,b.wjsxmx,c.wsg,b.wjsx,'','','','' from (select * from sw_sx_gzsxx t where t.bxh=" +
                   "(select max(bxh) from sw_sx_gzsxx where  DJXH ='" + SqlLiteral(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxDjxh) + "' ) ) a,"+
                   "etax.sw_sx_gzsxx_wjsx b,etax.sw_sx_gzsxx_wsg c where a.ywlsh=c.ywlsh and a.bxh=b.bxh");
                StringBuilder sb = new StringBuilder();
                sb.Append(sbc.ToString());
                string strReturn = "";
                // The SELECT text is compressed and sent to the generic query service, and the
                // answer comes back as XML rows.
                SxResult sxr = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom", Pelbevio.eTax.TaxManagement.ClassLib.SB_CompressStr.Compress(sb.ToString()));
                XmlDocument myDoc = new XmlDocument();
                if (sxr.Flag == true)
                {
                    myDoc.LoadXml(sxr.Value);
                    XmlDocument mydocsui = new XmlDocument();
                    mydocsui.LoadXml(sxr.Value);
                    XmlDocument myretdoc = new XmlDocument();
                    myretdoc.InnerXml = mydocsui.InnerXml;

                    XmlNode my_fkxx_data_node = SBBW_XmlOpr.GetNodeByPath(myretdoc, "tiripPackage/returnState/returnMessage");
                    // Rows are read from mydocsui, a second parse of the same response text.
                    XmlElement DocRoot = mydocsui.DocumentElement;
                    XmlNodeList ndlist = DocRoot.GetElementsByTagName("jmbaGridlb");
                    foreach (XmlNode nd in ndlist)
                    {
                        XmlNodeList bg_hh_list = ((XmlElement)nd).GetElementsByTagName("aa");
                        XmlNodeList zdm_list = ((XmlElement)nd).GetElementsByTagName("bb");
                        XmlNodeList bgbz_list = ((XmlElement)nd).GetElementsByTagName("cc");
                        XmlNodeList nsrsbh_list = ((XmlElement)nd).GetElementsByTagName("dd");

                        // Each column is taken from the first aa, bb, cc or dd element under the
                        // row. If one is missing, the indexer returns null and the outer catch
                        // returns "0".
                        WJSXMX = bg_hh_list[0].InnerText;
                        JFXMDM = zdm_list[0].InnerText;
                        JKXMMC = bgbz_list[0].InnerText;
                        XSDZ = nsrsbh_list[0].InnerText;
                        // The literal text "null" or "NULL" in bb, cc or dd becomes an empty
                        // string; aa is used as it comes.
                        if (JFXMDM == "null" || JFXMDM == "NULL")
                        {
                            JFXMDM = "";
                        }
                        if (JKXMMC == "null" || JKXMMC == "NULL")
                        {
                            JKXMMC = "";
                        }
                        if (XSDZ == "null" || XSDZ == "NULL")
                        {
                            XSDZ = "";
                        }


                        if (ndlist.Count >= 0)
                        {
                            SW_SX_ZXDJ_CNS model = new SW_SX_ZXDJ_CNS();

                            // Mapping: cc goes to xh, dd to jkxmDm, aa to jkxmms and bb to mxxx;
                            // every other field is empty.
                            model = new SW_SX_ZXDJ_CNS
                            {
                                xh = JKXMMC,
                                jkxmDm = XSDZ,
                                jkxmlxDm = "",
                                jkxmms = WJSXMX,
                                mxxx = JFXMDM,
                                jkflbz = "",
                                gzsxbz = "",
                                cnsxbz = "",
                                jkjgdm = "",
                                swjglx = "",
                                bz = ""
                            };
                            tznb_lst.Add(model);
                        }

                    }
                    // The dialog is modal, so this method waits until it closes. With zero
                    // returned rows the dialog still opens with an empty list and the method
                    // returns "1".
                    new frmSX_ZXDJ_BBB_Print { lst_cn = tznb_lst, ywlsh = "bbb" }.ShowDialog();

                    msg = "1";
                }



            }
            catch
            {

            }

            return msg;
        }
        /// <summary>
        /// CNS文书的打印获取
        /// </summary>
        /// <returns></returns>
        private string Get_WS_info_cns()  //显示文书
        {
            // Has the same flow and result rules as Get_WS_info_bbb, but works on the pledge
            // tables and reads six columns per row.
            string msg = "0";
            try
            {
                string dyxh = "";
                string CNRQ = "";
                string DEADLINE = "";
                string JFXMDM = "";
                string JKXMMC = "";
                string XSDZ = "";
                string JFLBDM = "";
                string SWSKFSDM = "";
                string WJSXH = "";
                List<SW_SX_ZXDJ_CNS> tznb_lst = new List<SW_SX_ZXDJ_CNS>();
                StringBuilder sbc = new StringBuilder();

                // The SQL selects the SW_SX_QSZMCNS row with the largest bxh for this registration
                // number and joins its SW_SX_QSZMCNS_WJSX rows.
                sbc.Append("select a.cnrq,a.cndqr,b.wjsx,b.wjsxmc,b.wjsxmx,'','','' from (select * from SW_SX_QSZMCNS t where t.bxh=(select max(bxh) from SW_SX_QSZMCNS where  djxh='" + SqlLiteral(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxDjxh) + "' )) a, SW_SX_QSZMCNS_WJSX b where a.bxh=b.bxh ");
                StringBuilder sb = new StringBuilder();
                sb.Append(sbc.ToString());
                string strReturn = "";
                SxResult sxr = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom", Pelbevio.eTax.TaxManagement.ClassLib.SB_CompressStr.Compress(sb.ToString()));
                XmlDocument myDoc = new XmlDocument();
                if (sxr.Flag == true)
                {
                    myDoc.LoadXml(sxr.Value);
                    XmlDocument mydocsui = new XmlDocument();
                    mydocsui.LoadXml(sxr.Value);
                    XmlDocument myretdoc = new XmlDocument();
                    myretdoc.InnerXml = mydocsui.InnerXml;

                    XmlNode my_fkxx_data_node = SBBW_XmlOpr.GetNodeByPath(myretdoc, "tiripPackage/returnState/returnMessage");
                    XmlElement DocRoot = mydocsui.DocumentElement;
                    XmlNodeList ndlist = DocRoot.GetElementsByTagName("jmbaGridlb");
                    foreach (XmlNode nd in ndlist)
                    {
                        XmlNodeList bg_hh_list = ((XmlElement)nd).GetElementsByTagName("aa");
                        XmlNodeList zdm_list = ((XmlElement)nd).GetElementsByTagName("bb");
                        XmlNodeList bgbz_list = ((XmlElement)nd).GetElementsByTagName("cc");
                        XmlNodeList nsrsbh_list = ((XmlElement)nd).GetElementsByTagName("dd");
                        XmlNodeList bgbz_dlrsbh = ((XmlElement)nd).GetElementsByTagName("ee");
                        XmlNodeList bgbz_stdm = ((XmlElement)nd).GetElementsByTagName("ff");
                        // Six elements, aa to ff, are read per row. A row lacking any of them
                        // throws and ends the method with "0".
                        CNRQ = bg_hh_list[0].InnerText;
                        DEADLINE = zdm_list[0].InnerText;
                        JFXMDM = bgbz_list[0].InnerText;
                        JKXMMC = nsrsbh_list[0].InnerText;
                        XSDZ = bgbz_dlrsbh[0].InnerText;
                        JFLBDM = bgbz_stdm[0].InnerText;
                        if (DEADLINE == "null" || DEADLINE == "NULL")
                        {
                            DEADLINE = "";
                        }
                        if (JFXMDM == "null" || JFXMDM == "NULL")
                        {
                            JFXMDM = "";
                        }
                        if (JKXMMC == "null" || JKXMMC == "NULL")
                        {
                            JKXMMC = "";
                        }
                        if (XSDZ == "null" || XSDZ == "NULL")
                        {
                            XSDZ = "";
                        }
                        if (JFLBDM == "null" || JFLBDM == "NULL")
                        {
                            JFLBDM = "";
                        }

                        if (ndlist.Count >= 0)
                        {
                            SW_SX_ZXDJ_CNS model = new SW_SX_ZXDJ_CNS();

                            // Mapping: aa goes to xh, bb to jkxmlxDm, cc to jkxmDm, dd to jkxmms
                            // and ee to mxxx.
                            model = new SW_SX_ZXDJ_CNS
                            {
                                xh = CNRQ,
                                jkxmDm = JFXMDM,
                                jkxmlxDm = DEADLINE,
                                jkxmms = JKXMMC,
                                mxxx = XSDZ,
                                jkflbz = "",
                                gzsxbz = "",
                                cnsxbz = "",
                                jkjgdm = "",
                                swjglx = "",
                                bz = ""
                            };
                            tznb_lst.Add(model);
                        }

                    }
                    // This passes the list tagged "cnb" to the same print form used for the "bbb"
                    // list.
                    new frmSX_ZXDJ_BBB_Print { lst_cn = tznb_lst, ywlsh = "cnb" }.ShowDialog();

                    msg = "1";
                }
            }
            catch
            {

            }

            return msg;
        }
 /// <summary>
 /// CNS文书的打印获取
 /// </summary>
 /// <returns></returns>
        private string Get_WS_info_cns_csh()  //显示文书
        {
            // Runs the same pledge query as Get_WS_info_cns but neither reads rows nor shows a
            // dialog.
            string msg = "0";
            string strReturn = "";
            try
            {
                List<SW_SX_ZXDJ_CNS> tznb_lst = new List<SW_SX_ZXDJ_CNS>();

              StringBuilder sbc = new StringBuilder();
             sbc.Append("select a.cnrq,a.cndqr,b.wjsx,b.wjsxmc,b.wjsxmx,'','','' from (select * from SW_SX_QSZMCNS t where t.bxh=(select max(bxh) from SW_SX_QSZMCNS where  djxh='" + SqlLiteral(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxDjxh) + "' )) a, SW_SX_QSZMCNS_WJSX b where a.bxh=b.bxh ");
                StringBuilder sb = new StringBuilder();
                sb.Append(sbc.ToString());

                SxResult sxr = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom", Pelbevio.eTax.TaxManagement.ClassLib.SB_CompressStr.Compress(sb.ToString()));
                XmlDocument myDoc = new XmlDocument();
                // "1" means only that the query was accepted; a response with zero rows still
                // yields "1".
                if (sxr.Flag == true)
                {//需要打印这份文书
                   msg = "1";
                  
                }
                   


            }
            catch
            {
               
            }

            return msg;
        }
        /// <summary>
        /// 获取完税证明字轨
        /// </summary>
        private void Get_WSZG_info()
        {
            string my_str_out = "";
            string strReturn = "";
            try
            {
                XmlDocument my_xmlDoc = new XmlDocument();
                my_xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_ZXDJ_Get_zg.xml"));
                // Request fields are set by position: tax office code from ZGSWJG, the current
                // four-digit year from the local clock, and a fixed code string.
                XmlNode datasBode = SBBW_XmlOpr.GetNodeByPath(my_xmlDoc, "taxML/cxwszgRequestVO");
                datasBode.ChildNodes.Item(0).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZGSWJG;  //税务机构代码
                datasBode.ChildNodes.Item(1).InnerText = System.DateTime.Now.ToString("yyyy") ;  //年份
                datasBode.ChildNodes.Item(2).InnerText = "BDA0110268";

                string mystrTianxie = my_xmlDoc.InnerXml;
                XmlDocument retdoc = new XmlDocument();

                SxResult sxr = new SxSoapClient().Submit_Request("SJJZ.YSH.ProduceTYWSZG.Commom", Pelbevio.eTax.TaxManagement.ClassLib.SB_CompressStr.Compress(mystrTianxie));
                if (sxr.Flag == true)
                {
                    my_xmlDoc.LoadXml(sxr.Value);
                    XmlElement DocRoot = my_xmlDoc.DocumentElement;
                    // For each wszgGridlb row that has exactly one zg element, authorityText takes
                    // that row's first wszg text, or "" if wszg is missing; the last such row
                    // wins.
                    XmlNodeList ndlist = DocRoot.GetElementsByTagName("wszgGridlb");
                    foreach (XmlNode nd in ndlist)
                    {
                        XmlNodeList wszg_bg_list = ((XmlElement)nd).GetElementsByTagName("zg");
                        XmlNodeList wszg_wh_list = ((XmlElement)nd).GetElementsByTagName("wh");
                        XmlNodeList ls_wszg_list = ((XmlElement)nd).GetElementsByTagName("wszg");
                        XmlNodeList ls_zgswj_list = ((XmlElement)nd).GetElementsByTagName("jgssswjgmc");

                        if (wszg_bg_list.Count == 1)
                        {
                            try
                            {
                                authorityText = ls_wszg_list[0].InnerText;
                            }
                            catch
                            {
                                authorityText = "";
                            }
                        }
                        else
                        {

                        }
                    }
                   
                }
                else
                {
                    // A rejected request clears the handler id fields instead of authorityText,
                    // then shows the server's message.
                    HandlerIdNumber = "";
                    HandlerIdType = "";

                    MessageEx.ShowWarnMsg(sxr.Value);
                    my_str_out = sxr.Value;
                    return;
                }

            }

            catch
            {
                MessageEx.ShowWarnMsg(my_str_out);
            }
          
        }
        /// <summary>
        /// 向后台传输完税证号
        /// </summary>
        /// <param name="poswszg"></param>
        private string Post_WSZG_info(string poswszg)
        {
            // Returns "1" on success and "" otherwise, never "0"; callers compare against "1", so
            // both outcomes and any exception count as failure.
            string msg = "";
            string strReturn = "";
            try
            {
                XmlDocument my_xmlDoc = new XmlDocument();
                my_xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_ZXDJ_Post_zg.xml"));
                XmlNode datasBode = SBBW_XmlOpr.GetNodeByPath(my_xmlDoc, "taxML");
                // The text to post becomes the first child of taxML in the template.
                datasBode.ChildNodes.Item(0).InnerText = poswszg; 

                string mystrTianxie = my_xmlDoc.InnerXml;
                XmlDocument retdoc = new XmlDocument();

                SxResult sxr = new SxSoapClient().Submit_Request("SJJZ.DJ.BCQSZNCNSWSG.Commom", Pelbevio.eTax.TaxManagement.ClassLib.SB_CompressStr.Compress(mystrTianxie));
                if (sxr.Flag == true)
                {
                    msg = "1";
                }
                else
                {

                }

            }

            catch
            {

            }
           
            return msg;
        }

        /// <summary>
        /// 文书打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Any cell still being edited in the spread is ended before the documents are fetched.
            fpSpread1.StopCellEditing();

            // The pledge document is tried first. Because Get_WS_info_cns returns "1" even for
            // zero rows, the bbb document is tried only when that query is rejected or throws, and
            // the warning appears only when both fail.
            if (Get_WS_info_cns() != "1")
            {
                if (Get_WS_info_bbb() != "1")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n没有可以打印的文书。");
                    return;
                }
            }
        }

        /// <summary>
        /// 按档案号获取登记序号
        /// </summary>
        public string Get_djxh()
        {
            // Returns "" when no row or no accepted response comes back, "1" when more than one
            // row matches, and otherwise the single row's aa text.
            string my_str_out = "";
            StringBuilder sbc = new StringBuilder();

            // SxParm.flow picks the database link in the query. The flow "2" branch accepts status
            // code '03' only; the other branch accepts '03' or '06'.
            if (SxParm.flow == "2")
            {
                sbc.Append("select djxh,'','','','','','','' from hx_dj.dj_nsrxx@etaxysc a where a.ssdabh = '" + SqlLiteral(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_ssdabh) + "' and a.nsrzt_dm = '03' ");
            }
            else
            {
                sbc.Append("select djxh,'','','','','','','' from hx_dj.dj_nsrxx@DLK_DSETAX a where a.ssdabh = '" + SqlLiteral(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_ssdabh) + "' and (a.nsrzt_dm = '03' or a.nsrzt_dm = '06' ) ");
            }

            // This method has no try/catch, so a thrown request error or malformed response XML
            // reaches the caller.
            SxResult sxr = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom", Pelbevio.eTax.TaxManagement.ClassLib.SB_CompressStr.Compress(sbc.ToString()));
            if (sxr.Flag == true)
            {
                XmlDocument myDoc = new XmlDocument();
                myDoc.LoadXml(sxr.Value);
                XmlDocument mydocss = new XmlDocument();
                mydocss.InnerXml = myDoc.InnerXml;

                XmlNode my_fkxx_data_node = SBBW_XmlOpr.GetNodeByPath(mydocss, "tiripPackage/returnState/returnMessage");
                XmlElement DocRoot = myDoc.DocumentElement;
                XmlNodeList ndlist = DocRoot.GetElementsByTagName("jmbaGridlb");
                if (ndlist.Count <= 0)
                {
                    my_str_out = "";
                }
                else
                {
                    if (ndlist.Count > 1)
                    {
                        my_str_out = "1";
                    }

                    else
                    {
                        // This loop runs only when exactly one row came back, so it sets
                        // my_str_out once.
                        foreach (XmlNode nd in ndlist)
                        {
                            XmlNodeList strcxm_list = ((XmlElement)nd).GetElementsByTagName("aa");
                            try
                            {
                                my_str_out = strcxm_list[0].InnerText;
                            }
                            catch
                            {
                                my_str_out = "";
                            }
                        }
                    }
                }
            }
            return my_str_out;

        }

        /// <summary>
        /// 转义SQL字符串字面量中的单引号
        /// </summary>
        private static string SqlLiteral(object value)
        {
            // Convert.ToString turns null into an empty string, and each single quote is doubled:
            // "ab'c" becomes "ab''c", so the value stays inside one SQL string literal.
            return Convert.ToString(value).Replace("'", "''");
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call (disposing true), before the
            // base Form releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
