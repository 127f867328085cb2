/*
 * Queries the current taxpayer's payment records and shows them in a read-only grid. On load, the
 * form fills the taxpayer ID and name boxes and defaults the date range to the current month. The
 * search button checks the date range and builds a SQL query from the filters. It sends the query
 * compressed through the SOAP client, parses the XML reply into CX_JKXX objects and binds the list
 * to the grid. The status label and progress bar are advanced in steps along the way.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmCX_JKXX : Form
    {
        #region frmCX_JKXX构造函数
        /// <summary>
        /// frmCX_JKXX构造函数
        /// </summary>
        public frmCX_JKXX()
        {
            InitializeComponent();
        }
        #endregion

        #region 界面加载
        /// <summary>
        /// 界面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmTS_SB_Result_Load(object sender, EventArgs e)
        {
            tb_nsrsbh.Text = PublicInfo.Sys_Comp.NSRSBH;
            tb_nsrmc.Text = PublicInfo.Sys_Comp.NSRMC;
            // The start date is the first day of the current month, formed by appending "-01" to
            // the year-month text.
            dt_start.Text = DateTime.Now.ToString("yyyy-MM") + "-01";
            dt_end.Text = DateTime.Now.ToString("yyyy-MM-dd");
            cb_kkzt.SelectedIndex = 0;
            tsslInfo.Text = string.Empty;
            tspbInfo.Value = 0;
            // Lets the status strip repaint before anything else runs.
            Application.DoEvents();
            // The grid shows only the nine designer columns, matched by DataPropertyName, rather
            // than a column for every public property of CX_JKXX.
            dgvBXX.AutoGenerateColumns = false;
        }
        #endregion

        #region 调整列宽
        /// <summary>
        ///调整列宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                // The resize calls are repeated once per row, so an empty result resizes nothing.
                for (int i = 0; i < dgvBXX.Rows.Count; i++)
                {
                    dgvBXX.AutoResizeColumns();
                    dgvBXX.AutoResizeRows();
                }
            }
            catch { MessageEx.ShowWarnMsg("系统提示：\r\n\r\n数据绑定出现异常"); }
        }
        #endregion

        #region 查询
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // The status text chosen in the combo box is turned into a code, which is later
            // matched with LIKE against kkzt_dm.
            string kkzt_dm = TS_SX_TextToCode.TS_DM_KKZT(this.cb_kkzt.Text);

            this.tsslInfo.Text = "开始查询...";
            this.tspbInfo.Value = 20;
            Application.DoEvents();

            string ss_qq = this.dt_start.Text;
            string ss_qz = this.dt_end.Text;

            // Both pickers use yyyy-MM-dd, a fixed-width format, so ordinal string order matches
            // date order. A start of 2017-04-10 with an end of 2017-04-05 compares below zero, so
            // the search stops.
            if (string.Compare(ss_qz, ss_qq) < 0)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n【缴款发起日起】不能大于【缴款发起日止】");
                return;
            }

            this.tsslInfo.Text = "开始查询...";
            this.tspbInfo.Value = 40;
            Application.DoEvents();

            StringBuilder sql = new StringBuilder();
            // t2.zsxmmc and t3.zspmmc are aliased as zsxm_dm and zspm_dm, so the grid shows item
            // names rather than codes.
            sql.Append("select '' rn,t.dzsphm, t2.zsxmmc zsxm_dm,t3.zspmmc zspm_dm,to_char(t.skssqq,'yyyy-mm-dd') skssqq,to_char(t.skssqz,'yyyy-mm-dd') skssqz,t.jkqx,t.kjrq,t.sjje,t1.kkzt_dm,t1.kkfhxx,'' djxh, '' zs");
            sql.Append(" from hx_zs.zs_jks t,hx_zs.zs_sky_kkxx t1,hx_dm_qg.dm_gy_zsxm t2,hx_dm_qg.dm_gy_zspm t3");
            sql.Append(" where t.dzsphm = t1.dzsphm and t.zsxm_dm = t2.zsxm_dm and t.zspm_dm = t3.zspm_dm");
            // Doubling single quotes keeps each filter value inside its SQL string literal. A null
            // code becomes an empty string.
            sql.Append(" and t.djxh =" + PublicInfo.Sys_Comp.FxDjxh + " and t1.kkzt_dm like '" + (kkzt_dm ?? string.Empty).Replace("'", "''") + "'");
            // The entry date lrrq is formatted to the same yyyy-MM-dd text as the pickers, so the
            // range compares as strings, with both ends included.
            sql.Append(" and to_char(t.lrrq,'yyyy-MM-dd') >='" + (ss_qq ?? string.Empty).Replace("'", "''") + "' and to_char(t.lrrq,'yyyy-MM-dd') <='" + (ss_qz ?? string.Empty).Replace("'", "''") + "'");

            //执行查询
            SxParm.GetTranSeq("JKXX");
            // When Flag is true, Value holds the result XML. Otherwise Value holds the message
            // shown to the user.
            SxResult sr = new SxSoapClient().Submit_Request("SJJZ.TY.SDJKXXCX.Commom", SB_CompressStr.Compress(sql.ToString()));
            this.tspbInfo.Value = 70;
            Application.DoEvents();

            if (sr.Flag == true)
            {
                System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
                xdoc.LoadXml(sr.Value);

                List<CX_JKXX> jkxxs = new List<CX_JKXX>();

                // Each child of the jkxxGrid node is one payment row.
                System.Xml.XmlNode xnjkxxs = SBBW_XmlOpr.GetNodeByPath(xdoc, "jkxxGrid");

                CX_JKXX jkxx = new CX_JKXX();
                for (int i = 0; i < xnjkxxs.ChildNodes.Count; i++) 
                {
                    // A new object on each pass keeps every list entry separate.
                    jkxx = new CX_JKXX()
                    {
                        DZSPHM = string.Empty,
                        ZSXM = string.Empty,
                        ZSPM = string.Empty,
                        SKSSQQ = string.Empty,
                        SKSSQZ = string.Empty,
                        JKQX = string.Empty,
                        KJRQ = string.Empty,
                        SJJE = string.Empty,
                        KKFHXX = string.Empty,
                    };

                    jkxx.DZSPHM = TS_DataConvert.GetStringFromCellText(((System.Xml.XmlElement)xnjkxxs.ChildNodes[i]).GetElementsByTagName("dzsphm").Item(0).InnerText.ToString());
                    jkxx.ZSXM = TS_DataConvert.GetStringFromCellText(((System.Xml.XmlElement)xnjkxxs.ChildNodes[i]).GetElementsByTagName("zsxm_dm").Item(0).InnerText.ToString());
                    jkxx.ZSPM = TS_DataConvert.GetStringFromCellText(((System.Xml.XmlElement)xnjkxxs.ChildNodes[i]).GetElementsByTagName("zspm_dm").Item(0).InnerText.ToString());
                    jkxx.SKSSQQ = TS_DataConvert.GetStringFromCellText(((System.Xml.XmlElement)xnjkxxs.ChildNodes[i]).GetElementsByTagName("skssqq").Item(0).InnerText.ToString());
                    jkxx.SKSSQZ = TS_DataConvert.GetStringFromCellText(((System.Xml.XmlElement)xnjkxxs.ChildNodes[i]).GetElementsByTagName("skssqz").Item(0).InnerText.ToString());

                    try
                    {
                        // Keeps only the first ten characters, the date part. A missing tag or
                        // shorter text throws, and the catch leaves the field empty. Only this
                        // field is guarded this way.
                        jkxx.JKQX = ((System.Xml.XmlElement)xnjkxxs.ChildNodes[i]).GetElementsByTagName("jkqx").Item(0).InnerText.ToString().Substring(0, 10);
                    }
                    catch
                    { 
                        jkxx.JKQX = ""; 
                    }
                    
                    jkxx.KJRQ = ((System.Xml.XmlElement)xnjkxxs.ChildNodes[i]).GetElementsByTagName("kjrq").Item(0).InnerText.ToString();
                    jkxx.SJJE = ((System.Xml.XmlElement)xnjkxxs.ChildNodes[i]).GetElementsByTagName("sjje").Item(0).InnerText.ToString();
                    jkxx.KKFHXX = ((System.Xml.XmlElement)xnjkxxs.ChildNodes[i]).GetElementsByTagName("kkfhxx").Item(0).InnerText.ToString();
                    jkxxs.Add(jkxx);
                }

                // Binding raises DataBindingComplete, which resizes the columns and rows.
                this.dgvBXX.DataSource = jkxxs;
                this.tsslInfo.Text = "查询完成...";
                this.tspbInfo.Value = 100;
                Application.DoEvents();
            }
            else
            {
                // Clears any earlier results before the message is shown.
                this.dgvBXX.DataSource = null;
                this.tsslInfo.Text = "查询失败...";
                this.tspbInfo.Value = 100;
                Application.DoEvents();
                MessageEx.ShowWarnMsg(sr.Value);
            }
        }
        #endregion
    }
}
