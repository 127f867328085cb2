/*
 * Handles forced media declaration and the display logic around it on the declaration form. When
 * the audit fails, ShenHeWeiTongGuo asks the user whether to force the declaration. If they agree,
 * JieZhiShenBao gets a list of packed file paths from PackData, lets the user pick a folder,
 * copies the financial statement files into a period-named subfolder, and then calls WriteSBGL.
 * The remaining handlers format the bound grids, fill the risk-indicator grid with fixed lists,
 * and rebuild the period label. On each period or option change they reload through LoadSBReport
 * and LoadSBJCXX, always keyed by the current cmbShuizhong text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using System.IO;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Ionic.Zip;
using Pelbevio.eTax.TaxService.ClassLib;
using System.Xml.Linq;
using System.Data.SqlClient;
using System.Xml;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using System.Security.Cryptography.X509Certificates;
using Pelbevio.eTax.Common.Http4J;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SB_Declare : Form
    {

        #region 内部函数

        /// <summary>
        /// 判断审核是否通过，如果没有通过，提示确认是否强制申报
        /// </summary>
        private bool ShenHeWeiTongGuo(string SQ)
        {
            // The prompt says the audit failed and asks whether to force the declaration, noting
            // that a forced declaration can only go out by media, not online. Only an OK answer
            // takes the forced path; any other answer returns false and leaves the form open.
            if (MessageEx.ShowAskMsg(string.Format("审核未通过！\r\n是否要进行强制申报？\r\n说明：强制申报只能进行介质申报，不能网上申报。")) == DialogResult.OK)
            {
                // JieZhiShenBao returns nothing. So the form closes and true is returned even when
                // packing threw or the user cancelled the folder dialog.
                JieZhiShenBao(SQ);
                this.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 介质申报
        /// </summary>
        private void JieZhiShenBao(string SQ)
        {
            // The empty list is only a starting value. It is replaced by whatever PackData returns
            // for the selected tax type and SQ.
            List<string> filepathlist = new List<string>();
            try
            {
                // Any exception from packing is caught below, so the user is never asked for a
                // folder when there is nothing to write.
                filepathlist = PackData(cmbShuizhong.Text, SQ);
            }
            catch (Exception exp)
            {
                // The exception message is shown to the user and the progress bar is set back to
                // 0. DoEvents repaints the bar before the early return, which also skips
                // WriteSBGL.
                MessageEx.ShowWarnMsg("解析发生错误！\r\n" + exp.Message);
                tspbInfo.Value = 0;
                Application.DoEvents();
                return;
            }

            // If the folder dialog is cancelled, control goes to the else branch and returns
            // without copying or calling WriteSBGL.
            if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string path = folderBrowserDialog1.SelectedPath;
                string dirName = string.Empty;
                string subDirName = string.Empty;

                string subsubDirName = string.Empty;
                // Only the "财务报表" tax type copies files here. For every other tax type, choosing a
                // folder leads straight to the WriteSBGL call.
                if (cmbShuizhong.Text == "财务报表")
                {
                    dirName = path + "\\财务报表";
                    // The subfolder depends on CW_YJNBZ. A value of 1 uses TS_SB_Date.MonthString,
                    // 2 uses year plus season, and any other value uses the year alone. For
                    // example, with year Y and SeasonSeasonInt 3, the target is <path>\财务报表\Y年3季度.
                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                    {
                        subDirName = dirName + "\\" + TS_SB_Date.MonthString;
                    }
                    else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                    {
                        subDirName = dirName + "\\" + TS_SB_Date.YearDate.Year.ToString() + "年" + TS_SB_Date.SeasonSeasonInt.ToString() + "季度";
                    }
                    else
                    {
                        subDirName = dirName + "\\" + TS_SB_Date.YearDate.Year.ToString() + "年";
                    }


                    // Both levels are created if they do not exist, so the File.Copy calls below
                    // always have an existing target folder.
                    if (!Directory.Exists(dirName))
                    {
                        Directory.CreateDirectory(dirName);
                    }
                    if (!Directory.Exists(subDirName))
                    {
                        Directory.CreateDirectory(subDirName);
                    }

                    // Each packed path is tested against every control-name substring in turn. A
                    // path that contains none of them is not copied. A path that contains several
                    // of them is copied once per match to the same destination, and overwrite is
                    // set to true, so the later copies simply replace the earlier one.
                    for (int index = 0; index < filepathlist.Count; index++)
                    {
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_BXY))
                        {
                            // The destination keeps only the file name, so files from different
                            // source folders land flat in one subfolder. Overwrite true lets a
                            // repeated declaration for the same period replace the earlier files.
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_DBL))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_XQY))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_XQYFZ))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_YBQY))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_YHL))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_ZQL))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_SYL))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }

                        // The checks below follow the same pattern as those above: a substring
                        // match on the full path, then an overwriting copy into subDirName.
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_GT))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_NMHZS))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }

                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_QYKJZD))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_KJZZ_SY))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_KJZZ_ZQ))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_KJZZ_BX))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_KJZZ_DD))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_KJZZ_DB))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_QYKJZD_MH))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_QYKJZD_BX))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_HYKJZD_YS))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_QYKJZD_KC))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_MJFYL))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_ZXXX))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_GDXX))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_KJZD_YY))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_SYDWKJZD_KX))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_SYDWKJZD_CH))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_SYDWKJZD_WH))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_SYDWKJZD_GB))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_SYDWKJZD_TY))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_SYDWKJZD_WW))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_SYDWKJZD_RKJH))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_KJZD_NCJT))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_JRQYKJ_ZCGL))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_JRQYKJ_KGJT))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                        if (filepathlist[index].Contains(Report_CRC_Control_Name.TS_CW_KJZD_CPJG))
                        {
                            System.IO.File.Copy(filepathlist[index], subDirName + "\\" + Path.GetFileName(filepathlist[index]), true);
                        }
                    }

                }

                // WriteSBGL runs for every tax type once a folder has been chosen, whether or not
                // any file matched the copy checks above.
                WriteSBGL(cmbShuizhong.Text, "1", SQ, "", 0);
            }
            else
            {
                return;
            }
        }

        #endregion

        /// <summary>
        /// Closes the form with no further checks.
        /// </summary>
        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Decorates each bound row after binding. Every row's DataBoundItem must be a
        /// TS_SB_SBReport with a non-null TS_BB_BXX, otherwise the member access below throws.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                TS_SB_SBReport item = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                // Shows the report as "BJC(BSM)"; for example, BJC "A" and BSM "B" display as
                // "A(B)".
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", item.TS_BB_BXX.BJC, item.TS_BB_BXX.BSM);
                if (item.IsMust)
                {
                    // Required reports get a check mark; optional reports get an empty cell.
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (item.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    // Only unsaved rows get a cross, and only that cell is turned red. Saved rows
                    // keep the default cell colour.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Changing the first month spinner clears the tabs first, then re-checks saved state, then
        /// reloads the basic declaration info, all for the current tax type.
        /// </summary>
        private void nudMonth1_ValueChanged(object sender, EventArgs e)
        {
            ResetTab();

            CheckIsSaved(cmbShuizhong.Text);

            LoadSBJCXX(cmbShuizhong.Text);
        }

        /// <summary>
        /// Runs the same three-step reload as nudMonth1_ValueChanged, in the same order.
        /// </summary>
        private void nudMonth2_ValueChanged(object sender, EventArgs e)
        {
            ResetTab();

            CheckIsSaved(cmbShuizhong.Text);
            LoadSBJCXX(cmbShuizhong.Text);

        }

        /// <summary>
        /// Plain accessor for the currentAmountNode field; it does no validation and has no side
        /// effects.
        /// </summary>
        public XmlNode CurrentAmountNode
        {
            get { return currentAmountNode; }
            set { currentAmountNode = value; }
        }

        /// <summary>
        /// Plain accessor for the cumulativeAmountNode field; it does no validation and has no side
        /// effects.
        /// </summary>
        public XmlNode CumulativeAmountNode
        {
            get { return cumulativeAmountNode; }
            set { cumulativeAmountNode = value; }
        }

        private void LoadRA()
        {
            // The Contains check lets this method be called more than once without trying to
            // remove tabPage4 again.
            if (this.tabControl1.TabPages.Contains(tabPage4))
            {
                this.tabControl1.TabPages.Remove(tabPage4);
            }
        }

        /// <summary>
        /// 增值税相关风险指标
        /// </summary>
        private void LoadRA_ZZ()
        {
            // The indicator rows are a fixed list. Their values and results are constants and are
            // not computed from any declaration data.
            List<RA_NameValuePair> itemList = new List<RA_NameValuePair>();
            itemList.Add(new RA_NameValuePair { Name = "销项税额-销项税额变动率", Value = "＞10%", Result = "积9分" });
            itemList.Add(new RA_NameValuePair { Name = "销项税额-应税销售额与应纳税额变动差异", Value = "＞1.2且＜1.5", Result = "积6分" });
            itemList.Add(new RA_NameValuePair { Name = "销项税额-预收款项变动率差异", Value = "＜-10%", Result = "积5分" });
            itemList.Add(new RA_NameValuePair { Name = "销项税额-应收账款变动率与销售收入变动率差异", Value = "=1", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "销项税额-其他应收款变动率差异", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "销项税额-销售收入变动率与销售成本变动率差异", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "销项税额-增值税申报表与所得税申报表销售收入差异", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "进项税额-进项税金控制额差异", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "进项税额-进项税额变动率", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "进项税额-增值税弹性", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "应纳增值税及税收负担-增值税应纳税额差异", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "应纳增值税及税收负担-连续3个月0负申报", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "应纳增值税及税收负担-工业增加值税负差异", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "应纳增值税及税收负担-增值税税负率差异", Value = "=0", Result = "正常" });
            // Assigning DataSource triggers dgvRA_DataBindingComplete, which colours each row by
            // its Result.
            dgvRA.DataSource = itemList;

            // The label is always set to the red "some VAT indicators failed" warning. DoEvents
            // then repaints it straight away.
            this.lblRA.Text = "“增值税”某些指标不合格，存在风险，详细信息请到“风险分析预警”中查看。";
            this.lblRA.ForeColor = Color.Red;
            Application.DoEvents();

        }

        /// <summary>
        /// 企业所得税相关风险指标
        /// </summary>
        private void LoadRA_SD()
        {
            // A fixed list of income-tax indicators, bound the same way as in LoadRA_ZZ. Unlike
            // LoadRA_ZZ, no DoEvents call follows.
            List<RA_NameValuePair> itemList = new List<RA_NameValuePair>();
            itemList.Add(new RA_NameValuePair { Name = "收入-营业收入与开具销售发票金额差异", Value = "≥1.8", Result = "积6分" });
            itemList.Add(new RA_NameValuePair { Name = "收入-预收账款变动率差异", Value = "＞150%", Result = "积3分" });
            itemList.Add(new RA_NameValuePair { Name = "收入-应收账款变动率与营业收入变动率差异", Value = "≥1.5", Result = "积5分" });
            itemList.Add(new RA_NameValuePair { Name = "收入-其他应收款变动率差异", Value = "=平均值", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "成本费用-营业收入变动率与营业利润变动率差异", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "成本费用-营业收入变动率与所得税变动率差异", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "成本费用-营业收入变动率与销售费用变动率差异", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "成本费用-营业收入变动率与管理费用变动率差异", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "成本费用-营业收入变动率与营业成本变动率差异", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "成本费用-主营业务成本率", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "成本费用-管理费用占比差异", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "成本费用-销售费用纵向变动异常风险", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "成本费用-期间费用配比关系差异", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "成本费用-连续多年亏损", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "成本费用-营业外支出纵向变动异常风险", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "成本费用-申报工资总额与企业所得税税前工资费用扣除比对", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "利润-企业利润率水平差异", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "利润-企业利润率纵向变动异常风险", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "资产-净资产收益率差异", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "资产-存货周转率变动率与所得税变动率差异", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "所得税-所得税税收负担率差异", Value = "=0", Result = "正常" });
            itemList.Add(new RA_NameValuePair { Name = "所得税-所得税负担变动率", Value = "=0", Result = "正常" });
            dgvRA.DataSource = itemList;

            // The label is always set to the black "all income-tax indicators passed" message,
            // whatever the rows contain.
            this.lblRA.Text = "“所得税”所有指标合格，不存在风险，详细信息请到“风险分析预警”中查看。";
            this.lblRA.ForeColor = Color.Black;
        }

        private void dgvRA_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Every row's DataBoundItem must be an RA_NameValuePair. Rows are coloured row-wide
            // rather than per cell.
            for (int i = 0; i < dgvRA.Rows.Count; i++)
            {
                RA_NameValuePair item = dgvRA.Rows[i].DataBoundItem as RA_NameValuePair;
                // Only an exact "正常" result is shown in black. Any other text, such as "积9分" from
                // LoadRA_ZZ, turns the whole row red.
                if (item.Result == "正常")
                {
                    dgvRA.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                }
                else
                {
                    dgvRA.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Rebuilds the period label for the chosen month, season or year mode, then reloads the
        /// report list and the basic info for the current tax type.
        /// </summary>
        private void rbMonthSeasonYear_CheckedChanged(object sender, EventArgs e)
        {

            // In month mode, the Yhs_sqq/Yhs_sqz range takes priority, then CJS_sqq/CJS_sqz, and
            // only then TS_SB_Date.MonthSpanString.
            if (rbMonth.Checked)
            {
                // Only the start value is tested for empty or null. The end value is assumed to be
                // set whenever the start is.
                if (Yhs_sqq != "" && Yhs_sqq != null)
                {
                    // Both values are read as digit strings: characters 0–3 give the year, 4–5 the
                    // month and 6–7 the day. Any value shorter than 8 characters makes Substring
                    // throw.
                    this.lblSQ.Text = "税款所属期：" + Yhs_sqq.ToString().Substring(0, 4) + "年" + Yhs_sqq.ToString().Substring(4, 2) + "月" + Yhs_sqq.ToString().Substring(6, 2) + "日" + "至" + Yhs_sqz.ToString().Substring(0, 4) + "年" + Yhs_sqz.ToString().Substring(4, 2) + "月" + Yhs_sqz.ToString().Substring(6, 2) + "日";
                }
                else
                {
                    if (CJS_sqq != "" && CJS_sqq != null)
                    {
                        this.lblSQ.Text = "税款所属期：" + CJS_sqq.ToString().Substring(0, 4) + "年" + CJS_sqq.ToString().Substring(4, 2) + "月" + CJS_sqq.ToString().Substring(6, 2) + "日" + "至" + CJS_sqz.ToString().Substring(0, 4) + "年" + CJS_sqz.ToString().Substring(4, 2) + "月" + CJS_sqz.ToString().Substring(6, 2) + "日";
                    }
                    else

                        this.lblSQ.Text = TS_SB_Date.MonthSpanString;
                }
            }
            // Season mode uses the same Yhs-then-CJS priority as month mode and falls back to
            // SeasonSpanString.
            if (rbSeason.Checked)
            {
                if (Yhs_sqq != "" && Yhs_sqq != null)
                {
                    this.lblSQ.Text = "税款所属期：" + Yhs_sqq.ToString().Substring(0, 4) + "年" + Yhs_sqq.ToString().Substring(4, 2) + "月" + Yhs_sqq.ToString().Substring(6, 2) + "日" + "至" + Yhs_sqz.ToString().Substring(0, 4) + "年" + Yhs_sqz.ToString().Substring(4, 2) + "月" + Yhs_sqz.ToString().Substring(6, 2) + "日";
                }
                else
                {
                    if (CJS_sqq != "" && CJS_sqq != null)
                    {
                        this.lblSQ.Text = "税款所属期：" + CJS_sqq.ToString().Substring(0, 4) + "年" + CJS_sqq.ToString().Substring(4, 2) + "月" + CJS_sqq.ToString().Substring(6, 2) + "日" + "至" + CJS_sqz.ToString().Substring(0, 4) + "年" + CJS_sqz.ToString().Substring(4, 2) + "月" + CJS_sqz.ToString().Substring(6, 2) + "日";
                    }
                    else
                        this.lblSQ.Text = TS_SB_Date.SeasonSpanString;
                }

            }
            // Year mode ignores the Yhs and CJS ranges and always shows YearSpanString.
            if (rbYear.Checked)
            {

                this.lblSQ.Text = TS_SB_Date.YearSpanString;
            }
            // The report list is reloaded before the basic info, in both this handler and
            // rbxqy_fz_CheckedChanged.
            LoadSBReport(cmbShuizhong.Text);
            LoadSBJCXX(cmbShuizhong.Text);

        }

        private void tsbSB_Method_Click(object sender, EventArgs e)
        {
            // Opens the method dialog modally. Only an OK result reloads the basic info, and here
            // the tax-type text is trimmed before use.
            frmTS_SB_Method frmTS_SB_Method = new frmTS_SB_Method();
            if (frmTS_SB_Method.ShowDialog() == DialogResult.OK)
            {
                LoadSBJCXX(cmbShuizhong.Text.Trim());
            }
        }

        private void dgvJCXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // An empty grid returns early, which keeps the index Rows.Count - 1 from becoming -1.
            if (dgvJCXX.Rows.Count == 0)
            {
                return;
            }
            // Only the last row is inspected. It must hold a TS_SB_NameValuePair with a non-null
            // Value, because ToString is called on it.
            TS_SB_NameValuePair item = dgvJCXX.Rows[dgvJCXX.Rows.Count - 1].DataBoundItem as TS_SB_NameValuePair;

            // A value of "申报处理中" colours the colNSRSBH cell red and "申报成功" colours it green. Any
            // other value leaves the cell colour unchanged.
            if (item.Value.ToString() == "申报处理中")
            {
                dgvJCXX.Rows[dgvJCXX.Rows.Count - 1].Cells[colNSRSBH.Name].Style.ForeColor = Color.Red;
            }
            if (item.Value.ToString() == "申报成功")
            {
                dgvJCXX.Rows[dgvJCXX.Rows.Count - 1].Cells[colNSRSBH.Name].Style.ForeColor = Color.Green;
            }
        }

        private void rbxqy_fz_CheckedChanged(object sender, EventArgs e)
        {
            // When this option is checked, the label always shows the year span. When it is
            // unchecked, the label follows the month, season or year radio buttons, using only the
            // TS_SB_Date span strings and never the Yhs or CJS ranges used in
            // rbMonthSeasonYear_CheckedChanged.
            if (radioXqyfzReport.Checked)
            {
                this.lblSQ.Text = TS_SB_Date.YearSpanString;
            }
            else
            {
                if (rbMonth.Checked)
                {
                    this.lblSQ.Text = TS_SB_Date.MonthSpanString;
                }
                if (rbSeason.Checked)
                {
                    this.lblSQ.Text = TS_SB_Date.SeasonSpanString;
                }

                if (rbYear.Checked)
                {

                    this.lblSQ.Text = TS_SB_Date.YearSpanString;
                }
            }
            // The reload runs on every change of this option, both when it is checked and when it
            // is unchecked.
            LoadSBReport(cmbShuizhong.Text);
            LoadSBJCXX(cmbShuizhong.Text);
        }
    }
}
