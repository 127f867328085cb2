/*
 * Fills an XML request template with the current company's data and the stored rows of one
 * declaration table, and writes the local record of a filed income-tax declaration. GetBwData
 * loads the template file, fills it by child position and returns the whole document as a string.
 * Pd reads one amount back from such a string: child 23, which GetBwData fills from table row 16.
 * WriteSBGL deletes stored declaration records for a period and adds a new one. Most methods read
 * the shared MonthSeasonYear, OD_SB_Date and PublicInfo.Sys_Comp state, so these must be set
 * before any call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using System.IO;
using System.Xml;
using Microsoft.VisualBasic;
using Pelbevio.eTax.Common;
using Pelbevio.eTax.Common.Http4J;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
	public partial class frmOD_SD_B_YJN : Form, IFormState, IOD_SB_DeclareState
	{

		/// <summary>
		/// 获取申报明细数据
		/// </summary>
		/// <returns></returns>
		private string GetBwData(EnumMonthSeasonYear inMSY, string pzxh, string sbuuid, string scenceCs, string djxh, string sbrq1, string yzpzzlDm, string sbsxDm1)
		{

			// The document stays as the bare template when no header row is found for the period,
			// so the caller then gets the unfilled template XML.
			XmlDocument xd = new XmlDocument();
			Sys_Comp Comp = PublicInfo.Sys_Comp;
			string sbqj = string.Empty;//申报期间
			// The period key is only used to find the table header. 汇算清缴 is neither 月度 nor 季度, so
			// it also gets YearString here.
			if (inMSY == EnumMonthSeasonYear.月度) {
				sbqj = OD_SB_Date.MonthString;
			} else if (inMSY == EnumMonthSeasonYear.季度) {
				sbqj = OD_SB_Date.SeasonString;
			} else {
				sbqj = OD_SB_Date.YearString;
			}

			// Both branches load the same template and fill the same nodes. The annual branch uses
			// the year start and end, sets the cross-year flag to "1", and sets child 0 to "1". It
			// also writes CYRS into child 2 and ZCZE into child 16, which the other branch leaves
			// as "0" and empty.
			if (inMSY ==EnumMonthSeasonYear.汇算清缴) { //汇算清缴
				//加载XML
				xd.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB10109Request.xml"));
				// Looks up the stored table header for this company, table number 581 and the
				// period. Its BXH key then selects the detail rows.
				OD_BB_BSY odbb = BLLInstance.CreateOD_BB_BSY().GetModel(Comp.NSRSBH, 581, sbqj);

				if (odbb != null) {
					//核定征收数据
					List<OD_SD_YJNB_HDZS> lstHDZS = BLLInstance.CreateOD_SD_YJNB_HDZS().GetModelList("BXH=" + odbb.BXH.ToString());

					//征收方式
					string zsfs = "";
					// Maps the stored HDZSFS code to the request code: "0" gives "403", "1" gives
					// "404" and "2" gives "402". Any other value leaves zsfs empty, so an empty
					// 征收方式 is sent.
					if (lstHDZS[0].HDZSFS.ToString() == "0") {
						zsfs = "403";
					} else if (lstHDZS[0].HDZSFS.ToString() == "1") {
						zsfs = "404";
					} else if (lstHDZS[0].HDZSFS.ToString() == "2") {
						zsfs = "402";
					}

					//企业所得税月(季)度预缴纳税申报表(A类、B类)
					XmlNode xmlNodeNsrxx = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/qysdshdzsSbbdxxVO/qysdshdzsyjdndsb/nsrxxFrom"); //纳税人信息表
					// Nodes are set by child position, not by name, so the template's child order
					// must match these indexes exactly. A node added or moved in the template file
					// shifts every value that follows it.
					xmlNodeNsrxx.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税人识别号
					xmlNodeNsrxx.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
					xmlNodeNsrxx.ChildNodes.Item(2).InnerText = OD_SB_Date.YearStartString;//所属期起
					xmlNodeNsrxx.ChildNodes.Item(3).InnerText = OD_SB_Date.YearEndString;//所属期止
					xmlNodeNsrxx.ChildNodes.Item(4).InnerText = "11";//计算期间
					xmlNodeNsrxx.ChildNodes.Item(5).InnerText = zsfs;//征收方式
					xmlNodeNsrxx.ChildNodes.Item(6).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");//申报日期
					xmlNodeNsrxx.ChildNodes.Item(7).InnerText = "1";//是否跨年汇总纳税企业

					//sbSBbcTjqtxxVO
					XmlNode xmlNodesbSBbcTjqtxxVO = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/sbSBbcTjqtxxVO");
					xmlNodesbSBbcTjqtxxVO.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.FxDjxh.ToString();//登记序号
					xmlNodesbSBbcTjqtxxVO.ChildNodes.Item(3).InnerText = "cwgzbz";//制单人
					xmlNodesbSBbcTjqtxxVO.ChildNodes.Item(4).InnerText = PublicInfo.Sys_Comp.HYDMMX.ToString();//行业
					xmlNodesbSBbcTjqtxxVO.ChildNodes.Item(6).InnerText = PublicInfo.Sys_Comp.FxJdxzDm.ToString();
					xmlNodesbSBbcTjqtxxVO.ChildNodes.Item(7).InnerText = PublicInfo.Sys_Comp.FxZgswskfjDm.ToString();//管理机关

					// Values are copied from fixed row positions of lstHDZS up to index 16. The
					// detail query must therefore return at least 17 rows in a stable order. With
					// fewer rows the indexer throws ArgumentOutOfRangeException.
					XmlNode xdjson = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/qysdshdzsSbbdxxVO/qysdshdzsyjdndsb/qysdsyddhndnssbbblFrom");
					xdjson.ChildNodes[0].InnerText = "1";
					xdjson.ChildNodes[1].InnerText = zsfs;
					xdjson.ChildNodes[2].InnerText = lstHDZS[0].CYRS.ToString();
					// XXWLQY and GJXZHJZHY (below) are inverted into flags: a stored "0" becomes
					// "Y" and any other value becomes "N".
					if (lstHDZS[0].XXWLQY.ToString() == "0") {
						xdjson.ChildNodes[3].InnerText = "Y";
					}
					else {
						xdjson.ChildNodes[3].InnerText = "N";
					}
					xdjson.ChildNodes[4].InnerText = lstHDZS[0].BNLJJE.ToString();
					// Rows are not written in order, for example child 5 takes row 3 and child 6
					// takes row 9. Each child index is assigned exactly once, so the order of
					// these statements has no effect.
					xdjson.ChildNodes[5].InnerText = lstHDZS[3].BNLJJE.ToString();
					xdjson.ChildNodes[6].InnerText = lstHDZS[9].BNLJJE.ToString();
					xdjson.ChildNodes[7].InnerText = lstHDZS[15].BNLJJE.ToString();
					xdjson.ChildNodes[8].InnerText = lstHDZS[14].BNLJJE.ToString();
					xdjson.ChildNodes[9].InnerText = PublicInfo.Sys_Comp.FxFddbrhfzrhyzxm.ToString();
					xdjson.ChildNodes[10].InnerText = "";
					xdjson.ChildNodes[11].InnerText = "";
					xdjson.ChildNodes[12].InnerText = "";
					xdjson.ChildNodes[13].InnerText = lstHDZS[0].QMCYRS.ToString();
					xdjson.ChildNodes[14].InnerText = lstHDZS[8].BNLJJE.ToString();
					xdjson.ChildNodes[15].InnerText = "";
					xdjson.ChildNodes[16].InnerText = lstHDZS[0].ZCZE.ToString();
					xdjson.ChildNodes[17].InnerText = lstHDZS[2].BNLJJE.ToString();
					xdjson.ChildNodes[18].InnerText = lstHDZS[10].BNLJJE.ToString();
					xdjson.ChildNodes[19].InnerText = lstHDZS[1].BNLJJE.ToString();
					xdjson.ChildNodes[33].InnerText = lstHDZS[13].BNLJJE.ToString();
					xdjson.ChildNodes[21].InnerText = "";
					xdjson.ChildNodes[22].InnerText = "";
					xdjson.ChildNodes[23].InnerText = lstHDZS[16].BNLJJE.ToString();
					xdjson.ChildNodes[24].InnerText = "";
					xdjson.ChildNodes[25].InnerText = "";
					xdjson.ChildNodes[26].InnerText = "";
					xdjson.ChildNodes[27].InnerText = "";
					xdjson.ChildNodes[28].InnerText = lstHDZS[4].BNLJJE.ToString();
					xdjson.ChildNodes[29].InnerText = "";
					xdjson.ChildNodes[30].InnerText = "";
					xdjson.ChildNodes[31].InnerText = PublicInfo.Sys_Comp.HYDMMX.ToString();
					if (lstHDZS[0].GJXZHJZHY.ToString() == "0") {
						xdjson.ChildNodes[32].InnerText = "Y";
					} else {
						xdjson.ChildNodes[32].InnerText = "N";
					}
					xdjson.ChildNodes[20].InnerText = lstHDZS[11].BNLJJE.ToString();
					xdjson.ChildNodes[34].InnerText = lstHDZS[12].BNLJJE.ToString();
					xdjson.ChildNodes[35].InnerText = "";
					xdjson.ChildNodes[36].InnerText = "";
					xdjson.ChildNodes[37].InnerText = lstHDZS[6].BNLJJE.ToString();
					xdjson.ChildNodes[38].InnerText = lstHDZS[7].BNLJJE.ToString();
					xdjson.ChildNodes[39].InnerText = lstHDZS[5].BNLJJE.ToString();
				}
			}else {
				//加载XML
				xd.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB10109Request.xml"));
				OD_BB_BSY odbb = BLLInstance.CreateOD_BB_BSY().GetModel(Comp.NSRSBH, 581, sbqj);

				// Same lookup as the annual branch, keyed by the month, season or year string
				// chosen above.
				if (odbb != null) {
					//核定征收数据
					List<OD_SD_YJNB_HDZS> lstHDZS = BLLInstance.CreateOD_SD_YJNB_HDZS().GetModelList("BXH=" + odbb.BXH.ToString());

					//征收方式
					string zsfs = "";
					if (lstHDZS[0].HDZSFS.ToString() == "0") {
						zsfs = "403";
					} else if (lstHDZS[0].HDZSFS.ToString() == "1") {
						zsfs = "404";
					} else if (lstHDZS[0].HDZSFS.ToString() == "2") {
						zsfs = "402";
					}

					//企业所得税月(季)度预缴纳税申报表(A类、B类)
					XmlNode xmlNodeNsrxx = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/qysdshdzsSbbdxxVO/qysdshdzsyjdndsb/nsrxxFrom"); //纳税人信息表
					xmlNodeNsrxx.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税人识别号
					xmlNodeNsrxx.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
					// When QYSDSYJBZ is 1 the period covers one month, otherwise it covers the
					// season. The 计算期间 and cross-year values below are fixed.
					if (PublicInfo.Sys_Comp.QYSDSYJBZ==1) {
						xmlNodeNsrxx.ChildNodes.Item(2).InnerText = OD_SB_Date.MonthStartString;//所属期起
						xmlNodeNsrxx.ChildNodes.Item(3).InnerText = OD_SB_Date.MonthEndString;//所属期止
					}else {
						xmlNodeNsrxx.ChildNodes.Item(2).InnerText = OD_SB_Date.SeasonStartString;//所属期起
						xmlNodeNsrxx.ChildNodes.Item(3).InnerText = OD_SB_Date.SeasonEndString;//所属期止
					}
					xmlNodeNsrxx.ChildNodes.Item(4).InnerText = "11";//计算期间
					xmlNodeNsrxx.ChildNodes.Item(5).InnerText = zsfs;//征收方式
					xmlNodeNsrxx.ChildNodes.Item(6).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");//申报日期
					xmlNodeNsrxx.ChildNodes.Item(7).InnerText = "0";//是否跨年汇总纳税企业

					//sbSBbcTjqtxxVO
					XmlNode xmlNodesbSBbcTjqtxxVO = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/sbSBbcTjqtxxVO");
					xmlNodesbSBbcTjqtxxVO.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.FxDjxh.ToString();//登记序号
					xmlNodesbSBbcTjqtxxVO.ChildNodes.Item(3).InnerText = "cwgzbz";//制单人
					xmlNodesbSBbcTjqtxxVO.ChildNodes.Item(4).InnerText = PublicInfo.Sys_Comp.HYDMMX.ToString();//行业
					xmlNodesbSBbcTjqtxxVO.ChildNodes.Item(6).InnerText = PublicInfo.Sys_Comp.FxJdxzDm.ToString();
					xmlNodesbSBbcTjqtxxVO.ChildNodes.Item(7).InnerText = PublicInfo.Sys_Comp.FxZgswskfjDm.ToString();//管理机关

					XmlNode xdjson = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/qysdshdzsSbbdxxVO/qysdshdzsyjdndsb/qysdsyddhndnssbbblFrom");
					xdjson.ChildNodes[0].InnerText = "0";
					xdjson.ChildNodes[1].InnerText = zsfs;
					// In the monthly and seasonal request, 从业人数 is sent as "0" and child 16 is
					// left empty, unlike the annual branch.
					xdjson.ChildNodes[2].InnerText = "0";
					if (lstHDZS[0].XXWLQY.ToString() == "0") {
						xdjson.ChildNodes[3].InnerText = "Y";
					}
					else {
						xdjson.ChildNodes[3].InnerText = "N";
					}
					xdjson.ChildNodes[4].InnerText = lstHDZS[0].BNLJJE.ToString();
					xdjson.ChildNodes[5].InnerText = lstHDZS[3].BNLJJE.ToString();
					xdjson.ChildNodes[6].InnerText = lstHDZS[9].BNLJJE.ToString();
					xdjson.ChildNodes[7].InnerText = lstHDZS[15].BNLJJE.ToString();
					xdjson.ChildNodes[8].InnerText = lstHDZS[14].BNLJJE.ToString();
					xdjson.ChildNodes[9].InnerText = PublicInfo.Sys_Comp.FxFddbrhfzrhyzxm.ToString();
					xdjson.ChildNodes[10].InnerText = "";
					xdjson.ChildNodes[11].InnerText = "";
					xdjson.ChildNodes[12].InnerText = "";
					xdjson.ChildNodes[13].InnerText = lstHDZS[0].QMCYRS.ToString();
					xdjson.ChildNodes[14].InnerText = lstHDZS[8].BNLJJE.ToString();
					xdjson.ChildNodes[15].InnerText = "";
					xdjson.ChildNodes[16].InnerText = "";
					xdjson.ChildNodes[17].InnerText = lstHDZS[2].BNLJJE.ToString();
					xdjson.ChildNodes[18].InnerText = lstHDZS[10].BNLJJE.ToString();
					xdjson.ChildNodes[19].InnerText = lstHDZS[1].BNLJJE.ToString();
					xdjson.ChildNodes[33].InnerText = lstHDZS[13].BNLJJE.ToString();
					xdjson.ChildNodes[21].InnerText = "";
					xdjson.ChildNodes[22].InnerText = "";
					xdjson.ChildNodes[23].InnerText = lstHDZS[16].BNLJJE.ToString();
					xdjson.ChildNodes[24].InnerText = "";
					xdjson.ChildNodes[25].InnerText = "";
					xdjson.ChildNodes[26].InnerText = "";
					xdjson.ChildNodes[27].InnerText = "";
					xdjson.ChildNodes[28].InnerText = lstHDZS[4].BNLJJE.ToString();
					xdjson.ChildNodes[29].InnerText = "";
					xdjson.ChildNodes[30].InnerText = "";
					xdjson.ChildNodes[31].InnerText = PublicInfo.Sys_Comp.HYDMMX.ToString();
					if (lstHDZS[0].GJXZHJZHY.ToString() == "0") {
						xdjson.ChildNodes[32].InnerText = "Y";
					}
					else {
						xdjson.ChildNodes[32].InnerText = "N";
					}
					xdjson.ChildNodes[20].InnerText = lstHDZS[11].BNLJJE.ToString();
					xdjson.ChildNodes[34].InnerText = lstHDZS[12].BNLJJE.ToString();
					xdjson.ChildNodes[35].InnerText = "";
					xdjson.ChildNodes[36].InnerText = "";
					xdjson.ChildNodes[37].InnerText = lstHDZS[6].BNLJJE.ToString();
					xdjson.ChildNodes[38].InnerText = lstHDZS[7].BNLJJE.ToString();
					xdjson.ChildNodes[39].InnerText = lstHDZS[5].BNLJJE.ToString();
				}
			}
			// Returns the whole document, XML declaration included if the template has one, not
			// just the filled nodes.
			return xd.InnerXml;
		}

		/// <summary>
		/// 获取申报期类型
		/// </summary>
		/// <returns></returns>
		private EnumMonthSeasonYear GetYJN() {
			// Returns the form's own period type for the three handled values. Any other value
			// falls back to 月度.
			if (MonthSeasonYear == EnumMonthSeasonYear.月度) {
				return EnumMonthSeasonYear.月度;
			} else if (MonthSeasonYear == EnumMonthSeasonYear.季度) {
				return EnumMonthSeasonYear.季度;
			} else if (MonthSeasonYear == EnumMonthSeasonYear.汇算清缴) {
				return EnumMonthSeasonYear.汇算清缴;
			} else {
				return EnumMonthSeasonYear.月度;
			}
		}

		/// <summary>
		/// 15公共---特殊处理为了后面获取税务机关
		/// </summary>
		/// <param name="pzxh"></param>
		/// <param name="sbuuid"></param>
		/// <param name="scenceCs"></param>
		/// <param name="djxh"></param>
		/// <param name="sbrq1"></param>
		/// <param name="yzpzzlDm"></param>
		/// <param name="sbsxDm1"></param>
		private string PostNsrxxVO(string pzxh, string sbuuid, string scenceCs, string djxh ,string sbrq1,string yzpzzlDm,string sbsxDm1,string ssssq,string ssssz)
		{
			// The values are concatenated into the markup as given, so callers must pass text that
			// needs no XML escaping. Only djxh, ssssq, ssssz, sbsxDm1, yzpzzlDm, pzxh and sbuuid
			// are used.
			StringBuilder xmlsb = new StringBuilder();
			xmlsb.Append("<nsrxxJhVO>");
			xmlsb.Append("<djxh>" + djxh + "</djxh>");
			xmlsb.Append("<skssqq>" + ssssq + "</skssqq>");
			xmlsb.Append("<skssqz>" + ssssz + "</skssqz>");
			xmlsb.Append("<sbsxDm1>" + sbsxDm1 + "</sbsxDm1>");//事务代码
			xmlsb.Append("<yzpzzlDm>" + yzpzzlDm + "</yzpzzlDm>");//凭证件类型
			xmlsb.Append("<pzxh>" + pzxh + "</pzxh>");//凭证序号
			xmlsb.Append("<sbuuid>" + sbuuid + "</sbuuid>");//申报批次号
			xmlsb.Append("</nsrxxJhVO>");
			xmlsb.Append("</taxML>");
			return xmlsb.ToString();
		}

		/// <summary>
		/// 取申报表第23项金额
		/// </summary>
		/// <param name="xml"></param>
		/// <returns></returns>
		private string Pd(string xml)
		{

			double S_Dbl = 0;
			double L_Dbl = 0;
			try {
				XmlDocument xd = new XmlDocument();
				xd.InnerXml = xml;//加载xml

				XmlNodeList yhsdssdtaxlvNodes = xd.GetElementsByTagName("qysdsyddhndnssbbblFrom");
				// Reads the first qysdsyddhndnssbbblFrom element and its child at zero-based index
				// 23. In XML built by GetBwData this is lstHDZS[16].BNLJJE.
				string ssTax = yhsdssdtaxlvNodes[0].ChildNodes.Item(23).InnerText.ToString();

				L_Dbl = Convert.ToDouble(ssTax);

			} catch (Exception ex) {
				// Malformed XML, a missing element, too few children or a non-numeric value are
				// all logged and swallowed. L_Dbl then stays 0 and the method returns "0".
				Log.Error(ex);
			}

			// The result is formatted with double.ToString, so a stored "12.50" comes back as
			// "12.5".
			return (S_Dbl + L_Dbl).ToString();
		}

		/// <summary>
		/// 写申报管理数据
		/// </summary>
		/// <param name="SZ"></param>
		public void WriteSBGL(string SZ, string qjlsh, string sssq)
		{
			// Any period type other than 季度 or 汇算清缴 is treated as 月度 when the project code is
			// derived.
			EnumMonthSeasonYear sbqj = EnumMonthSeasonYear.月度;
			if (MonthSeasonYear == EnumMonthSeasonYear.月度) {
				sbqj = EnumMonthSeasonYear.月度;
			}
			if (MonthSeasonYear == EnumMonthSeasonYear.季度) {
				sbqj = EnumMonthSeasonYear.季度;
			}
			if (MonthSeasonYear == EnumMonthSeasonYear.汇算清缴) {
				sbqj = EnumMonthSeasonYear.汇算清缴;
			}
			string xmdm = FxOdConvert.GetYzpmdmFromOD(SZ, sbqj);

			// Removes every existing record for this company, project code and period first, so
			// re-filing a period replaces its record instead of adding a duplicate. This deletion
			// happens for every SZ, even though only 所得税 adds a new record below.
			List<OD_SB_SBXX> odsbs = BLLInstance.CreateOD_SB_SBXX().GetModelList(
			   String.Format("NSRSBH='{0}' and ZSXM_DM='{1}' and SSSQ='{2}'", PublicInfo.Sys_Comp.NSRSBH, xmdm, SqlEscape(sssq)));
			foreach (OD_SB_SBXX od in odsbs) {
				OD_SB_SBXX od1 = od;
				BLLInstance.CreateOD_SB_SBXX().Delete(od1.BXH);
			}
			// CLYCDM records whether a sequence number was generated ("1") or passed in ("0").
			string qjlshSC = "0";
			if (qjlsh == "1") {
				qjlshSC = "1";
				// An empty filter loads all records, so the new number is one past the highest
				// QJLSH across the whole table. For example, stored "9" and "10" sort numerically
				// to 9, 10, so qjlsh becomes "11". A plain string sort would have put "9" last and
				// given "10".
				var sbxxList = BLLInstance.CreateOD_SB_SBXX().GetModelList("");
				if (sbxxList != null && sbxxList.Count > 0) {
					// QJLSH is ordered by its numeric value, and the last entry is parsed with
					// Convert.ToInt64. A non-numeric value there throws.
					sbxxList = sbxxList.OrderBy(o => { long v; long.TryParse(o.QJLSH, out v); return v; }).ToList();
					qjlsh = (Convert.ToInt64(sbxxList[sbxxList.Count - 1].QJLSH) + 1).ToString();
				}
			}
			// ZZSQ is the last day of OD_SB_Date's month, for example day 30 for month 4. LRRQ,
			// XGRQ and CLTIMESTAMP take the month date rather than the current time.
			OD_SB_SBXX sbxx = new OD_SB_SBXX {
				NSRSBH = (PublicInfo.Sys_Comp.NSRSBH),
				PZZL_DM = String.Empty,
				ZSXM_DM = xmdm,
				SSSQ = sssq,
				QJLSH = qjlsh,
				SBBZ = 1,
				JZPath = string.Empty,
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
				DJZCLX_DM = string.Empty,
				HY_DM = string.Empty,
				SBFS_DM = "34",
				YXBZ = string.Empty,
				KKBZ = string.Empty,
				CSBZ = string.Empty,
				FKBZ = string.Empty,
				FKNOTE = string.Empty,
				ZGSWRY_DM = string.Empty,
				SWJG_DM = string.Empty,
				LRRQ = OD_SB_Date.MonthDate,
				XGRQ = OD_SB_Date.MonthDate,
				KKJE = 0,
				CLTIMESTAMP = OD_SB_Date.MonthDate,
				CLYCDM = qjlshSC,
				YZPZXH = 0,
				QZSB = string.Empty,
				YHMC = string.Empty,
				KKZH = string.Empty,
				KKJG = string.Empty,
				PBBD_BZ = string.Empty,
				PBBD_NR = string.Empty,
				PBBD_MS = string.Empty,
				SZLB = 0,
				BDNR = string.Empty,
				BDQK = string.Empty,
				CSQK = string.Empty,
				FKSJ = string.Empty,
				JMZT = string.Empty,
			};

			// Only 所得税 stores a record. PZZL_DM is "305" for 汇算清缴 and "264" otherwise, and SZLB is
			// copied from table 5312's header.
			if (SZ == "所得税") {
				sbxx.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(5312).SZLB;
				if (MonthSeasonYear == EnumMonthSeasonYear.汇算清缴) {
					sbxx.PZZL_DM = 305.ToString();
				} else {
					sbxx.PZZL_DM = 264.ToString();
				}

				// A second delete keyed by PZZL_DM catches records for the same period stored
				// under a different project code. After Add, this company and period hold exactly
				// the record written by this call for that PZZL_DM.
				List<OD_SB_SBXX> odsbs1 = BLLInstance.CreateOD_SB_SBXX().GetModelList(
				   String.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", PublicInfo.Sys_Comp.NSRSBH, sbxx.PZZL_DM, SqlEscape(sbxx.SSSQ)));
				foreach (OD_SB_SBXX od in odsbs1) {
					OD_SB_SBXX od1 = od;
					BLLInstance.CreateOD_SB_SBXX().Delete(od1.BXH);
				}
				BLLInstance.CreateOD_SB_SBXX().Add(sbxx);
			}

		}

		private static string SqlEscape(string value)
		{
			// Doubles single quotes so the value can sit inside a quoted SQL literal: "a'b"
			// becomes "a''b". A null value stays null.
			return value == null ? null : value.Replace("'", "''");
		}

		private string GetSQ(string SZ) {
			// Returns the period string for 所得税: month, season, or the year for any other period
			// type. Every other SZ returns null.
			switch (SZ) {
				case "所得税":
					if (MonthSeasonYear == EnumMonthSeasonYear.月度) {
						return OD_SB_Date.MonthString;
					}
					if (MonthSeasonYear == EnumMonthSeasonYear.季度) {
						return OD_SB_Date.SeasonString;
					}
					return OD_SB_Date.YearString;
			}
			return null;
		}

		private decimal ChangeDataToD(string strData)
		{
			decimal dData = 0.0M;
			// Only an uppercase "E" selects NumberStyles.Float, so "1.5E3" gives 1500.
			// Convert.ToDecimal does not accept exponents, so "1.5e3" throws FormatException. A
			// null strData throws at Contains.
			if (strData.Contains("E")) {
				dData = Convert.ToDecimal(decimal.Parse(strData.ToString(), System.Globalization.NumberStyles.Float));
			} else {
				dData = Convert.ToDecimal(strData);

			}
			return dData;
		}
        /// <summary>
        /// 判断行业代码是否属于06-46-90
        /// </summary>
        /// <returns></returns>
        private bool Is06xx_4690(string inHydm)
        {
            try
            {
                // Leading zeros are dropped by the parse, so "0610" is tested as 610.
                int hydm = Convert.ToInt32(inHydm.ToString());
                // The range is inclusive: 600 and 4690 return true, while 599 and 4700 return
                // false.
                if (hydm >= 600 && hydm <= 4690)
                    return true;
                return false;
            }
            catch
            {
                // Non-numeric, overflowing or null input is caught and reported as false instead
                // of throwing.
                return false;
            }
        }
    }
}
