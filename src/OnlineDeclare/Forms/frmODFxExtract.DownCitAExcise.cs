/*
 * Pulls data from the tax service over FxSoap and saves it as local form rows for the current
 * declaration period. DownFromDz_SD_A_QCS sends two annual queries built from XML templates under
 * the startup folder and fills four forms from the replies. Each XF method sends one monthly query
 * and fills one form. Every method first builds a full set of zero or empty rows for a form,
 * overwrites the rows the reply supplies, and passes the whole list with the form's BXH to
 * DeleteAddTran. Service failures are logged and returned; exceptions are logged and returned as a
 * result with Flag false and the exception message.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Microsoft.VisualBasic;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using System.Xml;
using System.IO;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.DBUtility;
using System.Collections.Generic;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
	public partial class frmODFxExtract : Form, IFxRfsQingce
	{
		/// <summary>
		/// Runs two queries in sequence, the first for one form and the second for three more,
		/// stopping at the first failed query. Forms written before a failure stay written.
		/// </summary>
		private FxResult DownFromDz_SD_A_QCS()
		{
			FxResult result;
			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				// The template is loaded on every call; only the first five children of its
				// nsrxxJhVO element are filled below, by position, so their order in the template
				// must match these assignments.
				xmlDocument.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB10066Request.xml"));
				// The period spans the whole declaration year: for YearString "2019" the range is
				// "2019-01-01" to "2019-12-31".
				string yearStart = OD_SB_Date.YearString + "-01-01";
				string yearEnd = OD_SB_Date.YearString + "-12-31";
				Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
				XmlNodeList elementsByTagName = xmlDocument.GetElementsByTagName("nsrxxJhVO");
				XmlNode requestNode = elementsByTagName.Item(0);
				requestNode.ChildNodes[0].InnerText = sys_Comp.FxDjxh;
				requestNode.ChildNodes[1].InnerText = yearStart;
				requestNode.ChildNodes[2].InnerText = yearEnd;
				// Fixed request values, sent unchanged in both queries.
				requestNode.ChildNodes[3].InnerText = "11";
				requestNode.ChildNodes[4].InnerText = "BDA0610994";
				FxSoap fxSoap = new FxSoap();
				FxResult fxResult = fxSoap.RunSbNew("SJJZ.SB.sbJcxxCx.Qysds2014NdA", xmlDocument.InnerXml, this.GetYJN());
				if (fxResult.Flag)
				{
					// The reply replaces the request document, with XmlResolver set to null so
					// external references in the reply are not resolved.
					xmlDocument = new XmlDocument
					{
						XmlResolver = null,
						InnerXml = fxResult.Value
					};
					List<OD_SDSAN2017_A000000_3> list = new List<OD_SDSAN2017_A000000_3>();
					string yearStringL = OD_SB_Date.YearStringL;
					OD_BB_BSY bsy = this.GetBsy(yearStringL, 40000003);
					// Ten default rows, LC 1 to 10, so the saved form always has ten rows even
					// when the reply has fewer entries.
					for (int i = 0; i < 10; i++)
					{
						OD_SDSAN2017_A000000_3 oD_SDSAN2017_A000000_ = new OD_SDSAN2017_A000000_3();
						oD_SDSAN2017_A000000_.BXH = bsy.BXH;
						oD_SDSAN2017_A000000_.LC = i + 1;
						oD_SDSAN2017_A000000_.GDMC = string.Empty;
						oD_SDSAN2017_A000000_.ZJZL = string.Empty;
						oD_SDSAN2017_A000000_.ZJHM = string.Empty;
						oD_SDSAN2017_A000000_.TZBL = new decimal?(0.0m);
						oD_SDSAN2017_A000000_.DRFPDGXHLDSYJE = new decimal?(0.0m);
						oD_SDSAN2017_A000000_.GJZCDZ = string.Empty;
						list.Add(oD_SDSAN2017_A000000_);
					}
					XmlNodeList elementsByTagName2 = xmlDocument.GetElementsByTagName("qyzygdjfhqkGrid");
					XmlNode xmlNode = elementsByTagName2.Item(0);
					int count = xmlNode.ChildNodes.Count;
					// Reply entries fill the default rows by position: the first grid child goes
					// to list[0], and so on.
					for (int i = 0; i < count; i++)
					{
						// Cells 0 to 2 fall back to an empty string when the cell is missing;
						// cells 3 to 5 are read without that check.
						list[i].GDMC = ((xmlNode.ChildNodes[i].ChildNodes[0] != null) ? xmlNode.ChildNodes[i].ChildNodes[0].InnerText : string.Empty);
						list[i].ZJZL = ((xmlNode.ChildNodes[i].ChildNodes[1] != null) ? xmlNode.ChildNodes[i].ChildNodes[1].InnerText : string.Empty);
						list[i].ZJHM = ((xmlNode.ChildNodes[i].ChildNodes[2] != null) ? xmlNode.ChildNodes[i].ChildNodes[2].InnerText : string.Empty);
						list[i].TZBL = new decimal?(OD_DataConvert.GetDecimalFromCellText(xmlNode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText));
						// Cell 4 is read as a number and compared with 1. For example, text "0.3"
						// gives an amount of 0.3, and GJZCDZ is taken from cell 5. Text that reads
						// as 5 stores 0 as the amount and keeps the cell 4 text itself in GJZCDZ.
						if (OD_DataConvert.GetDecimalFromCellText(xmlNode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText) > 1m)
						{
							list[i].DRFPDGXHLDSYJE = new decimal?(0m);
							list[i].GJZCDZ = xmlNode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
						}
						else
						{
							list[i].DRFPDGXHLDSYJE = new decimal?(OD_DataConvert.GetDecimalFromCellText(xmlNode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText));
							list[i].GJZCDZ = xmlNode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText;
						}
					}
					// This form is saved before the second query is sent, so a later failure
					// leaves it in place.
					BLLInstance.CreateOD_SDSAN2017_A000000_3().DeleteAddTran(bsy.BXH, list);
				}
				else
				{
					// The failed result's Value is logged as the error text and returned unchanged
					// to the caller.
					Log.Error(fxResult.Value);
					return fxResult;
				}
				// The second template is loaded into the same XmlDocument object, replacing the
				// first reply's content, and is filled like the first request.
				xmlDocument.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB10070Request.xml"));
				XmlNodeList elementsByTagName3 = xmlDocument.GetElementsByTagName("nsrxxJhVO");
				XmlNode xmlNode2 = elementsByTagName3.Item(0);
				xmlNode2.ChildNodes[0].InnerText = sys_Comp.FxDjxh;
				xmlNode2.ChildNodes[1].InnerText = yearStart;
				xmlNode2.ChildNodes[2].InnerText = yearEnd;
				xmlNode2.ChildNodes[3].InnerText = "11";
				xmlNode2.ChildNodes[4].InnerText = "BDA0610994";
				FxSoap fxSoap2 = new FxSoap();
				FxResult fxResult2 = fxSoap2.RunSbNew("SJJZ.SB.sbQcsCx.Qysds2014NdA", xmlDocument.InnerXml, this.GetYJN());
				if (fxResult2.Flag)
				{
					XmlDocument xmlDocument2 = new XmlDocument();
					xmlDocument2.XmlResolver = null;
					xmlDocument2.InnerXml = fxResult2.Value;
					string yearStringL = OD_SB_Date.YearStringL;
					List<OD_SDSAN2019_A106000> list2 = new List<OD_SDSAN2019_A106000>();
					OD_BB_BSY bsy2 = this.GetBsy(yearStringL, 40106000);
					// Eleven default rows whose ND1 runs from "2008" (i = 0) to "2018" (i = 10);
					// the year match below depends on this index-to-year order.
					for (int i = 0; i < 11; i++)
					{
						list2.Add(new OD_SDSAN2019_A106000
						{
							BXH = bsy2.BXH,
							LC = i + 1,
							ND1 = (i + 2008).ToString(),
							ND2 = null,
							DNJNSDE2 = new decimal?(0m),
							FLZCDKSE3 = new decimal?(0m),
							KMBNX5N4 = new decimal?(0m),
							KMBNX10N5 = new decimal?(0m),
							MBKSQYLX6 = "",
							MBKSQYLXDM = null,
							DNKSE7 = new decimal?(0m),
							DNDMBDKSE8 = new decimal?(0m),
							SYJNSDMB9 = new decimal?(0m),
							SYJWSDMB10 = new decimal?(0m),
							DNKJZYHNDMBDKSE11 = new decimal?(0m),
							HJ = new decimal?(0m)
						});
					}
					XmlNodeList elementsByTagName4 = xmlDocument2.GetElementsByTagName("mbkstzxx2018Grid");
					XmlNode xmlNode3 = elementsByTagName4.Item(0);
					int count2 = xmlNode3.ChildNodes.Count;
					// Each grid entry is placed by the year text in cell 4, not by its position.
					// Cells 6 and 13 give the two amounts. For example, "2015" goes to list2[7],
					// whose ND1 is "2015". Years outside 2008 to 2018 are skipped. If a year
					// repeats, the later entry overwrites the earlier one.
					for (int i = 0; i < count2; i++)
					{
						string innerText = xmlNode3.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
						string innerText2 = xmlNode3.ChildNodes.Item(i).ChildNodes.Item(6).InnerText;
						string innerText3 = xmlNode3.ChildNodes.Item(i).ChildNodes.Item(13).InnerText;
						if (innerText == "2008")
						{
							list2[0].DNJNSDE2 = new decimal?(OD_DataConvert.GetDecimalFromCellText(innerText2));
							list2[0].DNDMBDKSE8 = new decimal?(OD_DataConvert.GetDecimalFromCellText(innerText3));
						}
						else if (innerText == "2009")
						{
							list2[1].DNJNSDE2 = new decimal?(OD_DataConvert.GetDecimalFromCellText(innerText2));
							list2[1].DNDMBDKSE8 = new decimal?(OD_DataConvert.GetDecimalFromCellText(innerText3));
						}
						else if (innerText == "2010")
						{
							list2[2].DNJNSDE2 = new decimal?(OD_DataConvert.GetDecimalFromCellText(innerText2));
							list2[2].DNDMBDKSE8 = new decimal?(OD_DataConvert.GetDecimalFromCellText(innerText3));
						}
						else if (innerText == "2011")
						{
							list2[3].DNJNSDE2 = new decimal?(OD_DataConvert.GetDecimalFromCellText(innerText2));
							list2[3].DNDMBDKSE8 = new decimal?(OD_DataConvert.GetDecimalFromCellText(innerText3));
						}
						else if (innerText == "2012")
						{
							list2[4].DNJNSDE2 = new decimal?(OD_DataConvert.GetDecimalFromCellText(innerText2));
							list2[4].DNDMBDKSE8 = new decimal?(OD_DataConvert.GetDecimalFromCellText(innerText3));
						}
						else if (innerText == "2013")
						{
							list2[5].DNJNSDE2 = new decimal?(OD_DataConvert.GetDecimalFromCellText(innerText2));
							list2[5].DNDMBDKSE8 = new decimal?(OD_DataConvert.GetDecimalFromCellText(innerText3));
						}
						else if (innerText == "2014")
						{
							list2[6].DNJNSDE2 = new decimal?(OD_DataConvert.GetDecimalFromCellText(innerText2));
							list2[6].DNDMBDKSE8 = new decimal?(OD_DataConvert.GetDecimalFromCellText(innerText3));
						}
						else if (innerText == "2015")
						{
							list2[7].DNJNSDE2 = new decimal?(OD_DataConvert.GetDecimalFromCellText(innerText2));
							list2[7].DNDMBDKSE8 = new decimal?(OD_DataConvert.GetDecimalFromCellText(innerText3));
						}
						else if (innerText == "2016")
						{
							list2[8].DNJNSDE2 = new decimal?(OD_DataConvert.GetDecimalFromCellText(innerText2));
							list2[8].DNDMBDKSE8 = new decimal?(OD_DataConvert.GetDecimalFromCellText(innerText3));
						}
						else if (innerText == "2017")
						{
							list2[9].DNJNSDE2 = new decimal?(OD_DataConvert.GetDecimalFromCellText(innerText2));
							list2[9].DNDMBDKSE8 = new decimal?(OD_DataConvert.GetDecimalFromCellText(innerText3));
						}
						else if (innerText == "2018")
						{
							list2[10].DNJNSDE2 = new decimal?(OD_DataConvert.GetDecimalFromCellText(innerText2));
							list2[10].DNDMBDKSE8 = new decimal?(OD_DataConvert.GetDecimalFromCellText(innerText3));
						}
					}
					// The year-based form is saved before the next grids from the same reply are
					// read.
					BLLInstance.CreateOD_SDSAN2019_A106000().DeleteAddTran(bsy2.BXH, list2);
					List<OD_SD_A_N_109010_2> list3 = new List<OD_SD_A_N_109010_2>();
					OD_BB_BSY bsy3 = this.GetBsy(yearStringL, 40109010);
					XmlNodeList elementsByTagName5 = xmlDocument2.GetElementsByTagName("fzjgxxGrid");
					XmlNode xmlNode4 = elementsByTagName5.Item(0);
					count2 = xmlNode4.ChildNodes.Count;
					// One row per fzjgxxGrid entry, with LC starting at 2: three entries give LC
					// 2, 3 and 4. An empty grid gives an empty list.
					for (int i = 0; i < count2; i++)
					{
						list3.Add(new OD_SD_A_N_109010_2
						{
							BXH = bsy3.BXH,
							LC = i + 2,
							NSRSBH = string.Empty,
							FZJGMC = string.Empty,
							YYSR = 0.0m,
							ZGXC = 0.0m,
							ZCZE = 0.0m,
							FPBL = 0.0m,
							FPSDS = 0.0m
						});
					}
					// Fills the rows just created, by position, from cells 4 and 8 (text) and
					// cells 9 to 13 (numbers).
					for (int i = 0; i < count2; i++)
					{
						list3[i].NSRSBH = xmlNode4.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
						list3[i].FZJGMC = xmlNode4.ChildNodes.Item(i).ChildNodes.Item(8).InnerText;
						list3[i].YYSR = OD_DataConvert.GetDecimalFromCellText(xmlNode4.ChildNodes.Item(i).ChildNodes.Item(9).InnerText);
						list3[i].ZGXC = OD_DataConvert.GetDecimalFromCellText(xmlNode4.ChildNodes.Item(i).ChildNodes.Item(10).InnerText);
						list3[i].ZCZE = OD_DataConvert.GetDecimalFromCellText(xmlNode4.ChildNodes.Item(i).ChildNodes.Item(11).InnerText);
						list3[i].FPBL = OD_DataConvert.GetDecimalFromCellText(xmlNode4.ChildNodes.Item(i).ChildNodes.Item(12).InnerText);
						list3[i].FPSDS = OD_DataConvert.GetDecimalFromCellText(xmlNode4.ChildNodes.Item(i).ChildNodes.Item(13).InnerText);
					}
					BLLInstance.CreateOD_SD_A_N_109010_2().DeleteAddTran(bsy3.BXH, list3);
					List<OD_SD_A_N_100000> list4 = new List<OD_SD_A_N_100000>();
					OD_BB_BSY bsy4 = this.GetBsy(yearStringL, 40100000);
					// Thirty-six rows, LC 1 to 36, all with JE 0; only two are set from outside
					// the defaults.
					for (int i = 0; i < 36; i++)
					{
						list4.Add(new OD_SD_A_N_100000
						{
							BXH = bsy4.BXH,
							LC = i + 1,
							JE = 0m
						});
					}
					XmlNodeList elementsByTagName6 = xmlDocument2.GetElementsByTagName("sqyjje");
					XmlNode xmlNode5 = elementsByTagName6.Item(0);
					// list4[23] is the row with LC 24; it is always set from the fixed text "0.25"
					// passed through ChangeDataToD.
					list4[23].JE = Convert.ToDecimal(this.ChangeDataToD("0.25"));
					// list4[31] is the row with LC 32; it takes the first sqyjje element in the
					// reply. If that element is absent, Item(0) returns null and the exception
					// path below handles it.
					list4[31].JE = Convert.ToDecimal(this.ChangeDataToD(xmlNode5.InnerText));
					BLLInstance.CreateOD_SD_A_N_100000().DeleteAddTran(bsy4.BXH, list4);
				}
				else
				{
					Log.Error(fxResult2.Value);
					// The three forms from the second reply are not written in this branch; the
					// form saved after the first query remains.
					return fxResult2;
				}
				// The first query's result is returned here once the second query has also
				// succeeded and its three forms are written.
				result = fxResult;
			}
			catch (Exception ex)
			{
				Log.Error("DownFromDz_SD_A_QCS", ex);
				result = new FxResult
				{
					Flag = false,
					Value = ex.Message
				};
			}
			return result;
		}
		/// <summary>
		/// Fetches the month's initial data and saves it into form 210, setting XSSL on four fixed
		/// rows. On a service failure nothing is written, and the failed result is still returned.
		/// </summary>
		private FxResult DownFromDz_XF_CPY()
		{
			FxResult result;
			try
			{
				FxSoap fxSoap = new FxSoap();
				FxResult initXfsNew = fxSoap.GetInitXfsNew(FxServiceID.Init_XF_CPY, OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString);
				if (initXfsNew.Flag)
				{
					XmlDocument xmlDocument = new XmlDocument();
					xmlDocument.XmlResolver = null;
					xmlDocument.InnerXml = initXfsNew.Value;
					XmlNode nodeByPath = XmlOpr.GetNodeByPath(xmlDocument, "taxML/xfszbqcsGrid");
					// These stay 0 when no grid entry has the code "04", so the saved rows then
					// carry zeros.
					decimal xsslLc13 = 0.00m;
					decimal xsslLc16 = 0.00m;
					decimal xsslLc17 = 0.00m;
					decimal xsslLc10 = 0.00m;
					// Every entry is checked. If several entries have code "04", the last one's
					// values win.
					for (int i = 0; i < nodeByPath.ChildNodes.Count; i++)
					{
						XmlNode xmlNode = nodeByPath.ChildNodes[i].ChildNodes[0];
						if (xmlNode != null && xmlNode.InnerText.Trim() == "04")
						{
							// Cell text is parsed as a double under the current culture, then
							// converted to decimal. Text that cannot be parsed throws and ends in
							// the catch block.
							xsslLc13 = Convert.ToDecimal(Convert.ToDouble(nodeByPath.ChildNodes[i].ChildNodes[1].InnerText.Trim()));
							xsslLc16 = Convert.ToDecimal(Convert.ToDouble(nodeByPath.ChildNodes[i].ChildNodes[2].InnerText.Trim()));
							xsslLc17 = Convert.ToDecimal(Convert.ToDouble(nodeByPath.ChildNodes[i].ChildNodes[3].InnerText.Trim()));
							xsslLc10 = Convert.ToDecimal(Convert.ToDouble(nodeByPath.ChildNodes[i].ChildNodes[4].InnerText.Trim()));
						}
					}
					string sssq = OD_SB_Date.MonthStringL;
					OD_SB_Config oD_SB_Config = new OD_SB_Config();
					string value = oD_SB_Config.GetValue(EnumOD_SB_Config.XF_SBQX);
					// The period key is the month by default. When the XF_SBQX setting is "30",
					// the season is used instead, so form 210 is then stored per season.
					if (value == "30")
					{
						sssq = OD_SB_Date.SeasonStringL;
					}
					// The form header is looked up by taxpayer NSRSBH, form 210 and period, and
					// created if absent.
					OD_BB_BSY oD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 210, sssq);
					if (oD_BB_BSY == null)
					{
						BLLInstance.CreateOD_BB_BSY().Add(new OD_BB_BSY
						{
							NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
							BDH = 210,
							SSSQ = sssq,
							LRSJ = new DateTime?(DateTime.Now),
							QSSJ = string.Empty,
							JZSJ = string.Empty,
							SFGSJY = 0
						});
						// The header is read back after Add rather than taken from the object
						// passed in, so BXH comes from the stored record.
						oD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 210, sssq);
					}
					List<OD_XF_CPY_NSBB> list = new List<OD_XF_CPY_NSBB>();
					// Nineteen default rows, LC 1 to 19, with zero amounts at scale 2, so zeros
					// keep two decimal places.
					for (int i = 0; i < 19; i++)
					{
						list.Add(new OD_XF_CPY_NSBB
						{
							BXH = oD_BB_BSY.BXH,
							LC = i + 1,
							PMDM = string.Empty,
							XMMC = string.Empty,
							SL = new decimal(0, 0, 0, false, 2),
							XSSL = new decimal(0, 0, 0, false, 2),
							YNSE = new decimal(0, 0, 0, false, 2)
						});
					}
					// Since LC is i + 1, these lookups find list[12], list[15], list[16] and
					// list[9]; each exists because all nineteen rows were just created.
					OD_XF_CPY_NSBB oD_XF_CPY_NSBB = list.Find((OD_XF_CPY_NSBB o) => o.LC == 13);
					oD_XF_CPY_NSBB.XSSL = xsslLc13;
					OD_XF_CPY_NSBB oD_XF_CPY_NSBB2 = list.Find((OD_XF_CPY_NSBB o) => o.LC == 16);
					oD_XF_CPY_NSBB2.XSSL = xsslLc16;
					OD_XF_CPY_NSBB oD_XF_CPY_NSBB3 = list.Find((OD_XF_CPY_NSBB o) => o.LC == 17);
					oD_XF_CPY_NSBB3.XSSL = xsslLc17;
					OD_XF_CPY_NSBB oD_XF_CPY_NSBB4 = list.Find((OD_XF_CPY_NSBB o) => o.LC == 10);
					oD_XF_CPY_NSBB4.XSSL = xsslLc10;
					BLLInstance.CreateOD_XF_CPY_NSBB().DeleteAddTran(oD_BB_BSY.BXH, list);
				}
				else
				{
					Log.Error(initXfsNew.Value);
				}
				// The service result is returned both when rows were saved and when only the error
				// was logged.
				result = initXfsNew;
			}
			catch (Exception ex)
			{
				Log.Error(ex);
				result = new FxResult
				{
					Flag = false,
					Value = ex.Message
				};
			}
			return result;
		}
		/// <summary>
		/// Same flow as DownFromDz_XF_CPY, but for form 220. It matches code "05", reads three
		/// cells and sets YNSE on three rows of a sixteen-row form.
		/// </summary>
		private FxResult DownFromDz_XF_XQC()
		{
			FxResult result;
			try
			{
				FxSoap fxSoap = new FxSoap();
				FxResult initXfsNew = fxSoap.GetInitXfsNew(FxServiceID.Init_XF_XQC, OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString);
				if (initXfsNew.Flag)
				{
					XmlDocument xmlDocument = new XmlDocument();
					xmlDocument.XmlResolver = null;
					xmlDocument.InnerXml = initXfsNew.Value;
					XmlNode nodeByPath = XmlOpr.GetNodeByPath(xmlDocument, "taxML/xfszbqcsGrid");
					decimal ynseLc12 = 0.00m;
					decimal ynseLc13 = 0.00m;
					decimal ynseLc14 = 0.00m;
					for (int i = 0; i < nodeByPath.ChildNodes.Count; i++)
					{
						XmlNode xmlNode = nodeByPath.ChildNodes[i].ChildNodes[0];
						// The last entry with code "05" wins. Cells 1 to 3 are parsed under the
						// current culture, and text that cannot be parsed ends in the catch block.
						if (xmlNode != null && xmlNode.InnerText.Trim() == "05")
						{
							ynseLc12 = Convert.ToDecimal(Convert.ToDouble(nodeByPath.ChildNodes[i].ChildNodes[1].InnerText.Trim()));
							ynseLc13 = Convert.ToDecimal(Convert.ToDouble(nodeByPath.ChildNodes[i].ChildNodes[2].InnerText.Trim()));
							ynseLc14 = Convert.ToDecimal(Convert.ToDouble(nodeByPath.ChildNodes[i].ChildNodes[3].InnerText.Trim()));
						}
					}
					string sssq = OD_SB_Date.MonthStringL;
					OD_SB_Config oD_SB_Config = new OD_SB_Config();
					string value = oD_SB_Config.GetValue(EnumOD_SB_Config.XF_SBQX);
					if (value == "30")
					{
						sssq = OD_SB_Date.SeasonStringL;
					}
					// The header is keyed by NSRSBH, form 220 and the month or season period
					// chosen above, and is read back after Add so BXH comes from the stored
					// record.
					OD_BB_BSY oD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 220, sssq);
					if (oD_BB_BSY == null)
					{
						BLLInstance.CreateOD_BB_BSY().Add(new OD_BB_BSY
						{
							NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
							BDH = 220,
							SSSQ = sssq,
							LRSJ = new DateTime?(DateTime.Now),
							QSSJ = string.Empty,
							JZSJ = string.Empty,
							SFGSJY = 0
						});
						oD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 220, sssq);
					}
					List<OD_XF_XQC_NSSB> list = new List<OD_XF_XQC_NSSB>();
					// Sixteen rows, LC 1 to 16. The nullable amounts start at zero with two
					// decimal places, not null.
					for (int i = 0; i < 16; i++)
					{
						list.Add(new OD_XF_XQC_NSSB
						{
							BXH = oD_BB_BSY.BXH,
							LC = i + 1,
							PMDM = string.Empty,
							XMMC = string.Empty,
							SL = new decimal(0, 0, 0, false, 2),
							XSE = new decimal?(new decimal(0, 0, 0, false, 2)),
							XSSL = new decimal?(new decimal(0, 0, 0, false, 2)),
							YNSE = new decimal?(new decimal(0, 0, 0, false, 2))
						});
					}
					// With LC equal to i + 1, rows 12 to 14 are list[11] to list[13]. Only their
					// YNSE is set; XSE and XSSL keep their zero defaults.
					OD_XF_XQC_NSSB oD_XF_XQC_NSSB = list.Find((OD_XF_XQC_NSSB o) => o.LC == 12);
					oD_XF_XQC_NSSB.YNSE = new decimal?(ynseLc12);
					OD_XF_XQC_NSSB oD_XF_XQC_NSSB2 = list.Find((OD_XF_XQC_NSSB o) => o.LC == 13);
					oD_XF_XQC_NSSB2.YNSE = new decimal?(ynseLc13);
					OD_XF_XQC_NSSB oD_XF_XQC_NSSB3 = list.Find((OD_XF_XQC_NSSB o) => o.LC == 14);
					oD_XF_XQC_NSSB3.YNSE = new decimal?(ynseLc14);
					BLLInstance.CreateOD_XF_XQC_NSSB().DeleteAddTran(oD_BB_BSY.BXH, list);
				}
				else
				{
					Log.Error(initXfsNew.Value);
				}
				// Returned whether or not the form was written; on failure the caller receives the
				// service's own error Value.
				result = initXfsNew;
			}
			catch (Exception ex)
			{
				Log.Error(ex);
				result = new FxResult
				{
					Flag = false,
					Value = ex.Message
				};
			}
			return result;
		}
	}
}
