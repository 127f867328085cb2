/*
 * Looks up the current taxpayer's fixed-quota assessment records through a remote query service
 * and shows them in a read-only grid. On load the form fills the two disabled identity boxes from
 * the session's company info and resets the status bar. The search button builds one SQL query
 * keyed on the session's registration number, sends it compressed through the SOAP client, and
 * parses the XML reply into a list of row objects. That list becomes the grid's data source, which
 * raises the binding-complete handler that sizes the columns and rows to their content. Progress
 * moves 0 → 40 → 70 → 100 as the search advances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmCX_GTGSHDHDE : Form
    {
        public frmCX_GTGSHDHDE()
        {
            InitializeComponent();
        }
        private void frmTS_SB_Result_Load(object sender, EventArgs e)
        {
            // The text boxes are disabled in the designer, so the user cannot change these values;
            // the search itself reads the session object directly, not these boxes.
            this.tb_nsrsbh.Text = PublicInfo.Sys_Comp.NSRSBH;
            this.tb_nsrmc.Text = PublicInfo.Sys_Comp.NSRMC;

            this.tsslInfo.Text = string.Empty;
            this.tspbInfo.Value = 0;
            // Lets the cleared label and bar repaint before the form finishes loading.
            Application.DoEvents();

            // Without this, binding a list would add a column for every public property of the row
            // type. With it, only the designer's columns show, each matched to a property through
            // its DataPropertyName.
            this.dgvBXX.AutoGenerateColumns = false;
        }
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                // The resize calls do not use i, so any row count above zero gives the same
                // result. With zero rows no resize happens.
                for (int i = 0; i < dgvBXX.Rows.Count; i++)
                {
                    dgvBXX.AutoResizeColumns();
                    dgvBXX.AutoResizeRows();
                }
            }
            catch
            {
                // Any exception while resizing ends in this warning instead of escaping the event.
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n数据绑定出现异常");
            }
        }

        /// <summary>
        /// The whole request runs on the UI thread, so the DoEvents calls are what let the status
        /// text and progress bar repaint between the slow steps.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            this.tsslInfo.Text = "开始查询...";
            this.tspbInfo.Value = 40;
            Application.DoEvents();

            // Doubles each single quote so the value stays inside the quoted literal it is joined
            // into at the end of the query. A null registration number stays null.
            string djxh = PublicInfo.Sys_Comp.FxDjxh == null ? null : PublicInfo.Sys_Comp.FxDjxh.Replace("'", "''");

            System.Text.StringBuilder strsql = new System.Text.StringBuilder();
            #region 查询SQL
            //纳税人识别号
            strsql.Append("select nvl(b.shxydm,b.nsrsbh) nsrsbh,b.nsrmc,");
            strsql.Append("(select nsrztmc from hx_dm_qg.dm_gy_nsrzt where nsrzt_dm = b.nsrzt_dm ),");
            strsql.Append("(select hymc from hx_dm_qg.dm_gy_hy hy where hy_dm = b.hy_dm),");
            // The industry code is cut to its first two and first three characters, and each
            // prefix is looked up in the same industry table. The next line looks up the parent of
            // the two-character entry. One code therefore yields four names.
            strsql.Append("(select hymc from hx_dm_qg.dm_gy_hy hy where hy_dm = substr(b.hy_dm,1,2)) hydl_dm,");
            strsql.Append("(select hymc from hx_dm_qg.dm_gy_hy hy where hy_dm = substr(b.hy_dm,1,3))hy_zl_dm,");
            strsql.Append("(select ml.hymc from hx_dm_qg.dm_gy_hy ml where ml.hy_dm = (select dl.sjhy_dm from hx_dm_qg.dm_gy_hy dl where dl.hy_dm = substr(b.hy_dm,1,2))) hyml_dm,");
            strsql.Append("a.dexm_dm,");
            strsql.Append("(select zsxmmc from hx_dm_qg.dm_gy_zsxm where zsxm_dm = a.zsxm_dm ),");
            strsql.Append("(select zspmmc from hx_dm_qg.dm_gy_zspm where zspm_dm = a.zspm_dm ),");
            strsql.Append("a.ynsjye,a.hdse,a.ynse,a.sl_1,to_char(a.hdzxqq,'yyyy-MM-dd') hdzxqq,to_char(a.sjzxqz,'yyyy-MM-dd') hdzxqz,a.wdqzdbz,");
            // An empty literal fills this position, so the column count stays at 26, one for each
            // tag read below (aa through zz).
            strsql.Append(" '' slr_dm,to_char(a.lrrq,'yyyy-MM-dd')lrrq,");
            strsql.Append("(select swjgmc from hx_dm_zdy.dm_gy_swjg  where swjg_dm = a.zgswskfj_dm),");
            strsql.Append("(select swryxm from hx_dm_zdy.dm_gy_swry  where swry_dm = b.ssgly_dm),");
            strsql.Append("(select djzclxmc from hx_dm_qg.dm_dj_djzclx  where djzclx_dm = b.djzclx_dm),");
            strsql.Append("b.fddbrxm,b.zzjg_dm,b.scjydz,b.djxh ");
            strsql.Append("from hx_zs.zs_hd_dqdehd_jg a,hx_dj.dj_nsrxx b ,hx_dm_qg.dm_gy_hy hy where ");
            // Rows are limited to the one registration number and come back ordered by entry date.
            strsql.Append("a.djxh = b.djxh and a.hy_dm = b.hy_dm and a.hy_dm = hy.hy_dm and b.djxh = '" + djxh + "' order by a.lrrq");
            #endregion
            string TransSeq = SxParm.GetTranSeq("CSDS");
            SxSoapClient soap = new SxSoapClient();
            // The SQL text is compressed before it is sent. On success the result's Value holds
            // XML; on failure it holds a message that is shown to the user.
            SxResult result = soap.Submit_Request("SJJZ.TY.CXJK26.Commom", SB_CompressStr.Compress(strsql.ToString()));

            this.tspbInfo.Value = 70;
            Application.DoEvents();

            if (result.Flag == true)
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.LoadXml(result.Value);

                List<EnterpriseIncomeTaxAssessmentRow> modellist = new List<EnterpriseIncomeTaxAssessmentRow>();

                // Each child of this node is read as one grid row. Every child must be an element,
                // because of the cast below.
                XmlNode childNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "tyCx26Grid");
                EnterpriseIncomeTaxAssessmentRow model = new EnterpriseIncomeTaxAssessmentRow();
                for (int i = 0; i < childNode.ChildNodes.Count; i++)
                {
                    // Each row gets a new object, so no entry in the list shares an instance with
                    // another.
                    model = new EnterpriseIncomeTaxAssessmentRow() { A1 = string.Empty, A2 = string.Empty, A3 = string.Empty, A4 = string.Empty, A5 = string.Empty, A6 = string.Empty ,A7=string.Empty,A8=string.Empty,A9=string.Empty,A10=string.Empty,
                        A11=string.Empty,A12=string.Empty,A13=string.Empty,A14=string.Empty,A15=string.Empty,A16=string.Empty,A17=string.Empty,A18=string.Empty,A19=string.Empty,A20=string.Empty,
                        A21=string.Empty,A22=string.Empty,A23=string.Empty,A24=string.Empty,A25=string.Empty,A26=string.Empty};
                    // Each of the 26 tags must be present in every row element. If one is missing,
                    // Item(0) returns null and reading InnerText throws; nothing in this handler
                    // catches that.
                    model.A1 = ((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("aa").Item(0).InnerText.ToString();
                    model.A2 = ((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("bb").Item(0).InnerText.ToString();
                    // Most fields pass through the cell-text converter. A1, A2, A11, A12, A21 and
                    // A22 are kept as raw text.
                    model.A3 = TS_DataConvert.GetStringFromCellText(((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("cc").Item(0).InnerText.ToString());
                    model.A4 = TS_DataConvert.GetStringFromCellText(((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("dd").Item(0).InnerText.ToString());
                    model.A5 = TS_DataConvert.GetStringFromCellText(((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("ee").Item(0).InnerText.ToString());
                    model.A6 = TS_DataConvert.GetStringFromCellText(((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("ff").Item(0).InnerText.ToString());
                    
                    model.A7 = TS_DataConvert.GetStringFromCellText(((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("gg").Item(0).InnerText.ToString());
                    model.A8 = TS_DataConvert.GetStringFromCellText(((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("hh").Item(0).InnerText.ToString());
    
                    model.A9 = TS_DataConvert.GetStringFromCellText(((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("ii").Item(0).InnerText.ToString());
                    model.A10 = TS_DataConvert.GetStringFromCellText(((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("jj").Item(0).InnerText.ToString());
    
                    model.A11 = ((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("kk").Item(0).InnerText.ToString();
                    model.A12 = ((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("ll").Item(0).InnerText.ToString();
                    model.A13 = TS_DataConvert.GetStringFromCellText(((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("mm").Item(0).InnerText.ToString());
                    model.A14 = TS_DataConvert.GetStringFromCellText(((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("nn").Item(0).InnerText.ToString());
                    model.A15 = TS_DataConvert.GetStringFromCellText(((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("oo").Item(0).InnerText.ToString());
                    model.A16 = TS_DataConvert.GetStringFromCellText(((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("pp").Item(0).InnerText.ToString());
                    model.A17 = TS_DataConvert.GetStringFromCellText(((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("qq").Item(0).InnerText.ToString());
                    model.A18 = TS_DataConvert.GetStringFromCellText(((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("rr").Item(0).InnerText.ToString());
                    model.A19 = TS_DataConvert.GetStringFromCellText(((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("ss").Item(0).InnerText.ToString());
                    model.A20 = TS_DataConvert.GetStringFromCellText(((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("tt").Item(0).InnerText.ToString());
                    model.A21 = ((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("uu").Item(0).InnerText.ToString();
                    model.A22 = ((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("vv").Item(0).InnerText.ToString();
                    model.A23 = TS_DataConvert.GetStringFromCellText(((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("ww").Item(0).InnerText.ToString());
                    model.A24 = TS_DataConvert.GetStringFromCellText(((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("xx").Item(0).InnerText.ToString());
                    model.A25 = TS_DataConvert.GetStringFromCellText(((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("yy").Item(0).InnerText.ToString());
                    model.A26 = TS_DataConvert.GetStringFromCellText(((XmlElement)childNode.ChildNodes[i]).GetElementsByTagName("zz").Item(0).InnerText.ToString());
                    modellist.Add(model);
                }
                // Binding the new list replaces any earlier results and raises
                // DataBindingComplete, which resizes the grid. A List gives no change
                // notifications, so the grid shows a snapshot that is only refreshed by another
                // search.
                this.dgvBXX.DataSource = modellist;

                this.tsslInfo.Text = "查询完成...";
                this.tspbInfo.Value = 100;
                Application.DoEvents();
            }
            else
            {
                this.tsslInfo.Text = "查询失败...";
                this.tspbInfo.Value = 100;
                Application.DoEvents();

                // The progress bar is set to 100 on failure too, so a full bar only means the
                // request has finished; the status text tells success from failure.
                MessageEx.ShowWarnMsg(result.Value);
            }
        }

    }
}
