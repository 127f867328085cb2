/*
 * Shows the registration record of the current company in a read-only grid. Loading the form only
 * fills the two disabled boxes from PublicInfo.Sys_Comp and resets the status bar. Clicking the
 * search button builds an Oracle SQL query keyed on PublicInfo.Sys_Comp.FxDjxh, compresses it,
 * submits it through SxSoapClient and parses the returned XML into a list of CX_SWDJXX that
 * becomes the grid's data source. Binding that list raises DataBindingComplete, which rewrites the
 * three Y/N flag cells as display text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.ClassLib;
using System.Xml;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmCX_SWDJXX : Form
    {
        public frmCX_SWDJXX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// AutoGenerateColumns is set false here, before any DataSource exists, so only the
        /// designer columns appear and each is filled through its DataPropertyName matching a
        /// CX_SWDJXX property such as NSRMC.
        /// </summary>
        private void frmTS_SB_Result_Load(object sender, EventArgs e)
        {
            this.tb_nsrsbh.Text = PublicInfo.Sys_Comp.NSRSBH;
            this.tb_nsrmc.Text = PublicInfo.Sys_Comp.NSRMC;
            tsslInfo.Text = string.Empty;
            tspbInfo.Value = 0;
            Application.DoEvents();
            this.dgvBXX.AutoGenerateColumns = false;

        }

        /// <summary>
        /// Runs after every bind. Each row's DataBoundItem is the CX_SWDJXX object from the list
        /// built in toolStripButton1_Click.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                for (int i = 0; i < dgvBXX.Rows.Count; i++)
                {
                    CX_SWDJXX model = dgvBXX.Rows[i].DataBoundItem as CX_SWDJXX;

                    // "Y" becomes "是" and "N" becomes "否". Any other value, including an empty
                    // string, keeps the bound text.
                    switch (model.SFXGM)
                    {
                        case "Y":
                            dgvBXX.Rows[i].Cells[sfxgm.Name].Value = "是";
                            break;
                        case "N":
                            dgvBXX.Rows[i].Cells[sfxgm.Name].Value = "否";
                            break;
                    }

                    switch (model.SFSDH)
                    {
                        case "Y":
                            dgvBXX.Rows[i].Cells[sfsdh.Name].Value = "是";
                            break;
                        case "N":
                            dgvBXX.Rows[i].Cells[sfsdh.Name].Value = "否";
                            break;
                    }

                    switch (model.SFYBNSR)
                    {
                        case "Y":
                            dgvBXX.Rows[i].Cells[sfybnsr.Name].Value = "是";
                            break;
                        case "N":
                            dgvBXX.Rows[i].Cells[sfybnsr.Name].Value = "否";
                            break;
                    }
                    // Resizing follows the text swap so that widths and heights fit the replaced
                    // cell text.
                    dgvBXX.AutoResizeColumns();
                    dgvBXX.AutoResizeRows();
                }
            }
            catch
            {
                // One exception anywhere in the loop ends it, so later rows keep their raw Y/N
                // values and only this single warning is shown.
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n数据绑定出现异常");
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // The progress value goes 40, 70, 100 across the query. DoEvents lets the label and
            // bar repaint before the blocking service call.
            tsslInfo.Text = "开始查询...";
            tspbInfo.Value = 40;
            Application.DoEvents();
            StringBuilder sb = new StringBuilder();

            // Each column alias is the same lowercase name that is later read as an XML tag, for
            // example xh or nsrmc. The '' literals make nsrxydjmc and qygm come back empty, and
            // both of those columns are hidden in the grid.
            sb.Append("select rownum xh,a.nsrmc,a.fddbrxm,b.cwfzrxm,zhpt.pack_fun.F_GET_ZJLX_MC(a.fddbrsfzjlx_dm) fddbrsfzjlx_dm,a.fddbrsfzjhm,a.scjydz,a.zcdz,b.scjydlxdh dhhm,zhpt.pack_fun.F_GET_HY_MC(a.hy_dm) hy,zhpt.pack_fun.F_GET_DJZCLX_MC(a.djzclx_dm) djzclx_dm,a.djrq swhzdjrq,zhpt.pack_fun.f_get_kjzdmc(b.kjzdzz_dm) qykjzd,zhpt.pack_fun.F_GET_KZZT_MC(a.kzztdjlx_dm) swdjblx,zhpt.pack_fun.F_GET_NSRZT_MC(a.nsrzt_dm) nsrzt_dm,'' nsrxydjmc,'' qygm,zhpt.pack_fun.f_get_zfjgmc(b.zfjglx_dm) zjgbs,zhpt.pack_fun.F_GET_SWJG_MC(a.zgswskfj_dm) swjg,");
            // The sfxgm subquery on the next line is identical to this one but negated. For any
            // row, sfybnsr and sfxgm are therefore always opposite: one is 'Y' and the other 'N'.
            sb.Append("case when exists (select 1 from hx_rd.rd_nsrzgxx_jgb c where a.djxh = c.djxh  and c.nsrzglx_dm in ('201', '202', '203') and c.yxqq < sysdate and c.zfbz_1 = 'N' AND (c.yxqz = date '9999-12-31' OR c.yxqz >= sysdate)) then 'Y' else 'N' end sfybnsr,");
            sb.Append("case when NOT exists (select 1 from hx_rd.rd_nsrzgxx_jgb c where a.djxh = c.djxh and c.nsrzglx_dm in ('201', '202', '203') and c.yxqq < sysdate and c.zfbz_1 = 'N' AND (c.yxqz = date '9999-12-31' OR c.yxqz >= sysdate)) then 'Y' else 'N' end sfxgm,");
            // sfsdh needs the same NOT EXISTS as sfxgm plus a matching row in ZS_HD_DQDEHD_JG. So
            // sfsdh = 'Y' implies sfxgm = 'Y'.
            sb.Append("case when NOT exists (select 1 from hx_rd.rd_nsrzgxx_jgb c where a.djxh = c.djxh and c.nsrzglx_dm in ('201', '202', '203') and c.yxqq < sysdate and c.zfbz_1 = 'N' AND (c.yxqz = date '9999-12-31' OR c.yxqz >= sysdate)) and exists (select 1 from hx_zs.ZS_HD_DQDEHD_JG s where a.djxh = s.djxh and (s.hdzxqz = date '9999-12-31' OR s.hdzxqz >= sysdate) and s. ZSXM_dm = '10101') then 'Y' else 'N' end sfsdh,'' zs");
            sb.Append(" from hx_dj.dj_nsrxx a, hx_dj.dj_nsrxx_kz b  where a.djxh = b.djxh ");
            // A null FxDjxh still leaves a string here, so the Replace call below has a value to
            // work on.
            string djxh = Convert.ToString(PublicInfo.Sys_Comp.FxDjxh) ?? string.Empty;
            // Doubling each single quote keeps the value inside the SQL string literal. For
            // example, ab'c becomes 'ab''c'.
            sb.Append(" and a.djxh ='" + djxh.Replace("'", "''") + "'");

            // The compressed SQL text is what is sent as the request payload, together with the
            // service code string.
            string xml_val = SB_CompressStr.Compress(sb.ToString());
            string serialNo = SxParm.GetTranSeq("DJXX");
            SxSoapClient sxsoap = new SxSoapClient();
            SxResult result = sxsoap.Submit_Request("SJJZ.TY.SDCXSWDJXX.Commom", xml_val);
            tspbInfo.Value = 70;
            Application.DoEvents();
            // When Flag is false, result.Value is shown to the user as the failure message instead
            // of being parsed as XML.
            if (result.Flag)
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(result.Value);
                List<CX_SWDJXX> list = new List<CX_SWDJXX>();

                // Each child of the swdjGrid node is treated as one result row, and its
                // sub-elements are looked up by tag name.
                var xndoc = SBBW_XmlOpr.GetNodeByPath(xmldoc, "swdjGrid");
                CX_SWDJXX model = new CX_SWDJXX();
                for (int i = 0; i < xndoc.ChildNodes.Count; i++)
                {
                    // All fields start as empty strings, and then each one is overwritten from the
                    // XML below.
                    model = new CX_SWDJXX()
                    {
                        XH = string.Empty,
                        NSRMC = string.Empty,
                        FDDBRXM = string.Empty,
                        CWFZRXM = string.Empty,
                        FDDBRSFZJLX_DM = string.Empty,
                        FDDBRSFZJHM = string.Empty,
                        SCJYDZ = string.Empty,
                        ZCDZ = string.Empty,
                        DHHM = string.Empty,
                        HY = string.Empty,
                        DJZCLX_DM = string.Empty,
                        SWHZDJRQ = string.Empty,
                        QYKJZD = string.Empty,
                        SWDJBLX = string.Empty,
                        NSRZT_DM = string.Empty,
                        NSRXYDJMC = string.Empty,
                        QYGM = string.Empty,
                        ZJGBS = string.Empty,
                        SWJG = string.Empty,
                        SFXGM = string.Empty,
                        SFSDH = string.Empty,
                        SFYBNSR = string.Empty
                    };
                    // XH is taken as raw inner text without the TS_DataConvert pass that the other
                    // fields go through.
                    model.XH = ((XmlElement)xndoc.ChildNodes[i]).GetElementsByTagName("xh").Item(0).InnerText.ToString();
                    model.NSRMC = TS_DataConvert.GetStringFromCellText(((XmlElement)xndoc.ChildNodes[i]).GetElementsByTagName("nsrmc").Item(0).InnerText.ToString());
                    model.FDDBRXM = TS_DataConvert.GetStringFromCellText(((XmlElement)xndoc.ChildNodes[i]).GetElementsByTagName("fddbrxm").Item(0).InnerText.ToString());
                    model.CWFZRXM = TS_DataConvert.GetStringFromCellText(((XmlElement)xndoc.ChildNodes[i]).GetElementsByTagName("cwfzrxm").Item(0).InnerText.ToString());
                    model.FDDBRSFZJLX_DM = TS_DataConvert.GetStringFromCellText(((XmlElement)xndoc.ChildNodes[i]).GetElementsByTagName("fddbrsfzjlx_dm").Item(0).InnerText.ToString());
                    model.FDDBRSFZJHM = TS_DataConvert.GetStringFromCellText(((XmlElement)xndoc.ChildNodes[i]).GetElementsByTagName("fddbrsfzjhm").Item(0).InnerText.ToString());
                    model.SCJYDZ = TS_DataConvert.GetStringFromCellText(((XmlElement)xndoc.ChildNodes[i]).GetElementsByTagName("scjydz").Item(0).InnerText.ToString());
                    model.ZCDZ = TS_DataConvert.GetStringFromCellText(((XmlElement)xndoc.ChildNodes[i]).GetElementsByTagName("zcdz").Item(0).InnerText.ToString());
                    model.DHHM = TS_DataConvert.GetStringFromCellText(((XmlElement)xndoc.ChildNodes[i]).GetElementsByTagName("dhhm").Item(0).InnerText.ToString());
                    model.HY = TS_DataConvert.GetStringFromCellText(((XmlElement)xndoc.ChildNodes[i]).GetElementsByTagName("hy").Item(0).InnerText.ToString());
                    model.DJZCLX_DM = TS_DataConvert.GetStringFromCellText(((XmlElement)xndoc.ChildNodes[i]).GetElementsByTagName("djzclx_dm").Item(0).InnerText.ToString());
                    try
                    {
                        // Only the first 10 characters of the date text are kept. For example, a
                        // 19-character value keeps its leading 10. Text that is shorter than that,
                        // or a missing tag, throws here and is caught.
                        model.SWHZDJRQ = TS_DataConvert.GetStringFromCellText(((XmlElement)xndoc.ChildNodes[i]).GetElementsByTagName("swhzdjrq").Item(0).InnerText.ToString().Substring(0, 10));
                    }
                    catch
                    {

                        // The caught case leaves the date cell blank rather than stopping the
                        // whole list.
                        model.SWHZDJRQ = "";
                    }
                    model.QYKJZD = TS_DataConvert.GetStringFromCellText(((XmlElement)xndoc.ChildNodes[i]).GetElementsByTagName("qykjzd").Item(0).InnerText.ToString());
                    model.SWDJBLX = TS_DataConvert.GetStringFromCellText(((XmlElement)xndoc.ChildNodes[i]).GetElementsByTagName("swdjblx").Item(0).InnerText.ToString());
                    model.NSRZT_DM = TS_DataConvert.GetStringFromCellText(((XmlElement)xndoc.ChildNodes[i]).GetElementsByTagName("nsrzt_dm").Item(0).InnerText.ToString());
                    model.NSRXYDJMC = TS_DataConvert.GetStringFromCellText(((XmlElement)xndoc.ChildNodes[i]).GetElementsByTagName("nsrxydjmc").Item(0).InnerText.ToString());
                    model.QYGM = TS_DataConvert.GetStringFromCellText(((XmlElement)xndoc.ChildNodes[i]).GetElementsByTagName("qygm").Item(0).InnerText.ToString());
                    model.ZJGBS = TS_DataConvert.GetStringFromCellText(((XmlElement)xndoc.ChildNodes[i]).GetElementsByTagName("zjgbs").Item(0).InnerText.ToString());
                    model.SWJG = TS_DataConvert.GetStringFromCellText(((XmlElement)xndoc.ChildNodes[i]).GetElementsByTagName("swjg").Item(0).InnerText.ToString());
                    model.SFXGM = TS_DataConvert.GetStringFromCellText(((XmlElement)xndoc.ChildNodes[i]).GetElementsByTagName("sfxgm").Item(0).InnerText.ToString());
                    model.SFSDH = TS_DataConvert.GetStringFromCellText(((XmlElement)xndoc.ChildNodes[i]).GetElementsByTagName("sfsdh").Item(0).InnerText.ToString());
                    model.SFYBNSR = TS_DataConvert.GetStringFromCellText(((XmlElement)xndoc.ChildNodes[i]).GetElementsByTagName("sfybnsr").Item(0).InnerText.ToString());
                    list.Add(model);
                }
                // Assigning the list raises DataBindingComplete, which turns the flag values into
                // display text.
                dgvBXX.DataSource = list;

                tsslInfo.Text = "查询完成...";
                tspbInfo.Value = 100;
                Application.DoEvents();
            }
            else
            {
                tsslInfo.Text = "查询失败...";
                tspbInfo.Value = 100;
                Application.DoEvents();
                MessageEx.ShowWarnMsg(result.Value);
            }
        }
    }
}
