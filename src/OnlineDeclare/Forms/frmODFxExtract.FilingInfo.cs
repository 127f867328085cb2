/*
 * Pulls a taxpayer's should-file list and tax and fee type registrations from the tax bureau
 * service and stores them locally, and writes a filing record into the local OD_SB_SBXX store.
 * Extract_Ysbdata and Extract_Sfzrd share one path: fill a request template from the application
 * folder with company identifiers, call DsParm.GetTranSeq, submit the compressed XML through
 * DsSoap, parse the reply into model rows and hand the whole list to a DeleteAddTran call. Each
 * outcome is reported as a coloured grid row through AddDGVRow, and progressBar1 is advanced.
 * WriteSBGLXGM first deletes OD_SB_SBXX rows that share the taxpayer, the collection code and the
 * period. It then adds a new row, but only for value-added tax. All of them read company data from
 * the shared PublicInfo.Sys_Comp, and each value placed into a filter string goes through
 * EscapeSqlLiteral.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;

using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmODFxExtract: Form, IFxRfsQingce
    {
        #region "反写申报表表关系信息"
        /// <summary>
        /// 反写申报表表关系信息
        /// </summary>
        public void WriteSBGLXGM(string SZ, string qjlsh, string sssq)
        {
            // Defaults to Month; ZZ_XGMLX changes it only when it equals 30, so 20 and any other
            // value both give Month, and the result picks which code GetYzpmdmFromOD returns for
            // SZ.
            OnlineDeclare.ClassLib.EnumMonthSeasonYear monthSeasonYear = OnlineDeclare.ClassLib.EnumMonthSeasonYear.Month;

            if (Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                monthSeasonYear = OnlineDeclare.ClassLib.EnumMonthSeasonYear.Month;

            if (Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                monthSeasonYear = OnlineDeclare.ClassLib.EnumMonthSeasonYear.Season;


            string xgmsbbz = OnlineDeclare.ClassLib.FxOdConvert.GetYzpmdmFromOD(SZ, monthSeasonYear);

            // Clears every OD_SB_SBXX row for this taxpayer, the code from GetYzpmdmFromOD and
            // sssq, deleting each by its BXH, so the new row written below replaces rather than
            // joins them.
            var list = OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and ZSXM_DM='{1}' and SSSQ='{2}'", EscapeSqlLiteral(Common.Model.PublicInfo.Sys_Comp.NSRSBH), EscapeSqlLiteral(xgmsbbz), EscapeSqlLiteral(sssq)));
            foreach (var a in list)
            {
                OnlineDeclare.Model.OD_SB_SBXX m = a;
                // These deletions run for any SZ, even when no replacement row is added later.
                OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SB_SBXX().Delete(m.BXH);
            }

            // CLYCDM stays "0" unless the caller passed qjlsh "1", which marks the row with "1"
            // and replaces qjlsh with a newly numbered value.
            string clycdm = "0";


            if (qjlsh == "1")
            {
                clycdm = "1";

                // Passes an empty filter, unlike the keyed lookups above, and takes the next
                // number from whatever rows that returns.
                var listqj = OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList("");
                // If no rows come back, qjlsh keeps the caller's "1" while CLYCDM is still set to
                // "1".
                if (listqj != null && listqj.Count > 0)
                {
                    // Sorting by numeric value matters: as strings "12" would come before "3", but
                    // numerically 3 then 12 puts 12 last and gives a next number of 13. A QJLSH
                    // that is not a whole number makes Convert.ToInt64 throw.
                    listqj = listqj.OrderBy(o => Convert.ToInt64(o.QJLSH)).ToList();
                    qjlsh = (Convert.ToInt64(listqj[listqj.Count - 1].QJLSH) + 1).ToString();
                }

            }

            // Builds the record with zero amounts and empty codes; SBFS_DM is fixed at "34", SBRQ
            // is the current clock time, and QSSQ, LRRQ, XGRQ and CLTIMESTAMP all take
            // OD_SB_Date.MonthDate. ZZSQ is the last day of the month given by MonthYearInt and
            // MonthMonthInt, found with DateTime.DaysInMonth, so a leap-year February ends on the
            // 29th.
            OnlineDeclare.Model.OD_SB_SBXX model = new OD_SB_SBXX()
            {
                NSRSBH = Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                PZZL_DM = "",
                ZSXM_DM = xgmsbbz,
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
                BDNR = "",
                BDQK = "",
                CSQK = "",
                FKSJ = "",
                JMZT = "",
            };
            // Only a value-added tax call stores the record; for any other SZ the model is built
            // and discarded, leaving just the deletions above.
            if (SZ == "增值税")
            {
                // SZLB is copied from the OD_BB_BXX entry with key 100.
                model.SZLB = OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(100).SZLB;

                // PZZL_DM is "106" when the company's NSRLB is 1 and "280" for every other NSRLB
                // value.
                if (Common.Model.PublicInfo.Sys_Comp.NSRLB == 1)
                { model.PZZL_DM = 106.ToString(); }
                else { model.PZZL_DM = 280.ToString(); }

                // A second clean-up by PZZL_DM: rows that match on this code but carry a different
                // ZSXM_DM survive the first delete, so they are removed here before Add.
                List<OD_SB_SBXX> list2 = OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList(
                string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'",
                EscapeSqlLiteral(Common.Model.PublicInfo.Sys_Comp.NSRSBH), EscapeSqlLiteral(model.PZZL_DM), EscapeSqlLiteral(model.SSSQ)));
                foreach (var bz in list2)
                {
                    OnlineDeclare.Model.OD_SB_SBXX m = bz;
                    OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SB_SBXX().Delete(m.BXH);
                }

                OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SB_SBXX().Add(model);
            }


        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted literal in the filter
        /// strings, for example a'b becomes a''b; null is returned as null instead of throwing.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

       
        #region "申报表表封装"

        /// <summary>
        /// Wraps the code in a fixed envelope by plain concatenation, so "X" yields
        /// &lt;Response&gt;&lt;xgmsbbz&gt;X&lt;/xgmsbbz&gt;&lt;/Response&gt;.
        /// </summary>
        private string sbbzzXml(string xgmsbbz)
        {
            System.Text.StringBuilder xml = new StringBuilder();
            xml.Append("<Response>");
            xml.Append("<xgmsbbz>" + xgmsbbz + "</xgmsbbz>");
            xml.Append("</Response>");
            return xml.ToString();
        }
        #endregion

        #region B.1.3.应申报信息提取
        /// <summary>
        /// 应申报
        /// </summary>
        private void Extract_Ysbdata()
        {
            string xystr = Common.Model.PublicInfo.Sys_Comp.FxDjxh.ToString();
            // The query period is the current system month as yyyyMM, split into its first four
            // characters for the year and its last two for the month, both in the request and in
            // the DeleteAddTran call.
            string xssssq = System.DateTime.Now.ToString("yyyyMM");
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // The template is read from TaxService\SBMB under the startup folder; its taxML
            // element must have the FxDjxh, year and month slots as its first three children,
            // because they are filled by position, not by name.
            doc.Load((Path.Combine(Application.StartupPath, @"TaxService\SBMB\TaxMLBw_ZDY_YSBXX.xml")));
            System.Xml.XmlNode xn = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");

            xn.ChildNodes.Item(0).InnerText = Common.Model.PublicInfo.Sys_Comp.FxDjxh;
            xn.ChildNodes.Item(1).InnerText = xssssq.Substring(0, 4);
            xn.ChildNodes.Item(2).InnerText = xssssq.Substring(4, 2);
            string RequestTaxCpxx = doc.InnerXml;

            // GetTranSeq is called with "SBXX" before this submit; Extract_Sfzrd passes "RDXX"
            // instead.
            DsParm.GetTranSeq("SBXX");
            // The request XML is compressed with SB_CompressStr and sent under the service name
            // C00.SB.YBSB.ysbxxcx; result.Flag reports success and result.Value holds the reply or
            // the failure text.
            DsResult result = new DsSoap().Submit_Request("C00.SB.YBSB.ysbxxcx", (SB_CompressStr.Compress(RequestTaxCpxx)));
            // On a false Flag the else branch shows result.Value with its braces doubled, because
            // that text is concatenated into the format string and a lone { or } would make
            // string.Format throw; progress still moves to 60.
            if (result.Flag)
            {
                try
                {
                    // The reply replaces the template in the same XmlDocument; a reply that is not
                    // well-formed XML ends the method with progress set to 60 and nothing stored.
                    doc.LoadXml(result.Value);
                }
                catch (Exception ex)
                { AddDGVRow(string.Format("获取应申报信息失败 错误信息：局端返回报文格式错误！"), System.Drawing.Color.Chocolate); progressBar1.Value = 60; Log.Error("加载应申报返回报文异常", ex); return; }

                List<TS_YSBXX> list = new List<TS_YSBXX>();
                // Each child of taxML/ysbtjGrid becomes one TS_YSBXX row.
                xn = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/ysbtjGrid");

                for (int i = 0; i < xn.ChildNodes.Count; i++)
                {

                    Pelbevio.eTax.TaxService.Model.TS_YSBXX ysbmodel = new TS_YSBXX();

                    // Every field starts empty or zero, so columns the reply never supplies, such
                    // as ZSUUID, ZSZM_DM, YZPZZLDM, SYBH and GDSLXDM, are stored as empty strings,
                    // not null; the object created just above is replaced at once.
                    ysbmodel = new TS_YSBXX()
                    {
                        SFZRDPZUUID = string.Empty,
                        NSRSBH = string.Empty,
                        djxh = string.Empty,
                        ZSXM_DM = string.Empty,
                        ZSPM_DM = string.Empty,
                        ZSZM_DM = string.Empty,
                        ZSLHDWSE = 0,
                        ZFSBZ = string.Empty,
                        ZSUUID = string.Empty,
                        NSQXDM = string.Empty,
                        ZSDLFSDM = string.Empty,
                        ZSFS_DM = string.Empty,
                        ND = string.Empty,
                        YF = string.Empty,
                        ZGSWSKFJ_DM = string.Empty,
                        YZPZZLDM = string.Empty,
                        SKSSQQ = string.Empty,
                        SKSSQZ = string.Empty,
                        SBQX = string.Empty,
                        SYBH = string.Empty,
                        SYBZDM = string.Empty,
                        SBRQ = string.Empty,
                        GDSLXDM = string.Empty,
                    };
                    // A required element missing from a row makes Item(0) return null and throw;
                    // the catch then abandons the whole extraction, so rows parsed earlier are not
                    // saved and the progress bar stays where it was.
                    try
                    {
                        // A new GUID in format N (32 hex digits, no hyphens) gives each row its
                        // own SFZRDPZUUID, and NSRSBH comes from the company record, not the
                        // reply.
                        ysbmodel.SFZRDPZUUID = System.Guid.NewGuid().ToString("N");
                        ysbmodel.NSRSBH = Common.Model.PublicInfo.Sys_Comp.NSRSBH;

                        ysbmodel.djxh = ((System.Xml.XmlElement)(xn.ChildNodes[i])).GetElementsByTagName("djxh").Item(0).InnerText.ToString();

                        ysbmodel.ZSXM_DM = ((System.Xml.XmlElement)(xn.ChildNodes[i])).GetElementsByTagName("zsxm_dm").Item(0).InnerText.ToString();
                        // An empty zsxm_dm is stored as "50100".
                        if (ysbmodel.ZSXM_DM == "")
                        {
                            ysbmodel.ZSXM_DM = "50100";
                        }
                        ysbmodel.ZSPM_DM = ((System.Xml.XmlElement)(xn.ChildNodes[i])).GetElementsByTagName("zspm_dm").Item(0).InnerText.ToString();
                        ysbmodel.ZSLHDWSE = 0;
                        ysbmodel.ZFSBZ = "0";
                        ysbmodel.NSQXDM = ((System.Xml.XmlElement)(xn.ChildNodes[i])).GetElementsByTagName("nsqx_dm").Item(0).InnerText.ToString(); ;
                        ysbmodel.ZSDLFSDM = ((System.Xml.XmlElement)(xn.ChildNodes[i])).GetElementsByTagName("zsdlfs_dm").Item(0).InnerText.ToString();
                        ysbmodel.ZSFS_DM = ((System.Xml.XmlElement)(xn.ChildNodes[i])).GetElementsByTagName("zsfsdm").Item(0).InnerText.ToString();
                        ysbmodel.ND = ((System.Xml.XmlElement)(xn.ChildNodes[i])).GetElementsByTagName("nd").Item(0).InnerText.ToString();
                        ysbmodel.YF = ((System.Xml.XmlElement)(xn.ChildNodes[i])).GetElementsByTagName("yf").Item(0).InnerText.ToString();
                        ysbmodel.ZGSWSKFJ_DM = ((System.Xml.XmlElement)(xn.ChildNodes[i])).GetElementsByTagName("zgswskfjdm").Item(0).InnerText.ToString();

                        // Turns a dashed yyyy-MM-dd value into yyyyMMdd by taking characters 0-3,
                        // 5-6 and 8-9; text shorter than ten characters, or a missing element,
                        // falls into the local catch and leaves SKSSQQ empty without dropping the
                        // row.
                        try { ysbmodel.SKSSQQ = ((System.Xml.XmlElement)(xn.ChildNodes[i])).GetElementsByTagName("skssqq").Item(0).InnerText.Substring(0, 4) + ((System.Xml.XmlElement)(xn.ChildNodes[i])).GetElementsByTagName("skssqq").Item(0).InnerText.Substring(5, 2) + ((System.Xml.XmlElement)(xn.ChildNodes[i])).GetElementsByTagName("skssqq").Item(0).InnerText.Substring(8, 2); }
                        catch { ysbmodel.SKSSQQ = ""; }
                        // SKSSQZ is reformatted the same way, with the same empty fallback.
                        try { ysbmodel.SKSSQZ = ((System.Xml.XmlElement)(xn.ChildNodes[i])).GetElementsByTagName("skssqz").Item(0).InnerText.Substring(0, 4) + ((System.Xml.XmlElement)(xn.ChildNodes[i])).GetElementsByTagName("skssqz").Item(0).InnerText.Substring(5, 2) + ((System.Xml.XmlElement)(xn.ChildNodes[i])).GetElementsByTagName("skssqz").Item(0).InnerText.Substring(8, 2); }
                        catch { ysbmodel.SKSSQZ = ""; }
                        ysbmodel.SBQX = ((System.Xml.XmlElement)(xn.ChildNodes[i])).GetElementsByTagName("sbqx").Item(0).InnerText.ToString();

                        ysbmodel.SBRQ = ((System.Xml.XmlElement)(xn.ChildNodes[i])).GetElementsByTagName("nssbrq").Item(0).InnerText.ToString();
                        // SYBZDM is filled from the qysdslb element.
                        ysbmodel.SYBZDM = ((System.Xml.XmlElement)(xn.ChildNodes[i])).GetElementsByTagName("qysdslb").Item(0).InnerText.ToString();
                    }
                    catch (Exception ex)
                    {
                        AddDGVRow(string.Format("提取应申报数据失败, 错误信息：解析报文格式错误！"), System.Drawing.Color.Chocolate);
                        Log.Error(ex);
                        return;
                    }

                    // The YZPZZLDM test holds for any value, so the remap depends only on ZSXM_DM
                    // being "10104" with an empty ZSDLFSDM; YZPZZLDM is never read from the reply,
                    // so ZSPM_DM becomes empty here.
                    if (ysbmodel.ZSXM_DM == "10104" && ysbmodel.ZSDLFSDM == "" && (ysbmodel.YZPZZLDM != "" || ysbmodel.YZPZZLDM == ""))
                    {
                        ysbmodel.ZSXM_DM = "50100"; ysbmodel.ZSPM_DM = ysbmodel.YZPZZLDM; ysbmodel.ZSZM_DM = "5010000000000000"; ysbmodel.ZSDLFSDM = "0";
                    }

                    list.Add(ysbmodel);


                }

                // Rows are stored under G3_djxh, while the request was sent with FxDjxh, together
                // with the year and month cut from xssssq; this also runs when the grid had no
                // children, passing an empty list.
                Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_YSBXX().DeleteAddTran(Common.Model.PublicInfo.Sys_Comp.G3_djxh, xssssq.Substring(0, 4), xssssq.Substring(4, 2), list);

                AddDGVRow("√本月应申报数据提取完成", System.Drawing.Color.Green); progressBar1.Value = 60;
            }
            else
            { AddDGVRow(string.Format("提取应申报数据失败！ " + result.Value.Replace("{", "{{").Replace("}", "}}")), System.Drawing.Color.Chocolate); progressBar1.Value = 60; }
        }
        #endregion

        #region B.1.2.税费种认定信息提取
        /// <summary>
        /// 税费种认定
        /// </summary>
        public void Extract_Sfzrd()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // Same template, submit and parse pattern as Extract_Ysbdata, but this template takes
            // NSRSBH and FxDjxh as its first two children and carries no period.
            doc.Load((Path.Combine(Application.StartupPath, @"TaxService\SBMB\TaxMLBw_ZDY_SFZRDXX.xml")));
            System.Xml.XmlNode xn = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");
            xn.ChildNodes.Item(0).InnerText = Common.Model.PublicInfo.Sys_Comp.NSRSBH; //纳税人识别号
            xn.ChildNodes.Item(1).InnerText = Common.Model.PublicInfo.Sys_Comp.FxDjxh;//单位序号
            string RequestTaxCpxx = doc.InnerXml;

            DsParm.GetTranSeq("RDXX");
            // Unlike the should-file request, FxDjxh is also passed as a third argument to
            // Submit_Request.
            DsResult result = new DsSoap().Submit_Request("C00.SB.YBSB.sfzrdxxcx", (SB_CompressStr.Compress(RequestTaxCpxx)), Common.Model.PublicInfo.Sys_Comp.FxDjxh);
            // A failed or unparsable reply sets the progress bar to 100, where the should-file
            // extraction uses 60; success sets it to 80.
            if (result.Flag)
            {
                try
                {
                    doc.LoadXml(result.Value);
                }
                catch (Exception ex)
                { AddDGVRow(string.Format("获取税费种认定失败 错误信息：局端返回报文格式错误！"), System.Drawing.Color.Chocolate); Log.Error("加载费种认定返回报文异常", ex); progressBar1.Value = 100; return; }



                // Only the first sfzrdxx element anywhere in the reply is read; if there is none,
                // xn1 is null and reading ChildNodes throws out of the method.
                System.Xml.XmlNode xn1 = doc.GetElementsByTagName("sfzrdxx").Item(0);
                List<TS_SFZRDXXB> list = new List<TS_SFZRDXXB>();
                // mymodel gets a new object on each pass; reusing one instance would leave the
                // list holding the same reference many times, all showing the last row.
                Pelbevio.eTax.TaxService.Model.TS_SFZRDXXB mymodel = new TS_SFZRDXXB();
                for (int i = 0; i < xn1.ChildNodes.Count; i++)
                {

                    // YXBZ is the only field given a non-empty default, "Y".
                    mymodel = new TS_SFZRDXXB()
                    {
                        RDPZUUID = string.Empty,
                        DJXH = string.Empty,
                        ZFSBZ = string.Empty,
                        RDZSUUID = string.Empty,
                        ZSXM_DM = string.Empty,
                        ZSXM_MC = string.Empty,
                        ZSPM_DM = string.Empty,
                        ZSPM_MC = string.Empty,
                        ZSZM_DM = string.Empty,
                        ZSZM_MC = string.Empty,
                        RDYXQQ = string.Empty,
                        RDYXQZ = string.Empty,
                        HY_DM = string.Empty,
                        HY_MC = string.Empty,
                        SBQX_DM = string.Empty,
                        SBQX_MC = string.Empty,
                        NSQX_DM = string.Empty,
                        SLHDWSE = 0,
                        YSKM_DM = string.Empty,
                        ZSL = 0,
                        YSFPBL_DM = string.Empty,
                        SKGK_DM = string.Empty,
                        JKQX_DM = string.Empty,
                        JKQX_MC = string.Empty,
                        ZSDLFS_DM = string.Empty,
                        ZGSWSKFJ_DM = string.Empty,
                        LRR_DM = string.Empty,
                        LRRQ = string.Empty,
                        XGR_DM = string.Empty,
                        XGRQ = string.Empty,
                        SJGSDQ = string.Empty,
                        YXBZ = "Y",
                        GFJBJG_DM = string.Empty,
                        ZSXMCXBZ_DM = string.Empty,
                        JFJC_DM = string.Empty,

                    };

                    // A missing element throws a NullReferenceException from Item(0) that nothing
                    // here catches, so the method ends without saving or updating the progress
                    // bar.
                    mymodel.RDPZUUID = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("rdpzuuid").Item(0).InnerText.ToString();
                    mymodel.DJXH = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("djxh").Item(0).InnerText.ToString();
                    mymodel.ZFSBZ = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("zfsbz").Item(0).InnerText.ToString();
                    mymodel.RDZSUUID = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("rdzsuuid").Item(0).InnerText.ToString();
                    mymodel.ZSXM_DM = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("zsxmDm").Item(0).InnerText.ToString();
                    // Each code is paired with a display name looked up locally: TS_BB_ComLst
                    // under "zsxm", "zspm" or "zszm", TS_BB_DM_HYDMMX for HY_DM, and GetModel_SB
                    // with DM_GY_SBQX and DM_GY_JKQX for SBQX_DM and JKQX_DM.
                    mymodel.ZSXM_MC = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_ComLst().GetModel("zsxm", mymodel.ZSXM_DM).Name.ToString();
                    mymodel.ZSPM_DM = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("zspmDm").Item(0).InnerText.ToString();
                    mymodel.ZSPM_MC = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_ComLst().GetModel("zspm", mymodel.ZSPM_DM).Name.ToString();
                    mymodel.ZSZM_DM = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("zszmDm").Item(0).InnerText.ToString();
                    mymodel.ZSZM_MC = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_ComLst().GetModel("zszm", mymodel.ZSZM_DM).Name.ToString();
                    mymodel.RDYXQQ = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("rdyxqq").Item(0).InnerText.ToString();
                    mymodel.RDYXQZ = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("rdyxqz").Item(0).InnerText.ToString();
                    mymodel.HY_DM = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("hyDm").Item(0).InnerText.ToString();
                    mymodel.HY_MC = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(mymodel.HY_DM).MC;
                    mymodel.SBQX_DM = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("sbqxDm").Item(0).InnerText.ToString();
                    mymodel.SBQX_MC = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_ComLst().GetModel_SB("DM_GY_SBQX", mymodel.SBQX_DM).Name;
                    mymodel.NSQX_DM = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("nsqxDm").Item(0).InnerText.ToString();
                    // SLHDWSE and ZSL go through TS_DataConvert.GetDecimalFromCellText instead of
                    // being stored as text.
                    mymodel.SLHDWSE = TS_DataConvert.GetDecimalFromCellText(((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("zslhdwse").Item(0).InnerText.ToString());
                    mymodel.YSKM_DM = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("yskmDm").Item(0).InnerText.ToString();
                    mymodel.ZSL = TS_DataConvert.GetDecimalFromCellText(((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("zsl").Item(0).InnerText.ToString());





                    mymodel.YSFPBL_DM = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("ysfpblDm").Item(0).InnerText.ToString();
                    // SKGK_DM is read from the gkDm element, whose name differs from the column.
                    mymodel.SKGK_DM = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("gkDm").Item(0).InnerText.ToString();
                    mymodel.JKQX_DM = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("jkqxDm").Item(0).InnerText.ToString();
                    mymodel.JKQX_MC = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_ComLst().GetModel_SB("DM_GY_JKQX", mymodel.JKQX_DM).Name;
                    mymodel.ZSDLFS_DM = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("zsdlfsDm").Item(0).InnerText.ToString();
                    mymodel.ZGSWSKFJ_DM = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("zgswskfjDm").Item(0).InnerText.ToString();
                    mymodel.LRR_DM = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("lrrDm").Item(0).InnerText.ToString();
                    mymodel.LRRQ = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("lrrq").Item(0).InnerText.ToString();
                    mymodel.XGR_DM = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("xgrDm").Item(0).InnerText.ToString();
                    mymodel.XGRQ = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("xgrq").Item(0).InnerText.ToString();
                    mymodel.SJGSDQ = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("sjgsdq").Item(0).InnerText.ToString();
                    // SJTB_SJ is not in the reply and is set to an empty string.
                    mymodel.SJTB_SJ = "";
                    // JFJC_DM is read from the ysjcDm element.
                    mymodel.JFJC_DM = ((System.Xml.XmlElement)(xn1.ChildNodes[i])).GetElementsByTagName("ysjcDm").Item(0).InnerText.ToString();

                    list.Add(mymodel);


                }

                // All rows go to DeleteAddTran keyed by G3_djxh alone, with no year or month as in
                // the should-file call.
                Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_SFZRDXXB().DeleteAddTran(Common.Model.PublicInfo.Sys_Comp.G3_djxh, list);
                AddDGVRow("√税费种认定数据提取完成", System.Drawing.Color.Green); progressBar1.Value = 80;
            }
            else
            { AddDGVRow(string.Format("提取税费种认定数据失败！" + result.Value.Replace("{", "{{").Replace("}", "}}")), System.Drawing.Color.Chocolate); progressBar1.Value = 100; }
        }
        #endregion

        #region "修改单位注册类型信息"
        public void UpdateComp_bz()
        {


        }
        #endregion
    }
}
