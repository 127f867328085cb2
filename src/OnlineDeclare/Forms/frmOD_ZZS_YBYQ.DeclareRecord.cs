/*
 * Supports the VAT declaration form by keeping local declaration records and data in step with the
 * tax bureau exchange. The Sbzq config value ("20" monthly, "30" quarterly) and the
 * PublicInfo.Sys_Comp taxpayer fields decide the period string, the month/season mode and the
 * voucher type code. WriteSBGL rebuilds the stored OD_SB_SBXX record for a period. The other
 * helpers build or read XML fragments, relabel fixed spreadsheet rows on older periods, and load
 * code lists from local XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;

using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 增值税一般纳税人申报系统 - 期内
    /// </summary>
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        //----------------------------<互动平台>------------------------

        /// <summary>
        /// 根据报表名称获取申请的方式
        /// </summary>
        /// <param name="SZ"></param>
        /// <returns></returns>
        string GetSQ(string SZ)
        {
            // Only the name "增值税" is handled. Any other SZ returns null, while an unknown taxpayer
            // category inside that case returns an empty string, so callers can tell the two
            // apart.
            switch (SZ)
            {
                case "增值税":
                        // When NSRLB is 1, the period comes from the configured Sbzq: "30" gives
                        // the season string and any other value gives the month string.
                        if (PublicInfo.Sys_Comp.NSRLB == 1)
                        {
                            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.Sbzq) == "30")
                            {
                                return OD_SB_Date.SeasonString;
                            }
                            else
                            {
                                return OD_SB_Date.MonthString;
                            }

                        }
                        else if (PublicInfo.Sys_Comp.NSRLB == 2)
                        {
                            // When NSRLB is 2, the config is ignored and ZZ_XGMLX decides: 20
                            // gives month, 30 gives season, and anything else gives an empty
                            // string.
                            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                            {
                                return OD_SB_Date.MonthString;
                            }
                            else if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                            {
                                return OD_SB_Date.SeasonString;
                            }
                            else
                            {
                                return "";
                            }
                        }
                        else
                        {
                            return "";
                        }
            }
            return null;
        }

        /// <summary>
        /// 转义查询条件中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside the quoted literals of the
            // filters below, e.g. O'Neil becomes O''Neil. Null stays null, and string.Format
            // renders it as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 写申报管理表
        /// </summary>
        /// <param name="SZ">报表名称</param>
        /// <param name="qjlsh">取具流水号</param>
        /// <param name="sssq">申报表所属申报期起止</param>
        private void WriteSBGL(string SZ, string qjlsh, string sssq)
        {
            // The month/season mode, combined with SZ, is mapped to the levied-item code used in
            // both the filter and the new record.
            EnumMonthSeasonYear enClass = GetYJN();

            string sbzsxmDm = FxOdConvert.GetYzpmdmFromOD(SZ, enClass);

            // Every stored record for this taxpayer, item code and period is deleted first, so
            // running again replaces the entry instead of adding a second one.
            List<OD_SB_SBXX> sbxxList = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and ZSXM_DM='{1}' and SSSQ='{2}'", SqlText(PublicInfo.Sys_Comp.NSRSBH), SqlText(sbzsxmDm), SqlText(sssq)));
            foreach (OD_SB_SBXX item in sbxxList)
            {
                BLLInstance.CreateOD_SB_SBXX().Delete(item.BXH);
            }

            // This value is written into CLYCDM. It becomes "1" only on the branch where the
            // caller passed qjlsh "1".
            string cltsDm = "0";

            if (qjlsh == "1")//去税局生成
            {
                cltsDm = "1";
                // An empty condition is passed, so the next serial is computed over whatever set
                // this returns rather than over the current taxpayer's period.
                List<OD_SB_SBXX> sbxxList2 = BLLInstance.CreateOD_SB_SBXX().GetModelList("");
                if (sbxxList2 != null && sbxxList2.Count > 0)
                {
                    // The serial is taken from the last item after sorting QJLSH as a number.
                    sbxxList2 = sbxxList2.OrderBy(o => { long v; long.TryParse(o.QJLSH, out v); return v; }).ToList();
                    // Example: stored QJLSH values "5", "12" and "9" sort to 5, 9, 12, so the new
                    // qjlsh is "13". When nothing is stored, qjlsh stays "1".
                    qjlsh = (Convert.ToInt64(sbxxList2[sbxxList2.Count - 1].QJLSH) + 1).ToString();
                }
            }

            // ZZSQ is the last day of OD_SB_Date's month. For month 4 DaysInMonth gives 30, and
            // for month 2 it gives 28 or 29 depending on the year. All amount fields start at
            // zero.
            OD_SB_SBXX sbxx = new OD_SB_SBXX
            {
                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                PZZL_DM = "",
                ZSXM_DM = sbzsxmDm,
                SSSQ = sssq,
                QJLSH = qjlsh,
                SBBZ = 1,
                JZPath = "",
                SBRQ = System.DateTime.Now,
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
                CLYCDM = cltsDm,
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

            // Only the VAT name reaches Add. For any other SZ the matching records are deleted
            // above, but no new one is inserted.
            if (SZ == "增值税")
            {
                // SZLB is copied from the report-info model with key 100, so that model must exist
                // or GetModel's result is dereferenced without a check.
                sbxx.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(100).SZLB;
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    sbxx.PZZL_DM = 106.ToString();  //一般申报
                }
                else
                {
                    sbxx.PZZL_DM = 280.ToString();  //小规模申报
                }
                // A second deletion matches taxpayer, voucher type code and period, so the record
                // added next is the only one left with those values among the rows this filter
                // finds.
                List<OD_SB_SBXX> sbxxList3 = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", SqlText(PublicInfo.Sys_Comp.NSRSBH), SqlText(sbxx.PZZL_DM),
                    SqlText(sbxx.SSSQ)));
                foreach (OD_SB_SBXX bz in sbxxList3)
                {
                    BLLInstance.CreateOD_SB_SBXX().Delete(bz.BXH);
                }
                BLLInstance.CreateOD_SB_SBXX().Add(sbxx);
            }
        }

        /// <summary>
        /// 判断借贷方类型
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        private string Pd(string xml)
        {
            // Sums two values from the first zbGrid element: the child at index 35 of its first
            // row and of its third row. If any lookup or parse fails, the error is logged and
            // whatever was parsed is kept. For example, debit 100 with a failing credit returns
            // "100", and an early failure returns "0".
            double jiefang = 0;
            double daifang = 0;
            try
            {
                XmlDocument xd = new XmlDocument
                {
                    InnerXml = xml
                };
                XmlNodeList nodelist = xd.GetElementsByTagName("zbGrid");
                string jiefangS = nodelist[0].ChildNodes.Item(0).ChildNodes.Item(35).InnerText.ToString();
                string daifangS = nodelist[0].ChildNodes.Item(2).ChildNodes.Item(35).InnerText.ToString();
                jiefang = Convert.ToDouble(jiefangS);
                daifang = Convert.ToDouble(daifangS);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return (jiefang + daifang).ToString();
        }

        /// <summary>
        /// 拼接销售方XML
        /// </summary>
        private string PostNsrxxVO(string pzxh, string sbuuid, string scenceCs, string djxh, string sbrq1, string yzpzzlDm, string sbsxDm1)
        {
            // Values are appended as they are, so callers must pass text already valid inside an
            // element.
            StringBuilder xmlsb = new StringBuilder();
            xmlsb.Append("<nsrxxVO>");
            xmlsb.Append("<pzxh>" + pzxh + "</pzxh>");
            xmlsb.Append("<sbuuid>" + sbuuid + "</sbuuid>");
            xmlsb.Append("<scenceCs>" + scenceCs + "</scenceCs>");
            xmlsb.Append("<djxh>" + djxh + "</djxh>");
            xmlsb.Append("<sbrq1>" + sbrq1 + "</sbrq1>");
            xmlsb.Append("<yzpzzlDm>" + yzpzzlDm + "</yzpzzlDm>");
            xmlsb.Append("<sbsxDm1>" + sbsxDm1 + "</sbsxDm1>");
            xmlsb.Append("</nsrxxVO>");
            // The fragment closes taxML without opening it, so it must be appended to a prefix
            // that already opened that element.
            xmlsb.Append("</taxML>");
            return xmlsb.ToString();
        }

        /// <summary>
        /// 是否月季年企业，用于判断申报走的哪条申报逻辑，月月报？月季报
        /// </summary>
        /// <returns></returns>
        private EnumMonthSeasonYear GetYJN()
        {
            // Only "30" selects SeasonYear. "20", any other value, or a missing value all fall
            // through to MonthYear.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.Sbzq) == "30")
            {
                return EnumMonthSeasonYear.SeasonYear;
            }
            else
            {
                return EnumMonthSeasonYear.MonthYear;
            }
        }

        /// <summary>
        /// 涉税报道查询
        /// </summary>
        private void tsbSHBDCX_Click(object sender, EventArgs e)
        {
            try
            {
                // If Sbzq is neither "20" nor "30", both period bounds stay empty and are
                // substituted into the request as empty text.
                string skssqq = "";
                string skssqz = "";
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.Sbzq) == "20")
                {
                    skssqq = OD_SB_Date.MonthStartString;
                    skssqz = OD_SB_Date.MonthEndString;
                }
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.Sbzq) == "30")
                {
                    skssqq = OD_SB_Date.SeasonStartString;
                    skssqz = OD_SB_Date.SeasonEndString;
                }
                XmlDocument xmlCall = new XmlDocument();
                // The request body is a template file under the startup path. Its ---skssqq---,
                // ---skssqz--- and ---djxh--- tokens are replaced by plain text substitution.
                xmlCall.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\TaxMLBw_HXZG_SB_00648_Request_V1.0.xml"));
                string xml = xmlCall.InnerXml.ToString();
                xml = xml.Replace("---skssqq---", skssqq);
                xml = xml.Replace("---skssqz---", skssqz);
                xml = xml.Replace("---djxh---", PublicInfo.Sys_Comp.FxDjxh.ToString());
                FxResult res = new FxSoap().RunSbNew("SJJZ.SB.YBNSRCSBBDSFZC.Commom", xml, GetYJN());
            }
            catch (Exception)
            {

            }
        }

        //---------------------------<自定义方法>--------------------------

        /// <summary>
        /// 如果是2018年5月31号之前
        /// </summary>
        public void SetZZSshuilvweizi()
        {
            FpSpread fpSpread = fpSpread1;
            SheetView sh = fpSpread.ActiveSheet;
            // The GetSq result is overwritten below whenever Sbzq is "20" or "30", so the period
            // end string normally decides.
            string sq = GetSq();
            bool bl = false;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.Sbzq) == "20")
            {
                sq = OD_SB_Date.MonthEndString;
            }
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.Sbzq) == "30")
            {
                sq = OD_SB_Date.SeasonEndString;
            }
            if (!string.IsNullOrEmpty(sq))
            {
                DateTime? dt2 = OD_DataConvert.GetDatetimeFromCellText2(sq);
                DateTime? dt = OD_DataConvert.GetDatetimeFromCellText2("2018-05-31");
                // Both operands are nullable. If either text fails to parse, the comparison is
                // false and no labels change.
                if (dt2 < dt)
                {
                    bl = true;
                }

            }

            // The rows rewritten depend on the active sheet's Tag, which must hold a boxed int or
            // the cast throws. Sheets 1001 and 1002 get identical edits at fixed cell positions,
            // so any change to those sheets' row layout must be mirrored here.
            if (bl)
            {                    //2018年5月31号以前使用的是17%、11%税率
                if ((int)sh.Tag == 101) //销售额
                {
                    sh.Cells[7, 2].Text = "17%税率的货物及加工修理修配劳务";
                    sh.Cells[8, 2].Text = "17%税率的服务、不动产和无形资产";
                    sh.Cells[10, 2].Text = "11%税率的货物及加工修理修配劳务";
                    sh.Cells[11, 2].Text = "11%税率的货物及加工修理修配劳务";
                }
                if ((int)sh.Tag == 103) //附加税
                {
                    sh.Cells[7, 0].Text = "17%税率的项目";
                    sh.Cells[8, 0].Text = "11%税率的项目";
                }
                if ((int)sh.Tag == 1001) //支出
                {
                    sh.Cells[27, 1].Text = "17%税率的货物及加工修理修配劳务";
                    sh.Cells[28, 1].Text = "17%税率的服务、不动产和无形资产";
                    sh.Cells[30, 1].Text = "11%税率的货物及加工修理修配劳务";
                    sh.Cells[31, 1].Text = "11%税率的货物及加工修理修配劳务";
                    sh.Cells[76, 0].Text = "17%税率的项目";
                    sh.Cells[77, 0].Text = "11%税率的项目";
                }
                if ((int)sh.Tag == 1002) //增值税
                {
                    sh.Cells[27, 1].Text = "17%税率的货物及加工修理修配劳务";
                    sh.Cells[28, 1].Text = "17%税率的服务、不动产和无形资产";
                    sh.Cells[30, 1].Text = "11%税率的货物及加工修理修配劳务";
                    sh.Cells[31, 1].Text = "11%税率的货物及加工修理修配劳务";
                    sh.Cells[76, 0].Text = "17%税率的项目";
                    sh.Cells[77, 0].Text = "11%税率的项目";
                }
            }
        }


        /// <summary>
        /// -------------------增值税成本表辅助方法start-------------------
        /// 根据公司类型，选择减免原因    C费用扣除范围 C减免性质 
        /// </summary>
        /// <param name="inType">输入的种类</param>
        /// <returns>根据种类返回一个集合</returns>
        public List<string> GetComLstCodeName(string inType)
        {
            // The returned list always starts with an empty entry, so a bound drop-down offers a
            // blank choice. With no matching nodes, only that entry is returned.
            string path = Path.Combine(Application.StartupPath, "OnlineDeclare\\XMLDB\\XML_OD_BB_ComLst.xml");
            XmlDocument xd = new XmlDocument();
            xd.Load(path);
            List<string> list = new List<string>();
            list.Add(string.Empty);
            // The children of the document's second top-level node are scanned, which assumes the
            // file starts with a declaration followed by the root.
            foreach (XmlNode xn in xd.ChildNodes[1].ChildNodes)
            {
                if (xn.Attributes["Type"].Value.Trim() == inType.Trim())
                {
                    // Each matching node adds "Code Name". For example, Code "01" and Name "A"
                    // become "01 A". Both the Type comparison and the output values are trimmed.
                    list.Add(xn.Attributes["Code"].Value.Trim() + " " + xn.Attributes["Name"].Value.Trim());
                }
            }
            return list;
        }
        // -------------------增值税成本表辅助方法end-------------------


        /// <summary>
        /// 根据身份证号 和 返回的rst 获得对应的 citizenapplyuuid
        /// </summary>
        /// <param name="sfzlx"></param>
        /// <param name="rst"></param>
        /// <returns></returns>
        private string UUID(string sfzlx, string rst)
        {
            string id = "";
            string uuidf = "";

            XmlDocument xd = new XmlDocument();
            xd.InnerXml = rst;

            // Each child of sbxxGrid is treated as one row. Its second child holds the identifier,
            // and its child at index 14 holds the value returned.
            XmlNode xn = XmlOpr.GetNodeByPath(xd, "taxML/sbxxGrid");//获取 纳税人 返回应交数的 循环节点
            int count = xn.ChildNodes.Count;
            for (int i = 0; i < count; i++)
            {
                id = xn.ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                // The match is exact and case-sensitive. The first matching row wins, and the
                // method returns an empty string when no row matches.
                if (sfzlx.Equals(id))
                {
                    uuidf = xn.ChildNodes.Item(i).ChildNodes.Item(14).InnerText;    //获取唯一编号nodes
                    return uuidf;
                }
            }

            return "";
        }
    }
}
