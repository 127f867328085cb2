/*
 * Helpers for the VAT general-taxpayer declaration form: they pick the tax period, store a
 * declaration record locally, build or read tax-service XML, and relabel rate rows on the
 * spreadsheet. The config value JDXZ drives most period choices: GetYJN, GetSQ, SetZZSshuilvweizi
 * and the reprint query each read it, with "30" selecting the quarter and, where tested, "20" the
 * month. WriteSBGL uses GetYJN to map the tax type to its levy code, then deletes matching records
 * before adding a new one, passing every filter value through SqlText. Pd and UUID read XML by
 * fixed child positions, so they depend on the exact layout of the XML they are given.
 */
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System.IO;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Utility;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data;
using System.Collections;
using static Pelbevio.eTax.OnlineDeclare.ClassLib.CtrlInit;
using System.Xml.Schema;
using NPOI.SS.UserModel;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    ///<summary>
    /// 增值税一般纳税人申报表
    /// </summary>
    public partial class frmOD_ZZS_YB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 申报表基本情况
        /// <summary>
        /// Sheet host for SetZZSshuilvweizi, which reads its ActiveSheet and casts the sheet's Tag
        /// to int, so the Tag must hold a boxed int or the cast throws.
        /// </summary>
        public FarPoint.Win.Spread.FpSpread fpSpread1;

        /// <summary>
        /// 增值税类型
        /// </summary>
        /// <param name="SZ"></param>
        /// <returns></returns>
        private string GetSQ(string SZ)
        {
            // Only the VAT name gives a period; any other SZ returns null, while a VAT taxpayer
            // whose category or small-scale type matches none of the branches gets an empty
            // string, so callers can tell the two cases apart.
            switch (SZ)
            {
                case "增值税":
                    if (PublicInfo.Sys_Comp.NSRLB == FxNSRLBDM._10001)
                    {
                        // For category _10001 the period follows JDXZ: "30" gives the quarter
                        // string and every other value gives the month string.
                        if (new OD_SB_Config().GetValue(EnumOD_SB_Config.JDXZ) == ("30"))
                        {
                            return OD_SB_Date.SeasonString;
                        }
                        else
                        {
                            return OD_SB_Date.MonthString;
                        }
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == FxNSRLBDM._10002)
                    {
                        // Small-scale taxpayers are decided by their own filing type rather than
                        // JDXZ; a type other than _20 or _30 falls through to the empty string.
                        if (PublicInfo.Sys_Comp.ZZ_XGMLX == FxZZSXGMLXDM._20)
                        {
                            //增值税小规模纳税人按月申报
                            return OD_SB_Date.MonthString;
                        }
                        else if (PublicInfo.Sys_Comp.ZZ_XGMLX == FxZZSXGMLXDM._30)
                        {
                            //增值税小规模纳税人按季申报
                            return OD_SB_Date.SeasonString;
                        }

                    }
                    return "";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Replaces the stored declaration record for SZ and period sssq. It first deletes rows
        /// keyed by taxpayer, levy code and period, then, for VAT only, deletes rows keyed by form
        /// code and period and adds the new record. For any other SZ the record is built but not
        /// stored, so the call only deletes. A qjlsh of "1" asks for a new sequence number and also
        /// sets CLYCDM to "1".
        /// </summary>
        void WriteSBGL(string SZ, string qjlsh, string sssq)
        {
            string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
            EnumMonthSeasonYear yjn = GetYJN();
            // The levy code depends on whether GetYJN reports month or quarter, so the same SZ can
            // map to different codes.
            string pzzldm = FxOdConvert.GetYzpmdmFromOD(SZ, yjn);
            List<OD_SB_SBXX> sbxxList = BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and ZSXM_DM='{1}' and SSSQ='{2}'",
                SqlText(nsrsbh), SqlText(pzzldm), SqlText(sssq)));
            foreach (OD_SB_SBXX item in sbxxList)
            {
                BLLFactory.BLLInstance.CreateOD_SB_SBXX().Delete(item.BXH);
            }
            string cljg = "0";
            if (qjlsh == "1")
            {
                cljg = "1";
                // The maximum is taken over every stored record, not just this taxpayer or period,
                // because the filter is empty.
                IList<OD_SB_SBXX> lstSBXX = BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList("");
                if (lstSBXX != null && lstSBXX.Count > 0)
                {
                    // The sort is on the numeric value of QJLSH, and Convert.ToInt64 reads it as
                    // a number. Values that are not digits throw here.
                    lstSBXX = lstSBXX.OrderBy(o => { long v; long.TryParse(o.QJLSH, out v); return v; }).ToList();
                    // Example: stored QJLSH values 3, 10 and 7 sort to 3, 7, 10, so the new number
                    // is "11". With no stored records qjlsh stays "1".
                    qjlsh = (Convert.ToInt64(lstSBXX[lstSBXX.Count - 1].QJLSH) + 1).ToString();
                }
            }
            // Almost every amount starts at zero. ZZSQ is the last day of the declaration month,
            // taken from DaysInMonth, so a leap-year February gives the 29th. SZLB gets a default
            // that the VAT branch overwrites.
            OD_SB_SBXX sbxx = new OD_SB_SBXX()
            {
                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                PZZL_DM = "",
                ZSXM_DM = pzzldm,
                SSSQ = sssq,
                QJLSH = qjlsh, //清缴号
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
                CLYCDM = cljg,
                YZPZXH = 0,
                QZSB = "",
                YHMC = "",
                KKZH = "",
                KKJG = "",
                PBBD_BZ = "",
                PBBD_NR = "",
                PBBD_MS = "",
                SZLB = FxSZFLDM._0
            };
            sbxx.BDNR = string.Empty;
            sbxx.BDQK = string.Empty;
            sbxx.CSQK = string.Empty;
            sbxx.FKSJ = string.Empty;
            sbxx.JMZT = string.Empty;
            if (SZ == "增值税")
            {
                // SZLB is copied from the form-info model fetched with key 100, replacing the
                // default set in the initializer.
                sbxx.SZLB = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(100).SZLB;
                // The form code is 106 for category _10001 and 280 for every other category.
                if (PublicInfo.Sys_Comp.NSRLB == FxNSRLBDM._10001)
                {
                    sbxx.PZZL_DM = 106.ToString();
                }
                else
                {
                    sbxx.PZZL_DM = 280.ToString();
                }
                // This second cleanup matches on form code and period rather than levy code, so a
                // record under the same form and period is removed before the insert even if its
                // levy code differs.
                List<OD_SB_SBXX> lstSBXX = BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'",
                                SqlText(PublicInfo.Sys_Comp.NSRSBH), SqlText(sbxx.PZZL_DM), SqlText(sbxx.SSSQ)));
                foreach (OD_SB_SBXX item in lstSBXX)
                {
                    BLLFactory.BLLInstance.CreateOD_SB_SBXX().Delete(item.BXH);
                }
                BLLFactory.BLLInstance.CreateOD_SB_SBXX().Add(sbxx);//写申报主表
            }

        }

        /// <summary>
        /// 转义查询条件中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal: a'b
            // becomes a''b. Null passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 判断文件是否完整
        /// </summary>
        /// <param name="xml">报表源数据</param>
        /// <returns>计算得数</returns>
        private String Pd(String xml)
        {
            // Both values start at zero, so a read or parse failure leaves the missing part as 0
            // in the sum, and a total failure returns "0".
            double firstValue = 0;
            double secondValue = 0;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.InnerXml = xml;
                XmlNodeList nl = doc.GetElementsByTagName("zbGrid");
                // Reads the 36th child (index 35) of the first and third rows of the first zbGrid
                // element; the positions are fixed, so a different layout or a short row throws
                // and is only logged.
                String firstText = nl[0].ChildNodes.Item(0).ChildNodes.Item(35).InnerText.ToString();
                String secondText = nl[0].ChildNodes.Item(2).ChildNodes.Item(35).InnerText.ToString();
                firstValue = Convert.ToDouble(firstText);
                secondValue = Convert.ToDouble(secondText);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            // Example: texts "12.5" and "3" give "15.5". If the first parses and the second fails,
            // only the first value is returned.
            return (firstValue + secondValue).ToString();
        }

        /// <summary>
        /// Builds an nsrxxVO element from the seven values inserted verbatim, then appends a
        /// closing taxML tag without opening one. The result is therefore well-formed only when
        /// placed after text that already opened taxML.
        /// </summary>
        private string PostNsrxxVO(string pzxh, string sbuuid, string scenceCs, string djxh, string sbrq1, string yzpzzlDm, string sbsxDm1)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<nsrxxVO>");

            builder.Append("<pzxh>" + pzxh + "</pzxh>");
            builder.Append("<sbuuid>" + sbuuid + "</sbuuid>");
            builder.Append("<scenceCs>" + scenceCs + "</scenceCs>");
            builder.Append("<djxh>" + djxh + "</djxh>");
            builder.Append("<sbrq1>" + sbrq1 + "</sbrq1>");
            builder.Append("<yzpzzlDm>" + yzpzzlDm + "</yzpzzlDm>");
            builder.Append("<sbsxDm1>" + sbsxDm1 + "</sbsxDm1>");

            builder.Append("</nsrxxVO>");
            builder.Append("</taxML>");
            return builder.ToString();
        }

        /// <summary>
        /// Any JDXZ value other than "30", including an empty one, is treated as monthly.
        /// </summary>
        EnumMonthSeasonYear GetYJN()
        {
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.JDXZ) == "30")
            {
                return EnumMonthSeasonYear.Season;
            }
            else
            {
                return EnumMonthSeasonYear.Month;
            }
        }
        #endregion


        /// <summary>
        /// 税票补打查询
        /// </summary>       
        private void tsbSHBDCX_Click(object sender, EventArgs e)
        {
            // Builds the reprint query from a template file by literal placeholder replacement and
            // sends it through RunSbNew, using the period mode from GetYJN. JDXZ "20" gives the
            // month range and "30" the quarter range; any other value leaves both dates empty in
            // the request.
            try
            {
                string skssqq = "";
                string skssqz = "";
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.JDXZ) == "20")
                {
                    skssqq = OD_SB_Date.MonthStartString;
                    skssqz = OD_SB_Date.MonthEndString;
                }
                else if (new OD_SB_Config().GetValue(EnumOD_SB_Config.JDXZ) == ("30"))
                {
                    skssqq = OD_SB_Date.SeasonStartString;
                    skssqz = OD_SB_Date.SeasonEndString;
                }

                XmlDocument XmlDoc = new XmlDocument();
                XmlDoc.XmlResolver = null;
                XmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\TaxMLBw_HXZG_SB_00648_Request_V1.0.xml"));
                String XmlStr = XmlDoc.InnerXml.ToString();
                XmlStr = XmlStr.Replace("---skssqq---", skssqq);
                XmlStr = XmlStr.Replace("---skssqz---", skssqz);
                XmlStr = XmlStr.Replace("---djxh---", PublicInfo.Sys_Comp.FxDjxh.ToString());
                FxResult aa = new FxSoap().RunSbNew("SJJZ.SB.YBNSRCSBBDSFZC.Commom",
                    XmlStr, GetYJN());
            }
            catch (Exception e1)
            {
            }
        }
        /// <summary>
        /// 5·31政策变化税率位置
        /// </summary>
        public void SetZZSshuilvweizi()
        {
            // Relabels rate rows with the 17% and 11% wording when the declaration period ends
            // before the fixed cutoff date; later periods keep the labels already on the sheet.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            // The period end from GetSq is overwritten when JDXZ is "20" or "30", so GetSq decides
            // the date only for other settings.
            string sssqz = GetSq();
            bool zczh = false;

            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.JDXZ) == "20")
            {
                sssqz = OD_SB_Date.MonthEndString;
            }
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.JDXZ) == ("30"))
            {
                sssqz = OD_SB_Date.SeasonEndString;
            }

            if (!string.IsNullOrEmpty(sssqz))
            {
                // If either text fails to parse, the nullable comparison is false and no
                // relabelling happens.
                DateTime? sq = OD_DataConvert.GetDatetimeFromCellText2(sssqz);
                DateTime? zcsj = OD_DataConvert.GetDatetimeFromCellText2("2018-05-31");
                if (sq < zcsj)
                {
                    zczh = true;
                }
            }

            if (zczh)
            {
                // Each supported sheet is picked out by its int Tag, and the relabelled cells
                // differ per sheet. Sheets tagged 1001 and 1002 get the same six cells, and sheets
                // with any other tag are left unchanged.
                if ((int)sv.Tag == 1011610)
                {
                    sv.Cells[7, 2].Text = "17%税率的货物及加工修理修配劳务";
                    sv.Cells[8, 2].Text = "17%税率的服务、不动产和无形资产";
                    sv.Cells[10, 2].Text = "11%税率的货物及加工修理修配劳务";
                    sv.Cells[11, 2].Text = "11%税率的服务、不动产和无形资产";
                }
                if ((int)sv.Tag == 1031610)
                {
                    sv.Cells[7, 0].Text = "17%税率的项目";
                    sv.Cells[8, 0].Text = "11%税率的项目";
                }
                if ((int)sv.Tag == 1001)
                {
                    sv.Cells[27, 1].Text = "17%税率的货物及加工修理修配劳务";
                    sv.Cells[28, 1].Text = "17%税率的服务、不动产和无形资产";
                    sv.Cells[30, 1].Text = "11%税率的货物及加工修理修配劳务";
                    sv.Cells[31, 1].Text = "11%税率的服务、不动产和无形资产";
                    sv.Cells[76, 0].Text = "17%税率的项目";
                    sv.Cells[77, 0].Text = "11%税率的项目";
                }
                if ((int)sv.Tag == 1002)
                {
                    sv.Cells[27, 1].Text = "17%税率的货物及加工修理修配劳务";
                    sv.Cells[28, 1].Text = "17%税率的服务、不动产和无形资产";
                    sv.Cells[30, 1].Text = "11%税率的货物及加工修理修配劳务";
                    sv.Cells[31, 1].Text = "11%税率的服务、不动产和无形资产";
                    sv.Cells[76, 0].Text = "17%税率的项目";
                    sv.Cells[77, 0].Text = "11%税率的项目";
                }
            }
        }


        /// <summary>
        /// 通客户端配置取得各行业对应的核定标志
        /// </summary>
        public List<string> GetComLstCodeName(string inType)
        {
            // Loads the code-list file on each call and collects "Code Name" pairs whose Type
            // attribute equals inType, with both sides trimmed.
            string ComLstXmlDBPath = Path.Combine(Application.StartupPath, @"OnlineDeclare\XMLDB\XML_OD_BB_ComLst.xml");
            XmlDocument xmlOut;
            xmlOut = new XmlDocument();
            xmlOut.XmlResolver = null;
            xmlOut.Load(ComLstXmlDBPath);
            //范围列表
            List<String> lstCodeName = new List<string>();
            //为了第一个的逗号不存在特此加入一个空元素。
            lstCodeName.Add(string.Empty);
            // Only the children of the document's second top-level node are scanned. An entry
            // lacking Type, Code or Name makes the attribute lookup return null, and reading its
            // Value then throws.
            foreach (XmlNode itm in xmlOut.ChildNodes[1].ChildNodes)
            {
                //判定类型 并加入序列
                if (itm.Attributes["Type"].Value.Trim() == inType.Trim())
                {
                    lstCodeName.Add(itm.Attributes["Code"].Value.Trim() + " " + itm.Attributes["Name"].Value.Trim());
                }
            };
            // The result always starts with the empty entry. With no matches it holds one element;
            // with two matches it holds three, such as "", "01 A", "02 B".
            return lstCodeName;
        }
        /// <summary>
        /// 申报统一格式方法
        /// </summary>
        /// <param name="sfzlx"></param>
        /// <param name="rst"></param>
        /// <returns></returns>
        private string UUID(string sfzlx, string rst)
        {
            string strJy = "";
            string strUUID = "";
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.InnerXml = rst;
            XmlNode node = XmlOpr.GetNodeByPath(doc, "taxML/sbxxGrid");
            int sbxxlenth = node.ChildNodes.Count;
            // Compares field 2 (index 1) of each row with sfzlx and returns field 15 (index 14) of
            // the first row that matches, so later duplicates are ignored.
            for (int i = 0; i < sbxxlenth; i++)
            {
                strJy = node.ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                if (sfzlx.Equals(strJy))
                {
                    strUUID = node.ChildNodes.Item(i).ChildNodes.Item(14).InnerText;
                    return strUUID;
                }
            }
            // No matching row gives an empty string rather than null.
            return "";
        }

    }
}
