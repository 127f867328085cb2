/*
 * Decides which report sheets apply to the chosen tax type and period kind, writes their saved
 * data to an XML file, submits it and records the filing. Switching the period radio buttons calls
 * LoadSBReport, which rebuilds the shared LstReport through the OfTaxpayer filter and binds it to
 * dgvBXX. PackData and WriteSBGL both read LstReport, and PackData loads the list itself when it
 * is empty. RunSbDz and RunSbDzNew send the message through FxSoap and pass a successful reply to
 * AfterSubmit. AfterSubmit may show comparison details and resubmit, then records the filing
 * through WriteSBGL and NewSBGL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.Forms.SB;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_Declare : Form
    {
        //获取申报类型：月、季、年
        private EnumMonthSeasonYear GetYJN()
        {
            // Month is checked first, then season, and anything else counts as Year, including no
            // button checked, so callers get Year by default.
            if (rbMonth.Checked == true) return EnumMonthSeasonYear.Month;
            else if (rbSeason.Checked == true) return EnumMonthSeasonYear.Season;
            else return EnumMonthSeasonYear.Year;
        }

        /// <summary>
        /// 风险提示页：没有风险指标数据时不显示
        /// </summary>
        private void LoadRA()
        {
            if (this.tabControl1.TabPages.Contains(tabPage4))
            {
                // The Contains check makes repeated calls harmless, since Remove runs only while
                // the page is still in the control.
                this.tabControl1.TabPages.Remove(tabPage4);
            }
        }

        /// <summary>
        /// 月、季、年切换：刷新所属期显示、报表列表与申报基础信息
        /// </summary>
        private void rbMonthSeasonYear_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on the button being cleared as well as the one being set, so
            // this handler runs twice per switch, and the second run sees the final state.
            if (rbMonth.Checked)
            {
                this.lblSQ.Text = OD_SB_Date.MonthSpanString;
            }
            if (rbSeason.Checked)
            {
                this.lblSQ.Text = OD_SB_Date.SeasonSpanString;
            }
            if (rbYear.Checked)
            {
                this.lblSQ.Text = OD_SB_Date.YearSpanString;
            }
            // The lists are reloaded because OfTaxpayer reads GetYJN, so the 所得税 sheet set changes
            // with the period kind.
            LoadSBReport(cmbShuizhong.Text);
            LoadSBJCXX(cmbShuizhong.Text);
        }

        /// <summary>
        /// 税种的报表列表（按顺序号），并标出本期已保存的；报表类别如 frmOD_SB_DeclareEx、frmOD_SB_DeclareYQ 所取（同一税种类别下
        /// 还有别的类别的报表）：增值税按纳税人类别取一般纳税人（10）或小规模（11），所得税年报取 A 类年报（1440 及会计类别的
        /// 14401–14403）、月（季）报取 A 类预缴（421 中 2018 年 6 月以后的一套，不取 2015 年版的 510、5101–5103；总、分机构另取
        /// 419、420），B 类取 422 中 frmOD_SD_B_YJN 如今所开的 581（不取 2015 年版的 580 与 2018 年版的 582）
        /// </summary>
        private void LoadSBReport(string SZ)
        {
            // A new list replaces the old one, so a tax type with no category leaves an empty grid
            // instead of stale rows.
            LstReport = new List<OD_SB_SBReport>();
            string szlb = getSZLB(SZ);
            if (!string.IsNullOrEmpty(szlb))
            {
                // SZLB is compared as text with getSZLB's result, and the ordering by OrderNo
                // fixes the row order that the name loop below relies on.
                foreach (OD_BB_BXX bxx in BLLInstance.CreateOD_BB_BXX().GetModelListAll().Where(b => b.SZLB.ToString() == szlb && OfTaxpayer(SZ, b)).OrderBy(b => b.OrderNo))
                {
                    LstReport.Add(new OD_SB_SBReport { OrderNo = bxx.OrderNo, IsMust = bxx.IsMust == 1, OD_BB_BXX = bxx });
                }
                CheckIsSaved(SZ);
            }
            this.dgvBXX.DataSource = null;
            this.dgvBXX.DataSource = LstReport;
            // colOD_BB_BXXBSM has no DataPropertyName, so each report name is written cell by cell
            // by index, bounded by both counts.
            for (int i = 0; i < dgvBXX.Rows.Count && i < LstReport.Count; i++)
            {
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = LstReport[i].OD_BB_BXX.BSM;
            }
        }

        /// <summary>
        /// Example: for 增值税 with NSRLB 1, only UISZDM 10 passes, because the UISZDM 11 branch fails
        /// on NSRLB != 1.
        /// </summary>
        private bool OfTaxpayer(string SZ, OD_BB_BXX b)
        {
            int uiszdm = b.UISZDM;
            var comp = PublicInfo.Sys_Comp;
            if (SZ == "增值税" && uiszdm == 11)
            {
                // the small-scale sheets frmOD_ZZS_XGM opens: SW1 01 leaves out 121, SZQC Y leaves out 130, any other SZQC 132
                string sw1 = new OD_SB_Config().GetValue(EnumOD_SB_Config.SW1), szqc = new OD_SB_Config().GetValue(EnumOD_SB_Config.SZQC);
                // && binds tighter than ||, so each BDH/config pair is one exclusion. Example:
                // with SW1 "01" and SZQC "Y", sheets 121 and 130 drop and 132 stays.
                return comp.NSRLB != 1 && !(b.BDH == 121 && sw1 == "01" || b.BDH == 130 && szqc == "Y" || b.BDH == 132 && szqc != "Y");
            }
            if (SZ == "增值税") return uiszdm == (comp.NSRLB == 1 ? 10 : 11);
            // Tax types other than 增值税 and 所得税 keep every sheet of their category.
            if (SZ != "所得税") return true;
            // Example: with QYSDSNLB "A" and QYSDSN_A_KJLX 2, sheets with UISZDM 1440 or 14402
            // pass. Any KJLX other than 1 or 2 selects 14403.
            if (GetYJN() == EnumMonthSeasonYear.Year)
                return comp.QYSDSNLB == "A" ? uiszdm == 1440 || uiszdm == (comp.QYSDSN_A_KJLX == 1 ? 14401 : comp.QYSDSN_A_KJLX == 2 ? 14402 : 14403) : uiszdm == 422 && b.BDH != 580 && b.BDH != 582;
            // With SD_SFFZJG neither 1 nor 2, an A-type filer gets only the 421 sheets.
            return comp.QYSDSYJLB == "A" ? (uiszdm == 421 && b.BDH != 510 && (b.BDH < 5101 || b.BDH > 5103)) || (comp.SD_SFFZJG == 1 && uiszdm == 419) || (comp.SD_SFFZJG == 2 && uiszdm == 420) : uiszdm == 422 && b.BDH != 580 && b.BDH != 582;
        }

        /// <summary>
        /// 把税种本期所列报表已保存的数据写成申报文件，返回文件路径
        /// </summary>
        internal List<string> PackData(string SZ, string SSSQ)
        {
            // At most one path is returned, and the list is empty when GetPackFileName gives no
            // name.
            List<string> lstPath = new List<string>();
            string reportname = GetPackFileName(SZ);
            if (string.IsNullOrEmpty(reportname))
                return lstPath;
            if (!System.IO.Directory.Exists(temp_path))
                System.IO.Directory.CreateDirectory(temp_path);
            // The lazy load uses the current radio state through GetYJN, so the period kind must
            // be set before this call.
            if (LstReport == null || LstReport.Count == 0)
                LoadSBReport(SZ);
            List<OD_BB_BXX> bxxLst = LstReport.Select(r => r.OD_BB_BXX).ToList();
            System.Data.DataSet ds = BLLInstance.CreateOD_SB_SBXX().GetDataSetByBxxLst(PublicInfo.Sys_Comp.NSRSBH, bxxLst, SSSQ);
            XmlDocument doc = new XmlDocument();
            // A null DataSet still yields a file with an empty root element, so the caller gets a
            // path whenever a name exists.
            doc.LoadXml(ds == null ? "<NewDataSet />" : ds.GetXml());
            string path = System.IO.Path.Combine(temp_path, reportname + ".xml");
            doc.Save(path);
            lstPath.Add(path);
            return lstPath;
        }

        /// <summary>
        /// 记录本期申报（每个纳税人、征收项目、所属期只留一条）；qjlsh 为 "1" 时取新的流水号
        /// </summary>
        internal void WriteSBGL(string SZ, string qjlsh, string sssq)
        {
            // NewSBGL deletes existing rows for the same taxpayer, tax item and period first, so
            // this Add leaves one row for that key.
            OD_SB_SBXX sb = NewSBGL(FxOdConvert.GetYzpmdmFromOD(SZ, GetYJN()), qjlsh, sssq);
            // LstReport must already be built here. SZLB comes from the first listed sheet, or 0
            // when the list is empty.
            sb.SZLB = LstReport.Count > 0 ? LstReport[0].OD_BB_BXX.SZLB : 0;
            BLLInstance.CreateOD_SB_SBXX().Add(sb);
        }

        /// <summary>
        /// 删去同一纳税人、征收项目、所属期的申报记录，返回新的一条（未保存）；逾期申报（frmOD_SB_DeclareYQ）也用
        /// </summary>
        internal static OD_SB_SBXX NewSBGL(string zsxm, string qjlsh, string sssq)
        {
            // The deletes run before the new record is built, so they take effect even if the
            // caller never saves the result.
            foreach (OD_SB_SBXX item in BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and ZSXM_DM='{1}' and SSSQ='{2}'",
                EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(zsxm), EscapeSql(sssq))))
            {
                BLLInstance.CreateOD_SB_SBXX().Delete(item.BXH);
            }
            string clycdm = "0";
            // Only "1" asks for a new serial. The table is read after the deletes, and when it is
            // empty, qjlsh stays "1".
            if (qjlsh == "1")
            {
                clycdm = "1";
                IList<OD_SB_SBXX> li = BLLInstance.CreateOD_SB_SBXX().GetModelList("");
                if (li != null && li.Count > 0)
                {
                    // A numeric sort is needed because text order puts "12" before "9". Example:
                    // serials "7", "12" and "9" sort as 7, 9, 12, so the next is 13.
                    li = li.OrderBy(o => { long v; long.TryParse(o.QJLSH, out v); return v; }).ToList();
                    qjlsh = (Convert.ToInt64(li[li.Count - 1].QJLSH) + 1).ToString();
                }
            }
            // Amounts start at zero, while QSSQ, LRRQ, XGRQ and CLTIMESTAMP all take
            // OD_SB_Date.MonthDate.
            return new OD_SB_SBXX
            {
                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                PZZL_DM = "",
                ZSXM_DM = zsxm,
                SSSQ = sssq,
                QJLSH = qjlsh,
                SBBZ = 1,
                JZPath = "",
                SBRQ = DateTime.Now,
                QSSQ = OD_SB_Date.MonthDate,
                ZZSQ = new DateTime(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt, DateTime.DaysInMonth(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt)),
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
                LRRQ = OD_SB_Date.MonthDate,
                XGRQ = OD_SB_Date.MonthDate,
                KKJE = 0,
                CLTIMESTAMP = OD_SB_Date.MonthDate,
                CLYCDM = clycdm,
                YZPZXH = 0,
                QZSB = "",
                YHMC = "",
                KKZH = "",
                KKJG = "",
                PBBD_BZ = "",
                PBBD_NR = "",
                PBBD_MS = "",
                SZLB = 0,
                BDNR = string.Empty,
                BDQK = string.Empty,
                CSQK = string.Empty,
                FKSJ = string.Empty,
                JMZT = string.Empty
            };
        }

        /// <summary>
        /// 提交报文（旧地址），成功后查看比对结果，记录本期申报并刷新申报清册
        /// </summary>
        private bool RunSbDz(string inSvrID, string inBw, EnumMonthSeasonYear inYJN)
        {
            try
            {
                // A false Flag means Value holds the error text, which is shown before returning
                // false.
                FxResult fr = new FxSoap().RunSb(inSvrID, inBw, inYJN);
                if (fr.Flag == false)
                {
                    MessageEx.ShowErrorMsg("申报失败！\r\n" + fr.Value);
                    return false;
                }
                return AfterSubmit(inSvrID, inBw, inYJN, fr, false);
            }
            catch (Exception err)
            {
                // This also catches exceptions from AfterSubmit, such as the resubmission or the
                // recording steps, and reports them the same way.
                MessageEx.ShowErrorMsg("申报过程出错！\r\n" + err.Message + "\r\n");
                return false;
            }
        }

        /// <summary>
        /// 提交报文（新地址），比对不通过时列出比对明细，用户选择继续时带比对标记重新提交
        /// </summary>
        private bool RunSbDzNew(string inSvrID, string inBw, EnumMonthSeasonYear inYJN)
        {
            try
            {
                FxResult fr = new FxSoap().RunSbNew(inSvrID, inBw, inYJN);
                if (fr.Flag == false)
                {
                    MessageEx.ShowErrorMsg("申报失败！\r\n" + fr.Value);
                    return false;
                }
                // Passing true makes any resubmission go through RunSbNew as well.
                return AfterSubmit(inSvrID, inBw, inYJN, fr, true);
            }
            catch (Exception err)
            {
                MessageEx.ShowErrorMsg("申报过程出错！\r\n" + err.Message + "\r\n");
                return false;
            }
        }

        private bool AfterSubmit(string inSvrID, string inBw, EnumMonthSeasonYear inYJN, FxResult fr, bool inNew)
        {
            XmlDocument root = new XmlDocument();
            try
            {
                // A reply that is not XML skips the comparison check and is treated as success.
                root.LoadXml(fr.Value);
            }
            catch (XmlException)
            {
                root = null;
            }
            if (root != null)
            {
                XmlNode bdjg = root.SelectSingleNode("//SBWbcsHqbdxxJgVO/bdjg");
                XmlNode returnBz = root.SelectSingleNode("//SBSaveReturnVO/returnBz");
                // Either flag set to "N" means the comparison failed, and the details dialog is
                // shown.
                if ((bdjg != null && bdjg.InnerText == "N") || (returnBz != null && returnBz.InnerText == "N"))
                {
                    frmOD_SB_BdMx frmBdMx = new frmOD_SB_BdMx { XmlStr = fr.Value };
                    frmBdMx.TopMost = true;
                    frmBdMx.ShowDialog();
                    // Any zzl other than 100 ends the submission without recording it.
                    if (frmBdMx.zzl != 100)
                        return false;
                    XmlDocument again = new XmlDocument();
                    // The original message is parsed again, and a bdbj element with the dialog's
                    // BDBJ is appended to its root before resending. The second reply is checked
                    // only for Flag.
                    again.LoadXml(inBw);
                    XmlElement bdbj = again.CreateElement("bdbj");
                    bdbj.InnerText = frmBdMx.BDBJ;
                    again.DocumentElement.AppendChild(bdbj);
                    fr = inNew ? new FxSoap().RunSbNew(inSvrID, again.InnerXml, inYJN) : new FxSoap().RunSb(inSvrID, again.InnerXml, inYJN);
                    if (fr.Flag == false)
                    {
                        MessageEx.ShowErrorMsg("申报失败！\r\n" + fr.Value);
                        return false;
                    }
                }
            }

            MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
            string sz = cmbShuizhong.Text.Trim();
            // Passing "1" takes a new serial. The period comes from GetSQ on the trimmed tax-type
            // text, not from the submit arguments.
            WriteSBGL(sz, "1", GetSQ(sz));
            new frmODWelcome().ConstructFxQingce();
            // FrmQingce may not implement IFxRfsQingce, so the cast can give null and the refresh
            // is skipped.
            IFxRfsQingce frmFx = FxObjTemp.FrmQingce as IFxRfsQingce;
            if (frmFx != null) frmFx.RefreshQc();
            return true;
        }
    }
}
