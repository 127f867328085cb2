/*
 * Loads one out-of-region business activity certificate into the form by making three compressed
 * SxSoapClient calls in a fixed order. The first call, keyed by SessionUuid, returns the
 * certificate's application, service, goods and accepting-office records. The second looks up the
 * taxpayer's registration using the registration number of the first application record. The third
 * sets that record's datasource status to say whether the certificate is already registered. Each
 * XML reply is walked with GetElementsByTagName, each repeated node becomes one model entity, and
 * the lists are stored in form properties before Data_Loading runs. A failed first or second call,
 * or a failed node or region check, shows a warning, disables tsbSave and closes the wait form,
 * while a failed third call only sets the status to "0".
 */
using System;
using System.Xml;
using System.Linq;
using System.Web.UI;
using System.Windows.Forms;
using Spire.Xls;

using Pelbevio.eTax.Common.Utility;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.Collections.Generic;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class OutOfRegionRegistrationForm : Form
    {
                /// <summary>
                /// Loads one out-of-region business activity certificate for the session UUID in
                /// three service calls, in this order: the certificate with its service, goods and
                /// accepting-office records; then the taxpayer's registration details; then whether
                /// the certificate is already registered. Any early exit disables tsbSave and
                /// closes the wait form. Only when every step gets through does Data_Loading run.
                /// </summary>
                private void Initialization_Message() //初始化信息
        {
            // 获取完成经营活动税收管理证明信息及明细信息
            PackData_WBBYDJ_CSH_UUID initPackData;
            // A new request object is built on every load, and only li_uuid is set on it. The
            // query therefore depends on the form's SessionUuid alone, and nothing from an earlier
            // load is reused.
            initPackData = new PackData_WBBYDJ_CSH_UUID();
            initPackData.li_uuid = SessionUuid;

            // The request body is compressed before it is sent. Submit_Request takes the service
            // code and that payload.
            string initBWSR = SB_CompressStr.Compress(initPackData.GetBwData());     //处理需发送的指令

            // A new SxSoapClient is created for this single call and then dropped. The service
            // code string picks the certificate query. When Flag is true, Value holds the reply
            // XML that is parsed below.
            SxResult initApi = new SxSoapClient().Submit_Request("SJJZ.ZM.WCZMUUIDCXZMXX.Commom", initBWSR);  //TCP/IP-接口
            // When Flag is false, Value holds the text shown to the user, and the load stops.
            if (initApi.Flag)
            {
                // LoadXml needs Value to be well-formed XML. It throws otherwise, and this method
                // has no handler around it, so the exception leaves the method before any of the
                // warning paths below run.
                XmlDocument xmlinitDoc = new XmlDocument();
                xmlinitDoc.LoadXml(initApi.Value);
                // A second XmlDocument is built from the same markup, and the return-message node
                // is looked up in it by path. The entity lists below are read from xmlinitDoc, not
                // from this copy.
                XmlDocument xmlinitHSBW = new XmlDocument();
                xmlinitHSBW.InnerXml = xmlinitDoc.InnerXml;      //还水报文
                XmlNode initNoHsBWShow = SBBW_XmlOpr.GetNodeByPath(xmlinitHSBW, "tiripPackage/returnState/returnMessage");

                // There is one list per node kind, and each is filled by its own loop. They are
                // assigned to the form's properties only after all four loops finish. If an
                // exception is thrown partway through, the properties keep the values they held
                // before this call.
                var mSQList = new List<SW_SX_KQYBYDJ_SQBXX>(); //申请信息列表
                var mLWList = new List<SW_SX_KQYBYDJ_LWXX>(); //劳务信息列表
                var mHWList = new List<SW_SX_KQYBYDJ_HWXX>(); //货物信息列表
                var mSLJGList = new List<SW_SX_KQYBYDJ_SLJG>(); //受理机关信息列表                      

                // GetElementsByTagName searches the whole reply at every depth, so each count
                // covers matching elements anywhere in the tree, not only direct children of the
                // root. The tag names are case-sensitive: WcjyzmlwxxGridlb starts with a capital W
                // and wcjyzmhwxxGridlb does not, and each must match the reply exactly to be
                // found.
                XmlElement root = xmlinitDoc.DocumentElement;
                XmlNodeList nodes = root.GetElementsByTagName("zmWcjyhdssglzmxxVO");  //申请信息vo
                XmlNodeList nodes1 = root.GetElementsByTagName("WcjyzmlwxxGridlb"); //劳务信息
                XmlNodeList nodes2 = root.GetElementsByTagName("wcjyzmhwxxGridlb");  //货物信息
                XmlNodeList nodes3 = root.GetElementsByTagName("SwjgVO");  //受理机关列
                // The load stops only when all four node kinds are absent. A reply with any one of
                // them goes on, and the missing lists stay empty.
                if (nodes.Count <= 0 && nodes1.Count <= 0 && nodes2.Count <= 0 && nodes3.Count <= 0)
                {
                    // This is the shared early-exit shape: warn, disable tsbSave, close the wait
                    // form, then return. The return comes before the four lists are stored, so
                    // ApplicationInfoList and the other properties keep whatever they held before.
                    MessageEx.ShowWarnMsg("系统提示：" + "\r\n\r\n" + "获取外出经营活动税收管理证明明细信息子节点失败！");
                    tsbSave.Enabled = false;
                    WaitFormService.CloseWaitForm();
                    return;
                }

                // These locals are reassigned on every pass, either from the node or to "" in the
                // catch, so no value carries over from one node to the next.
                string li_wcjyzmuuid_csj = "";
                string li_djxh_csj = "";
                string li_lcslid_csj = "";
                string li_wcjydxzqhszdm_csj = "";
                string li_wcjyd_csj = "";
                string li_swjgjg_csj = "";
                string li_zg_csj = "";
                string li_nh_csj = "";
                string li_wh_csj = "";
                string li_bylcslid_csj = "";
                string li_wcjyhdssglzmbh_csj = "";
                string li_swdjd_csj = "";
                string li_swdjdswjgyj_csj = "";
                string li_ywcjyhdssglzmbh_csj = "";
                string li_jyfsdmjh_csj = "";
                string li_jdxzdm_csj = "";
                string li_swjgjbrxm_csj = "";
                string li_swjgjbrqzrq_csj = "";
                string li_swjgfzrxm_csj = "";
                string li_swjgfzrqzrq_csj = "";
                string li_wszzrq_csj = "";
                string li_zmyxqxq_csj = "";
                string li_zmyxqxz_csj = "";
                string li_wcjyhtzje_csj = "";
                string li_hxrq_csj = "";
                string li_hxlcslid_csj = "";
                string li_byrq_csj = "";
                string li_ywpzuuid_csj = "";
                string li_zfbz1_csj = "";
                string li_zfrdm_csj = "";
                string li_zfrq1_csj = "";
                string li_lrrdm_csj = "";
                string li_lrrq_csj = "";
                string li_xgrdm_csj = "";
                string li_xgrq_csj = "";
                string li_sjgsdq_csj = "";
                string li_dzwgzbz_csj = "";
                string li_jydswjgdm_csj = "";
                string li_jydswjgmc_csj = "";
                string li_wcjyhdssglzmffdw_csj = "";
                string li_yxbz_csj = "";
                string li_jyfsdmjhmc_csj = "";
                string li_sqr_csj = "";
                string li_wszzgzdm_csj = "";
                string li_sfyjbybz_csj = "";
                string li_swjgmc_csj = "";
                string li_lxr_csj = "";
                string li_lxdh_csj = "";
                string li_wcjyzhydm_csj = "";
                string li_swjglxdh_csj = "";
                string li_htdfnsrsbh_csj = "";
                string li_htdfnsrdjxh_csj = "";
                string li_htdfnsrmc_csj = "";

                // The income-tax authority flag keeps both its raw code and a display name. The
                // name is derived from the code in the try block further down rather than read
                // from the reply.
                string li_qysdsgljgbz_csj = "";
                string li_qysdsgljgbz_mc_csj = "";

                // The cross-region certificate UUID and office code are copied unchanged into
                // kjzmuuid and kjswjgdm on the application entity. If an element is missing, the
                // value is "".
                string li_kjzmuuid_csj = "";
                string li_kjswjgdm_csj = "";

                // The contact and handler fields are copied as plain text. If an element is
                // missing, the value is "".
                string li_lxrsj_csj = "";
                string li_jbr_csj = "";
                string li_jbrsj_csj = "";
                string li_jbrzj_csj = "";


                //明细信息
                string li_lwuuid_csj = "";
                // Service fields use their own _lw_ locals, so they do not clash with application
                // fields of the same XML name.
                string li_wcjyzmuuid_lw_csj = "";
                // Service locals are declared once, outside the service loop, and every one of
                // them is reassigned on each service node. A field missing from one node therefore
                // becomes "" and does not keep the previous node's value.
                string li_djxh_lw_csj = "";
                string li_lcslid_lw_csj = "";
                string li_wcjylwmc_csj = "";
                string li_wcjylwdd_csj = "";
                string li_wcjylwyxqxq_csj = "";
                string li_wcjylwyxqxz_csj = "";
                string li_wcjylwdhtje_csj = "";
                string li_yxbz_lw_csj = "";
                string li_lrrdm_lw_csj = "";
                string li_lrrq_lw_csj = "";
                string li_xgrdm_lw_csj = "";
                string li_xgrq_lw_csj = "";
                string li_sjgsdq_lw_csj = "";

                //子信息
                string li_hwuuid_csj = "";
                // Goods fields use _hw_ locals for the same reason as the service fields.
                string li_wcjyzmuuid_hw_csj = "";
                // Goods locals follow the same pattern: declared once and overwritten on every
                // goods node, either from the element text or with "" in the catch.
                string li_djxh_hw_csj = "";
                string li_lcslid_hw_csj = "";
                string li_wcjyhwmc_csj = "";
                string li_wcjyhwsl_csj = "";
                string li_wcjyhwxsdd_csj = "";
                string li_wcjyhwyxqxq_csj = "";
                string li_wcjyhwyxqxz_csj = "";
                string li_wcjyhwzz_csj = "";
                string li_yxbz_hw_csj = "";
                string li_lrrdm_hw_csj = "";
                string li_lrrq_hw_csj = "";
                string li_xgrdm_hw_csj = "";
                string li_xgrq_hw_csj = "";
                string li_sjgsdq_hw_csj = "";
                // The contract number is read only from goods nodes. The service entity has no
                // matching property.
                string li_htbh_csj = "";

                //受理机关信息
                string li_uuid_slj_csj = "";
                // Accepting-office fields use _slj_ locals, kept apart from the application
                // record's validity dates and office code.
                string li_zmyxqxq_slj_csj = "";
                // The accepting-office validity dates are stored as raw text, while the
                // application record's zmyxqxq and zmyxqxz are rewritten as yyyy-MM-dd. The two
                // pairs can hold the same date in different text forms.
                string li_zmyxqxz_slj_csj = "";
                string li_jydswjgdm_slj_csj = "";
                string li_jydswjgmc_slj_csj = "";
                string li_slrdm_slj_csj = "";
                string li_slrmc_slj_csj = "";
                string li_slswjgdm_slj_csj = "";
                string li_slswjgmc_slj_csj = "";
                string li_slrq_slj_csj = "";

                // xel is the same root element that was queried for the count check. The four
                // lists below repeat those queries, and these are the lists the loops iterate, so
                // the loops see exactly the nodes that were counted.
                XmlElement xel = xmlinitDoc.DocumentElement;                 //取得业务ZM节点
   
                XmlNodeList xnlsqxx = xel.GetElementsByTagName("zmWcjyhdssglzmxxVO");  //检索外出经营活动税收管理证明-申请信息-
                XmlNodeList xnlwcjylwxxGridlb = xel.GetElementsByTagName("WcjyzmlwxxGridlb");  //检索外出经营活动税收管理证明-明细信息-
                XmlNodeList xnlwcjyhwxxGridlb = xel.GetElementsByTagName("wcjyzmhwxxGridlb");  //检索外出经营活动税收管理证明-明细信息-
                XmlNodeList xnljff = xel.GetElementsByTagName("SwjgVO");  //检索受理机关
                // These loop variables are declared once and reassigned on each pass. The cast to
                // XmlElement inside each loop cannot fail, because GetElementsByTagName returns
                // only element nodes.
                XmlNode xnsqxx;
                XmlNode xnwcjylwxxGridlb;
                XmlNode xnwcjyhwxxGridlb;
                XmlNode xnjff;

                //获取申请信息节点
                foreach (object item in xnlsqxx)
                {
                    // Each pass handles one application node. Every field lookup below is scoped
                    // to this node's subtree, so values are never taken from another application
                    // node.
                    xnsqxx = (XmlNode)item;

                    // GetElementsByTagName searches all descendants, so [0] takes the first
                    // element with that name anywhere below this node. When an element is absent,
                    // indexing throws inside each try and the field becomes "". The expiry,
                    // validity, write-off, spare, entry and modification dates are parsed and
                    // rewritten as yyyy-MM-dd; a value that does not parse also becomes "".
                    XmlNodeList xnlwcjyzmuuid_csj = ((XmlElement)xnsqxx).GetElementsByTagName("wcjyzmuuid"); //外出经营活动税收管理证明uuid
                    XmlNodeList xnldjxh_csj = ((XmlElement)xnsqxx).GetElementsByTagName("djxh"); //登记序号
                    XmlNodeList xnllcslid_csj = ((XmlElement)xnsqxx).GetElementsByTagName("lcslid"); //流程实例id
                    XmlNodeList xnlwcjydxzqhszDm_csj = ((XmlElement)xnsqxx).GetElementsByTagName("wcjydxzqhszDm"); //外出经营地行政区划上级代码
                    XmlNodeList xnlwcjyd_csj = ((XmlElement)xnsqxx).GetElementsByTagName("wcjyd"); //外出经营地
                    XmlNodeList xnlswjgjg_csj = ((XmlElement)xnsqxx).GetElementsByTagName("swjgjg"); //税务机关机关
                    XmlNodeList xnlzg_csj = ((XmlElement)xnsqxx).GetElementsByTagName("zg"); //年
                    XmlNodeList xnlnh_csj = ((XmlElement)xnsqxx).GetElementsByTagName("nh");//月
                    XmlNodeList xnlwh_csj = ((XmlElement)xnsqxx).GetElementsByTagName("wh"); //日
                    XmlNodeList xnlbylcslid = ((XmlElement)xnsqxx).GetElementsByTagName("bylcslid"); //备用流程实例id
                    XmlNodeList xnlwcjyhdssglzmbh_csj = ((XmlElement)xnsqxx).GetElementsByTagName("wcjyhdssglzmbh"); //外出经营活动税收管理证明编号
                    XmlNodeList xnlswdjd_csj = ((XmlElement)xnsqxx).GetElementsByTagName("swdjd"); //税务登记地
                    XmlNodeList xnlswdjdswjgyj_csj = ((XmlElement)xnsqxx).GetElementsByTagName("swdjdswjgyj"); //税务登记地税务机关意见
                    XmlNodeList xnlywcjyhdssglzmbh_csj = ((XmlElement)xnsqxx).GetElementsByTagName("ywcjyhdssglzmbh"); //原外出经营活动税收管理证明编号
                    XmlNodeList xnljyfsdmjh_csj = ((XmlElement)xnsqxx).GetElementsByTagName("jyfsdmjh"); //经营方式多门结合
                    XmlNodeList xnljdxzDm_csj = ((XmlElement)xnsqxx).GetElementsByTagName("jdxzDm"); //管理类型
                    XmlNodeList xnlswjgjbrxm_csj = ((XmlElement)xnsqxx).GetElementsByTagName("swjgjbrxm"); //税务机关经办人姓名
                    XmlNodeList xnlswjgjbrqzrq_csj = ((XmlElement)xnsqxx).GetElementsByTagName("swjgjbrqzrq"); //税务机关经办人签章日期
                    XmlNodeList xnlswjgfzrxm_csj = ((XmlElement)xnsqxx).GetElementsByTagName("swjgfzrxm"); //税务机关负责人姓名
                    XmlNodeList xnlswjgfzrqzrq_csj = ((XmlElement)xnsqxx).GetElementsByTagName("swjgfzrqzrq"); //税务机关负责人签章日期
                    // Both validity dates are searched at any depth under the application node. If
                    // several elements share the name, [0] is the first in document order.
                    XmlNodeList xnlzmyxqxq_csj = ((XmlElement)xnsqxx).GetElementsByTagName("zmyxqxq"); //经营活动有效期-起
                    XmlNodeList xnlzmyxqxz_csj = ((XmlElement)xnsqxx).GetElementsByTagName("zmyxqxz"); //经营活动有效期-止
                    // For the reformatted dates, Convert.ToDateTime parses with the current
                    // culture and ToString keeps only year, month and day. Any time of day in the
                    // text is dropped, and text that does not parse falls into the catch and
                    // becomes "".
                    XmlNodeList xnlwszzrq_csj = ((XmlElement)xnsqxx).GetElementsByTagName("wszzrq"); //外事证照到期日期
                    XmlNodeList xnlwcjyhtzje_csj = ((XmlElement)xnsqxx).GetElementsByTagName("wcjyhtzje"); //外出经营活动合同总金额
                    XmlNodeList xnlhxrq_csj = ((XmlElement)xnsqxx).GetElementsByTagName("hxrq"); //核销日期
                    XmlNodeList xnlhxlcslid_csj = ((XmlElement)xnsqxx).GetElementsByTagName("hxlcslid"); //核销流程实例id
                    XmlNodeList xnlbyrq_csj = ((XmlElement)xnsqxx).GetElementsByTagName("byrq"); //备用日期
                    XmlNodeList xnlywpzuuid_csj = ((XmlElement)xnsqxx).GetElementsByTagName("ywpzuuid"); //原外出经营活动涉税证明uuid
                    XmlNodeList xnlzfbz1_csj = ((XmlElement)xnsqxx).GetElementsByTagName("zfbz1"); //作废标志
                    XmlNodeList xnlzfrDm_csj = ((XmlElement)xnsqxx).GetElementsByTagName("zfrDm"); //作废人代码
                    XmlNodeList xnlzfrq1_csj = ((XmlElement)xnsqxx).GetElementsByTagName("zfrq1"); //作废日期
                    XmlNodeList xnllrrDm_csj = ((XmlElement)xnsqxx).GetElementsByTagName("lrrDm"); //录入人代码
                    XmlNodeList xnllrrq_csj = ((XmlElement)xnsqxx).GetElementsByTagName("lrrq"); //录入日期
                    XmlNodeList xnlxgrDm_csj = ((XmlElement)xnsqxx).GetElementsByTagName("xgrDm"); //修改人代码
                    XmlNodeList xnlxgrq_csj = ((XmlElement)xnsqxx).GetElementsByTagName("xgrq"); //修改日期
                    XmlNodeList xnlsjgsdq_csj = ((XmlElement)xnsqxx).GetElementsByTagName("sjgsdq"); //数据归属地区
                    XmlNodeList xnldzwgzbz_csj = ((XmlElement)xnsqxx).GetElementsByTagName("dzwgzbz"); //电子外管证标志
                    XmlNodeList xnljydswjgDm_csj = ((XmlElement)xnsqxx).GetElementsByTagName("jydswjgDm"); //经营地税务机关代码
                    XmlNodeList xnljydswjgmc_csj = ((XmlElement)xnsqxx).GetElementsByTagName("jydswjgmc"); //经营地税务机关名称
                    XmlNodeList xnlwcjyhdssglzmffdw_csj = ((XmlElement)xnsqxx).GetElementsByTagName("wcjyhdssglzmffdw"); //外出经营活动税收管理证明发放单位
                    XmlNodeList xnlyxbz_csj = ((XmlElement)xnsqxx).GetElementsByTagName("yxbz"); //有效标志
                    XmlNodeList xnljyfsdmjhmc_csj = ((XmlElement)xnsqxx).GetElementsByTagName("jyfsdmjhmc"); //经营方式多门结合名称
                    XmlNodeList xnlsqr_csj = ((XmlElement)xnsqxx).GetElementsByTagName("sqr"); //申请人
                    XmlNodeList xnlwszzgzDm_csj = ((XmlElement)xnsqxx).GetElementsByTagName("wszzgzDm"); //外事证照国籍代码
                    XmlNodeList xnlsfyjbybz_csj = ((XmlElement)xnsqxx).GetElementsByTagName("sfyjbybz"); //是否延接本年度
                    XmlNodeList xnlswjgmc_csj = ((XmlElement)xnsqxx).GetElementsByTagName("swjgmc"); //税务机关名称
                    XmlNodeList xnllxr_csj = ((XmlElement)xnsqxx).GetElementsByTagName("lxr"); //联系人
                    XmlNodeList xnllxdh_csj = ((XmlElement)xnsqxx).GetElementsByTagName("lxdh"); //联系电话
                    XmlNodeList xnlwcjyzhydm_csj = ((XmlElement)xnsqxx).GetElementsByTagName("wcjyzhyDm"); //外出经营组合业代码
                    XmlNodeList xnlswjglxdh_csj = ((XmlElement)xnsqxx).GetElementsByTagName("swjglxdh"); //税务机关联系电话
                    XmlNodeList xnlhtdfnsrsbh_csj = ((XmlElement)xnsqxx).GetElementsByTagName("htdfnsrsbh"); //合同对方纳税人识别号
                    XmlNodeList xnlhtdfnsrdjxh_csj = ((XmlElement)xnsqxx).GetElementsByTagName("htdfnsrdjxh"); //合同对方纳税人登记序号
                    XmlNodeList xnlhtdfnsrmc_csj = ((XmlElement)xnsqxx).GetElementsByTagName("htdfnsrmc"); //合同对方纳税人名称

                    // Only this element feeds the income-tax flag. Its text decides the display
                    // name assigned in the try block further down.
                    XmlNodeList xnlqysdsgljgbz_csj = ((XmlElement)xnsqxx).GetElementsByTagName("qysdsgljgbz"); //企业所得税管理机关标志

                    // The cross-region certificate fields are looked up by their own tag names
                    // under the same application node.
                    XmlNodeList xnlkjzm_csj = ((XmlElement)xnsqxx).GetElementsByTagName("kjzmuuid"); //跨区域证明uuid
                    XmlNodeList xnlkjswjg_csj = ((XmlElement)xnsqxx).GetElementsByTagName("kjswjgDm"); //跨区域税务机关代码

                    XmlNodeList xnllxrsj_csj = ((XmlElement)xnsqxx).GetElementsByTagName("lxrsj"); //联系人手机
                    XmlNodeList xnljbr_csj = ((XmlElement)xnsqxx).GetElementsByTagName("jbr"); //经办人
                    XmlNodeList xnljbrsj_csj = ((XmlElement)xnsqxx).GetElementsByTagName("jbrsj"); //经办人手机
                    XmlNodeList xnljbrzj_csj = ((XmlElement)xnsqxx).GetElementsByTagName("jbrzj"); //经办人证件


                    //外出经营活动税收管理证明uuid
                    li_wcjyzmuuid_csj = xnlwcjyzmuuid_csj[0].InnerText;
                    if (SessionUuid == "" || SessionUuid == string.Empty)
                    {
                        MessageEx.ShowWarnMsg("系统提示：" + "\r\n\r\n" + "没有查询到有效的外出经营活动税收管理明细信息！");
                        return;
                    }

                    // 登记序号(>非空)
                    try { li_djxh_csj = xnldjxh_csj[0].InnerText; }
                    catch { li_djxh_csj = ""; }
                    // 流程实例ID(>非空)
                    try { li_lcslid_csj = xnllcslid_csj[0].InnerText; }
                    catch { li_lcslid_csj = ""; }
                    // 外出经营地行政区划上级代码
                    try { li_wcjydxzqhszdm_csj = xnlwcjydxzqhszDm_csj[0].InnerText; }
                    catch { li_wcjydxzqhszdm_csj = ""; }
                    // 外出经营地
                    try { li_wcjyd_csj = xnlwcjyd_csj[0].InnerText; }
                    catch { li_wcjyd_csj = ""; }
                    // 税务机关机关
                    try { li_swjgjg_csj = xnlswjgjg_csj[0].InnerText; }
                    catch { li_swjgjg_csj = ""; }
                    // 年
                    try { li_zg_csj = xnlzg_csj[0].InnerText; }
                    catch { li_zg_csj = ""; }
                    // 月
                    try { li_nh_csj = xnlnh_csj[0].InnerText; }
                    catch { li_nh_csj = ""; }
                    // 日
                    try { li_wh_csj = xnlwh_csj[0].InnerText; }
                    catch { li_wh_csj = ""; }
                    // 备用流程实例ID
                    try { li_bylcslid_csj = xnlbylcslid[0].InnerText; }
                    catch { li_bylcslid_csj = ""; }
                    // 外出经营活动税收管理证明编号
                    try { li_wcjyhdssglzmbh_csj = xnlwcjyhdssglzmbh_csj[0].InnerText; }
                    catch { li_wcjyhdssglzmbh_csj = ""; }
                    // 税务登记地
                    try { li_swdjd_csj = xnlswdjd_csj[0].InnerText; }
                    catch { li_swdjd_csj = ""; }
                    // 经管地税务机关意见
                    try { li_swdjdswjgyj_csj = xnlswdjdswjgyj_csj[0].InnerText; }
                    catch { li_swdjdswjgyj_csj = ""; }
                    // 原外出经营活动税收管理证明编号
                    try { li_ywcjyhdssglzmbh_csj = xnlywcjyhdssglzmbh_csj[0].InnerText; }
                    catch { li_ywcjyhdssglzmbh_csj = ""; }
                    // 经营方式加号
                    try { li_jyfsdmjh_csj = xnljyfsdmjh_csj[0].InnerText; }
                    catch { li_jyfsdmjh_csj = ""; }
                    // 经营地行政区划上级代码
                    try { li_jdxzdm_csj = xnljdxzDm_csj[0].InnerText; }
                    catch { li_jdxzdm_csj = ""; }
                    // 税务机关经办人姓名
                    try { li_swjgjbrxm_csj = xnlswjgjbrxm_csj[0].InnerText; }
                    catch { li_swjgjbrxm_csj = ""; }
                    // 税务机关经办人签章日期
                    try { li_swjgjbrqzrq_csj = xnlswjgjbrqzrq_csj[0].InnerText; }
                    catch { li_swjgjbrqzrq_csj = ""; }
                    // 税务机关负责人姓名
                    try { li_swjgfzrxm_csj = xnlswjgfzrxm_csj[0].InnerText; }
                    catch { li_swjgfzrxm_csj = ""; }
                    // 税务机关负责人签章日期
                    try { li_swjgfzrqzrq_csj = xnlswjgfzrqzrq_csj[0].InnerText; }
                    catch { li_swjgfzrqzrq_csj = ""; }
                    // 外事证件到期日期
                    try { li_wszzrq_csj = System.Convert.ToDateTime(xnlwszzrq_csj[0].InnerText).ToString("yyyy-MM-dd"); }
                    catch { li_wszzrq_csj = ""; }
                    // 验证有效期起
                    try { li_zmyxqxq_csj = System.Convert.ToDateTime(xnlzmyxqxq_csj[0].InnerText).ToString("yyyy-MM-dd"); }
                    catch { li_zmyxqxq_csj = ""; }
                    // 验证有效期止
                    try { li_zmyxqxz_csj = System.Convert.ToDateTime(xnlzmyxqxz_csj[0].InnerText).ToString("yyyy-MM-dd"); }
                    catch { li_zmyxqxz_csj = ""; }
                    // 外出经营活动合同总金额
                    try { li_wcjyhtzje_csj = xnlwcjyhtzje_csj[0].InnerText; }
                    catch { li_wcjyhtzje_csj = ""; }
                    // 核销日期
                    try { li_hxrq_csj = System.Convert.ToDateTime(xnlhxrq_csj[0].InnerText).ToString("yyyy-MM-dd"); }
                    catch { li_hxrq_csj = ""; }
                    // 核销流程实例ID
                    try { li_hxlcslid_csj = xnlhxlcslid_csj[0].InnerText; }
                    catch { li_hxlcslid_csj = ""; }
                    // 备用日期
                    try { li_byrq_csj = System.Convert.ToDateTime(xnlbyrq_csj[0].InnerText).ToString("yyyy-MM-dd"); }
                    catch { li_byrq_csj = ""; }
                    // 原外出经营活动税收管理uuid
                    try { li_ywpzuuid_csj = xnlywpzuuid_csj[0].InnerText; }
                    catch { li_ywpzuuid_csj = ""; }
                    // 作废标志
                    try { li_zfbz1_csj = xnlzfbz1_csj[0].InnerText; }
                    catch { li_zfbz1_csj = ""; }
                    // 作废人代码
                    try { li_zfrdm_csj = xnlzfrDm_csj[0].InnerText; }
                    catch { li_zfrdm_csj = ""; }
                    // 作废日期
                    try { li_zfrq1_csj = xnlzfrq1_csj[0].InnerText; }
                    catch { li_zfrq1_csj = ""; }
                    // 录入人代码
                    try { li_lrrdm_csj = xnllrrDm_csj[0].InnerText; }
                    catch { li_lrrdm_csj = ""; }
                    // 录入日期
                    try { li_lrrq_csj = System.Convert.ToDateTime(xnllrrq_csj[0].InnerText).ToString("yyyy-MM-dd"); }
                    catch { li_lrrq_csj = ""; }
                    // 修改人代码
                    try { li_xgrdm_csj = xnlxgrDm_csj[0].InnerText; }
                    catch { li_xgrdm_csj = ""; }
                    // 修改日期
                    try { li_xgrq_csj = System.Convert.ToDateTime(xnlxgrq_csj[0].InnerText).ToString("yyyy-MM-dd"); }
                    catch { li_xgrq_csj = ""; }
                    // 数据归属地区
                    try { li_sjgsdq_csj = xnlsjgsdq_csj[0].InnerText; }
                    catch { li_sjgsdq_csj = ""; }
                    // 电子外管证标识
                    try { li_dzwgzbz_csj = xnldzwgzbz_csj[0].InnerText; }
                    catch { li_dzwgzbz_csj = ""; }
                    // 经营地税务机关代码
                    try { li_jydswjgdm_csj = xnljydswjgDm_csj[0].InnerText; }
                    catch { li_jydswjgdm_csj = ""; }
                    // 经营地税务机关名称
                    try { li_jydswjgmc_csj = xnljydswjgmc_csj[0].InnerText; }
                    catch { li_jydswjgmc_csj = ""; }
                    // 外出经营活动税收管理发放单位
                    try { li_wcjyhdssglzmffdw_csj = xnlwcjyhdssglzmffdw_csj[0].InnerText; }
                    catch { li_wcjyhdssglzmffdw_csj = ""; }
                    // 有效标识
                    try { li_yxbz_csj = xnlyxbz_csj[0].InnerText; }
                    catch { li_yxbz_csj = ""; }
                    // 经营方式多门结合名称
                    try { li_jyfsdmjhmc_csj = xnljyfsdmjhmc_csj[0].InnerText; }
                    catch { li_jyfsdmjhmc_csj = ""; }
                    // 申请人
                    try { li_sqr_csj = xnlsqr_csj[0].InnerText; }
                    catch { li_sqr_csj = ""; }
                    // 外事证照国籍代码
                    try { li_wszzgzdm_csj = xnlwszzgzDm_csj[0].InnerText; }
                    catch { li_wszzgzdm_csj = ""; }
                    // 是否延接本年度
                    try { li_sfyjbybz_csj = xnlsfyjbybz_csj[0].InnerText; }
                    catch { li_sfyjbybz_csj = ""; }
                    // 税务机关名称
                    try { li_swjgmc_csj = xnlswjgmc_csj[0].InnerText; }
                    catch { li_swjgmc_csj = ""; }
                    // 联系人
                    try { li_lxr_csj = xnllxr_csj[0].InnerText; }
                    catch { li_lxr_csj = ""; }

                    // 联系电话
                    try { li_lxdh_csj = xnllxdh_csj[0].InnerText; }
                    catch { li_lxdh_csj = ""; }

                    // 外出经营组合业代码
                    try { li_wcjyzhydm_csj = xnlwcjyzhydm_csj[0].InnerText; }
                    catch { li_wcjyzhydm_csj = ""; }
                    // 税务机关联系电话
                    try { li_swjglxdh_csj = xnlswjglxdh_csj[0].InnerText; }
                    catch { li_swjglxdh_csj = ""; }
                    // 合同对方纳税人识别号
                    try { li_htdfnsrsbh_csj = xnlhtdfnsrsbh_csj[0].InnerText; }
                    catch { li_htdfnsrsbh_csj = ""; }
                    // 合同对方纳税人登记序号
                    try { li_htdfnsrdjxh_csj = xnlhtdfnsrdjxh_csj[0].InnerText; }
                    catch { li_htdfnsrdjxh_csj = ""; }
                    // 合同对方纳税人名称
                    try { li_htdfnsrmc_csj = xnlhtdfnsrmc_csj[0].InnerText; }
                    catch { li_htdfnsrmc_csj = ""; }

                    // 企业所得税管理机关标志
                    try
                    { 
                        li_qysdsgljgbz_csj = xnlqysdsgljgbz_csj[0].InnerText;

                        // The flag maps "1" to 国税 and "2" to 地税. Any other value, including an
                        // empty element, gives 无企业所得税.
                        if (li_qysdsgljgbz_csj == "1")
                        {
                            li_qysdsgljgbz_mc_csj = "国税";
                        }
                        else if (li_qysdsgljgbz_csj == "2")
                        {
                            li_qysdsgljgbz_mc_csj = "地税";
                        }
                        else
                        {
                            li_qysdsgljgbz_mc_csj = "无企业所得税";
                        }
                    }
                    catch
                    {
                        // When the element is missing, the code is left empty but the display name
                        // is still set, to 无企业所得税.
                        li_qysdsgljgbz_csj = "";
                        li_qysdsgljgbz_mc_csj = "无企业所得税";
                    }   
                    
                    // 跨区域证明uuid
                    try { li_kjzmuuid_csj = xnlkjzm_csj[0].InnerText; }
                    catch { li_kjzmuuid_csj = ""; }

                    // 跨区域税务机关代码
                    try { li_kjswjgdm_csj = xnlkjswjg_csj[0].InnerText; }
                    catch { li_kjswjgdm_csj = ""; }

                    // 联系人手机
                    try { li_lxrsj_csj = xnllxrsj_csj[0].InnerText; }
                    catch { li_lxrsj_csj = ""; }

                    // 经办人
                    try { li_jbr_csj = xnljbr_csj[0].InnerText; }
                    catch { li_jbr_csj = ""; }

                    // 经办人手机
                    try { li_jbrsj_csj = xnljbrsj_csj[0].InnerText; }
                    catch { li_jbrsj_csj = ""; }

                    // 经办人证件
                    try { li_jbrzj_csj = xnljbrzj_csj[0].InnerText; }
                    catch { li_jbrzj_csj = ""; }

                    // One application entity is built per zmWcjyhdssglzmxxVO node. Its fields are
                    // copied one to one from the locals read above.
                    SW_SX_KQYBYDJ_SQBXX mSQj = new SW_SX_KQYBYDJ_SQBXX();
                    // The initializer copies each local into the property with the matching base
                    // name. Properties it does not name, such as datasource, keep their defaults
                    // until the status query further down sets datasource on the first record.
                    // qysdsgljgbz_mc is the only value here that is computed rather than read from
                    // the reply.
                    mSQj = new SW_SX_KQYBYDJ_SQBXX()
                    {
                        wcjyzmuuid = li_wcjyzmuuid_csj,
                        djxh = li_djxh_csj,
                        lcslid = li_lcslid_csj,
                        wcjydxzqhszdm = li_wcjydxzqhszdm_csj,
                        wcjyd = li_wcjyd_csj,
                        swjgjg = li_swjgjg_csj,
                        zg = li_zg_csj,
                        nh = li_nh_csj,
                        wh = li_wh_csj,
                        bylcslid = li_bylcslid_csj,
                        wcjyhdssglzmbh = li_wcjyhdssglzmbh_csj,
                        swdjd = li_swdjd_csj,
                        swdjdswjgyj = li_swdjdswjgyj_csj,
                        ywcjyhdssglzmbh = li_ywcjyhdssglzmbh_csj,
                        jyfsdmjh = li_jyfsdmjh_csj,
                        jdxzdm = li_jdxzdm_csj,
                        swjgjbrxm = li_swjgjbrxm_csj,
                        swjgjbrqzrq = li_swjgjbrqzrq_csj,
                        swjgfzrxm = li_swjgfzrxm_csj,
                        swjgfzrqzrq = li_swjgfzrqzrq_csj,
                        wszzrq = li_wszzrq_csj,
                        zmyxqxq = li_zmyxqxq_csj,
                        zmyxqxz = li_zmyxqxz_csj,
                        wcjyhtzje = li_wcjyhtzje_csj,
                        hxrq = li_hxrq_csj,
                        hxlcslid = li_hxlcslid_csj,
                        byrq = li_byrq_csj,
                        ywpzuuid = li_ywpzuuid_csj,
                        zfbz1 = li_zfbz1_csj,
                        zfrdm = li_zfrdm_csj,
                        zfrq1 = li_zfrq1_csj,
                        lrrdm = li_lrrdm_csj,
                        lrrq = li_lrrq_csj,
                        xgrdm = li_xgrdm_csj,
                        xgrq = li_xgrq_csj,
                        sjgsdq = li_sjgsdq_csj,
                        dzwgzbz = li_dzwgzbz_csj,
                        jydswjgdm = li_jydswjgdm_csj,
                        jydswjgmc = li_jydswjgmc_csj,
                        wcjyhdssglzmffdw = li_wcjyhdssglzmffdw_csj,
                        yxbz = li_yxbz_csj,
                        jyfsdmjhmc = li_jyfsdmjhmc_csj,
                        sqr = li_sqr_csj,
                        wszzgzdm = li_wszzgzdm_csj,
                        sfyjbybz = li_sfyjbybz_csj,
                        swjgmc = li_swjgmc_csj,
                        lxr = li_lxr_csj,
                        lxdh = li_lxdh_csj,
                        wcjyzhydm = li_wcjyzhydm_csj,
                        swjglxdh = li_swjglxdh_csj,
                        htdfnsrsbh = li_htdfnsrsbh_csj,
                        htdfnsrdjxh = li_htdfnsrdjxh_csj,
                        htdfnsrmc = li_htdfnsrmc_csj,

                        qysdsgljgbz = li_qysdsgljgbz_csj,
                        qysdsgljgbz_mc = li_qysdsgljgbz_mc_csj,

                        kjzmuuid = li_kjzmuuid_csj,
                        kjswjgdm = li_kjswjgdm_csj,

                        lxrsj = li_lxrsj_csj,
                        jbr = li_jbr_csj,
                        jbrsj = li_jbrsj_csj,
                        jbrzj = li_jbrzj_csj
                    };

                    //添加申请信息实体
                    fpSpread1.StopCellEditing();

                    // The list keeps the nodes in document order. Later steps read only index 0.
                    mSQList.Add(mSQj);
                }

                //获取劳务信息节点
                foreach (object item in xnlwcjylwxxGridlb)
                {
                    // Service nodes are read independently of the application nodes. Their
                    // wcjyzmuuid is copied but never compared with the application's UUID, so
                    // every service node found in the reply becomes an entity.
                    xnwcjylwxxGridlb = (XmlNode)item;                    
                    
                    // The service record dates are stored exactly as received, without the
                    // yyyy-MM-dd reformatting used for the application and goods records.
                    XmlNodeList xnllwuuid_csj = ((XmlElement)xnwcjylwxxGridlb).GetElementsByTagName("lwuuid"); //劳务UUID
                    // This lookup is scoped to the service node, so the application node's
                    // wcjyzmuuid and djxh are not picked up here, even though they use the same
                    // tag names.
                    XmlNodeList xnlwcjyzmuuid_csj = ((XmlElement)xnwcjylwxxGridlb).GetElementsByTagName("wcjyzmuuid"); //外出经营活动税收管理证明UUID
                    XmlNodeList xnldjxh_csj = ((XmlElement)xnwcjylwxxGridlb).GetElementsByTagName("djxh"); //登记序号
                    XmlNodeList xnllcslid_csj = ((XmlElement)xnwcjylwxxGridlb).GetElementsByTagName("lcslid"); //流程实例ID
                    XmlNodeList xnlwcjylwmc_csj = ((XmlElement)xnwcjylwxxGridlb).GetElementsByTagName("wcjylwmc"); //外出经营劳务名称
                    XmlNodeList xnlwcjylwdd_csj = ((XmlElement)xnwcjylwxxGridlb).GetElementsByTagName("wcjylwdd"); //外出经营劳务地点
                    // The service validity dates are copied as they arrive. Unparsable text is
                    // kept as is instead of becoming "", which differs from how the goods dates
                    // are handled.
                    XmlNodeList xnlwcjylwyxqxq_csj = ((XmlElement)xnwcjylwxxGridlb).GetElementsByTagName("wcjylwyxqxq"); //外出经营劳务有效期起
                    XmlNodeList xnlwcjylwyxqxz_csj = ((XmlElement)xnwcjylwxxGridlb).GetElementsByTagName("wcjylwyxqxz"); //外出经营劳务有效期止
                    XmlNodeList xnlwcjylwdhtje_csj = ((XmlElement)xnwcjylwxxGridlb).GetElementsByTagName("wcjylwdhtje"); //外出经营劳务带合同金额
                    XmlNodeList xnlyxbz_csj = ((XmlElement)xnwcjylwxxGridlb).GetElementsByTagName("yxbz"); //有效标志
                    XmlNodeList xnllrrdm_csj = ((XmlElement)xnwcjylwxxGridlb).GetElementsByTagName("lrrDm"); //录入人代码
                    XmlNodeList xnllrrq_csj = ((XmlElement)xnwcjylwxxGridlb).GetElementsByTagName("lrrq"); //录入日期
                    XmlNodeList xnlxgrdm_csj = ((XmlElement)xnwcjylwxxGridlb).GetElementsByTagName("xgrDm"); //修改人代码
                    XmlNodeList xnlxgrq_csj = ((XmlElement)xnwcjylwxxGridlb).GetElementsByTagName("xgrq"); //修改日期
                    XmlNodeList xnlsjgsdq_csj = ((XmlElement)xnwcjylwxxGridlb).GetElementsByTagName("sjgsdq"); //数据归属地区

                    // 劳务UUID
                    try { li_lwuuid_csj = xnllwuuid_csj[0].InnerText; }
                    catch { li_lwuuid_csj = ""; }
                    // 外出经营活动税收管理证明UUID
                    try { li_wcjyzmuuid_lw_csj = xnlwcjyzmuuid_csj[0].InnerText; }
                    catch { li_wcjyzmuuid_lw_csj = ""; }
                    // 登记序号
                    try { li_djxh_lw_csj = xnldjxh_csj[0].InnerText; }
                    catch { li_djxh_lw_csj = ""; }
                    // 流程实例ID
                    try { li_lcslid_lw_csj = xnllcslid_csj[0].InnerText; }
                    catch { li_lcslid_lw_csj = ""; }
                    // 外出经营劳务名称
                    try { li_wcjylwmc_csj = xnlwcjylwmc_csj[0].InnerText; }
                    catch { li_wcjylwmc_csj = ""; }
                    // 外出经营劳务地点
                    try { li_wcjylwdd_csj = xnlwcjylwdd_csj[0].InnerText; }
                    catch { li_wcjylwdd_csj = ""; }
                    // 外出经营劳务有效期起
                    try { li_wcjylwyxqxq_csj = xnlwcjylwyxqxq_csj[0].InnerText; }
                    catch { li_wcjylwyxqxq_csj = ""; }
                    // 外出经营劳务有效期止
                    try { li_wcjylwyxqxz_csj = xnlwcjylwyxqxz_csj[0].InnerText; }
                    catch { li_wcjylwyxqxz_csj = ""; }
                    // 外出经营劳务带合同金额
                    try { li_wcjylwdhtje_csj = xnlwcjylwdhtje_csj[0].InnerText; }
                    catch { li_wcjylwdhtje_csj = ""; }
                    // 有效标识
                    try { li_yxbz_lw_csj = xnlyxbz_csj[0].InnerText; }
                    catch { li_yxbz_lw_csj = ""; }
                    // 录入人代码
                    try { li_lrrdm_lw_csj = xnllrrdm_csj[0].InnerText; }
                    catch { li_lrrdm_lw_csj = ""; }
                    // 录入日期
                    try { li_lrrq_lw_csj = xnllrrq_csj[0].InnerText; }
                    catch { li_lrrq_lw_csj = ""; }
                    // 修改人代码
                    try { li_xgrdm_lw_csj = xnlxgrdm_csj[0].InnerText; }
                    catch { li_xgrdm_lw_csj = ""; }
                    // 修改日期
                    try { li_xgrq_lw_csj = xnlxgrq_csj[0].InnerText; }
                    catch { li_xgrq_lw_csj = ""; }
                    // 数据归属地区
                    try { li_sjgsdq_lw_csj = xnlsjgsdq_csj[0].InnerText; }
                    catch { li_sjgsdq_lw_csj = ""; }


                    // One service entity is built per WcjyzmlwxxGridlb node.
                    SW_SX_KQYBYDJ_LWXX mLWj = new SW_SX_KQYBYDJ_LWXX();
                    // All fifteen values read above are mapped one to one onto the service entity.
                    // No field is derived or checked.
                    mLWj = new SW_SX_KQYBYDJ_LWXX()
                    {
                        lwuuid = li_lwuuid_csj,
                        wcjyzmuuid = li_wcjyzmuuid_lw_csj,
                        djxh = li_djxh_lw_csj,
                        lcslid = li_lcslid_lw_csj,
                        wcjylwmc = li_wcjylwmc_csj,
                        wcjylwdd = li_wcjylwdd_csj,
                        wcjylwyxqxq = li_wcjylwyxqxq_csj,
                        wcjylwyxqxz = li_wcjylwyxqxz_csj,
                        wcjylwdhtje = li_wcjylwdhtje_csj,
                        yxbz = li_yxbz_lw_csj,
                        lrrdm = li_lrrdm_lw_csj,
                        lrrq = li_lrrq_lw_csj,
                        xgrdm = li_xgrdm_lw_csj,
                        xgrq = li_xgrq_lw_csj,
                        sjgsdq = li_sjgsdq_lw_csj
                    };

                    //添加明细信息实体
                    fpSpread1.StopCellEditing();

                    // Service entities are kept in document order.
                    mLWList.Add(mLWj);


                }


                // 获取货物信息节点
                foreach (object item in xnlwcjyhwxxGridlb)
                {
                    // Each pass handles one goods node. The lookups are scoped to it, so the
                    // shared tag names (wcjyzmuuid, djxh, lcslid, yxbz, lrrDm, lrrq, xgrDm, xgrq,
                    // sjgsdq) resolve within this node only.
                    xnwcjyhwxxGridlb = (XmlNode)item;
                    
                    // The goods validity, entry and modification dates are reformatted to
                    // yyyy-MM-dd, and an unparsable value becomes "". The other goods fields are
                    // copied as text.
                    XmlNodeList xnlhwuuid_csj = ((XmlElement)xnwcjyhwxxGridlb).GetElementsByTagName("hwuuid"); //货物UUID
                    XmlNodeList xnlwcjyzmuuid_csj = ((XmlElement)xnwcjyhwxxGridlb).GetElementsByTagName("wcjyzmuuid"); //外出经营活动税收管理证明UUID
                    XmlNodeList xnldjxh_csj = ((XmlElement)xnwcjyhwxxGridlb).GetElementsByTagName("djxh"); //登记序号
                    XmlNodeList xnllcslid_csj = ((XmlElement)xnwcjyhwxxGridlb).GetElementsByTagName("lcslid"); //劳程实例ID
                    XmlNodeList xnlwcjyhwmc_csj = ((XmlElement)xnwcjyhwxxGridlb).GetElementsByTagName("wcjyhwmc"); //外出经营货物名称
                    XmlNodeList xnlwcjyhwsl_csj = ((XmlElement)xnwcjyhwxxGridlb).GetElementsByTagName("wcjyhwsl"); //外出经营货物数量
                    XmlNodeList xnlwcjyhwxsdd_csj = ((XmlElement)xnwcjyhwxxGridlb).GetElementsByTagName("wcjyhwxsdd"); //外出经营货物销售地点
                    // The goods validity dates go through the same culture-dependent parse as the
                    // application dates. Example: text that includes a time of day is reduced to
                    // its date part in yyyy-MM-dd form, and text that does not parse becomes "".
                    XmlNodeList xnlwcjyhwyxqxq_csj = ((XmlElement)xnwcjyhwxxGridlb).GetElementsByTagName("wcjyhwyxqxq"); //外出经营货物有效期起
                    XmlNodeList xnlwcjyhwyxqxz_csj = ((XmlElement)xnwcjyhwxxGridlb).GetElementsByTagName("wcjyhwyxqxz"); //外出经营货物有效期止
                    XmlNodeList xnlwcjyhwzz_csj = ((XmlElement)xnwcjyhwxxGridlb).GetElementsByTagName("wcjyhwzz"); //外出经营货物价值
                    XmlNodeList xnlyxbz_csj = ((XmlElement)xnwcjyhwxxGridlb).GetElementsByTagName("yxbz"); //有效标志
                    XmlNodeList xnllrrdm_csj = ((XmlElement)xnwcjyhwxxGridlb).GetElementsByTagName("lrrDm"); //录入人代码
                    XmlNodeList xnllrrq_csj = ((XmlElement)xnwcjyhwxxGridlb).GetElementsByTagName("lrrq"); //录入日期
                    XmlNodeList xnlxgrdm_csj = ((XmlElement)xnwcjyhwxxGridlb).GetElementsByTagName("xgrDm"); //修改人代码
                    XmlNodeList xnlxgrq_csj = ((XmlElement)xnwcjyhwxxGridlb).GetElementsByTagName("xgrq"); //修改日期
                    XmlNodeList xnlsjgsdq_csj = ((XmlElement)xnwcjyhwxxGridlb).GetElementsByTagName("sjgsdq"); //数据归属地区
                    // The contract number is taken as raw text. A goods node without htbh still
                    // produces an entity, with htbh set to "".
                    XmlNodeList xnlhtbh_csj = ((XmlElement)xnwcjyhwxxGridlb).GetElementsByTagName("htbh"); //合同编号

                    // 货物UUID
                    try { li_hwuuid_csj = xnlhwuuid_csj[0].InnerText; }
                    catch { li_hwuuid_csj = ""; }
                    // 外出经营活动税收管理证明UUID
                    try { li_wcjyzmuuid_hw_csj = xnlwcjyzmuuid_csj[0].InnerText; }
                    catch { li_wcjyzmuuid_hw_csj = ""; }
                    // 登记序号
                    try { li_djxh_hw_csj = xnldjxh_csj[0].InnerText; }
                    catch { li_djxh_hw_csj = ""; }
                    // 流程实例ID
                    try { li_lcslid_hw_csj = xnllcslid_csj[0].InnerText; }
                    catch { li_lcslid_hw_csj = ""; }
                    // 外出经营货物名称
                    try { li_wcjyhwmc_csj = xnlwcjyhwmc_csj[0].InnerText; }
                    catch { li_wcjyhwmc_csj = ""; }
                    // 外出经营活动货物数量
                    try { li_wcjyhwsl_csj = xnlwcjyhwsl_csj[0].InnerText; }
                    catch { li_wcjyhwsl_csj = ""; }
                    // 外出经营活动销售地点
                    try { li_wcjyhwxsdd_csj = xnlwcjyhwxsdd_csj[0].InnerText; }
                    catch { li_wcjyhwxsdd_csj = ""; }
                    // 外出经营货物有效期起
                    try { li_wcjyhwyxqxq_csj = System.Convert.ToDateTime(xnlwcjyhwyxqxq_csj[0].InnerText).ToString("yyyy-MM-dd"); }
                    catch { li_wcjyhwyxqxq_csj = ""; }
                    // 外出经营活动有效期至
                    try { li_wcjyhwyxqxz_csj = System.Convert.ToDateTime(xnlwcjyhwyxqxz_csj[0].InnerText).ToString("yyyy-MM-dd"); }
                    catch { li_wcjyhwyxqxz_csj = ""; }
                    // 外出经营货物价值
                    try { li_wcjyhwzz_csj = xnlwcjyhwzz_csj[0].InnerText; }
                    catch { li_wcjyhwzz_csj = ""; }
                    // 有效标识
                    try { li_yxbz_hw_csj = xnlyxbz_csj[0].InnerText; }
                    catch { li_yxbz_hw_csj = ""; }
                    // 录入人代码
                    try { li_lrrdm_hw_csj = xnllrrdm_csj[0].InnerText; }
                    catch { li_lrrdm_hw_csj = ""; }
                    // 录入日期
                    try { li_lrrq_hw_csj = System.Convert.ToDateTime(xnllrrq_csj[0].InnerText).ToString("yyyy-MM-dd"); }
                    catch { li_lrrq_hw_csj = ""; }
                    // 修改人代码
                    try { li_xgrdm_hw_csj = xnlxgrdm_csj[0].InnerText; }
                    catch { li_xgrdm_hw_csj = ""; }
                    // 修改日期
                    try { li_xgrq_hw_csj = System.Convert.ToDateTime(xnlxgrq_csj[0].InnerText).ToString("yyyy-MM-dd"); }
                    catch { li_xgrq_hw_csj = ""; }
                    // 数据归属地区
                    try { li_sjgsdq_hw_csj = xnlsjgsdq_csj[0].InnerText; }
                    catch { li_sjgsdq_hw_csj = ""; }
                    // 合同编号
                    try { li_htbh_csj = xnlhtbh_csj[0].InnerText; }
                    catch { li_htbh_csj = ""; }

                    // One goods entity is built per wcjyzmhwxxGridlb node, with the contract
                    // number included.
                    SW_SX_KQYBYDJ_HWXX mHWj = new SW_SX_KQYBYDJ_HWXX();
                    // The seventeen goods values, including htbh, are copied one to one onto the
                    // goods entity.
                    mHWj = new SW_SX_KQYBYDJ_HWXX()
                    {
                        hwuuid = li_hwuuid_csj,
                        wcjyzmuuid = li_wcjyzmuuid_hw_csj,
                        djxh = li_djxh_hw_csj,
                        lcslid = li_lcslid_hw_csj,
                        wcjyhwmc = li_wcjyhwmc_csj,
                        wcjyhwsl = li_wcjyhwsl_csj,
                        wcjyhwxsdd = li_wcjyhwxsdd_csj,
                        wcjyhwyxqxq = li_wcjyhwyxqxq_csj,
                        wcjyhwyxqxz = li_wcjyhwyxqxz_csj,
                        wcjyhwzz = li_wcjyhwzz_csj,
                        yxbz = li_yxbz_hw_csj,
                        lrrdm = li_lrrdm_hw_csj,
                        lrrq = li_lrrq_hw_csj,
                        xgrdm = li_xgrdm_hw_csj,
                        xgrq = li_xgrq_hw_csj,
                        sjgsdq = li_sjgsdq_hw_csj,
                        htbh = li_htbh_csj
                    };

                    //添加明细信息实体
                    fpSpread1.StopCellEditing();

                    // Goods entities are kept in document order.
                    mHWList.Add(mHWj);
                }

                // 获取受理机关列表
                foreach (object item in xnljff)
                {
                    // Each pass handles one SwjgVO node. Its lookups are scoped to that node, so
                    // its validity dates and office code stay separate from the application
                    // record's fields of the same tag name.
                    xnjff = (XmlNode)item;
                    
                    // The accepting-office validity and acceptance dates are kept as raw text.
                    // Each missing element falls back to "".
                    XmlNodeList xnluuid_csj = ((XmlElement)xnjff).GetElementsByTagName("uuid"); //uuid
                    // These validity dates are stored without parsing, so any text the reply
                    // carries, including text that is not a date, is kept as it is.
                    XmlNodeList xnlzmyxqxq_csj = ((XmlElement)xnjff).GetElementsByTagName("zmyxqxq"); //经营活动有效期-起
                    XmlNodeList xnlzmyxqxz_csj = ((XmlElement)xnjff).GetElementsByTagName("zmyxqxz"); //经营活动有效期-止                   
                    XmlNodeList xnljydswjgDm_csj = ((XmlElement)xnjff).GetElementsByTagName("jydswjgDm"); //经营地税务机关代码
                    XmlNodeList xnljydswjgmc_csj = ((XmlElement)xnjff).GetElementsByTagName("jydswjgmc"); //经营地税务机关名称

                    XmlNodeList xnlslrdm_csj = ((XmlElement)xnjff).GetElementsByTagName("slrDm"); //受理人代码
                    XmlNodeList xnlslrmc_csj = ((XmlElement)xnjff).GetElementsByTagName("slrmc"); //受理人名称
                    XmlNodeList xnlslswjgdm_csj = ((XmlElement)xnjff).GetElementsByTagName("slswjgDm"); //受理税务机关代码
                    XmlNodeList xnlslswjgmc_csj = ((XmlElement)xnjff).GetElementsByTagName("slswjgmc"); //受理税务机关名称

                    XmlNodeList xnlslrq_csj = ((XmlElement)xnjff).GetElementsByTagName("slrq"); //受理日期


                    // uuid
                    try { li_uuid_slj_csj = xnluuid_csj[0].InnerText; }
                    catch { li_uuid_slj_csj = ""; }
                    // 经营活动有效期-起
                    try { li_zmyxqxq_slj_csj = xnlzmyxqxq_csj[0].InnerText; }
                    catch { li_zmyxqxq_slj_csj = ""; }
                    // 经营活动有效期-止
                    try { li_zmyxqxz_slj_csj = xnlzmyxqxz_csj[0].InnerText; }
                    catch { li_zmyxqxz_slj_csj = ""; }

                    // 经营地税务机关代码
                    try { li_jydswjgdm_slj_csj = xnljydswjgDm_csj[0].InnerText; }
                    catch { li_jydswjgdm_slj_csj = ""; }
                    // 经营地税务机关名称
                    try { li_jydswjgmc_slj_csj = xnljydswjgmc_csj[0].InnerText; }
                    catch { li_jydswjgmc_slj_csj = ""; }
                    // 受理人代码
                    try { li_slrdm_slj_csj = xnlslrdm_csj[0].InnerText; }
                    catch { li_slrdm_slj_csj = ""; }
                    // 受理人名称
                    try { li_slrmc_slj_csj = xnlslrmc_csj[0].InnerText; }
                    catch { li_slrmc_slj_csj = ""; }
                    // 受理税务机关代码
                    try { li_slswjgdm_slj_csj = xnlslswjgdm_csj[0].InnerText; }
                    catch { li_slswjgdm_slj_csj = ""; }
                    // 受理税务机关名称
                    try { li_slswjgmc_slj_csj = xnlslswjgmc_csj[0].InnerText; }
                    catch { li_slswjgmc_slj_csj = ""; }
                    // 受理日期
                    try { li_slrq_slj_csj = xnlslrq_csj[0].InnerText; }
                    catch { li_slrq_slj_csj = ""; }

                    // One accepting-office entity is built per SwjgVO node.
                    SW_SX_KQYBYDJ_SLJG mSLJGj = new SW_SX_KQYBYDJ_SLJG();
                    // The ten accepting-office values are copied one to one. Nothing links the
                    // entity to a particular application or service record.
                    mSLJGj = new SW_SX_KQYBYDJ_SLJG()
                    {
                        uuid = li_uuid_slj_csj,
                        zmyxqxq = li_zmyxqxq_slj_csj,
                        zmyxqxz = li_zmyxqxz_slj_csj,
                        jydswjgdm = li_jydswjgdm_slj_csj,
                        jydswjgmc = li_jydswjgmc_slj_csj,
                        slrdm = li_slrdm_slj_csj,
                        slrmc = li_slrmc_slj_csj,
                        slswjgdm = li_slswjgdm_slj_csj,
                        slswjgmc = li_slswjgmc_slj_csj,
                        slrq = li_slrq_slj_csj
                    };

                    //添加受理机关节点
                    fpSpread1.StopCellEditing();

                    // Accepting-office entities are kept in document order.
                    mSLJGList.Add(mSLJGj);


                }

                // 申请信息
                ApplicationInfoList = mSQList;
                // 劳务信息
                ServiceInfoList = mLWList;
                // 货物信息
                GoodsInfoList = mHWList;
                // 受理机关
                AcceptanceAgencyList = mSLJGList;

                // 查验对方是否为跨区经营地的登记管辖权范围
                if (ApplicationInfoList != null)
                {
                    // Only the first application record is checked. The first two characters of
                    // its administrative region code must be "23". Otherwise the user is told to
                    // register in the place of business, saving is disabled and the method returns
                    // before either registration lookup runs.
                    if (ApplicationInfoList.Count == 0 || ApplicationInfoList[0].wcjydxzqhszdm.ToString().Length < 2)
                    {
                        // An empty application list reaches this exit when the reply had service,
                        // goods or office nodes but no application node. That case passes the
                        // earlier all-four check, and it ends here with the same warning text.
                        // Unlike the earlier exit, the four lists have already been stored in the
                        // form's properties at this point.
                        MessageEx.ShowWarnMsg("系统提示：" + "\r\n\r\n" + "获取外出经营活动税收管理证明明细信息子节点失败！");
                        tsbSave.Enabled = false;
                        WaitFormService.CloseWaitForm();
                        return;
                    }
                    // wcjydxzqhszdm is always element text or "", never null, and codes shorter
                    // than two characters returned just above, so Substring(0, 2) has two
                    // characters to take. Example: a code whose first two characters are "23"
                    // passes, and a code with any other first pair warns and exits.
                    if (ApplicationInfoList[0].wcjydxzqhszdm.ToString().Substring(0, 2) != "23")
                    {
                        // This exit leaves the lists that were just stored in the form's
                        // properties. Neither registration lookup runs and Data_Loading is not
                        // called, so the grid is not refreshed from them.
                        MessageEx.ShowWarnMsg("系统提示：" + "\r\n\r\n" + "跨区域经营地为黑龙江省外地市，请到跨区域经营地办理报验登记！");
                        tsbSave.Enabled = false;
                        WaitFormService.CloseWaitForm();
                        return;
                    }
                }
            }
            else
            {
                // A failed certificate call stops before the registration lookups, which depend on
                // the application record.
                MessageEx.ShowWarnMsg(initApi.Value);
                tsbSave.Enabled = false;
                WaitFormService.CloseWaitForm();
                return;
            }


            // 获取纳税人登记信息
            PackData_WBBYDJ_NSRDJXX zxPackData;
            // Only li_djxh is set on this request. It is filled on the next line from
            // ApplicationInfoList[0], which the region check has shown to exist and to be in
            // range.
            zxPackData = new PackData_WBBYDJ_NSRDJXX();
            // The registration lookup is keyed by the registration number of the first application
            // record. This is the record that passed the region check above.
            zxPackData.li_djxh = ApplicationInfoList[0].djxh.ToString();

            // The body is compressed the same way as the certificate request and then sent with a
            // different service code, so the reply has its own node layout, read below.
            string zxBWSR = SB_CompressStr.Compress(zxPackData.GetBwData());     //处理需发送的指令

            // Another new SxSoapClient is used for this call. Its Flag decides between parsing the
            // reply and the warning exit further down.
            SxResult zxApi = new SxSoapClient().Submit_Request("SJJZ.DJ.DJXXCX.Submit", zxBWSR);  //TCP/IP-接口
            // On success, Value is parsed as XML. A reply that is not well-formed XML makes
            // LoadXml throw.
            if (zxApi.Flag)
            {
                // As in the first step, a copy of the document is built and the return-message
                // node is looked up in it by path. The taxpayer and industry lists are read from
                // xmlzxDoc itself.
                XmlDocument xmlzxDoc = new XmlDocument();
                xmlzxDoc.LoadXml(zxApi.Value);
                XmlDocument xmlzxHSBW = new XmlDocument();
                xmlzxHSBW.InnerXml = xmlzxDoc.InnerXml;      //还水报文
                XmlNode xzNoHsBWShow = SBBW_XmlOpr.GetNodeByPath(xmlzxHSBW, "tiripPackage/returnState/returnMessage");

                // There are two lists: one for taxpayer registration nodes and one for their
                // industry rows. Both are stored in the form's properties only after both loops
                // finish.
                var mNsrDjList = new List<SW_SX_KQYBYDJ_NSRDJXX>();     //纳税人登记列表
                var mNsrDjFyHyList = new List<SW_SX_KQYBYDJ_NSRDJXX_FYXX>();     //纳税人登记发与行业列表

                XmlElement root = xmlzxDoc.DocumentElement;
                // Both tag names are matched case-sensitively at any depth under the root.
                XmlNodeList nodes = root.GetElementsByTagName("nsrxxGridlb");  //纳税人信息
                XmlNodeList nodes1 = root.GetElementsByTagName("djnsrfyhyGridlb"); //纳税人登记发与行业
                // This stops only when no taxpayer record node exists. The industry list may be
                // empty without stopping the load.
                if (nodes.Count <= 0 && nodes.Count <= 0)
                {
                    // At this exit the certificate lists are already stored in the form's
                    // properties, but TaxpayerRegistrationList and TaxpayerRegistrationExpenseList
                    // are not updated, so they keep whatever they held before.
                    MessageEx.ShowWarnMsg("系统提示：" + "\r\n\r\n" + "获取纳税人登记信息子节点失败！");
                    tsbSave.Enabled = false;
                    WaitFormService.CloseWaitForm();
                    return;
                }

                // The registration locals are declared once and reassigned on every taxpayer node.
                // A missing element yields "", never a value left over from the previous node.
                string li_nsrsbh_djxx_csj = "";
                string li_nsrmc_djxx_csj = "";
                string li_djzclxdm_djxx_csj = "";
                string li_fddbrxm_djxx_csj = "";
                string li_fddbrsfzjlxDm_djxx_csj = "";
                string li_fddbrsfzjhm_djxx_csj = "";
                string li_nsrztDm_djxx_csj = "";
                string li_hyDm_djxx_csj = "";
                string li_dwlsgxDm_djxx_csj = "";
                string li_djrq_djxx_csj = "";
                string li_zgswjDm_djxx_csj = "";
                string li_zgswjmc_djxx_csj = "";
                string li_zgswskfjDm_djxx_csj = "";
                string li_zgswskfjmc_djxx_csj = "";
                string li_scjydzxzqhszDm_djxx_csj = "";
                string li_jdxzDm_djxx_csj = "";
                string li_ssglyDm_djxx_csj = "";
                string li_shxydm_djxx_csj = "";
                string li_gdslxDm_djxx_csj = "";
                string li_ssdabh_djxx_csj = "";


                //纳税人登记发与行业信息
                string li_fyhyuuid_fyxx_csj = "";
                string li_djxh_fyxx_csj = "";
                string li_xh_fyxx_csj = "";
                string li_hyDm_fyxx_csj = "";
                string li_yxbz_fyxx_csj = "";
                string li_lrrDm_fyxx_csj = "";
                string li_lrrq_fyxx_csj = "";
                string li_xgrDm_fyxx_csj = "";
                string li_xgrq_fyxx_csj = "";
                string li_sjgsdq_fyxx_csj = "";

                // These two queries repeat the ones used for the count check on the same root, so
                // the loops iterate exactly the nodes that were counted.
                XmlNodeList xnlswdjxx = root.GetElementsByTagName("nsrxxGridlb");  //检索纳税人岗位信息-分支机构
                XmlNodeList xnldjnsrfyhyGridlb = root.GetElementsByTagName("djnsrfyhyGridlb");  //检索纳税人登记发与行业明细信息-分支机构
                XmlNode xnnsrDjxx;
                XmlNode xnnsrDjFyHyxx;

                //获取纳税人登记信息节点
                foreach (object item in xnlswdjxx)
                {
                    // Each pass handles one taxpayer node. All twenty lookups are scoped to its
                    // subtree.
                    xnnsrDjxx = (XmlNode)item;

                    // All registration fields are copied as raw text, and any missing element
                    // becomes "". One entity is added per nsrxxGridlb node.
                    XmlNodeList xnlnsrsbh_djxx_csj = ((XmlElement)xnnsrDjxx).GetElementsByTagName("nsrsbh"); //纳税人识别号
                    XmlNodeList xnlnsrmc_djxx_csj = ((XmlElement)xnnsrDjxx).GetElementsByTagName("nsrmc"); //纳税人名称
                    XmlNodeList xnldjzclxdm_djxx_csj = ((XmlElement)xnnsrDjxx).GetElementsByTagName("djzclxDm"); //登记注册类型代码
                    XmlNodeList xnlfddbrxm_djxx_csj = ((XmlElement)xnnsrDjxx).GetElementsByTagName("fddbrxm"); //法定代表人姓名
                    XmlNodeList xnlfddbrsfzjlxDm_djxx_csj = ((XmlElement)xnnsrDjxx).GetElementsByTagName("fddbrsfzjlxDm"); //法定代表人身份证件类型代码
                    XmlNodeList xnlfddbrsfzjhm_djxx_csj = ((XmlElement)xnnsrDjxx).GetElementsByTagName("fddbrsfzjhm"); //法定代表人身份证件号码
                    XmlNodeList xnlnsrztDm_djxx_csj = ((XmlElement)xnnsrDjxx).GetElementsByTagName("nsrztDm"); //纳税人状态代码
                    XmlNodeList xnlhyDm_djxx_csj = ((XmlElement)xnnsrDjxx).GetElementsByTagName("hyDm"); //行业代码
                    XmlNodeList xnldwlsgxDm_djxx_csj = ((XmlElement)xnnsrDjxx).GetElementsByTagName("dwlsgxDm"); //单位隶属关系代码
                    // The registration date is kept as raw text, unlike the application dates,
                    // which are rewritten as yyyy-MM-dd.
                    XmlNodeList xnldjrq_djxx_csj = ((XmlElement)xnnsrDjxx).GetElementsByTagName("djrq"); //登记日期
                    XmlNodeList xnlzgswjDm_djxx_csj = ((XmlElement)xnnsrDjxx).GetElementsByTagName("zgswjDm"); //主管税务机关代码
                    XmlNodeList xnlzgswjmc_djxx_csj = ((XmlElement)xnnsrDjxx).GetElementsByTagName("zgswjmc"); //主管税务机关名称
                    XmlNodeList xnlzgswskfjDm_djxx_csj = ((XmlElement)xnnsrDjxx).GetElementsByTagName("zgswskfjDm"); //主管税务所分局代码
                    XmlNodeList xnlzgswskfjmc_djxx_csj = ((XmlElement)xnnsrDjxx).GetElementsByTagName("zgswskfjmc"); //主管税务所分局名称
                    XmlNodeList xnlscjydzxzqhszDm_djxx_csj = ((XmlElement)xnnsrDjxx).GetElementsByTagName("scjydzxzqhszDm"); //生产经营地址行政区划上级代码
                    XmlNodeList xnljdxzDm_djxx_csj = ((XmlElement)xnnsrDjxx).GetElementsByTagName("jdxzDm"); //管理类型
                    XmlNodeList xnlssglyDm_djxx_csj = ((XmlElement)xnnsrDjxx).GetElementsByTagName("ssglyDm"); //管理员
                    XmlNodeList xnlshxydm_djxx_csj = ((XmlElement)xnnsrDjxx).GetElementsByTagName("shxydm"); //社会信用代码
                    XmlNodeList xnlgdslxDm_djxx_csj = ((XmlElement)xnnsrDjxx).GetElementsByTagName("gdslxDm"); //管理类型
                    XmlNodeList xnlssdabh_djxx_csj = ((XmlElement)xnnsrDjxx).GetElementsByTagName("ssdabh"); //电子档案编号
                    

                    //纳税人识别号
                    try { li_nsrsbh_djxx_csj = xnlnsrsbh_djxx_csj[0].InnerText; }
                    catch { li_nsrsbh_djxx_csj = ""; }
                    //纳税人名称
                    try { li_nsrmc_djxx_csj = xnlnsrmc_djxx_csj[0].InnerText; }
                    catch { li_nsrmc_djxx_csj = ""; }
                    //登记注册类型代码
                    try { li_djzclxdm_djxx_csj = xnldjzclxdm_djxx_csj[0].InnerText; }
                    catch { li_djzclxdm_djxx_csj = ""; }
                    //法定代表人姓名
                    try { li_fddbrxm_djxx_csj = xnlfddbrxm_djxx_csj[0].InnerText; }
                    catch { li_fddbrxm_djxx_csj = ""; }
                    //法定代表人身份证件类型代码
                    try { li_fddbrsfzjlxDm_djxx_csj = xnlfddbrsfzjlxDm_djxx_csj[0].InnerText; }
                    catch { li_fddbrsfzjlxDm_djxx_csj = ""; }
                    //法定代表人身份证件号码
                    try { li_fddbrsfzjhm_djxx_csj = xnlfddbrsfzjhm_djxx_csj[0].InnerText; }
                    catch { li_fddbrsfzjhm_djxx_csj = ""; }
                    //纳税人状态代码
                    try { li_nsrztDm_djxx_csj = xnlnsrztDm_djxx_csj[0].InnerText; }
                    catch { li_nsrztDm_djxx_csj = ""; }
                    //行业代码
                    try { li_hyDm_djxx_csj = xnlhyDm_djxx_csj[0].InnerText; }
                    catch { li_hyDm_djxx_csj = ""; }
                    //单位隶属关系代码
                    try { li_dwlsgxDm_djxx_csj = xnldwlsgxDm_djxx_csj[0].InnerText; }
                    catch { li_dwlsgxDm_djxx_csj = ""; }
                    //登记日期
                    try { li_djrq_djxx_csj = xnldjrq_djxx_csj[0].InnerText; }
                    catch { li_djrq_djxx_csj = ""; }
                    //主管税务机关代码
                    try { li_zgswjDm_djxx_csj = xnlzgswjDm_djxx_csj[0].InnerText; }
                    catch { li_zgswjDm_djxx_csj = ""; }
                    //主管税务机关名称
                    try { li_zgswjmc_djxx_csj = xnlzgswjmc_djxx_csj[0].InnerText; }
                    catch { li_zgswjmc_djxx_csj = ""; }
                    //主管税务所分局代码
                    try { li_zgswskfjDm_djxx_csj = xnlzgswskfjDm_djxx_csj[0].InnerText; }
                    catch { li_zgswskfjDm_djxx_csj = ""; }
                    //主管税务所分局名称
                    try { li_zgswskfjmc_djxx_csj = xnlzgswskfjmc_djxx_csj[0].InnerText; }
                    catch { li_zgswskfjmc_djxx_csj = ""; }
                    //生产经营地址行政区划上级代码
                    try { li_scjydzxzqhszDm_djxx_csj = xnlscjydzxzqhszDm_djxx_csj[0].InnerText; }
                    catch { li_scjydzxzqhszDm_djxx_csj = ""; }
                    //管理类型
                    try { li_jdxzDm_djxx_csj = xnljdxzDm_djxx_csj[0].InnerText; }
                    catch { li_jdxzDm_djxx_csj = ""; }
                    //管理员
                    try { li_ssglyDm_djxx_csj = xnlssglyDm_djxx_csj[0].InnerText; }
                    catch { li_ssglyDm_djxx_csj = ""; }
                    //社会信用代码
                    try { li_shxydm_djxx_csj = xnlshxydm_djxx_csj[0].InnerText; }
                    catch { li_shxydm_djxx_csj = ""; }
                    //管理类型
                    try { li_gdslxDm_djxx_csj = xnlgdslxDm_djxx_csj[0].InnerText; }
                    catch { li_gdslxDm_djxx_csj = ""; }
                    //电子档案编号
                    try { li_ssdabh_djxx_csj = xnlssdabh_djxx_csj[0].InnerText; }
                    catch { li_ssdabh_djxx_csj = ""; }
                    

                    // One registration entity per taxpayer node. The archive number is stored in
                    // dsssdabh.
                    SW_SX_KQYBYDJ_NSRDJXX mNsrDjj = new SW_SX_KQYBYDJ_NSRDJXX();
                    // Twenty values are copied. Two property names differ from their tag names:
                    // the gdslxDm element goes to gdslxdm, and ssdabh goes to dsssdabh.
                    mNsrDjj = new SW_SX_KQYBYDJ_NSRDJXX()
                    {
                        nsrsbh = li_nsrsbh_djxx_csj,
                        nsrmc = li_nsrmc_djxx_csj,
                        djzclxdm = li_djzclxdm_djxx_csj,
                        fddbrxm = li_fddbrxm_djxx_csj,
                        fddbrsfzjlxDm = li_fddbrsfzjlxDm_djxx_csj,
                        fddbrsfzjhm = li_fddbrsfzjhm_djxx_csj,
                        nsrztDm = li_nsrztDm_djxx_csj,
                        hyDm = li_hyDm_djxx_csj,
                        dwlsgxDm = li_dwlsgxDm_djxx_csj,
                        djrq = li_djrq_djxx_csj,
                        zgswjDm = li_zgswjDm_djxx_csj,
                        zgswjmc = li_zgswjmc_djxx_csj,
                        zgswskfjDm = li_zgswskfjDm_djxx_csj,
                        zgswskfjmc = li_zgswskfjmc_djxx_csj,
                        scjydzxzqhszDm = li_scjydzxzqhszDm_djxx_csj,
                        jdxzDm = li_jdxzDm_djxx_csj,
                        ssglyDm = li_ssglyDm_djxx_csj,
                        shxydm = li_shxydm_djxx_csj,
                        gdslxdm = li_gdslxDm_djxx_csj,
                        dsssdabh = li_ssdabh_djxx_csj
                        
                    };

                    //添加纳税人登记信息节点
                    fpSpread1.StopCellEditing();

                    // Registration entities are kept in document order.
                    mNsrDjList.Add(mNsrDjj);

                }

                // Industry rows are collected separately from the taxpayer rows. Each keeps its
                // own djxh text, and nothing here matches it to a taxpayer entity or checks it
                // against the requested registration number.
                foreach (object item in xnldjnsrfyhyGridlb)
                {
                    // Each pass handles one industry node. Its lookups are scoped to it, so tags
                    // shared with the taxpayer record, such as hyDm and djxh, come from this row
                    // only.
                    xnnsrDjFyHyxx = (XmlNode)item;

                    // Each industry node becomes one entity, with missing elements as "". The
                    // values are kept as text.
                    XmlNodeList xnlfyhyuuid_fyxx_csj = ((XmlElement)xnnsrDjFyHyxx).GetElementsByTagName("fyhyuuid"); //纳税人登记明细UUID
                    // The registration number is read from the industry row itself, not taken from
                    // the request or from the taxpayer record.
                    XmlNodeList xnldjxh_fyxx_csj = ((XmlElement)xnnsrDjFyHyxx).GetElementsByTagName("djxh"); //登记序号
                    XmlNodeList xnlxh_fyxx_csj = ((XmlElement)xnnsrDjFyHyxx).GetElementsByTagName("xh");//序号
                    XmlNodeList xnlhyDm_fyxx_csj = ((XmlElement)xnnsrDjFyHyxx).GetElementsByTagName("hyDm"); //行业代码
                    XmlNodeList xnlyxbz_fyxx_csj = ((XmlElement)xnnsrDjFyHyxx).GetElementsByTagName("yxbz"); //有效标志
                    XmlNodeList xnllrrDm_fyxx_csj = ((XmlElement)xnnsrDjFyHyxx).GetElementsByTagName("lrrDm"); //录入人代码
                    XmlNodeList xnllrrq_fyxx_csj = ((XmlElement)xnnsrDjFyHyxx).GetElementsByTagName("lrrq"); //录入日期
                    XmlNodeList xnlxgrDm_fyxx_csj = ((XmlElement)xnnsrDjFyHyxx).GetElementsByTagName("xgrDm");  //修改人代码
                    XmlNodeList xnlxgrq_fyxx_csj = ((XmlElement)xnnsrDjFyHyxx).GetElementsByTagName("xgrq"); //修改日期
                    XmlNodeList xnlsjgsdq_fyxx_csj = ((XmlElement)xnnsrDjFyHyxx).GetElementsByTagName("sjgsdq"); //数据归属地区

                    // 纳税人登记明细UUID
                    try { li_fyhyuuid_fyxx_csj = xnlfyhyuuid_fyxx_csj[0].InnerText; }
                    catch { li_fyhyuuid_fyxx_csj = ""; }
                    // 登记序号
                    try { li_djxh_fyxx_csj = xnldjxh_fyxx_csj[0].InnerText; }
                    catch { li_djxh_fyxx_csj = ""; }
                    // 序号
                    try { li_xh_fyxx_csj = xnlxh_fyxx_csj[0].InnerText; }
                    catch { li_xh_fyxx_csj = ""; }

                    //行业代码
                    try { li_hyDm_fyxx_csj = xnlhyDm_fyxx_csj[0].InnerText; }
                    catch { li_hyDm_fyxx_csj = ""; }
                    // 有效标志
                    try { li_yxbz_fyxx_csj = xnlyxbz_fyxx_csj[0].InnerText; }
                    catch { li_yxbz_fyxx_csj = ""; }
                    // 录入人代码
                    try { li_lrrDm_fyxx_csj = xnllrrDm_fyxx_csj[0].InnerText; }
                    catch { li_lrrDm_fyxx_csj = ""; }
                    // 录入日期
                    try { li_lrrq_fyxx_csj = xnllrrq_fyxx_csj[0].InnerText; }
                    catch { li_lrrq_fyxx_csj = ""; }
                    // 现修改人代码
                    try { li_xgrDm_fyxx_csj = xnlxgrDm_fyxx_csj[0].InnerText; }
                    catch { li_xgrDm_fyxx_csj = ""; }
                    // 修改日期
                    try { li_xgrq_fyxx_csj = xnlxgrq_fyxx_csj[0].InnerText; }
                    catch { li_xgrq_fyxx_csj = ""; }
                    // 数据归属地区
                    try { li_sjgsdq_fyxx_csj = xnlsjgsdq_fyxx_csj[0].InnerText; }
                    catch { li_sjgsdq_fyxx_csj = ""; }

                    // One industry entity per djnsrfyhyGridlb node.
                    SW_SX_KQYBYDJ_NSRDJXX_FYXX mNSRFYHYj = new SW_SX_KQYBYDJ_NSRDJXX_FYXX();
                    // The ten industry values are copied one to one onto the entity, with no
                    // conversion.
                    mNSRFYHYj = new SW_SX_KQYBYDJ_NSRDJXX_FYXX()
                    {
                        fyhyuuid = li_fyhyuuid_fyxx_csj,
                        djxh = li_djxh_fyxx_csj,
                        xh = li_xh_fyxx_csj,
                        hyDm = li_hyDm_fyxx_csj,
                        yxbz = li_yxbz_fyxx_csj,
                        lrrDm = li_lrrDm_fyxx_csj,
                        lrrq = li_lrrq_fyxx_csj,
                        xgrDm = li_xgrDm_fyxx_csj,
                        xgrq = li_xgrq_fyxx_csj,
                        sjgsdq = li_sjgsdq_fyxx_csj
                    };

                    //添加纳税人登记明细行业节点
                    fpSpread1.StopCellEditing();

                    // Industry entities are kept in document order.
                    mNsrDjFyHyList.Add(mNSRFYHYj);

                }

                // 查询-登记信息
                TaxpayerRegistrationList = mNsrDjList;
                // 查询-登记信息发与行业明细
                TaxpayerRegistrationExpenseList = mNsrDjFyHyList;

            }
            else
            {
                // A failed registration call stops before the status check and before
                // Data_Loading.
                MessageEx.ShowWarnMsg(zxApi.Value);
                // A failure here leaves the certificate lists stored but not displayed. The
                // registration properties keep their earlier values, and neither the status query
                // nor Data_Loading runs.
                tsbSave.Enabled = false;
                WaitFormService.CloseWaitForm();
                return;
            }
            
            //获取证明是否已经报验接口
           
            string yecxBWSR = SB_CompressStr.Compress(GetBw_Datasource());     //处理需发送的指令

            // The body comes from GetBw_Datasource rather than from a PackData object, and it is
            // compressed like the other two. This call's result only affects
            // ApplicationInfoList[0].datasource.
            SxResult yecxApi = new SxSoapClient().Submit_Request("SJJZ.ZM.WBNSRJYDBYDJGL.Commom", yecxBWSR);  //TCP/IP-接口
            // Only a successful reply is parsed. The else branch at the end sets the status to "0"
            // without showing any message.
            if (yecxApi.Flag)
            {
                // LoadXml throws on a reply that is not well-formed XML, and nothing here catches
                // it. In that case the status is not set, and neither Data_Loading nor the closing
                // of the wait form runs.
                XmlDocument xmlyecxDoc = new XmlDocument();
                xmlyecxDoc.LoadXml(yecxApi.Value);
                XmlDocument xmlyecxHSBW = new XmlDocument();
                xmlyecxHSBW.InnerXml = xmlyecxDoc.InnerXml;      //还水报文
                XmlNode yecxNoHsBWShow = SBBW_XmlOpr.GetNodeByPath(xmlyecxHSBW, "tiripPackage/returnState/returnMessage");


                // Only WjzglVO nodes are read from this reply, searched at any depth under the
                // root.
                XmlElement root = xmlyecxDoc.DocumentElement;
                // Each WjzglVO node carries a certificate UUID and its registration status.
                XmlNodeList nodes = root.GetElementsByTagName("WjzglVO");  //工作流VO
                // Each node is compared with the first application record's UUID. An empty node
                // list goes to the branch that sets the status to "0".
                if (nodes.Count > 0)
                {
                    // These two locals are declared once, outside the loop, and overwritten on
                    // every pass. A node missing either element yields "" for that pass.
                    string li_wcjyzmuuid_yecx = "";//外出经营明细UUID
                    string li_datasource_yecx = "";//报验状态
                    
                    // Worked example: nodes A and B both carry status "1", and only B's UUID
                    // matches. On the first pass A does not match, so the status is set to "0". On
                    // the second pass B matches, so the status becomes "1" and the loop stops. If
                    // no node matches, the status written on the last pass is "0".
                    foreach (object item in nodes)
                    {
                        // Each WjzglVO is cast to XmlElement so that its wcjyzmuuid and datasource
                        // children can be searched within this node only.
                        XmlNode xnwjzglnodes = (XmlNode)item;
                        // This UUID is compared exactly, as an ordinal string comparison, with the
                        // application record's wcjyzmuuid, so differences in case or whitespace
                        // count as a mismatch.
                        XmlNodeList xnlwcjyzmuuid_yecx = ((XmlElement)xnwjzglnodes).GetElementsByTagName("wcjyzmuuid"); //外出经营明细UUID
                        XmlNodeList xndatasource_yecx = ((XmlElement)xnwjzglnodes).GetElementsByTagName("datasource");  //报验状态

                        // 外出经营明细UUID
                        try { li_wcjyzmuuid_yecx = xnlwcjyzmuuid_yecx[0].InnerText; }
                        catch { li_wcjyzmuuid_yecx = ""; }
                        // 已受理、已报验：1；未受理、未报验：0
                        try { li_datasource_yecx = xndatasource_yecx[0].InnerText; }
                        catch { li_datasource_yecx = ""; }


                        // A matching UUID copies its status and ends the loop; a non-matching node
                        // sets "0" until a match is found.
                        if (li_wcjyzmuuid_yecx == ApplicationInfoList[0].wcjyzmuuid) //判断明细UUID是否与申请信息明细UUID一致：一致则赋值，不一致则采用默认值
                        {
                            // The status text is copied unchanged. A matching node with no
                            // datasource element therefore sets "", not "0". The index [0] is in
                            // range because the certificate step returned when the list was empty.
                            ApplicationInfoList[0].datasource = li_datasource_yecx;
                            break;
                        }
                        else
                        {
                            // A non-matching node writes "0" on every pass, so a later match
                            // overwrites it and no match leaves "0".
                            ApplicationInfoList[0].datasource = "0";
                        }
                    }

                   

                } 
                else
                {
                    // With no status nodes in the reply, the certificate is treated as not yet
                    // registered ("0").
                    ApplicationInfoList[0].datasource = "0";
                }
            }
            else
            {
                // A failed status call does not stop the load. The certificate is shown as not
                // registered ("0") and Data_Loading still runs.
                ApplicationInfoList[0].datasource = "0";
            }

            // This is reached only when the certificate and registration calls both succeeded and
            // the region check passed.
            Data_Loading(); //加载数据

            // The wait form is closed here on the success path. Each early exit above closes it
            // itself.
            WaitFormService.CloseWaitForm();
        }
    }
}
