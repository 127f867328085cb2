/*
 * Queries the declaration records of one taxpayer for a chosen year and month and shows them in a
 * grid for viewing. The taxpayer is held as a Sys_CompTree in txtNSR.Tag. Shown fills it with the
 * current company and the selection dialog can replace it. Search and the binding-complete handler
 * both read it, so Shown must run before any search. A search keeps only records with status 1 or
 * 3 and binds them. DataBindingComplete then rewrites each row's codes as display text. A
 * double-click opens a modal detail form built from the record and the company's settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;



namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmTW_OD_BB_Query : Form
    {
        public frmTW_OD_BB_Query()
        {
            InitializeComponent();
        }
        
        /// <summary>  
        /// 查询申报信息
        /// </summary>  
        /// <param name="inNSRSBH">纳税人识别号</param>  
        /// <param name="year">年</param>  
        /// <param name="month">月</param>  
        /// <returns>List<OD_SB_SBXX></returns>  
        private List<Model.OD_SB_SBXX> QuerySBXX(string inNSRSBH, string year, string month)
        {
            List<Model.OD_SB_SBXX> lstSB = new List<Model.OD_SB_SBXX>();

            // First day of the chosen month. Convert.ToInt32 throws on non-numeric text, and the
            // DateTime constructor throws if the month is outside 1 to 12.
            DateTime first = new DateTime(Convert.ToInt32(year), Convert.ToInt32(month),1);
            DateTime last = first.AddMonths(1).AddDays(-1);

            string queryWhere = string.Empty;
            // Single quotes are doubled so the id can sit inside a quoted SQL literal, e.g. O'B
            // becomes O''B; a null id becomes an empty string.
            string safeNSRSBH = (inNSRSBH ?? string.Empty).Replace("'", "''");

            // SQLite has no year() or month(), so strftime is used; '%m' yields a two-digit month,
            // which is why the month is padded, e.g. "3" becomes "03".
            if (PubConstant.DbType == EnumDBType.SQLITE)
            {
                queryWhere = "NSRSBH='" + safeNSRSBH + "' and strftime('%Y',SBRQ)='" + year
                    + "' and strftime('%m',SBRQ)='" + month.PadLeft(2, '0')
                    + "'";
            }
            else
            {
                queryWhere = "NSRSBH='" + safeNSRSBH + "' and year(SBRQ)='" + year
                + "' and month(SBRQ)='" + month.PadLeft(2, '0')
                + "'";
            }

            // The ordering is appended after the filter text, so results come back with the
            // highest QJLSH first.
            queryWhere += " order by QJLSH desc";

            lstSB = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList(queryWhere);

            return lstSB;
        }
        #region 窗体的加载事件
        /// <summary>
        /// 窗体的加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmTW_OD_BB_Query_Load(object sender, EventArgs e)
        {
            //默认是当前的年  月
            nudYear.Value = DateTime.Now.Year;
            // nudYear only accepts 2000 to 2100, so a current year outside that range makes this
            // assignment throw.
            nudmonth.Value = DateTime.Now.Month;

            // Set before the first bind (which happens on search) so that only the designer
            // columns appear.
            dgvBXX.AutoGenerateColumns = false;
        }
        #endregion

        #region 窗体的显示事件
        /// <summary>
        /// 窗体的显示事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmTW_OD_BB_Query_Shown(object sender, EventArgs e)
        {
            // Defaults the taxpayer to the logged-in company; the Tag object, not the text, is
            // what search and binding use.
            this.txtNSR.Text = PublicInfo.Sys_Comp.NSRMC;
            this.txtNSR.Tag=new Sys_CompTree
                                {
                                    NSRMC=PublicInfo.Sys_Comp.NSRMC,
                                    NSRSBH=PublicInfo.Sys_Comp.NSRSBH
                                };
        }


        #endregion

        #region 绑定的完成事件
        /// <summary>
        /// 绑定的完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            //状态信息
            try
            {
                // Runs after every bind, including an empty one, and overwrites the displayed cell
                // values row by row from the bound record.
                for (int i = 0; i < this.dgvBXX.Rows.Count; i++)
                {
                    Model.OD_SB_SBXX sbxx = this.dgvBXX.Rows[i].DataBoundItem as Model.OD_SB_SBXX;
                    // SBBZ has no DataPropertyName, so a status code not listed here leaves the
                    // cell empty.
                    switch (sbxx.SBBZ)
                    {
                        case 0:
                            this.dgvBXX.Rows[i].Cells[this.SBBZ.Name].Value = "未申报";
                            break;
                        case 1:
                            this.dgvBXX.Rows[i].Cells[this.SBBZ.Name].Value = "申报成功";
                            this.dgvBXX.Rows[i].Cells[this.SBBZ.Name].Style.ForeColor = Color.Green;
                            break;
                        case 2:
                            this.dgvBXX.Rows[i].Cells[this.SBBZ.Name].Value = "申报失败";
                            this.dgvBXX.Rows[i].Cells[this.SBBZ.Name].Style.ForeColor = Color.Red;
                            break;
                        case 3:
                            this.dgvBXX.Rows[i].Cells[this.SBBZ.Name].Value = "申报处理中";
                            break;
                    }
                    // NSRMC has no DataPropertyName, so it is filled here from the taxpayer held in
                    // txtNSR.Tag rather than from the row.
                    this.dgvBXX.Rows[i].Cells[this.NSRMC.Name].Value = (this.txtNSR.Tag as Sys_CompTree).NSRMC;
                    // Only codes "32" and "34" are translated; any other code leaves the unbound
                    // SBFS cell empty.
                    if (sbxx.SBFS_DM == "32")
                    {
                        this.dgvBXX.Rows[i].Cells[this.SBFS.Name].Value = "网页在线申报";
                    }
                    else if (sbxx.SBFS_DM == "34")
                    {
                        this.dgvBXX.Rows[i].Cells[this.SBFS.Name].Value = "客户端软件申报";
                    }
                    // KKQK is bound to KKJG but overwritten here; any value other than "1",
                    // including null, shows as not debited.
                    if (sbxx.KKJG == "1")
                    {
                        this.dgvBXX.Rows[i].Cells[this.KKQK.Name].Value = "扣款成功";
                    }
                    else
                    {
                        this.dgvBXX.Rows[i].Cells[this.KKQK.Name].Value = "未扣款";
                    }
                    // Replaces the bound date with a culture-dependent short date string.
                    this.dgvBXX.Rows[i].Cells[this.SBRQ.Name].Value = Convert.ToDateTime(sbxx.SBRQ).ToShortDateString();
                    // SZ is bound, so a code with no case here, such as 8, keeps whatever the
                    // record's SZ value displayed.
                    switch (sbxx.SZLB)
                    {
                        case 1:
                            this.dgvBXX.Rows[i].Cells[this.SZ.Name].Value = "增值税";
                            break;
                        case 2:
                            this.dgvBXX.Rows[i].Cells[this.SZ.Name].Value = "所得税";
                            break;
                        case 3:
                            this.dgvBXX.Rows[i].Cells[this.SZ.Name].Value = "消费税";
                            break;
                        case 4:
                            this.dgvBXX.Rows[i].Cells[this.SZ.Name].Value = "财务报表";
                            break;
                        case 5:
                            this.dgvBXX.Rows[i].Cells[this.SZ.Name].Value = "文化事业";
                            break;
                        case 6:
                            this.dgvBXX.Rows[i].Cells[this.SZ.Name].Value = "文化扣缴";
                            break;
                        case 7:
                            this.dgvBXX.Rows[i].Cells[this.SZ.Name].Value = "废弃电子";
                            break;
                        case 9:
                            this.dgvBXX.Rows[i].Cells[this.SZ.Name].Value = "财务报表小企业附注";
                            break;
                        case 10:
                            this.dgvBXX.Rows[i].Cells[this.SZ.Name].Value = "所得税分支年度";
                            break;
                    }
                }
            }
            catch
            {
                // Any exception, for example a null cast, stops the loop, so the remaining rows
                // keep their raw bound values.
                MessageEx.ShowErrorMsg("databinding出错");
            }
        }
        #endregion

        #region 双击事件，显示申报表单详细信息
        /// <summary>
        /// 双击事件，显示申报表单详细信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBXX_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header gives RowIndex -1, which has no record.
            if (e.RowIndex < 0)
            {
                return;
            }
            OD_SB_SBXX sbxx =(this.dgvBXX.Rows[e.RowIndex].DataBoundItem as OD_SB_SBXX);

            // The company record supplies the classification fields the detail form needs.
            Sys_Comp model = Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().GetModel(sbxx.NSRSBH);
            // The period kind is taken from SSSQ: longer than 4 characters without s/S gives 1
            // (e.g. "202303"), longer with s/S gives 2 (e.g. "2023S1"), and 4 or fewer characters
            // gives 3 (e.g. "2023").
            int yjn = 1;
            if (sbxx.SSSQ.Length > 4 && !(sbxx.SSSQ.Contains("s") || sbxx.SSSQ.Contains("S")))
            {
                yjn = 1;
            }
            if (sbxx.SSSQ.Length > 4 && (sbxx.SSSQ.Contains("s") || sbxx.SSSQ.Contains("S")))
            {
                yjn = 2;
            }
            if (sbxx.SSSQ.Length <= 4)
            {
                yjn = 3;
            }
            // The detail form is shown modally, so this grid cannot be used until it closes.
            frmTW_OD_BB_QueryShow frmShow=new frmTW_OD_BB_QueryShow();
            frmShow.NSRSBH = sbxx.NSRSBH;
            frmShow.SBLB = sbxx.SZLB;
            frmShow.SSSQ = sbxx.SSSQ;
            frmShow.NSRLB = model.NSRLB;
            frmShow.YJLB = model.QYSDSYJLB;
            frmShow.YJBZ = model.QYSDSYJBZ;
            frmShow.NLB = model.QYSDSNLB;
            frmShow.A_KJLX = model.QYSDSN_A_KJLX;
            frmShow.isYJN = yjn;
            frmShow.PZZL = sbxx.PZZL_DM;
            frmShow.ShowDialog();
        }
        #endregion

        #region 选择事件
        /// <summary>
        /// 选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelComp_Click(object sender, EventArgs e)
        {
            // Only an OK result replaces the taxpayer; cancelling keeps the previous one in
            // txtNSR.Tag.
            frmTW_OD_BB_QuerySelComp frm = new frmTW_OD_BB_QuerySelComp();

            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtNSR.Text = frm.Sys_CompTree.NSRMC;
                this.txtNSR.Tag = frm.Sys_CompTree;
            }
        }
        #endregion


     

        #region 查询已申报的报表(增加过滤事件)

        /// <summary>
        /// 查询已申报的报表(增加过滤事件)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            // Year and month come from decimal values, e.g. 2023 and 3, and are passed on as text.
            string inNSRSBH = (this.txtNSR.Tag as Sys_CompTree).NSRSBH;
            string iYear = this.nudYear.Value.ToString();
            string iMonth = this.nudmonth.Value.ToString();
            List<Model.OD_SB_SBXX> lstSB = QuerySBXX(inNSRSBH, iYear, iMonth);
            // Records with status 0 or 2 are dropped, so only those with status 1 or 3 are listed.
            lstSB = lstSB.FindAll(o => o.SBBZ == 1 || o.SBBZ == 3);
            // An empty list is still bound, which clears the rows left by the previous search.
            if (lstSB.Count == 0)
            {
                this.dgvBXX.DataSource = lstSB;
            }
            else
            {
                this.dgvBXX.DataSource = lstSB;
            }
        }
        #endregion
    }
}
