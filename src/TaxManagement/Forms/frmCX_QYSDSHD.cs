/*
 * Finds the current company's enterprise income tax assessment records entered within a date range
 * and shows them in a read-only grid. Load fills the disabled taxpayer fields from
 * PublicInfo.Sys_Comp and presets the range to the current year. The search button builds a SQL
 * string, sends it through SxSoapClient, parses the XML reply into
 * EnterpriseIncomeTaxAssessmentRow objects and binds that list to dgvBXX. Binding fires
 * dgvBXX_DataBindingComplete, which resizes the grid. The status label and progress bar show fixed
 * milestones, and DoEvents lets them repaint while the UI thread is busy.
 */
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmCX_QYSDSHD : System.Windows.Forms.Form
    {
        #region 构造函数
        /// <summary>
        /// The designer wires Load to frmTS_SB_Result_Load and the search button to
        /// toolStripButton1_Click, so both handlers depend on InitializeComponent running first.
        /// </summary>
        public frmCX_QYSDSHD()
        {
            InitializeComponent();
        }
        #endregion
        #region 窗口加载
        /// <summary>
        /// 窗口加载
        /// </summary>
        private void frmTS_SB_Result_Load(object sender, EventArgs e)
        {
            // The two text boxes are disabled in the designer, so they only display the company
            // whose registration number the search later filters on.
            tb_nsrsbh.Text = PublicInfo.Sys_Comp.NSRSBH;
            tb_nsrmc.Text = PublicInfo.Sys_Comp.NSRMC;
            tsslInfo.Text = string.Empty;
            tspbInfo.Value = 0;
            // Pumps pending window messages so the cleared status bar is painted before the form
            // continues.
            Application.DoEvents();

            // The pickers use the custom format yyyy-MM-dd, so assigning text parses it; for a
            // search run in March, the range becomes January 1 through that day of the same year.
            dt_home.Text = DateTime.Now.ToString("yyyy") + "-01-01";
            dt_end.Text =  DateTime.Now.ToString("yyyy-MM-dd");



            // Must be false before any binding: the row type has properties A1 to A26, and without
            // this the grid would add a column for each one instead of using only the eleven
            // designer columns.
            dgvBXX.AutoGenerateColumns = false;
        }
        #region 数据绑定完成

        /// <summary>
        /// 数据绑定完成后调整行列大小
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Any exception while resizing is caught here and reported as a warning, so binding
            // itself is not interrupted.
            try
            {
                for (int i = 0; i < dgvBXX.Rows.Count; i++)
                {
                    dgvBXX.AutoResizeColumns();
                    dgvBXX.AutoResizeRows();
                }
            }
            catch
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n数据绑定出现异常");
                return;
            }
        }
        #endregion
        #endregion
        #region 查询
        /// <summary>
        /// 查询
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // The progress values 40, 70 and 100 are fixed steps set around the blocking service
            // call, not measured progress.
            tsslInfo.Text = "开始查询...";
            tspbInfo.Value = 40;
            Application.DoEvents();



            StringBuilder strSql = new StringBuilder();
           string strSbrqStart="";
        string strSbrqEnd = "";
        // Doubling each single quote keeps the picker text inside its quoted SQL literal.
        strSbrqStart= dt_home.Text.Replace("'", "''"); 
         strSbrqEnd= dt_end.Text.Replace("'", "''");
            // The select takes shxydm when it is not null and falls back to nsrsbh; the grid's
            // first column shows it under the taxpayer ID header.
            strSql.Append(@"select nvl(nsr.shxydm,nsr.nsrsbh)nsrsbh,nsr.nsrmc,");
            strSql.Append(@"(select swjgmc from hx_dm_zdy.dm_gy_swjg  where swjg_dm = nsr.zgswskfj_dm),'',");
            strSql.Append(@"(select hymc from hx_dm_qg.dm_gy_hy  where hy_dm = nsr.hy_dm),");
            strSql.Append(@"to_char(jg.hdqxq,'yyyy-MM-dd')hdqxq,to_char(jg.hdqxz,'yyyy-MM-dd')hdqxz,(select zsfsmc from hx_dm_qg.dm_gy_zsfs where zsfs_dm = jg.zsfs_dm) ,to_char(jg.sjzxqz,'yyyy-MM-dd')sjzxqz,");
            strSql.Append(@"jg.nhdynssde,jg.nhdsdse,jg.yssdl,jg.hdr_dm,to_char(jg.hdrq,'yyyy-MM-dd')hdrq,jg.lrr_dm,to_char(jg.lrrq,'yyyy-MM-dd')lrrq,");
            strSql.Append(@"jg.xgr_dm,to_char(jg.xgrq,'yyyy-MM-dd')xgrq,nsr.hy_dm,'','','','','','',''  from hx_zs.zs_hd_qysdshd_jg jg,hx_dj.dj_nsrxx nsr where  ");
            // The date filter compares text, which orders correctly because both sides use
            // zero-padded yyyy-MM-dd, so 2-digit months and days sort like numbers. A null G3_djxh
            // is replaced before Replace is called on it.
            strSql.Append(@"jg.djxh = nsr.djxh and nsr.djxh = '" + (PublicInfo.Sys_Comp.G3_djxh ?? string.Empty).Replace("'", "''") + "' and to_char(jg.lrrq,'yyyy-MM-dd') >='" + strSbrqStart + "' and to_char(jg.lrrq,'yyyy-MM-dd') <='" + strSbrqEnd + "' ");
               

            string uu = SxParm.GetTranSeq("CSDS");
            // The SQL text is passed through SB_CompressStr.Compress and submitted under the
            // request key shown; on success Value carries the XML reply, otherwise it carries the
            // message shown to the user below.
            SxResult d = new SxSoapClient().Submit_Request("SJJZ.TY.CXJK26.Commom", SB_CompressStr.Compress(strSql.ToString()));

            tspbInfo.Value = 70;
            Application.DoEvents();
            if (d.Flag)
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.LoadXml(d.Value);
                List<EnterpriseIncomeTaxAssessmentRow> listNsr = new List<EnterpriseIncomeTaxAssessmentRow>();
                // Each child of the tyCx26Grid node becomes one row; with no children the grid is
                // bound to an empty list.
                XmlNode parentNode = SBBW_XmlOpr.GetNodeByPath(xDoc, "tyCx26Grid");
                EnterpriseIncomeTaxAssessmentRow cx_qysds;
                for (int i = 0; i < parentNode.ChildNodes.Count; i++)
                {
                    cx_qysds = new EnterpriseIncomeTaxAssessmentRow()
                    {
                        A1 = string.Empty,
                        A2 = string.Empty,
                        A3 = string.Empty,
                        A4 = string.Empty,
                        A5 = string.Empty,
                        A6 = string.Empty,
                        A7 = string.Empty,
                        A8 = string.Empty,
                        A9 = string.Empty,
                        A10 = string.Empty,
                        A11 = string.Empty,
                        A12 = string.Empty,
                        A13 = string.Empty,
                        A14 = string.Empty,
                        A15 = string.Empty,
                        A16 = string.Empty,
                        A17 = string.Empty,
                        A18 = string.Empty,
                        A19 = string.Empty,
                        A20 = string.Empty,
                        A21 = string.Empty,
                        A22 = string.Empty,
                        A23 = string.Empty,
                        A24 = string.Empty,
                        A25 = string.Empty,
                        A26 = string.Empty
                    };
                    // Every child element must contain all 26 tags aa to zz, because Item(0)
                    // returns null when a tag is absent. A1, A2, A11, A12, A21 and A22 keep the
                    // raw inner text, while the other fields pass through
                    // TS_DataConvert.GetStringFromCellText.
                    cx_qysds.A1 = ((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("aa").Item(0).InnerText.ToString();
                    cx_qysds.A2 = ((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("bb").Item(0).InnerText.ToString();
                    cx_qysds.A3 = TS_DataConvert.GetStringFromCellText(((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("cc").Item(0).InnerText.ToString());
                    cx_qysds.A4 = TS_DataConvert.GetStringFromCellText(((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("dd").Item(0).InnerText.ToString());
                    cx_qysds.A5 = TS_DataConvert.GetStringFromCellText(((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("ee").Item(0).InnerText.ToString());
                    cx_qysds.A6 = TS_DataConvert.GetStringFromCellText(((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("ff").Item(0).InnerText.ToString());
                    cx_qysds.A7 = TS_DataConvert.GetStringFromCellText(((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("gg").Item(0).InnerText.ToString());
                    cx_qysds.A8 = TS_DataConvert.GetStringFromCellText(((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("hh").Item(0).InnerText.ToString());
                    cx_qysds.A9 = TS_DataConvert.GetStringFromCellText(((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("ii").Item(0).InnerText.ToString());
                    cx_qysds.A10 = TS_DataConvert.GetStringFromCellText(((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("jj").Item(0).InnerText.ToString());
                    cx_qysds.A11 = ((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("kk").Item(0).InnerText.ToString();
                    cx_qysds.A12 = ((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("ll").Item(0).InnerText.ToString();
                    cx_qysds.A13 = TS_DataConvert.GetStringFromCellText(((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("mm").Item(0).InnerText.ToString());
                    cx_qysds.A14 = TS_DataConvert.GetStringFromCellText(((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("nn").Item(0).InnerText.ToString());
                    cx_qysds.A15 = TS_DataConvert.GetStringFromCellText(((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("oo").Item(0).InnerText.ToString());
                    cx_qysds.A16 = TS_DataConvert.GetStringFromCellText(((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("pp").Item(0).InnerText.ToString());
                    cx_qysds.A17 = TS_DataConvert.GetStringFromCellText(((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("qq").Item(0).InnerText.ToString());
                    cx_qysds.A18 = TS_DataConvert.GetStringFromCellText(((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("rr").Item(0).InnerText.ToString());
                    cx_qysds.A19 = TS_DataConvert.GetStringFromCellText(((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("ss").Item(0).InnerText.ToString());
                    cx_qysds.A20 = TS_DataConvert.GetStringFromCellText(((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("tt").Item(0).InnerText.ToString());
                    cx_qysds.A21 = ((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("uu").Item(0).InnerText.ToString();
                    cx_qysds.A22 = ((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("vv").Item(0).InnerText.ToString();
                    cx_qysds.A23 = TS_DataConvert.GetStringFromCellText(((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("ww").Item(0).InnerText.ToString());
                    cx_qysds.A24 = TS_DataConvert.GetStringFromCellText(((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("xx").Item(0).InnerText.ToString());
                    cx_qysds.A25 = TS_DataConvert.GetStringFromCellText(((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("yy").Item(0).InnerText.ToString());
                    cx_qysds.A26 = TS_DataConvert.GetStringFromCellText(((XmlElement)parentNode.ChildNodes[i]).GetElementsByTagName("zz").Item(0).InnerText.ToString());
                    listNsr.Add(cx_qysds);
                }
                // Binding fires DataBindingComplete; only A1 to A3 and A5 to A12 appear, since
                // those are the DataPropertyName values of the designer columns.
                dgvBXX.DataSource = listNsr;

                tsslInfo.Text = "查询完成...";
                tspbInfo.Value = 100;
                Application.DoEvents();
            }
            else
            {
                tsslInfo.Text = "查询失败...";
                tspbInfo.Value = 100;
                Application.DoEvents();
                // The service's text is shown as is, and the grid keeps whatever it showed before.
                MessageEx.ShowWarnMsg(d.Value);
            }
        }
        #endregion

    }
}
