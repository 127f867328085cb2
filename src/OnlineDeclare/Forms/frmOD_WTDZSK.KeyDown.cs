/*
 * Fills one row of the spreadsheet from a tax service when Enter is pressed in the name column of
 * a data row. The typed code is placed into an XML template read from the application's startup
 * folder and sent through FxSoap.RunSbNew. The reply is read both by tag name and by fixed path.
 * Codes that start with 91 take one query. All other codes take a second query, and when that
 * finds no record, a modal dialog collects a name and a third request may register the person. All
 * three paths use the country list from the business layer and the same ID-type label table, and
 * they write to the same cells: the Tag of column 0 and the text of columns 1, 4, 5 and 6.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using Microsoft.VisualBasic;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
	/// <summary>
	/// 委托登记申请信息
	/// </summary>
	public partial class frmOD_WTDZSK : Form,IFormState,IOD_SB_DeclareState
	{
		/// <summary>
		/// This handles Enter on the delegated-registration sheet. The taxpayer code in column 0
		/// selects an enterprise or individual query, and the result fills the name (column 1),
		/// country (column 4), ID type (column 5) and ID number (column 6). The registration
		/// sequence number is stored in the Tag of column 0. Any exception after the row checks is
		/// caught and discarded, so a failed step simply stops filling the row.
		/// </summary>
		private void KeyDown(object sender, DialogKeyEventArgs e)
		{
			// DialogKeyEventArgs may arrive as null, and only a bare Return is handled. Because
			// KeyData includes modifiers, Shift+Enter or Ctrl+Enter does not match.
			if (e != null && e.KeyData == Keys.Return)
			{
                // Every cell write below goes through sheet1, while Row and Col are read again
                // through fpSpread1.ActiveSheet. Nothing between the two reads changes the active
                // sheet, so both refer to the same sheet. Enter on a sheet with any other Tag
                // value falls through every test below and changes nothing, so a new sheet needs
                // its own branch beside this test.
                SheetView sheet1 = fpSpread1.ActiveSheet;

                // The unboxing cast sits outside the try, so every sheet this handler can see must
                // carry an int in its Tag. A null or non-int Tag throws here instead of being
                // caught below. Only the sheet tagged 1502 is handled; on every other sheet Enter
                // does nothing here.
                if ((int)sheet1.Tag == (int)EnumOD_BB_BXX.委托代征税款明细报告表)
				{
					// Row is captured once into a local. Every write below therefore lands in this
					// row, even if a message box or the registration dialog is shown before the
					// writes finish.
					int Row = fpSpread1.ActiveSheet.ActiveRowIndex;
					// Because Col must be 1, the lookup starts from the very cell that a
					// successful reply then overwrites. Column 1 receives the name from the query
					// reply, or the name typed in the registration dialog, so any text the user
					// typed there is replaced.
					int Col = fpSpread1.ActiveSheet.ActiveColumnIndex;
                    // Rows 0 to 3 are never looked up, so data rows start at index 4. The lookup
                    // runs only when the active cell is in column 1 of such a row. The code itself
                    // is always read from column 0 of the same row.
                    if ((Row >= 4) && Row <= (sheet1.RowCount - 1) && (Col == 1))
					{
						// Substring(0, 2) runs on the code before either branch is chosen. A
						// one-character code makes it throw ArgumentOutOfRangeException, and the
						// empty catch ends the handler before any cell is written, so such input
						// has no visible effect. Any other exception in this block is swallowed
						// the same way with no message to the user, including the
						// FileNotFoundException that XmlDocument.Load throws for a missing
						// template.
						try
						{
							//纳税人识别号
							
                            string nsrsbh = sheet1.Cells[Row, 0].Text.Trim();
                            // Text is trimmed before the test, so a cell holding only spaces
                            // counts as empty and triggers no lookup.
                            if (nsrsbh != "" && nsrsbh != null)
							{
                            
								
								//前两位为91的按单位查询委托信息，其余按自然人查询
								if (nsrsbh.Substring(0,2).ToString() == "91")
								{
								//开始日期
							   sheet1.Cells[Row, 11].Value= DateTime.Now.AddDays(-1);
							   //结束日期   
							   sheet1.Cells[Row, 12].Value= DateTime.Now.AddDays(-1);
							   //委托代理的行业
							   sheet1.Cells[Row, 7].CellType = cbcthydm;
							   //对于非个体工商户的业户委托时是否选择具体的税种
							   sheet1.Cells[Row, 8].CellType = cbctzsxm;
							   //委托人选择的具体税种
							   sheet1.Cells[Row, 9].CellType = cbctzspm;
							    //获取委托登记相关信息
								XmlDocument doc = new XmlDocument();
								// By this point, columns 11 and 12 already hold yesterday's date
								// with the current time of day (DateTime.Now minus one day).
								// Columns 7 to 9 have already been given the cell types held in
								// cbcthydm, cbctzsxm and cbctzspm. These writes stay even if
								// loading the template, calling the service or parsing the reply
								// fails below.
								String djxh = "";
								// gjdq is a local that starts empty on each Enter, so a country
								// matched on an earlier lookup never carries over. Only the text
								// already in column 4 persists between lookups.
								String gjdq = "";
								// zjlx keeps the ID type code exactly as the reply spells it. The
								// label tests compare it without trimming, so a reply such as "201
								// " with a trailing space matches none of them.
								String zjlx = "";
								// nsrsbh1 receives the ID number from fddbrsfzjhm, not the
								// taxpayer code.
								String nsrsbh1 = "";
								
								//获取xml文件
								doc.Load(System.IO.Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\bdzdjxh.xml"));
								// InnerXml serialises the whole loaded template, including its XML
								// declaration, into one string, and ToString returns that same
								// string. The placeholder is then replaced as text, so the
								// template file must contain ---nsrsbh--- spelled exactly, with
								// the same case and hyphens. If it does not, the request is sent
								// with no taxpayer code in it.
								string parameter = doc.InnerXml.ToString();
								// The template holds the placeholder ---nsrsbh---, and the trimmed
								// code is put into the XML text as is. Every occurrence of the
								// placeholder in the template is replaced.
								parameter = parameter.Replace("---nsrsbh---", nsrsbh);

								// The enterprise branch uses the service ID SB_WTDZSBH_qy; the
								// individual branch below uses SB_WTDZSBH_zrr with a different
								// template. Each template must match its own service.
								FxResult fr2 = new FxSoap().RunSbNew(FxServiceID.SB_WTDZSBH_qy,parameter,EnumMonthSeasonYear.Month);
								// A false Flag means the call returned no usable result, not that
								// the XML was checked. The response text is parsed only when Flag
								// is true, and an unparsable Value throws into the catch below.
								if (fr2.Flag == true)
								{
								        // The reply is parsed into its own document, so doc keeps
								        // the request template and doc2 is the only source of the
								        // values read below in this branch.
								        XmlDocument doc2 = new XmlDocument();
									    // Setting InnerXml parses the whole reply at once, but the
									    // reads that follow update the row one cell at a time. If
									    // one read throws, the cells written before it keep their
									    // new values and the rest keep their old ones. For
									    // example, if reading nsrmc fails, nothing in the row
									    // changes. If the country loop throws, the name and the
									    // Tag have already been replaced.
									    doc2.InnerXml = fr2.Value;
									    
									    //获取登记序号
										XmlNodeList xnl = doc2.GetElementsByTagName("djxh");
								     	//纳税人名称								

                                        sheet1.Cells[Row, 1].Text = XmlOpr.GetNodeByPath(doc2, "taxML/wtdzdjGrid/wtdzdjGridlb/nsrmc").InnerText;

                                        // Only the first djxh element in the response is used. If
                                        // the response has none, the Tag of column 0 keeps
                                        // whatever an earlier lookup on this row stored.
                                        if (xnl[0] != null)
                                        {
                                            // The element's whole InnerText is taken, which joins
                                            // the text of any child nodes. The registration reply
                                            // near the end of the method reads djxh from the
                                            // element's first child node instead.
                                            djxh = xnl[0].InnerText;
                                            // The registration sequence number goes into the Tag
                                            // of the code cell, not into its text, so the code the
                                            // user typed stays visible while the number travels
                                            // with the row.
                                            sheet1.Cells[Row, 0].Tag = djxh;
                                        }
										
										//获取国籍地区							
										XmlNodeList country = doc2.GetElementsByTagName("gjdqmc");
										// country is an empty list when the reply has no gjdqmc
										// element. The loop is then skipped and column 4 is not
										// cleared, so it keeps the country from whichever lookup
										// last filled this row.
										if (country[0] != null)
										{
											// This reply gives the country as a name, not a code.
											// That name must equal one of the list's full or short
											// names character for character, with no trimming and
											// no case folding, or column 4 is left unchanged.
											gjdq = country[0].InnerText;
										    // The full country list is loaded again from the
										    // business layer on every Enter. The new List created
										    // here is replaced straight away by the returned list.
										    List<OD_BB_DM_Country> listCountry =new List<OD_BB_DM_Country>();
											// If GetModelListAll returns null, reading Count in
											// the loop throws. The catch then ends the handler
											// after the name and the Tag have already been
											// written.
											listCountry = BLLInstance.CreateOD_BB_DM_Country().GetModelListAll();
											// Each entry's gjmc is converted with ToString before
											// the comparison, and its gjjc is converted when gjmc
											// does not match. An entry with a null gjmc, or with a
											// null gjjc and a non-matching gjmc, throws
											// NullReferenceException. That ends the scan and,
											// through the empty catch, also skips the ID type and
											// number.
											for (int i = 0; i < listCountry.Count; i++)
											{
												// The loop has no break, and gjdq is overwritten
												// with "name|code" on a match. Later entries are
												// therefore compared with the composite string, not
												// the name from the response. For example, a
												// response of "X" that matches entry 3 turns gjdq
												// into "X|code of entry 3", and entry 7 named "X" no
												// longer matches. A match is accepted on either the
												// full name (gjmc) or the short name (gjjc), but
												// column 4 always receives the full name.
												if (listCountry[i].gjmc.ToString().Equals(gjdq)||(listCountry[i].gjjc.ToString().Equals(gjdq)))
												{
    										         // The composite is built from the list entry rather
    										         // than from the reply. It therefore always carries
    										         // the list's full name and code, even when the match
    										         // was made on the short name.
    										         gjdq = listCountry[i].gjmc.ToString()+ "|" + listCountry[i].gjdm.ToString();
													 // Column 4 is written once for each matching entry,
													 // so when two entries match, the text of the later
													 // one in list order remains.
													 sheet1.Cells[Row, 4].Text = listCountry[i].gjmc.ToString();
												
												}
											}
										}
									
										
										// GetElementsByTagName searches the whole reply for these
										// names at any depth. When none exist, it returns an empty
										// list, not null. Indexing [0] on an empty XmlNodeList
										// yields null, and the checks below rely on that.
										XmlNodeList nodelistZJLX = doc2.GetElementsByTagName("fddbrsfzjlxdm");
										// Only the first element of each name in document order is
										// used. A reply that holds several records therefore shows
										// the first type found and the first number found,
										// whichever records they come from.
										XmlNodeList nodelistZJHM = doc2.GetElementsByTagName("fddbrsfzjhm");
										
										// The ID number is read before the type, because each type
										// branch below writes it into column 6 together with the
										// label. If the number element is missing, column 6 is
										// written with an empty string for any recognised type.
										if (nodelistZJHM[0] != null)
										{						       	
										 
										    // The number is copied as is, with no trimming or
										    // format check. Whichever label branch matches then
										    // puts it into column 6.
										    nsrsbh1 = nodelistZJHM[0].InnerText;
										 
										}
										
									    // When the reply has no fddbrsfzjlxdm element, the whole
									    // label table is skipped. Columns 5 and 6 then keep their
									    // earlier contents, even if an ID number was found just
									    // above.
									    if (nodelistZJLX[0] != null)
								        {						       	
									       // The same code-to-label table appears again,
									       // unchanged, for the individual query and for the
									       // registration reply further down. A label added or
									       // corrected here must be changed in all three copies,
									       // or the same code will show different text depending
									       // on which path filled the row.
									       zjlx = nodelistZJLX[0].InnerText; 
									       // Column 5 shows the type code, a space and a fixed
									       // label, for example "102 营业执照". A code that is not in
									       // this list leaves columns 5 and 6 unchanged, so values
									       // from an earlier lookup on this row stay. Some codes,
									       // such as 201, are tested more than once; each hit
									       // writes the same text, so the result does not change.
									       if(zjlx=="100")
									       {
									       // For example, a reply with type 100 and number N
									       // leaves "100 单位" in column 5 and N in column 6. The
									       // code stays at the front of the text, before the first
									       // space, so it can be recovered from the cell by
									       // splitting at that space.
									       sheet1.Cells[Row, 5].Text = zjlx +" 单位";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       // Each test is a separate if with no else, so every
									       // comparison runs even after a match. A value is only
									       // affected by the blocks that test that same value.
									       // Supporting a new code therefore means adding one more
									       // block that writes both columns.
									       if(zjlx=="101")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 组织机构代码证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="102")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 营业执照";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="103")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 税务登记证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="199")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 其他单位证件";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="200")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 个人";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="201")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 居民身份证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="201")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 居民身份证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="202")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 军官证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="201")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 居民身份证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="203")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 武警警官证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="201")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 居民身份证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="204")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 士兵证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="205")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 军队离退休干部证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="206")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 残疾人证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="207")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 残疾军人证（1-8级）";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="208")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 外国护照";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="209")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 港澳同胞回乡证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="210")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 港澳居民来往内地通行证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="211")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 台胞证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="212")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 中华人民共和国往来港澳通行证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="213")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 台湾居民来往大陆通行证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="214")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 大陆居民往来台湾通行证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="215")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 外国人居留证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="216")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 外交官证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="217")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 使（领事）馆证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="218")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 海员证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="219")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 香港永久性居民身份证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="220")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 台湾身份证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="221")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 澳门特别行政区永久性居民身份证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="222")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 外国人身份证件";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="223")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 高校毕业生自主创业证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="224")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 就业失业登记证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="225")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 退休证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
											                         }
									       if(zjlx=="226")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 离休证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="227")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 中国护照";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="228")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 城镇退役士兵自谋职业证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="229")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 随军家属身份证明";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="230")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 中国人民解放军军官转业证书";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="231")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 中国人民解放军义务兵退出现役证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="232")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 中国人民解放军士官退出现役证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="233")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 外国人永久居留身份证（外国人永久居留证）";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="234")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 就业创业证";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="235")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 香港特别行政区护照";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="236")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 澳门特别行政区护照";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       // Besides the codes up to 236, only 291 and 299 are
									       // tested. Any code from 237 to 290, or from 292 to 298,
									       // matches nothing and leaves columns 5 and 6 untouched.
									       if(zjlx=="291")
									       {
									       sheet1.Cells[Row, 5].Text = zjlx +" 医学出生证明";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }
									       if(zjlx=="299")
									       {
									       // 299 is the last test. An empty type string, or any
									       // code outside the 44 distinct values listed here,
									       // falls through all 47 tests without writing anything.
									       sheet1.Cells[Row, 5].Text = zjlx +" 其他个人证件";
											                         sheet1.Cells[Row, 6].Text = nsrsbh1;
									       }

								        }
									}
							        else
							      {
							         // On failure only columns 4 to 6 are cleared. The name in
							         // column 1 and the djxh in the Tag of column 0 keep any
							         // earlier values, and the dates and cell types set above
							         // stay.
							         MessageEx.ShowWarnMsg(sheet1.SheetName+"未获取到"+nsrsbh+"的委托信息，请确认"+nsrsbh+"是否具有委托资格");
							          // These clears run only when the enterprise query returns a
							          // false Flag. A reply with a true Flag that merely lacks
							          // some elements never reaches this point and clears nothing.
							          // The columns are cleared after the warning call returns.
							          sheet1.Cells[Row, 4].Text = "";
									  sheet1.Cells[Row, 5].Text = "";
									  sheet1.Cells[Row, 6].Text = "";	
							      }
								}
								else//非91开头按自然人查询
								{
								
								//开始日期
							   sheet1.Cells[Row, 11].Value= DateTime.Now.AddDays(-1);
							   //结束日期   
							   sheet1.Cells[Row, 12].Value= DateTime.Now.AddDays(-1);
							   //委托代理的行业
							   sheet1.Cells[Row, 7].CellType = cbcthydm;
							   //对于非个体工商户的业户委托时是否选择具体的税种
							   sheet1.Cells[Row, 8].CellType = cbctzsxm;
							   //委托人选择的具体税种
							   sheet1.Cells[Row, 9].CellType = cbctzspm;
							    //获取自然人登记相关信息
								XmlDocument doc = new XmlDocument();
								// gjdm holds the code taken from the response, and gjdq holds the
								// "name|code" result of the country lookup.
								String djxh = "";
								// gjdm is compared with the list's gjdm values by exact string
								// equality. A code from the reply with different padding, such as
								// a leading space, finds no entry.
								String gjdm = "";
								String gjdq = "";
								String zjlx = "";
								// nsrsbh2 serves both the query result here and the registration
								// reply further down. Only one of the two sets it during a single
								// Enter, because the registration path runs only when the query
								// found no record.
								String nsrsbh2 = "";
								
								//获取xml文件
								doc.Load(System.IO.Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\cxzrrdjxx.xml"));
								// This branch loads a different template, cxzrrdjxx.xml, from the
								// same folder under Application.StartupPath. A missing file throws
								// from Load, and the empty catch then leaves the row with only the
								// dates and cell types already written.
								string parameter = doc.InnerXml.ToString();
								// Replace returns a new string, so the result must be assigned
								// back as it is here. doc itself is not changed and is not used
								// again.
								parameter = parameter.Replace("---nsrsbh---", nsrsbh);
								
	                           // The template in cxzrrdjxx.xml uses the same ---nsrsbh---
	                           // placeholder as the enterprise template, and the typed code is
	                           // inserted as is.
	                           FxResult fr2 = new FxSoap().RunSbNew(FxServiceID.SB_WTDZSBH_zrr, parameter, EnumMonthSeasonYear.Month);
								// Flag true with an empty grid leads to the registration dialog
								// below. Flag false shows nothing, and the row keeps only the
								// dates and cell types.
								if (fr2.Flag == true)
								{
								        XmlDocument doc2 = new XmlDocument();
	                                    doc2.InnerXml = fr2.Value;


                                        //获取委托人姓名、登记序号和国籍
                                        XmlNodeList xnl = doc2.GetElementsByTagName("zrrxxgrid");
                                        // A missing grid, an empty node list, or a grid with empty
                                        // text all count as "not registered" and open the
                                        // registration dialog. A grid that has text but lacks one
                                        // of the zrrxxlb paths below throws into the catch
                                        // instead.
                                        if (xnl != null && xnl.Count != 0 && xnl[0].InnerText != "")
                                        {
                                            // Item(0) returns the same node that xnl[0] returned
                                            // in the check above: the first zrrxxgrid element in
                                            // document order.
                                            XmlNode xn = xnl.Item(0);

                                            // Every path below is read relative to the first grid
                                            // node only. If there are several records, the rest
                                            // are ignored.
                                            djxh = XmlOpr.GetNodeByPath(xn, "zrrxxlb/djxh").InnerText;
                                            // The Tag is written before the name. If reading the
                                            // xm path then fails, the new sequence number sits
                                            // beside the old name in column 1.
                                            sheet1.Cells[Row, 0].Tag = djxh;

                                            //纳税人名称								
                                            sheet1.Cells[Row, 1].Text = XmlOpr.GetNodeByPath(xn, "zrrxxlb/xm").InnerText;

                                            //获取国籍地区							
                                            gjdm = XmlOpr.GetNodeByPath(xn, "zrrxxlb/gjDm").InnerText;

                                            // This branch fetches the country list on its own, so
                                            // each Enter on an individual row makes its own call
                                            // to the business layer.
                                            List<OD_BB_DM_Country> listCountry = new List<OD_BB_DM_Country>();
                                            listCountry = BLLInstance.CreateOD_BB_DM_Country().GetModelListAll();
                                            // Only gjdm is converted with ToString in this
                                            // comparison. An entry with a null gjdm throws
                                            // NullReferenceException, and the catch then skips the
                                            // ID type and number.
                                            for (int i = 0; i < listCountry.Count; i++)
                                            {
                                                // Unlike the enterprise branch, the match here is on
                                                // the country code (gjDm), not on the name. Column 4
                                                // receives the full name of the last entry with that
                                                // code. If no entry matches, column 4 keeps its
                                                // earlier value.
                                                if (listCountry[i].gjdm.ToString().Equals(gjdm))
                                                {
                                                    gjdq = listCountry[i].gjmc.ToString() + "|" + listCountry[i].gjdm.ToString();
                                                    sheet1.Cells[Row, 4].Text = listCountry[i].gjmc.ToString();
                                                }
                                            }


                                            // In this response the ID number and type sit in zjhm
                                            // and sfzjlxdm under zrrxxlb. The enterprise response
                                            // uses fddbrsfzjhm and fddbrsfzjlxdm, and the
                                            // registration response uses sfzjhm and sfzjlx_dm. The
                                            // tag names are not interchangeable.
                                            nsrsbh2 = XmlOpr.GetNodeByPath(xn, "zrrxxlb/zjhm").InnerText;
                                            // Both the number and the type are read by path before
                                            // any label test. If either read fails, the catch is
                                            // reached and neither column 5 nor column 6 changes.
                                            // The enterprise branch instead uses null checks and
                                            // goes on without the missing element.
                                            zjlx = XmlOpr.GetNodeByPath(xn, "zrrxxlb/sfzjlxdm").InnerText;
                                            // This follows the same mapping and rules as the
                                            // enterprise branch. An unlisted code leaves columns 5
                                            // and 6 as they were.
                                            if (zjlx == "100")
                                            {
                                                // A type that is in the reply but not in this table
                                                // leaves columns 5 and 6 with the previous lookup's
                                                // values, while columns 0 and 1 already show the new
                                                // person. The row can then mix data from two
                                                // lookups.
                                                sheet1.Cells[Row, 5].Text = zjlx + " 单位";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "101")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 组织机构代码证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "102")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 营业执照";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "103")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 税务登记证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "199")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 其他单位证件";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "200")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 个人";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "201")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 居民身份证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "201")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 居民身份证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "202")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 军官证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "201")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 居民身份证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "203")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 武警警官证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "201")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 居民身份证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "204")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 士兵证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "205")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 军队离退休干部证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "206")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 残疾人证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "207")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 残疾军人证（1-8级）";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "208")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 外国护照";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "209")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 港澳同胞回乡证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "210")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 港澳居民来往内地通行证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "211")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 台胞证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "212")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 中华人民共和国往来港澳通行证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "213")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 台湾居民来往大陆通行证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "214")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 大陆居民往来台湾通行证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "215")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 外国人居留证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "216")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 外交官证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "217")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 使（领事）馆证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "218")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 海员证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "219")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 香港永久性居民身份证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "220")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 台湾身份证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "221")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 澳门特别行政区永久性居民身份证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "222")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 外国人身份证件";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "223")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 高校毕业生自主创业证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "224")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 就业失业登记证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "225")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 退休证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "226")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 离休证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "227")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 中国护照";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "228")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 城镇退役士兵自谋职业证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "229")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 随军家属身份证明";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "230")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 中国人民解放军军官转业证书";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "231")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 中国人民解放军义务兵退出现役证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "232")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 中国人民解放军士官退出现役证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "233")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 外国人永久居留身份证（外国人永久居留证）";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "234")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 就业创业证";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "235")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 香港特别行政区护照";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "236")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 澳门特别行政区护照";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            // As in the enterprise copy, 291 and 299 are the only
                                            // codes above 236 that are tested.
                                            if (zjlx == "291")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 医学出生证明";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                            if (zjlx == "299")
                                            {
                                                sheet1.Cells[Row, 5].Text = zjlx + " 其他个人证件";
                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                            }
                                        }
                                        else //没有查到的情况 填写信息
                                        {
									        // The dialog is modal, so the code below runs only
									        // after it closes. Its DialogResult is not checked, so
									        // closing it by any means continues to registration
									        // unless Gb is "1".
									        frmOD_Compzrrdj win=new frmOD_Compzrrdj();
									        // The typed taxpayer code is passed in as the dialog's
									        // XmlStr.
									        win.XmlStr = nsrsbh;
									        // XM and Gb are read only after ShowDialog returns, so
									        // the dialog must have set them by the time it closes.
									        // XM is read first, so a null XM ends the handler even
									        // when Gb is "1".
									        win.ShowDialog();
									        // XM must not be null when the dialog closes, because
									        // ToString is called on it directly. A null value
									        // throws into the empty catch and nothing is
									        // registered.
									        String xm = win.XM.ToString();
									        //获取xml文件
                                            XmlDocument xmlDoc = new XmlDocument();
									        // The registration template, zrrdj.xml, is loaded only
									        // after the dialog has closed. A missing file
									        // therefore throws after the user has already filled
									        // in the dialog, and the empty catch shows nothing.
									        xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\zrrdj.xml"));
									        // The two placeholders are replaced one after the
									        // other on the same string, first ---sfzjhm--- and
									        // then ---xm---. Each Replace changes every occurrence
									        // in the template.
									        string xmlpar = xmlDoc.InnerXml.ToString();
									        // For an individual, the typed taxpayer code is used
									        // as the ID number in the registration request. The
									        // name entered in the dialog replaces ---xm--- as is.
									        xmlpar = xmlpar.Replace("---sfzjhm---", nsrsbh);
									        // xm is inserted as typed, with no trimming, so any
									        // leading or trailing spaces reach the request and,
									        // later, column 1. If Gb is null, the ToString call in
									        // the next test throws and no request is sent.
									        xmlpar = xmlpar.Replace("---xm---",xm);
									        // When Gb is "1", no registration request is sent. The
									        // row then keeps only the dates and cell types set
									        // above, with no djxh, name or country.
									        if(win.Gb.ToString()!="1")
									        {
										        // This service is addressed by a literal ID string
										        // instead of an FxServiceID member, so renaming
										        // members of FxServiceID does not affect this call.
										        FxResult fr3 = new FxSoap().RunSbNew("SJJZ.DJ.BCZRRGJXXJJDJFW.Commom", xmlpar, EnumMonthSeasonYear.Month);
								                if (fr3.Flag == true)
								                {
								                        XmlDocument doc3 = new XmlDocument();
									                    // The reply is parsed only after Flag is true. If
									                    // Value is not well-formed XML, the setter throws.
									                    // The catch then leaves the row without the new
									                    // sequence number, even though the registration
									                    // request has already been sent.
									                    doc3.InnerXml = fr3.Value;
									                    
									                    //获取登记序号
										                XmlNodeList xnl3 = doc3.GetElementsByTagName("djxh");
                                                        // The response must contain a djxh element, and that
                                                        // element must have a child node. The sequence
                                                        // number is read from that first child, not from the
                                                        // element's own InnerText. A missing element or
                                                        // child throws into the catch, and nothing is
                                                        // written to the row.
                                                        XmlNode xn3 = xnl3.Item(0);
                                                        string xh= xn3.ChildNodes.Item(0).InnerText;
                                                        // This overwrites any sequence number that a
                                                        // previous lookup stored on the row.
                                                        sheet1.Cells[Row, 0].Tag = xh;
                                                        // The name shown is the one typed in the dialog, not
                                                        // a value echoed by the service.
                                                        sheet1.Cells[Row, 1].Text = xm;
                                                        // A newly registered individual is always given the
                                                        // People's Republic as nationality. The lookup below
                                                        // then resolves this name, by full or short name, to
                                                        // the list entry shown in column 4.
                                                        gjdq = "中华人民共和国";

                                                        // listCountry is declared again because the query
                                                        // branch's list is out of scope inside this else
                                                        // block. This path therefore makes its own call to
                                                        // the business layer.
                                                        List<OD_BB_DM_Country> listCountry = new List<OD_BB_DM_Country>();
                                                        listCountry = BLLInstance.CreateOD_BB_DM_Country().GetModelListAll();
                                                        // gjdq starts as a fixed name and, after the first
                                                        // match, becomes "name|code", so later entries with
                                                        // the same full or short name no longer match. If
                                                        // the list holds that name once, column 4 receives
                                                        // exactly one write.
                                                        for (int i = 0; i < listCountry.Count; i++)
                                                        {
                                                            // An entry with a null gjmc, or with a null gjjc and
                                                            // a non-matching gjmc, throws NullReferenceException
                                                            // when ToString is called. The catch then skips the
                                                            // ID type and number, although the Tag and the name
                                                            // are already set.
                                                            if (listCountry[i].gjmc.ToString().Equals(gjdq) || (listCountry[i].gjjc.ToString().Equals(gjdq)))
                                                            {
                                                                gjdq = listCountry[i].gjmc.ToString() + "|" + listCountry[i].gjdm.ToString();
                                                                // Column 4 receives the full name of the matching
                                                                // entry even though the search used a fixed name. If
                                                                // the list has no such entry, column 4 keeps its
                                                                // earlier value.
                                                                sheet1.Cells[Row, 4].Text = listCountry[i].gjmc.ToString();

                                                            }
                                                        }


                                                        // The registration response uses sfzjlx_dm and
                                                        // sfzjhm, so the tags differ from those of the query
                                                        // responses above.
                                                        XmlNodeList nodelistZJLX = doc3.GetElementsByTagName("sfzjlx_dm");
                                                        // Unlike the individual query, these reads use tag
                                                        // lists with null checks. A registration reply that
                                                        // lacks either element leaves the row as it is,
                                                        // instead of ending in the catch.
                                                        XmlNodeList nodelistZJHM = doc3.GetElementsByTagName("sfzjhm");

                                                        // If the response has no ID number, nsrsbh2 keeps
                                                        // its initial empty string, and column 6 is written
                                                        // empty for any recognised type.
                                                        if (nodelistZJHM[0] != null)
                                                        {

                                                            nsrsbh2 = nodelistZJHM[0].InnerText;

                                                        }

                                                        if (nodelistZJLX[0] != null)
                                                        {
                                                            // The type code is taken as is. A code outside the
                                                            // table leaves columns 5 and 6 unchanged, while
                                                            // columns 0 and 1, and column 4 if the country
                                                            // matched, already describe the newly registered
                                                            // person.
                                                            zjlx = nodelistZJLX[0].InnerText;
                                                            // This is the same code-to-label mapping as above.
                                                            // Only listed codes write columns 5 and 6.
                                                            if (zjlx == "100")
                                                            {
                                                                // For example, a reply with sfzjlx_dm 201 and sfzjhm
                                                                // N ends with "201 居民身份证" in column 5 and N in
                                                                // column 6. Each of the four tests for 201 writes
                                                                // these same values.
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 单位";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "101")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 组织机构代码证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "102")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 营业执照";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "103")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 税务登记证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "199")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 其他单位证件";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "200")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 个人";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "201")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 居民身份证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "201")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 居民身份证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "202")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 军官证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "201")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 居民身份证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "203")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 武警警官证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "201")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 居民身份证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "204")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 士兵证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "205")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 军队离退休干部证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "206")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 残疾人证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "207")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 残疾军人证（1-8级）";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "208")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 外国护照";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "209")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 港澳同胞回乡证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "210")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 港澳居民来往内地通行证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "211")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 台胞证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "212")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 中华人民共和国往来港澳通行证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "213")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 台湾居民来往大陆通行证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "214")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 大陆居民往来台湾通行证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "215")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 外国人居留证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "216")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 外交官证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "217")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 使（领事）馆证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "218")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 海员证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "219")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 香港永久性居民身份证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "220")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 台湾身份证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "221")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 澳门特别行政区永久性居民身份证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "222")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 外国人身份证件";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "223")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 高校毕业生自主创业证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "224")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 就业失业登记证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "225")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 退休证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "226")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 离休证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "227")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 中国护照";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "228")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 城镇退役士兵自谋职业证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "229")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 随军家属身份证明";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "230")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 中国人民解放军军官转业证书";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "231")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 中国人民解放军义务兵退出现役证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "232")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 中国人民解放军士官退出现役证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "233")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 外国人永久居留身份证（外国人永久居留证）";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "234")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 就业创业证";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "235")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 香港特别行政区护照";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "236")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 澳门特别行政区护照";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "291")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 医学出生证明";
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }
                                                            if (zjlx == "299")
                                                            {
                                                                sheet1.Cells[Row, 5].Text = zjlx + " 其他个人证件";
                                                                // This closes the third copy of the table. After it,
                                                                // the registration path writes nothing more to the
                                                                // row.
                                                                sheet1.Cells[Row, 6].Text = nsrsbh2;
                                                            }

								                        }
									                }
								                else
								                {
								                    // The service's reply text is shown as the warning.
								                    // Return leaves the handler, but the dates, cell
								                    // types and any earlier name or Tag on the row stay
								                    // as they were.
								                    MessageEx.ShowWarnMsg(fr3.Value);
								                    // return leaves KeyDown from inside the try, and
								                    // nothing else runs because there is no finally.
								                    // Columns 4 to 6 are not cleared here, unlike on the
								                    // enterprise branch's failure path.
								                    return;
								                }
									        }
                                        }
								}
								}
							}
							
						}
						catch (Exception)
						{
						}
					}
				}
			}
		}
    }
}
