/*
 * Routes a tax-type name to the overloaded RunSbDzNew(serviceId, packet, period). It picks the
 * service ID from company settings in PublicInfo.Sys_Comp and builds the packet with the matching
 * packing class. Two branches make extra service round trips before submitting. The class-A annual
 * income tax path can run a risk-assessment scan, then sends the 10067 and 10069 requests built
 * from fragments of the packet and a comma list of form codes. The refined-oil consumption tax
 * path sends a 10059 request to get a gluuid, which is spliced into the final packet. The helpers
 * below write sbfsDm and qylxDm codes into an XmlDocument, and answer "Y"/"N" for whether a form
 * selection exists.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using System.IO;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.Xml;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
	public partial class frmOD_SB_DeclareYQ : Form
	{
		/// <summary>
		/// Returns the result of the submitting overload, or false when the tax type or category
		/// code is unknown, or when a pre-submission service blocks the filing. In the blocking
		/// cases the form is also closed.
		/// </summary>
		private bool RunSbDzNew(String SZ)
		{
			Sys_Comp sys_comp = PublicInfo.Sys_Comp;
			String start = OD_SB_Date.MonthStartString;
			String end = OD_SB_Date.MonthEndString;
			String startSeason = OD_SB_Date.MonthStartString;
			String endSeason = OD_SB_Date.MonthEndString;

			// NSRLB == 1 selects the general-taxpayer VAT service; any other value selects the
			// small-scale service. GetYJN() supplies the period kind both to the packer and to the
			// submit call.
			if (SZ == "增值税")
			{
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                    return RunSbDzNew(FxServiceID.SB_ZZ_YB, new SB_PackData_ZZNew().GetBwData(GetYJN()), GetYJN());
                else
                    return RunSbDzNew(FxServiceID.SB_ZZ_XGM, new SB_PackData_ZZNew().GetBwData(GetYJN()), GetYJN());
			}
			else if (SZ == "所得税")
            {
                // Monthly and quarterly periods go to the prepayment services. QYSDSYJLB is
                // compared with "A", so any other value, including null, takes the B service.
                if (GetYJN() != EnumMonthSeasonYear.Year)
                {
                    if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                    {
                        return RunSbDzNew(FxServiceID.SB_SD_A_YJ, new SB_PackData_SDNew().GetBwData(GetYJN()), GetYJN());
                    }
                    else
                    {
                        return RunSbDzNew(FxServiceID.SB_SD_B_YJ, new SB_PackData_SDNew().GetBwData(GetYJN()), GetYJN());
                    }
                }
                else//年报
                {
                    // Only the class-A annual filing runs the pre-checks below. It uses
                    // SB_PackData_SD, while every other income tax branch uses SB_PackData_SDNew.
                    if (PublicInfo.Sys_Comp.QYSDSNLB == "A")
                    {
                        #region 风险评估与纳税人自行修改报文

                        // Exceptions thrown anywhere in this block are logged at the catch below,
                        // and control falls through to the final annual submission. This includes
                        // a failed scan call, which is handled by its own catch.
                        try
						{
							#region 风险评估服务所需的数据预处理

							// The packet is searched as plain text, so the tags must appear
							// literally. If a tag is missing, IndexOf gives -1 and Substring
							// throws, which sends control to the outer catch.
							String pack3 = new SB_PackData_SD().GetBwData(GetYJN());
							int index_yjsdsa000000 = pack3.IndexOf("<A000000");
							int index_yjsdsa000000End = pack3.IndexOf("</A000000>");
							// "</A000000>" has 10 characters, so the +10 keeps the closing tag.
							// For example, an opening tag at 100 and a closing tag at 500 give
							// length 410, covering indices 100 to 509.
							String yjsdsa000000 = pack3.ToString().Substring(index_yjsdsa000000, index_yjsdsa000000End - index_yjsdsa000000 + 10);

							int index_yjsdsywbw = pack3.IndexOf("<ywbw");
							int index_yjsdsywbw_end = pack3.IndexOf("</ywbw>");
							// "</ywbw>" has 7 characters, so the whole ywbw element including both
							// tags is kept.
							String yjsdsywbw = pack3.ToString().Substring(index_yjsdsywbw, index_yjsdsywbw_end - index_yjsdsywbw + 7);

							// First and last day of the filing year. They are used as the period
							// bounds in the 10067 and 10069 requests.
							String yearFxpg = OD_SB_Date.YearString + "-01-01";
							String yearFxpg11 = OD_SB_Date.YearString + "-12-31";
                            String yearFxpgstr = OD_SB_Date.YearString;

							//查询 企业所得税A类年报表
                            List<OD_BB_BXXSel> odBbdSels = BLLFactory.BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 1440, yearFxpgstr);

							//财务报表
							StringBuilder caiWuBaoBiaoBwbsm = new StringBuilder();
							// The code list always starts with A100000 and A106000. Form codes
							// (BJC) are then added for the accounting type: 1, 2 and 3 load lists
							// 14401, 14402 and 14403. Any other value leaves the list empty.
							caiWuBaoBiaoBwbsm.Append("A100000,A106000");
							List<OD_BB_BXX> odBxxList = new List<OD_BB_BXX>();//企业会计准则基本企业
							if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)
								odBxxList = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(14401);
							else if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)
								odBxxList = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(14402);
							else if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 3)
								odBxxList = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(14403);
							// Each code is prefixed with a comma, so the string stays
							// comma-separated with no trailing comma.
							foreach (OD_BB_BXX model in odBxxList)
							{
								String tmp = "," + model.BJC;
								caiWuBaoBiaoBwbsm.Append(tmp);
							}

							//附表,根据主表中的内容缀合
							if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX != 3)
							{
								// A104000 is added for accounting types 1 and 2, and also for any
								// value other than 3.
								caiWuBaoBiaoBwbsm.Append(",A104000");
							}

							// Maps each selected form's BDH to a schedule code, in the order the
							// selections were returned. For example, BDH 40000004 adds ",A105050".
							// A BDH repeated in the selections would be appended twice, except in
							// the grouped case further down.
							for (int i = 0; i < odBbdSels.Count; i++)
							{
								// BDH is compared through ToString(), so it must render as exactly
								// these eight digits.
								if (odBbdSels[i].BDH.ToString() == "40105000")//40105000
								{
									caiWuBaoBiaoBwbsm.Append(",A105000");
								}
								else if (odBbdSels[i].BDH.ToString() == "40105010")//40105010
								{
									caiWuBaoBiaoBwbsm.Append(",A105010");
								}
								else if (odBbdSels[i].BDH.ToString() == "40105020")//40105020
								{
									caiWuBaoBiaoBwbsm.Append(",A105020");
								}
								else if (odBbdSels[i].BDH.ToString() == "40105030")//40105030
								{
									caiWuBaoBiaoBwbsm.Append(",A105030");
								}
								else if (odBbdSels[i].BDH.ToString() == "40105040")//40105040
								{
									caiWuBaoBiaoBwbsm.Append(",A105040");
								}
								else if (odBbdSels[i].BDH.ToString() == "40000004")//40000004 研发费用
								{
									caiWuBaoBiaoBwbsm.Append(",A105050");
								}
								else if (odBbdSels[i].BDH.ToString() == "40105060")//40105060
								{
									caiWuBaoBiaoBwbsm.Append(",A105060");
								}
								else if (odBbdSels[i].BDH.ToString() == "40000005")//40000005
								{
									caiWuBaoBiaoBwbsm.Append(",A105070");
								}
								else if (odBbdSels[i].BDH.ToString() == "40000006")//40000006
								{
									caiWuBaoBiaoBwbsm.Append(",A105080");
								}
								else if (odBbdSels[i].BDH.ToString() == "40000007")//40000007
								{
									caiWuBaoBiaoBwbsm.Append(",A105090");
								}
								else if (odBbdSels[i].BDH.ToString() == "40105100")//40105100
								{
									caiWuBaoBiaoBwbsm.Append(",A105100");
								}
								else if (odBbdSels[i].BDH.ToString() == "40105110")//40105110
								{
									caiWuBaoBiaoBwbsm.Append(",A105110");
								}
								else if (odBbdSels[i].BDH.ToString() == "40000008")//40000008
								{
									caiWuBaoBiaoBwbsm.Append(",A105120");
								}
								else if (odBbdSels[i].BDH.ToString() == "40000009")//40000009
								{
									caiWuBaoBiaoBwbsm.Append(",A107010");
								}
                                else if (odBbdSels[i].BDH.ToString() == "40000010")//40000010
								{
									caiWuBaoBiaoBwbsm.Append(",A107011");
								}
                                else if (odBbdSels[i].BDH.ToString() == "40000011")//40000011
								{
									caiWuBaoBiaoBwbsm.Append(",A107012");
								}
                                else if (odBbdSels[i].BDH.ToString() == "40000012")//40000012
								{
									caiWuBaoBiaoBwbsm.Append(",A107020");
								}
                                else if (odBbdSels[i].BDH.ToString() == "40000013")//40000013
								{
									caiWuBaoBiaoBwbsm.Append(",A107030");
								}
                                else if (odBbdSels[i].BDH.ToString() == "40000014")//40000014
								{
									caiWuBaoBiaoBwbsm.Append(",A107040");
								}
                                else if (odBbdSels[i].BDH.ToString() == "40000015")//40000015
								{
									caiWuBaoBiaoBwbsm.Append(",A107041");
								}
                                else if (odBbdSels[i].BDH.ToString() == "40000016")//40000016
								{
									caiWuBaoBiaoBwbsm.Append(",A107042");
								}
								else if (odBbdSels[i].BDH.ToString() == "40107050")//40107050
								{
									caiWuBaoBiaoBwbsm.Append(",A107050");
								}
								else if (odBbdSels[i].BDH.ToString() == "40108000")//40108000
								{
									caiWuBaoBiaoBwbsm.Append(",A108000");
								}
								else if (odBbdSels[i].BDH.ToString() == "40108010")//40108010
								{
									caiWuBaoBiaoBwbsm.Append(",A108010");
								}
								else if (odBbdSels[i].BDH.ToString() == "40108020")//40108020
								{
									caiWuBaoBiaoBwbsm.Append(",A108020");
								}
								else if (odBbdSels[i].BDH.ToString() == "40108030")//40108030
								{
									caiWuBaoBiaoBwbsm.Append(",A108030");
								}
								else if (odBbdSels[i].BDH.ToString() == "40109000")//40109000
								{
									caiWuBaoBiaoBwbsm.Append(",A109000");
								}
								else if (odBbdSels[i].BDH.ToString() == "40109010")//40109010
								{
									caiWuBaoBiaoBwbsm.Append(",A109010");
								}
								else if (odBbdSels[i].BDH.ToString() == "40000001")//40000001
								{
									// The codes from here on are not in the A-number pattern, but
									// they are appended into the same comma list.
									caiWuBaoBiaoBwbsm.Append(",skwgqyskbgb");
								}
								else if (odBbdSels[i].BDH.ToString() == "40000002")//40000002
								{
									caiWuBaoBiaoBwbsm.Append(",yfxmkjjkcyjkffyqkgjb");
								}
								else if (odBbdSels[i].BDH.ToString() == "40000024")//40000024
								{
									caiWuBaoBiaoBwbsm.Append(",jmqyzcgqhztsxswclsbb");
								}
								else if (odBbdSels[i].BDH.ToString() == "40000025")//40000025
								{
									caiWuBaoBiaoBwbsm.Append(",fhbxzctzdynstzmxb");
								}
								else if (odBbdSels[i].BDH.ToString() == "40000026")//40000026
								{
									caiWuBaoBiaoBwbsm.Append(",hznsqyfzjgybayhsxqd");
								}
                                else if (
                                   odBbdSels[i].BDH.ToString() == "40000017" ||//40000017
                                   odBbdSels[i].BDH.ToString() == "40000018" ||//40000018
                                   odBbdSels[i].BDH.ToString() == "40000019" ||//40000019
                                   odBbdSels[i].BDH.ToString() == "40000020" ||//40000020
                                   odBbdSels[i].BDH.ToString() == "40000021" ||//40000021
                                   odBbdSels[i].BDH.ToString() == "40000022"//40000022
                                   )
                                {
                                    // All six BDH values from 40000017 to 40000022 map to one
                                    // code. The Contains check adds it only once; for example,
                                    // selecting 40000017 and 40000020 yields a single
                                    // ",qyczsdstsxswclbgb".
                                    if (!(caiWuBaoBiaoBwbsm.ToString().Contains("qyczsdstsxswclbgb")))//防止重复添加附表
                                    {
                                        caiWuBaoBiaoBwbsm.Append(",qyczsdstsxswclbgb");
                                    }
                                }

								else
								{
									// BDH values with no mapping add nothing.
									continue;
								}

							}
							#endregion

							#region 纳税人风险评估发送

							#region 加载一个xml模板用来发送

							XmlDocument xml_FxpgSend = new XmlDocument();
							Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
							String kssj = OD_SB_Date.YearString;
							// Called with the same 1440 type used for the selection query above,
							// and with the filing year.
							IFCZ_LoadOD_XMLFileInfo(1440, kssj);
							// Stays 0 if the prompt throws, so the scan is skipped rather than
							// aborting the filing.
							int ss_sure = 0;
							try
							{
								// Only Cancel skips the scan; any other answer runs it.
								if (MessageEx.ShowAskMsg("是否调用风险评估服务对您的年报数据进行风险分析扫描？") == DialogResult.Cancel)
								{
									ss_sure = 0;
								}
								else
								{
									ss_sure = 1;
								}

							}
							catch (Exception exp)
							{
							}

							// The scan request is built from fxpg.xml under the application's
							// startup folder.
							if (ss_sure == 1)
							{
								//重新加载xml文件
								xml_FxpgSend.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBDz\\SD\\fxpg.xml"));

								//选择纳税人有效填报报单
								System.Xml.XmlNodeList nsryxtbbdNodelist = xml_FxpgSend.GetElementsByTagName("yxtbbdstr");
								// Filled with the same comma list of form codes that is later sent
								// in the 10069 request.
								XmlNode yxtbbdStrNode = SBBW_XmlOpr.GetNodeByPath(xml_FxpgSend, "taxML/yxtbbdstr");//纳税人当前月有效填写的报单
								yxtbbdStrNode.InnerText = caiWuBaoBiaoBwbsm.ToString();
								//抵抗风险存储信息
								XmlNode dzfxcxxNode = SBBW_XmlOpr.GetNodeByPath(xml_FxpgSend, "taxML/qtbcxx");
								String YjsdsnjsqsksrqPath = OD_SB_Date.YearString + "-01-01";
								String YjsdsnjsjzksrqPath = OD_SB_Date.YearString + "-12-31";
								// The qtbcxx children are filled by position, so the template's
								// child order must match indices 0 to 5. If a child is missing,
								// Item returns null and the assignment throws into the outer
								// catch. The 10067 and 10069 requests are then skipped.
								dzfxcxxNode.ChildNodes.Item(0).InnerText = sys_Comp.FxDjxh;//登记序号
								dzfxcxxNode.ChildNodes.Item(1).InnerText = YjsdsnjsqsksrqPath;//预缴所得税年季起始所属日期
								dzfxcxxNode.ChildNodes.Item(2).InnerText = YjsdsnjsjzksrqPath;//预缴所得税年季结止所属日期
								dzfxcxxNode.ChildNodes.Item(3).InnerText = caiWuBaoBiaoBwbsm.ToString();//当前月有效填报的报单
								dzfxcxxNode.ChildNodes.Item(4).InnerText = "";//抵抗风险原因
								dzfxcxxNode.ChildNodes.Item(5).InnerText = "11";


								//增加登记序号
								XmlNode djxhNode = SBBW_XmlOpr.GetNodeByPath(xml_FxpgSend, "taxML/djxh");
								djxhNode.InnerText = sys_Comp.FxDjxh;
								//增加纳税人预缴所得税的时间
								XmlNode skssqqNode = SBBW_XmlOpr.GetNodeByPath(xml_FxpgSend, "taxML/skssqq");
								skssqqNode.InnerText = YjsdsnjsqsksrqPath;
								XmlNode skssqzNode = SBBW_XmlOpr.GetNodeByPath(xml_FxpgSend, "taxML/skssqz");
								skssqzNode.InnerText = YjsdsnjsjzksrqPath;

								// The document is serialized before the fragments are added,
								// because they are spliced in as raw text.
								String strSend_FXpg = xml_FxpgSend.InnerXml.ToString();//此字符串即为最后调用风险电子服务用到的

								// Replace only matches the exact empty-element text. If the
								// template renders the element differently, the fragment is
								// silently not inserted.
								strSend_FXpg = strSend_FXpg.Replace("<A000000></A000000>", yjsdsa000000);
								strSend_FXpg = strSend_FXpg.Replace("<ywbw></ywbw>", yjsdsywbw);

								try
								{
									// The scan result is not inspected; only an exception stops
									// the filing. In that case the error is shown, the form closes
									// and false is returned.
									FxResult result = new FxSoap().RunSbNew(FxServiceID.SB_SD_A_N_QyFxpg, strSend_FXpg, GetYJN());
								}
								catch (Exception exp)
								{
									MessageEx.ShowErrorMsg(exp.Message);
									this.Close();
									return false;
								}
							}

                            // load 入模板文件
                            xml_FxpgSend.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB10067Request.xml"));

                            // The 10067 request is sent whether or not the user ran the scan. Its
                            // nsrxxJhVO children 0 to 4 are set by position: registration number,
                            // year start, year end and two fixed codes.
                            XmlNodeList nsrxxJhVONodelist = xml_FxpgSend.GetElementsByTagName("nsrxxJhVO");
                            // 修改纳税人附加信息
                            XmlNode nsrxxJhVONode = nsrxxJhVONodelist.Item(0);
                            nsrxxJhVONode.ChildNodes[0].InnerText = sys_Comp.FxDjxh;
                            nsrxxJhVONode.ChildNodes[1].InnerText = yearFxpg;
                            nsrxxJhVONode.ChildNodes[2].InnerText = yearFxpg11;
                            nsrxxJhVONode.ChildNodes[3].InnerText = "11";
                            // The same fixed code is placed where the 10069 template has its
                            // yzpzzlDm placeholder.
                            nsrxxJhVONode.ChildNodes[4].InnerText = "BDA0610994";

                            String strSend_FXpg2 = xml_FxpgSend.InnerXml.ToString();

                            // Only the A000000 fragment is spliced into this request; the ywbw
                            // fragment is used only by the scan.
                            strSend_FXpg2 = strSend_FXpg2.Replace("<A000000></A000000>", yjsdsa000000);

                            FxResult result2 = new FxSoap().RunSbNew(FxServiceID.SB_Sb_HXZGSB10067Request, strSend_FXpg2, GetYJN());
                            // A false flag blocks the filing. The service's message is shown, the
                            // form closes, and the annual return is never submitted.
                            if (result2.Flag == false)
                            {
                                MessageEx.ShowErrorMsg(result2.Value);
                                this.Close();
                                return false;
                            }

                            // 报送有效填报报单
                            xml_FxpgSend.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB10069Request.xml"));
                            // This template uses textual ---name--- placeholders instead of node
                            // paths. Each Replace substitutes every occurrence.
                            String strSend_Yxtbbd = xml_FxpgSend.InnerXml.ToString();
                            strSend_Yxtbbd = strSend_Yxtbbd.Replace("---djxh---", sys_Comp.FxDjxh);
                            strSend_Yxtbbd = strSend_Yxtbbd.Replace("---skssqq---", yearFxpg);
                            strSend_Yxtbbd = strSend_Yxtbbd.Replace("---skssqz---", yearFxpg11);
                            strSend_Yxtbbd = strSend_Yxtbbd.Replace("---yzpzzlDm---", "BDA0610994");
                            // Reports the same comma list of form codes that the scan received.
                            strSend_Yxtbbd = strSend_Yxtbbd.Replace("---yxtbbdstr---", caiWuBaoBiaoBwbsm.ToString());

                            FxResult result3 = new FxSoap().RunSbNew(FxServiceID.SB_Sb_HXZGSB10069Request, strSend_Yxtbbd, GetYJN());
                            // Same outcome as the 10067 failure, but shown as a warning instead of
                            // an error.
                            if (result3.Flag == false)
                            {
                                MessageEx.ShowWarnMsg(result3.Value);
                                this.Close();
                                return false;
                            }

							#endregion
							#endregion

						}
						catch (Exception err)
						{
							// Logged so the filing can continue without the risk-assessment
							// exchange.
							Log.Error(err);//抓取捕获异常,允许纳税人免受风险评估发送服务继续报送
						}

						#endregion

                        // The packet is built afresh with the same packer used for the fragments
                        // above.
                        return RunSbDzNew(FxServiceID.SB_SD_A_N, new SB_PackData_SD().GetBwData(GetYJN()), GetYJN());
                    }
                    else
                    {
                        // Class B annual filing has no pre-checks.
                        return RunSbDzNew(FxServiceID.SB_SD_B_N, new SB_PackData_SDNew().GetBwData(GetYJN()), GetYJN());
                    }
                }
			}

			else if (SZ == "消费税")
			{

				#region 消费税
				// Codes 0 to 5, 7 and 8 are handled. Any other value, such as 6, reaches the
				// default branch.
				switch (PublicInfo.Sys_Comp.XF_LB)
				{
					case 0://成品油
						#region  成品油
						// Stays empty if the 10059 lookup throws or does not answer "Y". The final
						// packet then carries an empty gluuid.
						String nsrGluuid = "";
						try
						{
							#region  获取关联关系uuid

							XmlDocument xmlDoc = new XmlDocument();
							Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
							String sqq = "", sqz = "";
							String currentYjsdsnbbYM = OD_SB_Date.MonthString;
							// The tax period follows the month or season radio button. If neither
							// is checked, both bounds stay empty and the placeholders are replaced
							// with empty text.
							if (rbMonth.Checked)
							{
								sqq = OD_SB_Date.MonthStartString;
								sqz = OD_SB_Date.MonthEndString;
							}
							else if (rbSeason.Checked)
							{
								sqq = OD_SB_Date.SeasonStartString;
								sqz = OD_SB_Date.SeasonEndString;
							}
							String pack_xf = new SB_PackData_XFNew().GetBwData(GetYJN());
							int index_xfsCpylsb = pack_xf.IndexOf("<xfsCpylsb>");
							int index_xfsCpylsb_End = pack_xf.IndexOf("</xfsCpylsb>");
							// "<xfsCpylsb>" has 11 characters, so only the inner content is kept.
							// For example, an opening tag at 50 and a closing tag at 200 give
							// Substring(61, 139), covering indices 61 to 199. The opening tag must
							// carry no attributes for the match to work.
							String xfsCpylsb = pack_xf.ToString().Substring(index_xfsCpylsb + 11, index_xfsCpylsb_End - index_xfsCpylsb - 11);

							xmlDoc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB10059Request.xml"));
							String strFormData_xf = xmlDoc.InnerXml.ToString();
							strFormData_xf = strFormData_xf.Replace("---nsrsbh---", sys_Comp.NSRSBH);
							strFormData_xf = strFormData_xf.Replace("---djxh---", sys_Comp.FxDjxh);
							strFormData_xf = strFormData_xf.Replace("---skssqq---", sqq);
							strFormData_xf = strFormData_xf.Replace("---skssqz---", sqz);
							strFormData_xf = strFormData_xf.Replace("---cpy---", xfsCpylsb);

							// The response Value is parsed as XML. If it is not well-formed, the
							// exception is logged below and filing continues with an empty gluuid.
							FxResult xfFxResult_gl = new FxSoap().RunSbNew(FxServiceID.SB_Sb_HXZGSB10059Request, strFormData_xf, GetYJN());
							XmlDocument xmlDoc_rxo_xf = new XmlDocument();
							xmlDoc_rxo_xf.InnerXml = xfFxResult_gl.Value;

							// baoDanWuXiaoXinXi > taxML,检测是否会有报单为已删除或冲销的节点出现
							XmlNode flag_gl_Node = XmlOpr.GetNodeByPath(xmlDoc_rxo_xf, "taxML/fhbz");
							XmlNode taxmlNode11 = XmlOpr.GetNodeByPath(xmlDoc_rxo_xf, "taxML/bdbxfList");

							// fhbz "N" means the core system refuses the filing. The messages of
							// the rejected entries are collected and shown, and submission is
							// stopped.
							if (flag_gl_Node.InnerText == "N")
							{
								// 违反系统校验规则
								//核心禁止报送
								String tmpcontentString = "";
								int yctmpcontentString;
								yctmpcontentString = taxmlNode11.ChildNodes.Count;
								for (int i = 0; i < yctmpcontentString; i++)
								{
									// Each entry is read by child position. A malformed entry is
									// logged and skipped so the others are still reported.
									try
									{
										String strcx = taxmlNode11.ChildNodes.Item(i).ChildNodes.Item(1).InnerXml;
										// Only entries whose fifth child is "N" contribute their
										// third and fourth children to the message.
										if (taxmlNode11.ChildNodes.Item(i).ChildNodes.Item(4).InnerXml == "N")
										{
											tmpcontentString = tmpcontentString
												+ taxmlNode11.ChildNodes.Item(i).ChildNodes.Item(2).InnerXml + "\r\n"
												+ taxmlNode11.ChildNodes.Item(i).ChildNodes.Item(3).InnerXml + "\r\r\n\n";
										}
									}
									catch (Exception expItem)
									{
										Log.Error(expItem);
									}

								}

								// If no entry matched, an empty message is still shown and the
								// filing is still stopped.
								MessageEx.ShowErrorMsg(tmpcontentString);
								this.Close();
								return false;

							}
							else
							{
								//被冲销的报单中不存在无效
								XmlNode gluuidNode = XmlOpr.GetNodeByPath(xmlDoc_rxo_xf, "taxML/fhbz");
								// Only "Y" yields a gluuid; any other flag value leaves it empty.
								if (gluuidNode.InnerText == "Y")
								{
									XmlNode gluuidNodeVal = XmlOpr.GetNodeByPath(xmlDoc_rxo_xf, "taxML/gluuid");
									nsrGluuid = gluuidNodeVal.InnerText;//此变量用来帮助真正的发送XF消费税接口服务
								}
							}
						}
						catch (Exception exp5)
						{
							Log.Error(exp5);//抓取捕获异常,允许纳税人继续报送
						}
						#endregion

						// The packet is rebuilt rather than reusing pack_xf. Both empty gluuid
						// forms, paired and self-closing, receive the value.
						String pack_xf_cpy = new SB_PackData_XFNew().GetBwData(GetYJN());
						pack_xf_cpy = pack_xf_cpy.Replace("<gluuid></gluuid>", "<gluuid>" + nsrGluuid + "</gluuid>");
						pack_xf_cpy = pack_xf_cpy.Replace("<gluuid/>", "<gluuid>" + nsrGluuid + "</gluuid>");
						return RunSbDzNew(FxServiceID.SB_XF_CPY, pack_xf_cpy, GetYJN());
						
						#endregion
					// The remaining categories submit directly with the same packer. Only the
					// service ID differs.
					case 1://小汽车
						return RunSbDzNew(FxServiceID.SB_XF_XQC, new SB_PackData_XFNew().GetBwData(GetYJN()), GetYJN());
					case 2://卷烟金酒
						return RunSbDzNew(FxServiceID.SB_XF_JJJJ, new SB_PackData_XFNew().GetBwData(GetYJN()), GetYJN());
					case 3://金银
						return RunSbDzNew(FxServiceID.SB_XF_JY, new SB_PackData_XFNew().GetBwData(GetYJN()), GetYJN());
					case 4://其他应税消费品
						return RunSbDzNew(FxServiceID.SB_XF_QT, new SB_PackData_XFNew().GetBwData(GetYJN()), GetYJN());
					case 5://烟零批发
						return RunSbDzNew(FxServiceID.SB_XF_YLPF, new SB_PackData_XFNew().GetBwData(GetYJN()), GetYJN());
					case 7://电池
						return RunSbDzNew(FxServiceID.SB_XF_DC, new SB_PackData_XFNew().GetBwData(GetYJN()), GetYJN());
					case 8://涂料
						return RunSbDzNew(FxServiceID.SB_XF_TL, new SB_PackData_XFNew().GetBwData(GetYJN()), GetYJN());
					default:
						// An unknown category is reported and nothing is submitted.
						MessageEx.ShowWarnMsg("消费税类别代码错误：" + PublicInfo.Sys_Comp.XF_LB);
						return false;
				}

				#endregion
			}
			else if (SZ == "财务报表")
			{
				#region 财务报表
				// Codes 0, 1, 3, 4, 5, 6, 8 and 9 are handled. Code 9 reuses the
				// general-enterprise service of code 0, and 2 and 7 fall to the default branch.
				switch (PublicInfo.Sys_Comp.CW_LB)
				{

					case 0://一般企业财务报表类型
						return RunSbDzNew(FxServiceID.SB_CW_YBQY, new SB_PackData_CWNew().GetBwData(GetYJN()), GetYJN());
					case 1://小企业财务报表
						return RunSbDzNew(FxServiceID.SB_CW_XQY, new SB_PackData_CWNew().GetBwData(GetYJN()), GetYJN());
					case 3://银行公司财务类型
						return RunSbDzNew(FxServiceID.SB_CW_YHL, new SB_PackData_CWNew().GetBwData(GetYJN()), GetYJN());
					case 4://保险公司财务类型
						return RunSbDzNew(FxServiceID.SB_CW_BXL, new SB_PackData_CWNew().GetBwData(GetYJN()), GetYJN());
					case 5://证券行业财务报表类型
						return RunSbDzNew(FxServiceID.SB_CW_ZQL, new SB_PackData_CWNew().GetBwData(GetYJN()), GetYJN());
					case 6://担保企业财务报表
						return RunSbDzNew(FxServiceID.SB_CW_DBL, new SB_PackData_CWNew().GetBwData(GetYJN()), GetYJN());
					case 8://事业单位财务登报表类型
						return RunSbDzNew(FxServiceID.SB_CW_SY, new SB_PackData_CWNew().GetBwData(GetYJN()), GetYJN());
					case 9:
						return RunSbDzNew(FxServiceID.SB_CW_YBQY, new SB_PackData_CWNew().GetBwData(GetYJN()), GetYJN());
					default:
						MessageEx.ShowWarnMsg("财务报表类别代码错误：" + PublicInfo.Sys_Comp.CW_LB);
						return false;
				}
				#endregion
			}
			else if (SZ == "废弃电子")
			{
				// The packet is always built for a season, while the submit call receives
				// GetYJN().
				return RunSbDzNew(FxServiceID.SB_FQ, new SB_PackData_FQ().GetBwData(EnumMonthSeasonYear.Season), GetYJN());
			}
			else if (SZ == "文化事业")
			{
				return RunSbDzNew(FxServiceID.SB_WH, new SB_PackData_WHNew().GetBwData(GetYJN()), GetYJN());
			}
			else if (SZ == "文化扣缴")
			{
				// This tax type is recognized but has no service, so the user is warned and false
				// is returned.
				MessageEx.ShowWarnMsg(string.Format("没有文化扣缴税种！"));
				return false;
			}

			else if (SZ == "分支机构年报")
			{
				// These types pack for a fixed period kind regardless of the selected period, and
				// pass GetYJN() to the submit call.
				return RunSbDzNew(FxServiceID.SB_FZJG_N, new SB_PackData_FZJG().GetBwData(EnumMonthSeasonYear.Year), GetYJN());
			}
			else if (SZ == "关联业务往来报告表")
			{
				return RunSbDzNew(FxServiceID.SB_GL_N, new SB_PackData_GL().GetBwData(EnumMonthSeasonYear.Year), GetYJN());
			}
			else if (SZ == "重点税源")
			{
				return RunSbDzNew(FxServiceID.SB_ZdsyBdtj, new SB_PackData_ZDSY().GetBwData(EnumMonthSeasonYear.Month), GetYJN());
			}
			else if (SZ == "委托代征")
			{
				return RunSbDzNew(FxServiceID.SB_WTDZ, new SB_PackData_WTDZ().GetBwData(EnumMonthSeasonYear.Month), GetYJN());
			}
			else if (SZ == "扣缴企业所得税报告表")
			{
				return RunSbDzNew(FxServiceID.HXZGSB01670Request, new SB_PackData_KJ().GetBwData(EnumMonthSeasonYear.HalfMonth), GetYJN());
			}
			else if (SZ == "非居民企业（据实申报）季度申报")
			{
				// The non-resident and liquidation types pass the same fixed period kind to both
				// the packer and the submit call.
				return RunSbDzNew(FxServiceID.Init_FJM_JS_JDSB, new SB_PackData_FJM_JS_JDSB().GetBwData(EnumMonthSeasonYear.Season), EnumMonthSeasonYear.Season);
			}
			else if (SZ == "非居民企业（据实申报）年度申报")
			{
				return RunSbDzNew(FxServiceID.Init_FJM_JS_NDSB, new SB_PackData_FJM_JS_NDSB().GetBwData(EnumMonthSeasonYear.Year), EnumMonthSeasonYear.Year);
			}
			else if (SZ == "非居民企业（核定征收）季度申报")
			{
				return RunSbDzNew(FxServiceID.Init_FJM_HD_JDSB, new SB_PackData_FJM_HD_JDSB().GetBwData(EnumMonthSeasonYear.Season), EnumMonthSeasonYear.Season);
			}

			else if (SZ == "非居民企业（核定征收）年度申报")
			{
				return RunSbDzNew(FxServiceID.Init_FJM_HD_JDSB, new SB_PackData_FJM_HD_NDSB().GetBwData(EnumMonthSeasonYear.Year), EnumMonthSeasonYear.Year);
			}
			else if (SZ == "中华人民共和国企业清算所得税")
			{
				return RunSbDzNew(FxServiceID.Init_QSSQSB, new SB_PackData_QYQSSDS().GetBwData(EnumMonthSeasonYear.Month), EnumMonthSeasonYear.Month);
			}
            else if (SZ == "增值税预缴税款")
            {
                return RunSbDzNew(FxServiceID.SB_ZZ_YJ, new SB_PackData_ZZYJ().GetBwData(GetYJN()), GetYJN());
            }
			else
			{
				// Any other name is reported by name and nothing is submitted.
				MessageEx.ShowWarnMsg(string.Format("没有{0}税种！", SZ));
				return false;
			}
		}

       /// <summary>
		/// 报单存在表中否
		/// </summary>
		/// <param name="bxx"></param>
		/// <param name="inSSSQ"></param>
		/// <returns></returns>
		public String IfExistsBxxSel(OD_BB_BXX bxx, String inSSSQ)
		{
			// 1440 is the same form type used for the annual selection query in RunSbDzNew.
			int nsrLeixin = 1440;
			// The lookup is keyed on taxpayer number, form type, the form's BDH and the given
			// period.
			OD_BB_BXXSel model = BLLFactory.BLLInstance.CreateOD_BB_BXXSel().GetModel(PublicInfo.Sys_Comp.NSRSBH, nsrLeixin, bxx.BDH, inSSSQ);
			if (model == null)
			{
				// The answer is returned as "Y"/"N" text rather than a bool.
				return "N";
			}

			return "Y";
		}

	   /// <summary>
		/// 设置申报方式
		/// </summary>
		/// <param name="xmlDoc"></param>
		private void WriteSBFS(XmlDocument xmlDoc)
		{
			// Only the first sbfsDm element is written: mode 1 sets "32" and mode 2 sets "34". Any
			// other mode leaves the element unchanged.
			if (PublicInfo.Sys_Comp.OD_SB_SBFS == 1)
			{
				// The indexer returns null when no sbfsDm element exists, so a template without
				// one is left untouched.
				if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
					xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "32";
			}
			else if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
			{
				if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
					xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "34";
			}
		}

		/// <summary>
		/// 设置企业类型
		/// </summary>
		/// <param name="xmlDoc"></param>
		private void WriteQYLX(XmlDocument xmlDoc)
		{
			// Only the first qylxDm element is written: accounting types 1, 2 and 3 set "0", "1"
			// and "2". Other types leave it unchanged, as does a template without the element.
			if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)//企业会计准则
			{
				if (xmlDoc.GetElementsByTagName("qylxDm")[0] != null)
					xmlDoc.GetElementsByTagName("qylxDm")[0].InnerText = "0";
			}
			else if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)//商业
			{
				if (xmlDoc.GetElementsByTagName("qylxDm")[0] != null)
					xmlDoc.GetElementsByTagName("qylxDm")[0].InnerText = "1";
			}
			// This check is a separate if rather than an else-if. Because the three values are
			// exclusive, the outcome is the same.
			if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 3)//小企业会计准则
			{
				if (xmlDoc.GetElementsByTagName("qylxDm")[0] != null)
					xmlDoc.GetElementsByTagName("qylxDm")[0].InnerText = "2";
			}
		}
	}
}
