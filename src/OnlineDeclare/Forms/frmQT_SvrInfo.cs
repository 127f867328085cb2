/*
 * Looks up customer-service contacts for a tax authority code and lists them in a grid. On Load,
 * the code returned by KfInfoOpr().GetSvrInfoFromSvr() fills the text box and triggers an
 * immediate query when it is non-empty; the query button repeats the lookup for whatever code is
 * typed. QueryKfxx posts the code as field SWJGDM and reads the es_bz status from the XML reply.
 * Only status "0" passes the document to ShowKfxx; other statuses and transport failures become
 * warnings, and exceptions are shown and logged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Interface;
using System.Xml;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    #region 类 frmQT_SvrInfo

    /// <summary>
    /// 客服通讯录
    /// </summary>
    public partial class frmQT_SvrInfo : Form, IFormState, IOD_SB_DeclareState
    {
        public frmQT_SvrInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 查询客服信息
        /// </summary>
        private void QueryKfxx()
        {
            try
            {
                string url = "http://kfxx.example/jspt/jsptKfmx_kfmxEszs.action";
                List<JDataBody> lstbody = new List<JDataBody>();
                lstbody.Add(new JDataBody(EnumJDataType.Text, "SWJGDM", txtSwjgdm.Text.Trim()));
                // The trimmed text box value is the only parameter sent.
                JResult jrsl = new JTransmit(url).PostData(lstbody);
                // Success here covers only the transport; the business outcome is the es_bz code
                // read below.
                if (jrsl.Flag == EnumJFlag.Success)
                {
                    XmlDocument doc = new XmlDocument();
                    // A null resolver stops LoadXml from fetching external resources such as DTDs
                    // that the reply refers to.
                    doc.XmlResolver = null;
                    doc.LoadXml(jrsl.Value);
                    // If the reply has no es_bz node, nodebz is null and reading InnerText throws,
                    // which the catch below reports as a failed query.
                    XmlNode nodebz = doc.SelectSingleNode("es_response/es_bz");
                    switch (nodebz.InnerText)
                    {
                        case "0":
                            ShowKfxx(doc);
                            break;
                        case "1":
                            MessageEx.ShowWarnMsg(string.Format("没有找到客服信息！\r\n"));
                            break;
                        case "2":
                            MessageEx.ShowWarnMsg(string.Format("税务机关代码参数为空值！\r\n"));
                            break;
                        case "3":
                            MessageEx.ShowWarnMsg(string.Format("数据库异常，查询客服信息失败！\r\n"));
                            break;
                        default:
                            MessageEx.ShowWarnMsg(string.Format("未知异常代码！\r\n"));
                            break;
                    }
                }
                else
                {
                    MessageEx.ShowWarnMsg(string.Format("查询客服信息失败！\r\n"));
                }
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("查询客服信息失败！\r\n" + ex.Message);
                Log.Error(ex);
            }
        }

        private void ShowKfxx(XmlDocument doc)
        {
            // Each child of ROWSET is one contact, and its fields are read by position in the
            // order ID, name, region, post, QQ, authority code, mobile, phone; a row with fewer
            // than eight children throws into QueryKfxx's catch.
            XmlNode node = doc.SelectSingleNode("es_response/es_content/ROWSET");

            List<QT_SvrInfo> lstKf = new List<QT_SvrInfo>();
            foreach (XmlNode ch in node)
            {
                lstKf.Add(new QT_SvrInfo()
                {
                    KfmxId = ch.ChildNodes[0].InnerText.Trim(),
                    KfmxName = ch.ChildNodes[1].InnerText.Trim(),
                    KfmxDq = ch.ChildNodes[2].InnerText.Trim(),
                    KfmxGw = ch.ChildNodes[3].InnerText.Trim(),
                    KfmxTencent = ch.ChildNodes[4].InnerText.Trim(),
                    KfmxSwjgdm = ch.ChildNodes[5].InnerText.Trim(),
                    KfmxPhone = ch.ChildNodes[6].InnerText.Trim(),
                    KfmxTelephone = ch.ChildNodes[7].InnerText.Trim(),
                });
            }

            // Each successful query replaces the previous list; grid columns pick their values by
            // DataPropertyName.
            dataGridView1.DataSource = lstKf;
        }

        private void frmQT_SvrInfo_Load(object sender, EventArgs e)
        {
            // 当前企业主管税务机关的客服信息（服务端取回并缓存），按它的税务机关代码查询
            Pelbevio.eTax.BootModule.Kfinfo kf = new Pelbevio.eTax.BootModule.KfInfoOpr().GetSvrInfoFromSvr();
            // An empty code skips the automatic query, and the text box keeps its designer default
            // until the user queries.
            if (!string.IsNullOrEmpty(kf.Swjgdm))
            {
                txtSwjgdm.Text = kf.Swjgdm;
                QueryKfxx();
            }
        }


        private void frmQT_SvrInfo_Shown(object sender, EventArgs e)
        {
            txtSwjgdm.Focus();
        }

        #region IFormState 成员


        public bool IsEditing()
        {
            // Always false, because the form holds no editable data.
            return false;
        }

        #endregion

        #region IOD_SB_DeclareState 成员

        public void UpdateSBState()
        {

        }

        #endregion

        private void tsbOk_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty, so no request is sent and focus returns to
            // the box.
            if (this.txtSwjgdm.Text.Trim().Length == 0)
            {
                MessageEx.ShowWarnMsg("请输入电话号码！");
                this.txtSwjgdm.Focus();
                return;
            }
            else
            {
                QueryKfxx();
            }
        }
    }

    #endregion
}
