/*
 * Lists a company's tax declaration records for one month from the local table, and pulls
 * declaration feedback from a remote service to update that table. The download button first
 * passes TS_SB_Veryfy's check. UpdateFKXXALL then posts the selected year and month, prunes and
 * upserts local rows through WriteSBZT, and only after that does QuerySBJG reread the filtered
 * rows into dgvBXX, whose DataBindingComplete handler turns stored codes into readable text.
 * UpdateFKXXCur instead asks only about rows still in state 3 and shows a receipt dialog once any
 * has changed. The filter controls are the shared state: QuerySBJG, UpdateFKXXALL and
 * UpdateSBState read tax type, year, month, method and status from them at call time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Http4J;
using System.Xml;
using Pelbevio.eTax.Common.Utility;
using System.IO;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.DBUtility;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SB_Result : Form, ITS_SB_DeclareState
    {
        /// <summary>
        /// Only builds the controls; filter defaults are set in the Load handler, so values read
        /// before Load are the designer's (year 2000, month 1, no combo selection).
        /// </summary>
        public frmTS_SB_Result()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Syncs server feedback for the selected month into the local table, then shows the
        /// filtered local rows. A failed verification or sync ends the handler before any query and
        /// leaves the grid as it was. Any exception outside the inner block is logged and shown
        /// with a hint to use the local query button instead.
        /// </summary>
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            try
            {
                string szlb = cmbShuizhong.Text;
                string year = nudYear.Value.ToString();
                string month = nudmonth.Value.ToString();
                string sbfs = cmbsbfs.Text;
                string sbbz = cmbsbbz.Text;
                try
                {
                    // CAOrSafeVeryfy receives the form's control collection; a false result
                    // returns here without any message from this handler.
                    if (!TS_SB_Veryfy.CAOrSafeVeryfy(this.Controls))
                        return;
                    // UpdateFKXXALL shows its own warning on every false path, so a false result
                    // just stops here without a second message.
                    if (!UpdateFKXXALL())
                    {
                        return;
                    }
                }
                catch
                {
                    // Only exceptions that escape UpdateFKXXALL reach here, for example a missing
                    // or unreadable wlpz.XML, since its HTTP and parsing stages catch their own.
                    MessageEx.ShowWarnMsg("同步反馈过程出错！");
                    return;
                }
                List<DeclarationInfo> l = QuerySBJG(szlb, year, month, sbfs, sbbz);
                if (l.Count == 0)
                {
                    MessageEx.ShowInfoMsg("所选税种税期没有查询记录！");
                    // An empty list is still bound so that rows from a previous query are cleared
                    // from the grid.
                    dgvBXX.DataSource = l;
                    return;
                }
                else
                {
                    dgvBXX.DataSource = l;
                    // Only a non-empty result asks a hosting container to refresh its declaration
                    // state.
                    PublicUpdateSBState();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("下载申报反馈时出错，可以查询本地申报结果。\r\n" + ex.Message);
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' literal in the hand-built where
        /// clauses; for example a'b becomes a''b. Null passes through unchanged.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds a where clause for TS_SB_SBXX.GetModelList from the filter labels and returns the
        /// matching rows, largest QJLSH first. year and month must parse as integers with month
        /// from 1 to 12, or the DateTime constructor throws. A label that no branch matches adds no
        /// condition.
        /// </summary>
        private List<DeclarationInfo> QuerySBJG(string szlb, string year, string month, string sbfs, string sbbz)
        {
            List<DeclarationInfo> lSB = new List<DeclarationInfo>();
            DateTime dt = new DateTime(Convert.ToInt32(year), Convert.ToInt32(month), 1);//传入的年月的当月
            DateTime ltdt = dt.AddMonths(1).AddDays(-1);//传入的年月的当月的最后一天
            string whereGS = string.Empty;
            // The date functions differ by backend: SQLite uses strftime, others year() and
            // month(). The month is zero-padded, so year 2024 and month 3 filter on '2024' and
            // '03' for the current company's NSRSBH.
            if (PubConstant.DbType == EnumDBType.SQLite)
                whereGS = "NSRSBH='" + SqlEscape(PublicInfo.Sys_Comp.NSRSBH) + "' and strftime('%Y',SBRQ)='" + year + "' and strftime('%m',SBRQ)='" + month.PadLeft(2, '0') + "'";
            else
                whereGS = "NSRSBH='" + SqlEscape(PublicInfo.Sys_Comp.NSRSBH) + "' and year(SBRQ)='" + year + "' and month(SBRQ)='" + month.PadLeft(2, '0') + "'";
            if (szlb != "全部")
            {
                // getSZLB returns an empty string for labels it does not map, and null for 财务报表
                // when neither small-enterprise radio is checked. Either way sss trims to "and
                // SZLB=" and the condition is dropped. For 消费税 it appends " and SZLB=3".
                string sss = " and SZLB=" + this.getSZLB(szlb);
                if (sss.Trim() != " and SZLB=".Trim())
                {
                    whereGS += sss;
                }
            }
            if (sbfs != "全部")
            {
                // These method codes are the same ones dgvBXX_DataBindingComplete turns back into
                // the two labels.
                if (sbfs == "网页在线申报")
                {
                    whereGS += " and SBFS_DM=32";
                }
                else if (sbfs == "客户端软件申报")
                {
                    whereGS += " and SBFS_DM=34";
                }
            }
            if (sbbz != "全部")
            {
                // The status labels map to stored SBBZ values 1, 3 and 2, matching the display
                // mapping in dgvBXX_DataBindingComplete.
                if (sbbz == "申报成功")
                {
                    whereGS += " and SBBZ=1";
                }
                else if (sbbz == "申报处理中")
                {
                    whereGS += " and SBBZ=3";
                }
                else if (sbbz == "申报失败")
                {
                    whereGS += " and SBBZ=2";
                }
            }
            // Descending QJLSH puts the largest serial in the first grid row.
            whereGS += " order by QJLSH desc";

            lSB = (new TS_SB_SBXX()).GetModelList(whereGS);
            return lSB;
        }
        /// <summary>
        /// Sets the filter defaults to the first combo item (全部) and today's year and month.
        /// Setting cmbShuizhong.SelectedIndex fires cmbShuizhong_SelectedIndexChanged, which lays
        /// out the period panels for 全部.
        /// </summary>
        private void frmTS_SB_Result_Load(object sender, EventArgs e)
        {
            cmbShuizhong.SelectedIndex = 0;
            cmbsbfs.SelectedIndex = 0;
            cmbsbbz.SelectedIndex = 0;
            // nudYear only accepts 2000 to 2100, and NumericUpDown throws when Value is set
            // outside Minimum and Maximum.
            nudYear.Value = DateTime.Now.Year;
            nudmonth.Value = DateTime.Now.Month;
            // With auto-generation off, only the designer's seven columns appear. NSRMC, SBFS and
            // SBBZ have no DataPropertyName and are filled in the binding-complete handler.
            dgvBXX.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Runs after each DataSource assignment and overwrites display cells with text derived
        /// from each bound DeclarationInfo. Any exception, such as a row whose DataBoundItem is not
        /// a DeclarationInfo, ends the loop and shows a single warning, which leaves the later rows
        /// unformatted.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                //对dataGirdView设置显示
                for (int i = 0; i < dgvBXX.Rows.Count; i++)
                {
                    DeclarationInfo sbxx = dgvBXX.Rows[i].DataBoundItem as DeclarationInfo;
                    // SBBZ codes: 0 is 未申报, 1 is success in green, 2 is failure in red and 3 is
                    // processing. Any other value leaves this unbound cell empty.
                    switch (sbxx.SBBZ)
                    {
                        case 0:
                            dgvBXX.Rows[i].Cells[this.SBBZ.Name].Value = "未申报"; break;
                        case 1:
                            dgvBXX.Rows[i].Cells[this.SBBZ.Name].Value = "申报成功";
                            dgvBXX.Rows[i].Cells[this.SBBZ.Name].Style.ForeColor = Color.Green;
                            break;
                        case 2:
                            dgvBXX.Rows[i].Cells[this.SBBZ.Name].Value = "申报失败";
                            dgvBXX.Rows[i].Cells[this.SBBZ.Name].Style.ForeColor = Color.Red;
                            break;
                        case 3:
                            dgvBXX.Rows[i].Cells[this.SBBZ.Name].Value = "申报处理中"; break;
                    }
                    // The name comes from the logged-in company, not from the record.
                    dgvBXX.Rows[i].Cells[NSRMC.Name].Value = PublicInfo.Sys_Comp.NSRMC;
                    // Method codes 32 and 34 pick a label. CLYCDM "1" is checked afterwards, so it
                    // overrides either label with 介质申报.
                    if (sbxx.SBFS_DM == "32")
                        dgvBXX.Rows[i].Cells[SBFS.Name].Value = "网页在线申报";
                    else if (sbxx.SBFS_DM == "34")
                        dgvBXX.Rows[i].Cells[SBFS.Name].Value = "客户端软件申报";
                    if (sbxx.CLYCDM == "1")
                        dgvBXX.Rows[i].Cells[SBFS.Name].Value = "介质申报";
                    // Only KKJG "1" counts as deducted; any other value, including an empty one,
                    // replaces the bound text with 未扣款.
                    if (sbxx.KKJG == "1")
                        dgvBXX.Rows[i].Cells[KKQK.Name].Value = "扣款成功";
                    else
                        dgvBXX.Rows[i].Cells[KKQK.Name].Value = "未扣款";
                    // SZ is bound to the SZ property, but this switch replaces the cell with a
                    // name chosen by SZLB. Codes not listed fall back to
                    // TS_BB_CodeToText.TS_SB_SZMC, which receives the whole record.
                    switch (sbxx.SZLB)
                    {
                        case 1:
                            dgvBXX.Rows[i].Cells[SZ.Name].Value = "增值税"; break;
                        case 2:
                            dgvBXX.Rows[i].Cells[SZ.Name].Value = "所得税"; break;
                        case 3:
                            dgvBXX.Rows[i].Cells[SZ.Name].Value = "消费税"; break;
                        case 4:
                            dgvBXX.Rows[i].Cells[SZ.Name].Value = "财务报表"; break;
                        case 5:
                            dgvBXX.Rows[i].Cells[SZ.Name].Value = "文化事业"; break;
                        case 6:
                            dgvBXX.Rows[i].Cells[SZ.Name].Value = "文化扣缴"; break;
                        case 7:
                            dgvBXX.Rows[i].Cells[SZ.Name].Value = "废弃电子"; break;
                        case 9:
                            dgvBXX.Rows[i].Cells[SZ.Name].Value = "财务报表小企业附注"; break;
                        case 10:
                            dgvBXX.Rows[i].Cells[SZ.Name].Value = "所得税分支年度"; break;
                        case 21:
                            dgvBXX.Rows[i].Cells[SZ.Name].Value = "固定资产加速"; break;
                        case 999:
                            dgvBXX.Rows[i].Cells[SZ.Name].Value = "海关完税凭证"; break;
                        default:
                            dgvBXX.Rows[i].Cells[SZ.Name].Value = TS_BB_CodeToText.TS_SB_SZMC(sbxx); break;
                    }
                    // Columns and rows are resized after each row, so widths follow the longest
                    // text written so far.
                    dgvBXX.AutoResizeColumns();
                    dgvBXX.AutoResizeRows();
                }
            }
            catch
            {
                MessageEx.ShowWarnMsg("databinding出错");
            }
        }
        private void rbMonthSeasonYear_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lays out the period and small-enterprise panels for the chosen tax type and checks a
        /// default period radio from the company settings in PublicInfo.Sys_Comp. Both panels start
        /// hidden: only 所得税 shows the period panel, and only 财务报表 can show the small-enterprise
        /// panel.
        /// </summary>
        private void cmbShuizhong_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.pnlMonthSeasonYear.Visible = false;
            this.pnlcwbbxqy.Visible = false;

            if (cmbShuizhong.Text.ToString() == "增值税")
            {
                // NSRLB 1 always checks 月报; otherwise ZZ_XGMLX 30 selects 季报 and any other value
                // selects 月报.
                if (PublicInfo.Sys_Comp.NSRLB == 1)//小规模
                {
                    rbMonth.Checked = true;
                }
                else
                {
                    if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)//企业按季度预缴增值税
                    {
                        rbSeason.Checked = true;
                    }
                    else
                    {
                        rbMonth.Checked = true;
                    }
                }
            }
            else if (cmbShuizhong.Text.ToString() == "所得税")
            {

                pnlMonthSeasonYear.Enabled = true;
                pnlMonthSeasonYear.Visible = true;
                // QYSDSYJBZ 2 hides 月报 and moves 季报 and 年报 left to close the gap. Any other value
                // hides 季报 and moves 年报 next to 月报.
                if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)//季度预缴所得税
                {
                    rbMonth.Enabled = false;
                    rbSeason.Enabled = true;
                    rbMonth.Visible = false;
                    rbSeason.Location = new Point(3, 2);
                    rbYear.Location = new Point(57, 2);
                }
                else//按月预缴所得税
                {
                    rbMonth.Enabled = true;
                    rbSeason.Enabled = false;
                    rbSeason.Visible = false;
                    rbYear.Location = new Point(57, 2);
                }
                pnlMonthSeasonYear.Visible = true;
                // The branch above enabled exactly one of 月报 and 季报, so these two checks select
                // that one.
                if (rbMonth.Enabled)
                    rbMonth.Checked = true;
                if (rbSeason.Enabled)
                    rbSeason.Checked = true;
            }
            else if (cmbShuizhong.Text.ToString() == "财务报表")
            {
                pnlMonthSeasonYear.Enabled = false;

                // CW_YJNBZ 2 picks 季报, 3 picks 年报 and anything else 月报; the period panel is
                // disabled, so the user cannot change the choice.
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)//按季申报
                {
                    rbSeason.Checked = true;
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)//按年
                {
                    rbYear.Checked = true;
                }
                else
                {
                    rbMonth.Checked = true;
                }

                // CW_LB 7 or 1 shows the 小企业 radios in the place of the hidden period panel. For
                // CW_LB 1 小企业附注 is disabled, which leaves 小企业, checked by default in the designer.
                if (PublicInfo.Sys_Comp.CW_LB == 7)//会计制度   小企业
                {
                    pnlcwbbxqy.Visible = true;
                    pnlcwbbxqy.Location = pnlMonthSeasonYear.Location;
                }
                if (PublicInfo.Sys_Comp.CW_LB == 1)//小企业会计制度起始版本
                {
                    pnlcwbbxqy.Visible = true;
                    pnlcwbbxqy.Location = pnlMonthSeasonYear.Location;
                    rbxqyfz.Enabled = false;
                }
            }
            else if (cmbShuizhong.Text.ToString() == "废弃电子")
            {
                pnlMonthSeasonYear.Enabled = false;
                rbSeason.Checked = true;
            }
            else
            {
                pnlMonthSeasonYear.Enabled = false;
                rbMonth.Checked = true;
            }

            this.rbMonthSeasonYear_CheckedChanged(null, null);
        }
        /// <summary>
        /// Maps a tax-type label to the SZLB code that QuerySBJG's filter uses, as a string. 财务报表
        /// has no fixed code: it reads SZLB from TS_BB_BXX.GetModel(941) or GetModel(991),
        /// depending on which small-enterprise radio is checked, and gives null if neither is.
        /// Labels not listed, including 全部, give an empty string.
        /// </summary>
        private string getSZLB(string SZ)
        {
            string szlb = string.Empty;
            switch (SZ)
            {
                case "增值税": szlb = "1"; break;
                case "所得税": szlb = "2"; break;
                case "消费税": szlb = "3"; break;
                case "文化事业": szlb = "5"; break;
                case "文化扣缴": szlb = "6"; break;
                case "废弃电子": szlb = "7"; break;
                case "财务报表":
                    if (this.rbxqy.Checked)
                    {
                        szlb = new BLL.TS_BB_BXX().GetModel(941).SZLB.ToString();
                    }
                    else if (this.rbxqyfz.Checked)
                    {
                        szlb = new BLL.TS_BB_BXX().GetModel(991).SZLB.ToString();
                    }
                    else
                    { szlb = null; }
                    break;
            }
            return szlb;
        }
        /// <summary>
        /// Refreshes the control two levels up the Parent chain when it implements
        /// ITS_SB_DeclareState. When this form has no parent, nothing happens. Errors are logged,
        /// not shown.
        /// </summary>
        private void PublicUpdateSBState() //刷新申报状态同步
        {
            try
            {
                if (this.Parent != null && this.Parent.Parent != null)
                {
                    ITS_SB_DeclareState sbState = this.Parent.Parent as ITS_SB_DeclareState;
                    if (sbState != null)
                    {
                        sbState.UpdateSBState();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("PublicUpdateSBState", ex);
            }
        }

        private void rbxqy_fz_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Queries the local table only, with no verification and no server call; any failure shows
        /// one warning.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {

                string szlb = cmbShuizhong.Text;
                string year = nudYear.Value.ToString();
                string month = nudmonth.Value.ToString();
                string sbfs = cmbsbfs.Text;
                string sbbz = cmbsbbz.Text;
                List<DeclarationInfo> l = QuerySBJG(szlb, year, month, sbfs, sbbz);
                if (l.Count == 0)
                {
                    MessageEx.ShowInfoMsg("所选税种税期没有查询记录！");
                    dgvBXX.DataSource = l;
                    return;
                }
                else
                    dgvBXX.DataSource = l;
            }
            catch
            { MessageEx.ShowWarnMsg("查询本地申报记录出错！"); }
        }
        /// <summary>
        ///获得反馈信息（申报结果）（全部）
        /// </summary>
        /// <returns></returns>
        public bool UpdateFKXXALL()
        {
            #region http发送配置
            //IP
            string serveraddress = string.Empty;
            // The endpoint path comes from TaxService\wlpz.XML under the application folder. The
            // same XmlDocument is reused later for the server response, which replaces the config
            // content.
            XmlDocument myDoc1 = new XmlDocument();
            myDoc1.Load(Path.Combine(Application.StartupPath, "TaxService\\wlpz.XML"));

            serveraddress = "http://" + TS_SB_Method.NetworkIP + ":" + TS_SB_Method.NetworkPort + myDoc1.GetElementsByTagName("servlet_fktb").Item(0).InnerText;

            //1：纳税人识别号 
            string NSRSBH = PublicInfo.Sys_Comp.NSRSBH.ToString();
            // SBRQ is yyyyMM from the filter controls, so 2024 and 3 give 202403. Only the year
            // and month are sent; the other filters play no part in the sync.
            string SBRQ = nudYear.Value.ToString() + nudmonth.Value.ToString().PadLeft(2, '0');

            #region 加密
            string sid = string.Empty;
            string miyao = string.Empty;
            string yzxmmw = string.Empty;
            string yztpbh = string.Empty;
            // A new random value is drawn on each call and feeds the sum-based credentials in the
            // second branch.
            int SJS = NumericalPassword.GetRandom(4);
            // VeirifyType 1 sends SafeVerify.PicID and PicCode DES-encoded with a fixed key. Other
            // types derive the DES key sid from sums: if GetSum of SJS were 15 and PicCode were
            // 1234, sid is 1249 padded right to 12490000. PicCode must then parse as an integer,
            // or Convert throws.
            if (TS_SB_Method.VeirifyType == 1)
            {
                yztpbh = SafeVerify.NumJMLX.ToString();
                miyao = DESService.DESEnCodeWithKey(SafeVerify.PicID, "<DESKEY>");
                yzxmmw = DESService.DESEnCodeWithKey(SafeVerify.PicCode, "<DESKEY>");
            }
            else
            {
                sid = (NumericalPassword.GetSum(SJS.ToString()) + Convert.ToInt32(SafeVerify.PicCode)).ToString().PadRight(8, '0');
                miyao = DESService.DESEnCodeWithKey(PublicInfo.MID, sid);
                yzxmmw = (NumericalPassword.GetSum(SJS.ToString()) + NumericalPassword.GetSum(SafeVerify.GongYao)).ToString();
                yztpbh = SafeVerify.NumJMLX.ToString();
            }


            #endregion
            // getFKArrayLst builds the request body from these values, with an empty third
            // argument.
            List<JDataBody> JDatas = new Pelbevio.eTax.TaxService.ClassLib.TS_SB_Declare().getFKArrayLst(NSRSBH, SBRQ, "", yzxmmw, miyao, yztpbh);
            JResult jresult = new JResult() { Flag = EnumJFlag.Exception };
            JTransmit jtransmit;
            #endregion


            #region 调用接口测试

            try
            {
                jtransmit = new JTransmit(serveraddress);
                // SafeVerify.VsessionId is sent with the post. A throw here, such as from an
                // unreachable host or port, is reported as an address problem.
                jresult = jtransmit.PostDataWC(JDatas, SafeVerify.VsessionId);

            }
            catch
            {
                jresult.Flag = EnumJFlag.Exception;
                jresult.Value = "请确认IP和端口号是否正确！";
                MessageEx.ShowWarnMsg("请确认IP和端口号是否正确！");
                return false;
            }

            if (jresult.Flag == EnumJFlag.Success)
            {
                try
                {
                    // A successful call with an empty body means the server has no feedback for
                    // that month, and the local table is left untouched.
                    if (jresult.Value == "")
                    {
                        MessageEx.ShowWarnMsg("没有符合查询条件的记录，请您修改查询条件！");
                        return false;
                    }
                    myDoc1.LoadXml(jresult.Value);

                    // Only the first response element is used; its child count sets how many
                    // records are read.
                    XmlNode root = myDoc1.GetElementsByTagName("response").Item(0);
                    #region 先找到以前申报成功，等待反馈变成申报成功的
                    List<string> zxfklsh = new List<string>();

                    // ii indexes document-wide tag lists, which assumes that each child record
                    // holds exactly one qjlsh and that the records appear in order. A missing tag
                    // makes Item(ii) null, and the InnerText read then throws into the catch
                    // below.
                    for (int ii = 0; ii < root.ChildNodes.Count; ii++)
                    {
                        string q_QJLSH = myDoc1.GetElementsByTagName("qjlsh").Item(ii).InnerText;
                        zxfklsh.Add(q_QJLSH);
                    }
                    // Local rows for the same month, whatever their tax type, method or status,
                    // are compared against the server's serials.
                    List<DeclarationInfo> lismodel = QuerySBJG("全部", nudYear.Value.ToString(), nudmonth.Value.ToString(), "全部", "全部");
                    List<string> dzxfklsh = new List<string>();
                    foreach (DeclarationInfo a in lismodel)
                    {
                        dzxfklsh.Add(a.QJLSH);
                    }
                    List<string> lszxfkl = new List<string>();
                    // Collects the local serials the server did not return; for example, local A,
                    // B and C against server A and C leave B.
                    foreach (string b in dzxfklsh)
                    {

                        bool or = false;
                        foreach (string bg in zxfklsh)
                        {
                            if (bg == b)
                            {
                                or = true;
                            }
                        }
                        if (or == false)
                        {
                            lszxfkl.Add(b);
                        }
                    }//不在新反馈中的流水信息

                    // Deletes each such row by BXH unless its CLYCDM is "1", the flag the grid
                    // shows as 介质申报. These deletes run before any write and stay in effect if a
                    // later write fails.
                    foreach (string ax in lszxfkl)
                    {
                        DeclarationInfo mtemp = new TS_SB_SBXX().GetModelQJLSH(ax);
                        if (mtemp.CLYCDM != "1")
                        {
                            new TS_SB_SBXX().Delete(mtemp.BXH);
                        }
                    }
                    #endregion

                    // Writes each returned record through WriteSBZT, which updates the row with
                    // that QJLSH or inserts a new one.
                    for (int ii = 0; ii < root.ChildNodes.Count; ii++)
                    {
                        string q_QJLSH = myDoc1.GetElementsByTagName("qjlsh").Item(ii).InnerText;
                        string q_ZSXMDM = myDoc1.GetElementsByTagName("zsxmdm").Item(ii).InnerText;
                        string q_PZZLDM = myDoc1.GetElementsByTagName("pzzldm").Item(ii).InnerText;
                        string  q_SBFS_DM = myDoc1.GetElementsByTagName("sbfs").Item(ii).InnerText;
                        string q_KKJE = myDoc1.GetElementsByTagName("kkje").Item(ii).InnerText;

                        string q_KKJG = myDoc1.GetElementsByTagName("kkbz").Item(ii).InnerText;
                        string q_FKXX = myDoc1.GetElementsByTagName("fkyy").Item(ii).InnerText;
                        // The literal text "null" in fkyy is stored as 无.
                        if (q_FKXX == "null")
                        {
                            q_FKXX = "无";
                        }

                        string q_QZSB = myDoc1.GetElementsByTagName("qzsb").Item(ii).InnerText;
                        string q_YNSE = myDoc1.GetElementsByTagName("ynse").Item(ii).InnerText;
                        string q_SBZT = myDoc1.GetElementsByTagName("sbbz").Item(ii).InnerText;
                    
                        string q_YHMC = myDoc1.GetElementsByTagName("yhmc").Item(ii).InnerText;
                        string q_KKZH = myDoc1.GetElementsByTagName("kkzh").Item(ii).InnerText;
                        string q_FKZT = myDoc1.GetElementsByTagName("fkzt").Item(ii).InnerText;
                        string q_FKSJ = myDoc1.GetElementsByTagName("fksj").Item(ii).InnerText;
                        string q_CSQK = myDoc1.GetElementsByTagName("csbz").Item(ii).InnerText;
                        string q_JMZT = myDoc1.GetElementsByTagName("jmzt").Item(ii).InnerText;
                        string q_PBBDBZ = myDoc1.GetElementsByTagName("pbbd_bz").Item(ii).InnerText;
                        string q_PBBDINFO = myDoc1.GetElementsByTagName("pbbd").Item(ii).InnerText;
                        string q_QSSQ = myDoc1.GetElementsByTagName("ssqq").Item(ii).InnerText;
                        string q_ZZSQ = myDoc1.GetElementsByTagName("ssqz").Item(ii).InnerText;
                        string q_SBSJ = myDoc1.GetElementsByTagName("sbrq").Item(ii).InnerText;
                        // The first failed write stops the loop with a warning, and the records
                        // already written stay written.
                        if (!this.WriteSBZT(q_QJLSH, q_ZSXMDM, q_PZZLDM, q_SBFS_DM, q_KKJE, q_KKJG, q_FKXX, q_QZSB,
                            q_YNSE, q_SBZT, q_YHMC, q_KKZH, q_FKZT, q_FKSJ,
                            q_CSQK, q_JMZT, q_PBBDBZ, q_PBBDINFO, q_QSSQ, q_ZZSQ, q_SBSJ))
                        {
                            MessageEx.ShowWarnMsg("写申报状态出错！");
                            return false;
                        }
                    }
                       return true;             

                }
                catch
                {
                    MessageEx.ShowWarnMsg("接收反馈失败！");
                    return false;
                }
            }
            else
            {
                // The logged text is the numeric flag followed by the reply text.
                Log.Error("HttpClient", new Exception((int)jresult.Flag + jresult.Value));
                MessageEx.ShowWarnMsg("接收反馈信息失败\r\n" + jresult.Value);
                return false;
            }
            #endregion
        }
        /// <summary>
        /// 获取反馈信息（增加未反馈）（申报后台）
        /// </summary>
        public bool UpdateFKXXCur()
        {
            #region http发送配置
            //IP
            string serveraddress = string.Empty;
            XmlDocument myDoc1 = new XmlDocument();
            myDoc1.Load(Path.Combine(Application.StartupPath, "TaxService\\wlpz.XML"));
            // Uses ExtractIP and ExtractPort and takes the path from the fourteenth child (index
            // 13) of the first SB_wlpzxx element, so the order of that element's children matters.
            serveraddress = "http://" + TS_SB_Method.ExtractIP + ":" + TS_SB_Method.ExtractPort + myDoc1.GetElementsByTagName("SB_wlpzxx").Item(0).ChildNodes.Item(13).InnerText;
            //1：纳税人识别号 
            string NSRSBH = PublicInfo.Sys_Comp.NSRSBH.ToString();
            //流水号
            string LSH = string.Empty;
            // Pending rows are those with SBBZ 3, the state the grid shows as 申报处理中.
            List<DeclarationInfo> m1 = new TS_SB_SBXX().GetModelList("NSRSBH = '" + SqlEscape(NSRSBH) + "' and SBBZ = 3");
            // Joins their serials as quoted, comma-separated text; A and B give 'A','B', and no
            // pending rows give an empty string.
            for (int j = 0; j < m1.Count; j++)
            {
                LSH = LSH + "'" + m1[j].QJLSH + "'";
                if (j != m1.Count - 1)
                {
                    LSH = LSH + ",";
                }
            }

            string SBRQ = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString().PadLeft(2, '0');


            #region 加密
            string sid = string.Empty;
            string miyao = string.Empty;
            string yzxmmw = string.Empty;
            string yztpbh = string.Empty;
            int SJS = NumericalPassword.GetRandom(4);
            if (TS_SB_Method.VeirifyType == 1)
            {
                yztpbh = SafeVerify.NumJMLX.ToString();
                miyao = DESService.DESEnCodeWithKey(SafeVerify.PicID, "<DESKEY>");
                yzxmmw = DESService.DESEnCodeWithKey(SafeVerify.PicCode, "<DESKEY>");
            }
            else
            {
                sid = (NumericalPassword.GetSum(SJS.ToString()) + Convert.ToInt32(SafeVerify.PicCode)).ToString().PadRight(8, '0');
                miyao = DESService.DESEnCodeWithKey(PublicInfo.MID, sid);
                yzxmmw = (NumericalPassword.GetSum(SJS.ToString()) + NumericalPassword.GetSum(SafeVerify.GongYao)).ToString();
                yztpbh = SafeVerify.NumJMLX.ToString();
            }


            #endregion
            // Only the company id and the serial list are filled in; every other argument is an
            // empty string.
            List<JDataBody> JDatas = new Pelbevio.eTax.TaxService.ClassLib.TS_SB_Declare().getArrayLst(NSRSBH, LSH, "", "", "", "", "", "", "", "", "", "", "", "");
            JResult jresult = new JResult() { Flag = EnumJFlag.Exception };
            JTransmit jtransmit;

            #endregion


            #region 调用接口测试

            // Unlike UpdateFKXXALL, every failure path in this method returns false without a
            // message box.
            try
            {
                jtransmit = new JTransmit(serveraddress);
                jresult = jtransmit.PostDataWC(JDatas, SafeVerify.VsessionId);

            }
            catch
            {
                jresult.Flag = EnumJFlag.Exception;
                jresult.Value = "请确认IP和端口号是否正确！";
                return false;
            }
            if (jresult.Flag == EnumJFlag.Success)
            {
                try
                {
                    if (jresult.Value == "")
                    {
                        return false;
                    }
                    myDoc1.LoadXml(jresult.Value);

                    XmlNode root = myDoc1.GetElementsByTagName("response").Item(0);

                    for (int ii = 0; ii < root.ChildNodes.Count; ii++)
                    {
                        string q_QJLSH = myDoc1.GetElementsByTagName("qjlsh").Item(ii).InnerText;
                        string q_ZSXMDM = myDoc1.GetElementsByTagName("zsxmdm").Item(ii).InnerText;
                        string  q_PZZLDM = myDoc1.GetElementsByTagName("pzzldm").Item(ii).InnerText;
                        string q_SBFS_DM = myDoc1.GetElementsByTagName("sbfs").Item(ii).InnerText;
                        string q_KKJE = myDoc1.GetElementsByTagName("kkje").Item(ii).InnerText;

                        string q_KKJG = myDoc1.GetElementsByTagName("kkbz").Item(ii).InnerText;
                        string q_FKXX = myDoc1.GetElementsByTagName("fkyy").Item(ii).InnerText;
                        if (q_FKXX == "null")
                        {
                            q_FKXX = "无";
                        }

                        string q_QZSB = myDoc1.GetElementsByTagName("qzsb").Item(ii).InnerText;
                        string q_YNSE = myDoc1.GetElementsByTagName("ynse").Item(ii).InnerText;
                        string q_SBZT = myDoc1.GetElementsByTagName("sbbz").Item(ii).InnerText;
                       
                        string q_YHMC = myDoc1.GetElementsByTagName("yhmc").Item(ii).InnerText;
                        string q_KKZH = myDoc1.GetElementsByTagName("kkzh").Item(ii).InnerText;
                        string q_FKZT = myDoc1.GetElementsByTagName("fkzt").Item(ii).InnerText;
                        string q_FKSJ = myDoc1.GetElementsByTagName("fksj").Item(ii).InnerText;
                        string q_CSQK = myDoc1.GetElementsByTagName("csbz").Item(ii).InnerText;
                        string q_JMZT = myDoc1.GetElementsByTagName("jmzt").Item(ii).InnerText;
                        string q_PBBDBZ = myDoc1.GetElementsByTagName("pbbd_bz").Item(ii).InnerText;
                        string q_PBBDINFO = myDoc1.GetElementsByTagName("pbbd").Item(ii).InnerText;
                        string q_QSSQ = myDoc1.GetElementsByTagName("ssqq").Item(ii).InnerText;
                        string q_ZZSQ = myDoc1.GetElementsByTagName("ssqz").Item(ii).InnerText;
                        string q_SBSJ = myDoc1.GetElementsByTagName("sbrq").Item(ii).InnerText;
                        if (!this.WriteSBZT(q_QJLSH, q_ZSXMDM, q_PZZLDM, q_SBFS_DM, q_KKJE, q_KKJG, q_FKXX, q_QZSB,
                            q_YNSE, q_SBZT, q_YHMC, q_KKZH, q_FKZT, q_FKSJ,
                            q_CSQK, q_JMZT, q_PBBDBZ, q_PBBDINFO, q_QSSQ, q_ZZSQ, q_SBSJ))
                        {
                            return false;
                        }
                    }
                    //list ZT都不为3   新发回后反馈变成功
                    List<DeclarationInfo> m2 = new List<DeclarationInfo>();
                    // Rereads each formerly pending row by QJLSH to see its state after the
                    // writes. A row no longer found makes [0] throw, and the catch returns false.
                    if (m1.Count != 0)
                    {
                        foreach (DeclarationInfo a1 in m1)
                        {
                            DeclarationInfo ax = a1;
                            DeclarationInfo m3 = new TS_SB_SBXX().GetModelList("QJLSH='" + SqlEscape(ax.QJLSH) + "'")[0];
                            m2.Add(m3);
                        }

                    }
                    // panb becomes true when at least one formerly pending row has left state 3.
                    bool panb = false;
                    foreach (DeclarationInfo ax in m2)
                    {
                        DeclarationInfo a1 = ax;
                        if (a1.SBBZ != 3)
                            panb = true;
                    }
                    if (panb)
                    {
                        // Refreshes the form held in View_Temp.Temp_ODBT if it implements
                        // ITS_SB_DeclareState, then shows all formerly pending rows, changed or
                        // not, in a modal receipt dialog.
                        ITS_SB_DeclareState sbState = View_Temp.Temp_ODBT as ITS_SB_DeclareState;
                        if (sbState != null)
                            sbState.UpdateSBState();
                        new DeclarationReceiptForm() { TopMost = true, ReceiptList = m2 }.ShowDialog();


                    }
                    return true;

                }
                catch
                {
                    return false;
                }
            }
            else
            {
                Log.Error("HttpClient", new Exception((int)jresult.Flag + jresult.Value));
                return false;
            }
            #endregion
        }

        /// <summary>
        /// Upserts one feedback record keyed by QJLSH. An existing row has its feedback fields
        /// overwritten; otherwise a new row is built, with its tax-type code and period derived
        /// from the feedback. kkje and ynse go through TS_DataConvert, while sbbz and the three
        /// dates go through Convert, so a non-numeric status or an unparsable date throws, is
        /// logged and returns false without saving.
        /// </summary>
        private bool WriteSBZT(string QJLSH, string ZSXMDM, string PZZLDM, string SBFSDM
            , string KKJE, string KKJG, string FKXX, string QZSB, string YNSE, string SBZT, string YHMC
            , string KKZH, string FKZT, string FKSJ, string CSQK, string JMZT, string PBBDBZ, string PBBDINFO
            , string QSSQ, string ZZSQ, string SBSJ)
        {
            try
            {
                if (ExistsQJLSH(QJLSH))
                {
                    // ExistsQJLSH already ran the same query; [0] takes the first row when several
                    // share the serial.
                    List<DeclarationInfo> l = new TS_SB_SBXX().GetModelList("QJLSH='" + SqlEscape(QJLSH) + "'");
                    l[0].ZSXM_DM = ZSXMDM;
                    l[0].PZZL_DM = PZZLDM;
                    l[0].SBFS_DM = SBFSDM;
                    l[0].KKJE = TS_DataConvert.GetDecimalFromCellText(KKJE);
                    l[0].KKJG = KKJG;
                    l[0].FKNOTE = FKXX;
                    l[0].QZSB = QZSB;
                    l[0].YNSE = TS_DataConvert.GetDecimalFromCellText(YNSE);
                    l[0].SBBZ = Convert.ToInt32(SBZT);
                    l[0].YHMC = YHMC;
                    l[0].KKZH = KKZH;
                    l[0].FKBZ = FKZT;
                    l[0].FKSJ = FKSJ;
                    // Updates write the csbz value to CSQK, while inserts below write it to CSBZ.
                    l[0].CSQK = CSQK;
                    l[0].JMZT = JMZT;
                    l[0].PBBD_BZ = PBBDBZ;
                    l[0].PBBD_NR = PBBDINFO;
                    l[0].QSSQ = Convert.ToDateTime(QSSQ);
                    l[0].ZZSQ = Convert.ToDateTime(ZZSQ);
                    l[0].SBRQ = Convert.ToDateTime(SBSJ);
                    // SSSQ stays the period the declaration was recorded under: the return's form finds its declaration (and locks) by it
                    new TS_SB_SBXX().Update(l[0]);
                }
                else
                {
                    // The defaults cover every field, so the row can be saved even where the
                    // feedback is silent: SBBZ 3, SBFS_DM 34, an empty SSSQ and
                    // TS_SB_Date.MonthDate dates. Most are replaced just below.
                    DeclarationInfo mSBXX = new DeclarationInfo()
                                             {
                                                 NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                                                 PZZL_DM = "",
                                                 ZSXM_DM = "",
                                                 SSSQ = "",
                                                 QJLSH = QJLSH,
                                                 SBBZ = 3,
                                                 JZPath = "",
                                                 SBRQ = DateTime.Now,
                                                 QSSQ = TS_SB_Date.MonthDate,
                                                 ZZSQ = TS_SB_Date.MonthDate,
                                                 MSXSE = 0,
                                                 CKMSXSE = 0,
                                                 CKMDTXSE = 0,
                                                 QMLDS = 0,
                                                 QBXSSR = 0,
                                                 YSXSSR = 0,
                                                 YNSE = 0,
                                                 YJSE = 0,
                                                 YBTSE = 0,
                                                 JMSR = 0,
                                                 JMSE = 0,
                                                 DJZCLX_DM = "",
                                                 HY_DM = "",
                                                 SBFS_DM = "34",
                                                 YXBZ = "",
                                                 KKBZ = "",
                                                 CSBZ = "",
                                                 FKBZ = "",
                                                 FKNOTE = "",
                                                 ZGSWRY_DM = "",
                                                 SWJG_DM = "",
                                                 LRRQ = TS_SB_Date.MonthDate,
                                                 XGRQ = TS_SB_Date.MonthDate,
                                                 KKJE = 0,
                                                 CLTIMESTAMP = TS_SB_Date.MonthDate,
                                                 CLYCDM = "",
                                                 YZPZXH = "",
                                                 QZSB = "",
                                                 YHMC = "",
                                                 KKZH = "",
                                                 KKJG = "",
                                                 PBBD_BZ = "",
                                                 PBBD_NR = "",
                                                 PBBD_MS = "",
                                                 SZLB=0,
                                                 BDNR=string.Empty,
                                                 BDQK=string.Empty,
                                                 CSQK=string.Empty,
                                                 FKSJ=string.Empty,
                                                 JMZT=string.Empty
                                             };
                    mSBXX.QJLSH = QJLSH;
                    mSBXX.ZSXM_DM = ZSXMDM;
                    mSBXX.PZZL_DM = PZZLDM;
                    mSBXX.SBFS_DM = SBFSDM;
                    mSBXX.KKJE = TS_DataConvert.GetDecimalFromCellText(KKJE);
                    mSBXX.KKJG = KKJG;
                    mSBXX.FKNOTE = FKXX;
                    mSBXX.QZSB = QZSB;
                    mSBXX.YNSE = TS_DataConvert.GetDecimalFromCellText(YNSE);
                    mSBXX.SBBZ = Convert.ToInt32(SBZT);
                    mSBXX.YHMC = YHMC;
                    mSBXX.KKZH = KKZH;
                    mSBXX.FKBZ = FKZT;
                    mSBXX.FKSJ = FKSJ;
                    mSBXX.CSBZ = CSQK;
                    mSBXX.JMZT = JMZT;
                    mSBXX.PBBD_BZ = PBBDBZ;
                    mSBXX.PBBD_NR = PBBDINFO;
                    // PZZLDM picks SZLB: 264 or 305 give 2, 180 gives 1, and 394 or 395 give 7.
                    // Any other code is looked up in TS_BB_BXX, and with no match the code itself
                    // is parsed as the SZLB value.
                    if (PZZLDM == "264" || PZZLDM == "305")
                    {
                        mSBXX.SZLB = 2;
                    }
                    else if (PZZLDM == "180")
                    {
                        mSBXX.SZLB = 1;
                    }
                    else if (PZZLDM == "395" || PZZLDM == "394")
                    {
                        mSBXX.SZLB = 7;//废弃电子
                    }
                    else
                    {
                        List<Model.TS_BB_BXX> l = new BLL.TS_BB_BXX().GetModelListByPZZLDM(PZZLDM);
                        if (l == null || l.Count == 0)
                            mSBXX.SZLB = TS_DataConvert.GetInt32FromCellText(PZZLDM);
                        else
                        {
                            mSBXX.SZLB = new BLL.TS_BB_BXX().GetModelListByPZZLDM(PZZLDM)[0].SZLB;
                        }
                    }
                    mSBXX.QSSQ = Convert.ToDateTime(QSSQ);
                    mSBXX.ZZSQ = Convert.ToDateTime(ZZSQ);
                    mSBXX.SBRQ = Convert.ToDateTime(SBSJ);

                    // SSSQ comes from the start and end months of the period, comparing months
                    // only. The same month gives year-month without padding, so 2024-03-01 to
                    // 2024-03-31 gives 2024-3. A two-month gap gives a quarter, so April to June
                    // 2024 gives 2024-S2. Any other gap gives the year alone, so January to
                    // December 2024 gives 2024.
                    if (mSBXX.ZZSQ.Value.Month == mSBXX.QSSQ.Value.Month)
                    {
                        mSBXX.SSSQ = mSBXX.ZZSQ.Value.Year.ToString() + "-" + mSBXX.ZZSQ.Value.Month.ToString();
                    }
                    else if (mSBXX.ZZSQ.Value.Month - mSBXX.QSSQ.Value.Month == 2)
                    {
                        // A two-month gap that ends in a month other than these four matches none
                        // of the branches, so SSSQ keeps its empty default.
                        if (mSBXX.ZZSQ.Value.Month == 3)
                        {
                            mSBXX.SSSQ = string.Format("{0}-S{1}", mSBXX.ZZSQ.Value.Year, "1");
                        }
                        else if (mSBXX.ZZSQ.Value.Month == 6)
                        {
                            mSBXX.SSSQ = string.Format("{0}-S{1}", mSBXX.ZZSQ.Value.Year, "2");
                        }
                        else if (mSBXX.ZZSQ.Value.Month == 9)
                        {
                            mSBXX.SSSQ = string.Format("{0}-S{1}", mSBXX.ZZSQ.Value.Year, "3");
                        }
                        else if (mSBXX.ZZSQ.Value.Month == 12)
                        {
                            mSBXX.SSSQ = string.Format("{0}-S{1}", mSBXX.ZZSQ.Value.Year, "4");
                        }
                    }
                    else
                    {
                        mSBXX.SSSQ = mSBXX.ZZSQ.Value.Year.ToString();
                    }
                    new TS_SB_SBXX().Add(mSBXX);

                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// True when at least one row has the serial; WriteSBZT uses the result to choose between
        /// update and insert.
        /// </summary>
        private bool ExistsQJLSH(string qjlsh)
        {
            List<DeclarationInfo> lsbxx = new TS_SB_SBXX().GetModelList("QJLSH='" + SqlEscape(qjlsh) + "'");
            if (lsbxx.Count == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Opens the feedback detail form for the clicked row's QJLSH as a modal dialog. Header
        /// clicks have RowIndex -1 and are ignored.
        /// </summary>
        private void dgvBXX_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            DeclarationInfo sbxx = dgvBXX.Rows[e.RowIndex].DataBoundItem as DeclarationInfo;
            string qjlsh = sbxx.QJLSH;
            frmTS_SB_Feedback f = new frmTS_SB_Feedback() { QJLSH = qjlsh };
            f.ShowDialog();
        }

        /// <summary>
        /// Callback for ITS_SB_DeclareState: rereads the local table with the current filters and
        /// rebinds the grid, with no server call and no message when nothing matches.
        /// </summary>
        public void UpdateSBState()//刷新申报状态  接受通知后刷新申报状态
        {
            string szlb = cmbShuizhong.Text;
            string year = nudYear.Value.ToString();
            string month = nudmonth.Value.ToString();
            string sbfs = cmbsbfs.Text;
            string sbbz = cmbsbbz.Text;
            List<DeclarationInfo> l = QuerySBJG(szlb, year, month, sbfs, sbbz);
            if (l.Count == 0)
            {
                dgvBXX.DataSource = l;
                return;
            }
            else
                dgvBXX.DataSource = l;
        }

        private void dgvBXX_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
