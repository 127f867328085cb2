/*
 * Builds and reads the XML exchanged with the tax service, keeps the local declaration-record
 * table current, and fills a spreadsheet cell from last year's annual return. PostNsrxxVO
 * assembles a taxpayer-info fragment from its arguments, and Pd pulls one number out of a returned
 * form. WriteSBGL deletes existing records for the taxpayer, tax item and period, then adds a new
 * one when SZ is "所得税". GetSQ maps the prepayment setting to a period string. The toolbar handler
 * calls a remote query, reads the annual return and writes the value into the active sheet.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint;

using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using System.Xml;

using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.Common.Security;

using Pelbevio.eTax.TaxService.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJ : System.Windows.Forms.Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// 纳税人基本信息
        /// </summary>
        /// <param name="pzxh"></param>
        /// <param name="sbuuid"></param>
        /// <param name="scenceCs"></param>
        /// <param name="djxh"></param>
        /// <param name="sbrq1"></param>
        /// <param name="yzpzzlDm"></param>
        /// <param name="sbsxDm1"></param>
        /// <param name="ssssq"></param>
        /// <param name="ssssz"></param>
        /// <returns></returns>
        private string PostNsrxxVO(string pzxh, string sbuuid, string scenceCs, string djxh, string sbrq1, string yzpzzlDm, string sbsxDm1, string ssssq, string ssssz)
        {
            // The arguments are concatenated as given, with no escaping. scenceCs and sbrq1 are
            // not used.
            StringBuilder xml = new StringBuilder();
            xml.Append("<nsrxxJhVO>");
            xml.Append("<djxh>" + djxh + "</djxh>");
            xml.Append("<skssqq>" + ssssq + "</skssqq>");
            xml.Append("<skssqz>" + ssssz + "</skssqz>");
            xml.Append("<sbsxDm1>" + sbsxDm1 + "</sbsxDm1>");
            xml.Append("<yzpzzlDm>" + yzpzzlDm + "</yzpzzlDm>");
            xml.Append("<pzxh>" + pzxh + "</pzxh>");
            xml.Append("<sbuuid>" + sbuuid + "</sbuuid>");
            xml.Append("</nsrxxJhVO>");
            xml.Append("</taxML>");
            return xml.ToString();
        }
        /// <summary>
        /// 解析数据
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        private string Pd(string xml)
        {
            double yjjd1 = 0;
            double yjjd2 = 0;
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                // Loading the document will not fetch DTDs or other external resources.
                xmldoc.XmlResolver = null;
                xmldoc.InnerXml = xml;
                XmlNodeList sbbNode = xmldoc.GetElementsByTagName("sbbxxForm");
                // Reads the fifteenth child (index 14) of the first sbbxxForm element. If that
                // element or child is missing, or its text is not numeric, the catch below logs
                // the error and yjjd1 stays 0.
                string yjjd1jmx = sbbNode[0].ChildNodes.Item(14).InnerText.ToString();
                yjjd1 = Convert.ToDouble(yjjd1jmx);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            // yjjd2 is never assigned, so this returns the parsed value as text, for example
            // "1234.5", or "0" on any failure.
            return (yjjd1 + yjjd2).ToString();
        }
        /// <summary>
        /// 写地表申报管理
        /// </summary>
        /// <param name="SZ">类型：所得税，企业所得税，个人所得税</param>
        /// <param name="qjlsh">request 请求标志(主营0,其他1).</param>
        public void WriteSBGL(string SZ, string qjlsh, string sssq)
        {
            EnumMonthSeasonYear swrzrxz1;
            // A QYSDSYJBZ value other than 1 or 2 keeps this monthly default.
            swrzrxz1 = EnumMonthSeasonYear.month;
            if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
            {
                swrzrxz1 = EnumMonthSeasonYear.month;
            }
            else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
            {
                swrzrxz1 = EnumMonthSeasonYear.quarter;
            }
            // The code derived from SZ and the period type is stored as ZSXM_DM and used as the
            // filter below.
            string pzzl = FxOdConvert.GetYzpmdmFromOD(SZ, swrzrxz1);
            // Doubling single quotes keeps each value inside its string literal in the filter. All
            // matching records are removed first, so repeated calls do not pile up duplicates.
            List<OD_SB_SBXX> lstsbxx = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and ZSXM_DM='{1}' and SSSQ='{2}'", (PublicInfo.Sys_Comp.NSRSBH ?? "").Replace("'", "''"), (pzzl ?? "").Replace("'", "''"), (sssq ?? "").Replace("'", "''")));
            foreach (OD_SB_SBXX m in lstsbxx)
            {
                BLLInstance.CreateOD_SB_SBXX().Delete(m.BXH);
            }
            string mjqjlx = "0";
            // CLYCDM is set to "1" only in this branch; otherwise it is "0" and qjlsh is stored
            // unchanged.
            if (qjlsh == "1")
            {
                mjqjlx = "1";
                IList<OD_SB_SBXX> model = BLLInstance.CreateOD_SB_SBXX().GetModelList("");
                // With no existing records, qjlsh keeps the value "1" it arrived with.
                if (model != null)
                {
                    if (model.Count > 0)
                    {
                        // Sorts numerically, not as text. A QJLSH that does not parse counts as 0.
                        // For example, "2", "10" and "x" sort as x, 2, 10, so the new qjlsh
                        // becomes "11".
                        model = model.OrderBy(o => { long v; long.TryParse(o.QJLSH, out v); return v; }).ToList();
                        qjlsh = (Convert.ToInt64(model[model.Count - 1].QJLSH) + 1).ToString();
                    }
                }
            }
            OD_SB_SBXX m0508;

            // The amount fields start at zero. The period runs from OD_SB_Date.MonthDate to the
            // last day of that month, and DaysInMonth gives 29 for a leap February.
            m0508 = new OD_SB_SBXX()
            {
                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                PZZL_DM = "",
                ZSXM_DM = pzzl,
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
                CLYCDM = mjqjlx,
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
            // For any other SZ, the earlier deletion still happens, but no record is added.
            if (SZ == "所得税")
            {
                m0508.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(5312).SZLB;
                m0508.PZZL_DM = (262).ToString();
                // This second cleanup matches on PZZL_DM instead of ZSXM_DM, so it also removes
                // records for this voucher type stored under a different tax item. The constant
                // needs no quote escaping.
                List<OD_SB_SBXX> lstsbxxxx = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", (PublicInfo.Sys_Comp.NSRSBH ?? "").Replace("'", "''"), m0508.PZZL_DM, (m0508.SSSQ ?? "").Replace("'", "''")));
                foreach (OD_SB_SBXX m in lstsbxxxx)
                {
                    BLLInstance.CreateOD_SB_SBXX().Delete(m.BXH);
                }
                BLLInstance.CreateOD_SB_SBXX().Add(m0508);
            }
        }



        /// <summary>
        /// 获得年度上期
        /// </summary>
        /// <param name="SZ"></param>
        /// <returns></returns>
        private string GetSQ(string SZ)
        {
            // Unlike WriteSBGL, any QYSDSYJBZ value other than 1 yields the season string. An SZ
            // other than "所得税" returns null.
            switch (SZ)
            {
                case "所得税":
                    if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                    {
                        return OD_SB_Date.MonthString;
                    }
                    else
                    {
                        return OD_SB_Date.SeasonString;
                    }
                default:
                    break;
            }
            return null;
        }
        /// <summary>
        /// 提取上年季平均值(新准则)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTQMBKS_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView sheet = fpSpread1.ActiveSheet;
                //是否申报成功
                if (sheet.Cells[1, 1].ForeColor == Color.Red)
                {
                    MessageEx.ShowWarnMsg("当前税种已经申报成功不能提取数据");
                    return;
                }
                //本年开始时间
                string STime = OD_SB_Date.YearStartString;
                //本年结束时间
                string ETime = OD_SB_Date.YearEndString;
                //获得申报查询参数
                string ZsxmDM = "10104";
                //纳税人识别号
                string NsrsbhY = PublicInfo.Sys_Comp.NSRSBH;
                FxSoap fsp = new FxSoap();
                // Asks the remote service whether this year's item 10104 has been declared. The
                // exact reply "未申报" blocks the extraction.
                string result = fsp.GetSbqkSingleResult(STime, ETime, ZsxmDM, NsrsbhY);
                if (result == "未申报")
                {
                    MessageEx.ShowWarnMsg("请您先进行年度申报，申报成功后再次进行提取");
                    return;
                }
                string nd = OD_SB_Date.YearString;
                OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40106000, nd);
                // If the annual report header is missing, no value is written, but the trigger
                // below still runs.
                if (bsyModel != null)
                {
                    // Only the sheet whose Tag is 516 receives the value. A Tag that is not a
                    // boxed int throws and is caught below.
                    if ((int)sheet.Tag == 516)
                    {
                        List<CXWQTZ_SDSA_YJB> list = new List<CXWQTZ_SDSA_YJB>();
                        List<OD_SDSAN2019_A106000> modelList = BLLInstance.CreateOD_SDSAN2019_A106000().GetModelList("BXH = " + bsyModel.BXH);
                        // Takes HJ from row LC 11. If no such row exists, Find returns null, and
                        // the exception is logged.
                        decimal sdsa = Convert.ToDecimal(modelList.Find(o => o.LC == 11).HJ);
                        // The value is kept in row8QJBL and also shown in the cell.
                        row8QJBL = sdsa.ToString();
                        sheet.Cells[14, 6].Text = sdsa.ToString();
                    }
                }

                // Runs for row 14, column 6 whenever the earlier checks pass, whether or not a
                // value was written.
                changeEventTrigger(14, 6);
            }
            catch (Exception ex)
            {
                // Errors are only logged. The user sees no message.
                Log.Error(ex);
            }
        }
    }
}
