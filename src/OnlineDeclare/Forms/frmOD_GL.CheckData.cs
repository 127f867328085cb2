/*
 * Validates the sheet the user is about to save and returns false at the first broken rule, after
 * a message box names the item. The sheet's integer Tag selects which block of rules runs. Sheets
 * that pass every rule return true, and so do tags that match no case. Rules read cell Text, cell
 * Value, or a decimal obtained through OD_DataConvert. Some section boundaries come from
 * row-locating helpers of the same form, such as GetG000000_200rowStartLJ. A few rules only warn
 * and let validation go on, and some checks run only while tsbFormula is checked.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
	public partial class frmOD_GL : System.Windows.Forms.Form, Pelbevio.eTax.Common.Interface.IFormState, Pelbevio.eTax.OnlineDeclare.ClassLib.IOD_SB_DeclareState
	{
		//检查数据合法性,返回True，表示成功
		private bool CheckData(FarPoint.Win.Spread.SheetView sv)
		{
			string mbCZ;
			System.DateTime mbCZRQ;
			System.DateTime mbDQRQ;
			System.DateTime mbSF;
			// Tag must hold a boxed int or the unboxing cast throws. A sheet tagged 8001 gets a
			// period check before the switch: the date in cell (3,3) opens a window that runs to
			// 31 December of that same year, and the date in cell (3,6) must fall inside it.
			if (((int)sv.Tag) == 8001)
			{
				// DateTime.Parse throws FormatException on text it cannot read, and that exception
				// propagates out of this method.
				mbCZ = DateTime.Parse(sv.Cells[3, 3].Text).ToString("yyyy");
				// Only the four-digit year of the start date is kept, so appending -12-31 yields
				// the last day of the start date's own year.
				mbCZ = mbCZ + "-12-31";
				mbCZRQ = DateTime.Parse(sv.Cells[3, 3].Text);
				mbDQRQ = DateTime.Parse(mbCZ);
				mbSF = DateTime.Parse(sv.Cells[3, 6].Text);
				// Both bounds are inclusive. A period date equal to the start date, or equal to 31
				// December of that year, passes; a date in January of the next year fails.
				if (mbSF > mbDQRQ || mbSF < mbCZRQ)
				{
					MessageEx.ShowOkMsg("系统提示", "税期填写非法，请您检查");
					return false;
				}
			}
			
			int I;
			int iNumGongGu;
			int iNumGjgfry;
			int iNumQyrymc;
			int gasdg;
			int iNumSxhljljfq;
			int iNumFxjjAndGjjlAndGgpcgAndRzshjg;
			int iNumSbxj;
			bool bDialogResult;
			int iNumBudget;
			int iNumCarryPriority;
			int lGnumber;
			// Each case validates one sheet layout and either returns false at the first failed
			// rule or breaks out to the final return true. The locals declared above are shared by
			// all cases and hold different rows or counts in each.
			switch (((int)sv.Tag))
			{
				case 8002: // G000000
				{
					// These helpers return boundary rows for sections 200, 300 and 400. Each
					// section's data rows start two rows below its own boundary and run up to the
					// row before the next boundary. With boundaries 22 and 28, section 200 covers
					// rows 24 to 27, which is 28 - 22 - 2 = 4 rows.
					iNumGongGu = GetG000000_200rowStartLJ();
					iNumGjgfry = GetG000000_300rowStartLJ();
					iNumQyrymc = GetG000000_400rowStartLJ();
					
					// A taxpayer identifier at row 5, column 1 that fails FP_Str_Check.IsFitRule
					// only shows an information message. This check does not return false.
					if (FP_Str_Check.IsFitRule(sv, 5, 1, 1) == false)
					{
						MessageEx.ShowInfoMsg(sv.SheetName + "102纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
					}


					// Choice cells such as (9,1) are tested twice: a null Value fails first, then
					// the Value's text must parse as an int that is not negative. A parse failure
					// is caught and reported the same way as no choice, so any non-numeric Value
					// counts as unselected.
					if (sv.Cells[9, 1].Value == null)
					{
						MessageEx.ShowOkMsg("系统提示", "112独立法人没有选择，请选择！");
						return false;
					}
					
					try
					{
						if (int.Parse(((System.Object)sv.Cells[9, 1].Value).ToString()) < 0)
						{
							MessageEx.ShowOkMsg("系统提示", "112独立法人没有选择，请选择！");
							return false;
						}
					}
					catch
					{
						MessageEx.ShowOkMsg("系统提示", "112独立法人没有选择，请选择！");
						return false;
					}
					
					// The country cells are compared on raw Text. A cell that holds only spaces
					// passes here, while the name fields checked further down are trimmed first.
					if (sv.Cells[4, 4].Text.ToString() == "")
					{
						MessageEx.ShowOkMsg("系统提示", "103注册地址国家（地区）没有填写，请您填写");
						sv.Cells[4, 4].Text = "";
						return false;
					}

					if (sv.Cells[5, 4].Text.ToString() == "")
					{
						MessageEx.ShowOkMsg("系统提示", "104经营地址国家（地区）没有填写，请您填写");
						sv.Cells[5, 4].Text = "";
						return false;
					}
					
					// When the registration (row 4) or business (row 5) address country is exactly
					// 中华人民共和国, that row's province cell in column 6 becomes required. Any other
					// country leaves it optional.
					if (sv.Cells[4, 4].Text.ToString() == "中华人民共和国" & sv.Cells[4, 6].Text.ToString() == "")
					{
						MessageEx.ShowOkMsg("系统提示", "103注册地址国家为“中华人民共和国”，对应省份没有填写，请您填写");
						sv.Cells[4, 6].Text = "";
						return false;
					}
					
					if (sv.Cells[5, 4].Text.ToString() == "中华人民共和国" & sv.Cells[5, 6].Text.ToString() == "")
					{
						MessageEx.ShowOkMsg("系统提示", "104经营地址国家为“中华人民共和国”，对应省份没有填写，请您填写");
						sv.Cells[5, 6].Text = "";
						return false;
					}
					
					// The same country condition also makes the prefecture-city cell in column 8
					// of that row required.
					if (sv.Cells[4, 4].Text.ToString() == "中华人民共和国" & sv.Cells[4, 8].Text.ToString() == "")
					{
						MessageEx.ShowOkMsg("系统提示", "103注册地址国家为“中华人民共和国”，对应地级市没有填写，请您填写");
						sv.Cells[4, 8].Text = "";
						return false;
					}
					
					
					if (sv.Cells[5, 4].Text.ToString() == "中华人民共和国" & sv.Cells[5, 8].Text.ToString() == "")
					{
						MessageEx.ShowOkMsg("系统提示", "104经营地址国家为“中华人民共和国”，对应地级市没有填写，请您填写");
						sv.Cells[5, 8].Text = "";
						return false;
					}

					// Trimming before IsNullOrEmpty makes a whitespace-only entry count as missing
					// for these required text fields.
					if (System.String.IsNullOrEmpty(sv.Cells[4, 1].Text.Trim()))
					{
						MessageEx.ShowOkMsg("系统提示", "101纳税人名称”，不能为空，请您填写");
						return false;
					}

					if (System.String.IsNullOrEmpty(sv.Cells[6, 1].Text.Trim()))
					{
						MessageEx.ShowOkMsg("系统提示", "105经营范围”，不能为空，请您填写");
						return false;
					}

					if (System.String.IsNullOrEmpty(sv.Cells[7, 1].Text.Trim()))
					{
						MessageEx.ShowOkMsg("系统提示", "106主管国税机关”，不能为空，请您填写");
						return false;
					}

					if (System.String.IsNullOrEmpty(sv.Cells[8, 1].Text.Trim()))
					{
						MessageEx.ShowOkMsg("系统提示", "107主管地税机关”，不能为空，请您填写");
						return false;
					}

					if (System.String.IsNullOrEmpty(sv.Cells[7, 8].Text.Trim()))
					{
						MessageEx.ShowOkMsg("系统提示", "110登记注册类型”，不能为空，请您填写");
						return false;
					}

					if (System.String.IsNullOrEmpty(sv.Cells[8, 8].Text.Trim()))
					{
						MessageEx.ShowOkMsg("系统提示", "111所属行业”，不能为空，请您填写");
						return false;
					}

					if (System.String.IsNullOrEmpty(sv.Cells[9, 3].Text.Trim()))
					{
						MessageEx.ShowOkMsg("系统提示", "113法定代表人或负责人”，不能为空，请您填写");
						return false;
					}

					try
					{
						// Column 4 of rows 7 and 8 holds items 108 and 109. The surrounding try
						// matters only if reading Text throws, and in that case the select-prompt
						// wording of the message is shown.
						if (sv.Cells[7, 4].Text.ToString() == "")
						{
							MessageEx.ShowOkMsg("系统提示", "108币种没有选择没有填写，请您填写");
							// This clears the currency cell (7,4) that failed the check.
							sv.Cells[7, 4].Text = "";
							return false;
						}
					}
					catch
					{
						MessageEx.ShowOkMsg("系统提示", "108币种没有选择，请选择！");
						return false;
					}
					
					try
					{
						if (sv.Cells[8, 4].Text.ToString() == "")
						{
							MessageEx.ShowOkMsg("系统提示", "109币种没有选择没有填写，请您填写");
							sv.Cells[8, 4].Text = "";
							return false;
						}
					}
					catch
					{
						MessageEx.ShowOkMsg("系统提示", "109币种没有选择，请选择！");
						return false;
					}


					// Items 114, 116, 120, 123, 124, 125 and 126 follow the same null-then-parse
					// rule as item 112.
					if (sv.Cells[9, 8].Value == null)
					{
						MessageEx.ShowOkMsg("系统提示", "114独立核算没有选择，请选择！");
						return false;
					}
					
					try
					{
						if (int.Parse(((System.Object)sv.Cells[9, 8].Value).ToString()) < 0)
						{
							MessageEx.ShowOkMsg("系统提示", "114独立核算没有选择，请选择！");
							return false;
						}
					}
					catch
					{
						MessageEx.ShowOkMsg("系统提示", "114独立核算没有选择，请选择！");
						return false;
					}
					
					if (sv.Cells[18, 1].Value == null)
					{
						MessageEx.ShowOkMsg("系统提示", "116上市公司没有选择，请选择！");
						return false;
					}
					
					try
					{
						if (int.Parse(((System.Object)sv.Cells[18, 1].Value).ToString()) < 0)
						{
							MessageEx.ShowOkMsg("系统提示", "116上市公司没有选择，请选择！");
							return false;
						}
					}
					catch
					{
						MessageEx.ShowOkMsg("系统提示", "116上市公司没有选择，请选择！");
						return false;
					}
					
					
					// Item 119 at (18,8) only needs a non-null Value. It is not parsed or tested
					// for a negative number.
					if (sv.Cells[18, 8].Value == null)
					{
						MessageEx.ShowOkMsg("系统提示", "119记账本位币没有选择，请选择！");
						return false;
					}
					
					if (sv.Cells[19, 2].Value == null)
					{
						MessageEx.ShowOkMsg("系统提示", "120企业集团最终控股企业没有选择，请选择！");
						return false;
					}
					
					try
					{
						if (int.Parse(((System.Object)sv.Cells[19, 2].Value).ToString()) < 0)
						{
							MessageEx.ShowOkMsg("系统提示", "120企业集团最终控股企业没有选择，请选择！");
							return false;
						}
					}
					catch
					{
						MessageEx.ShowOkMsg("系统提示", "120企业集团最终控股企业没有选择，请选择！");
						return false;
					}
					
					if (sv.Cells[20, 7].Value == null)
					{
						MessageEx.ShowOkMsg("系统提示", "123被指定为国别报告的报送企业没有选择，请选择！");
						return false;
					}
					
					try
					{
						if (int.Parse(((System.Object)sv.Cells[20, 7].Value).ToString()) < 0)
						{
							MessageEx.ShowOkMsg("系统提示", "123被指定为国别报告的报送企业没有选择，请选择！");
							return false;
						}
					}
					catch
					{
						MessageEx.ShowOkMsg("系统提示", "123被指定为国别报告的报送企业没有选择，请选择！");
						return false;
					}

					if (sv.Cells[21, 1].Value == null)
					{
						MessageEx.ShowOkMsg("系统提示", "124本年度准备同期资料没有选择，请选择！");
						return false;
					}
					
					try
					{
						if (int.Parse(((System.Object)sv.Cells[21, 1].Value).ToString()) < 0)
						{
							MessageEx.ShowOkMsg("系统提示", "124本年度准备同期资料没有选择，请选择！");
							return false;
						}
					}
					catch
					{
						MessageEx.ShowOkMsg("系统提示", "124本年度准备同期资料没有选择，请选择！");
						return false;
					}
					
					if (sv.Cells[21, 5].Value == null)
					{
						MessageEx.ShowOkMsg("系统提示", "125执行预约定价安排没有选择，请选择！");
						return false;
					}
					
					
					try
					{
						if (int.Parse(((System.Object)sv.Cells[21, 5].Value).ToString()) < 0)
						{
							MessageEx.ShowOkMsg("系统提示", "125执行预约定价安排没有选择，请选择！");
							return false;
						}
					}
					catch
					{
						MessageEx.ShowOkMsg("系统提示", "125执行预约定价安排没有选择，请选择！");
						return false;
					}

					if (sv.Cells[21, 7].Value == null)
					{
						MessageEx.ShowOkMsg("系统提示", "126签订或者执行成本分摊协议没有选择，请选择！");
						return false;
					}
					try
					{
						if (int.Parse(((System.Object)sv.Cells[21, 7].Value).ToString()) < 0)
						{
							MessageEx.ShowOkMsg("系统提示", "126签订或者执行成本分摊协议没有选择，请选择！");
							return false;
						}
					}
					catch
					{
						MessageEx.ShowOkMsg("系统提示", "126签订或者执行成本分摊协议没有选择，请选择！");
						return false;
					}
					
					//115适用的会计准则或会计制度部分有选择项
					int mMark = 0;
					
					// Item 115 is spread over cells (10,2), (11,1), (12,1), (13,2) and (14,1)
					// through (17,1). One of them holding a parseable non-negative int is enough
					// to set mMark. Null or non-numeric cells throw inside each try and are
					// skipped without failing the check.
					try
					{
						if (int.Parse(((System.Object)sv.Cells[10, 2].Value).ToString()) >= 0)
						{
							mMark = 1;
						}
					}
					catch
					{
						
					}
					
					try
					{
						if (int.Parse(((System.Object)sv.Cells[11, 1].Value).ToString()) >= 0)
						{
							mMark = 1;
						}
					}
					catch
					{
						
					}
					
					try
					{
						if (int.Parse(((System.Object)sv.Cells[12, 1].Value).ToString()) >= 0)
						{
							mMark = 1;
						}
					}
					catch
					{
						
					}
					
					
					try
					{
						if (int.Parse(((System.Object)sv.Cells[13, 2].Value).ToString()) >= 0)
						{
							mMark = 1;
						}
					}
					catch
					{
						
					}
					
					try
					{
						if (int.Parse(((System.Object)sv.Cells[14, 1].Value).ToString()) >= 0)
						{
							mMark = 1;
						}
					}
					catch
					{
						
					}
					
					
					try
					{
						if (int.Parse(((System.Object)sv.Cells[15, 1].Value).ToString()) >= 0)
						{
							mMark = 1;
						}
					}
					catch
					{
						
					}
					
					
					try
					{
						if (int.Parse(((System.Object)sv.Cells[16, 1].Value).ToString()) >= 0)
						{
							mMark = 1;
						}
					}
					catch
					{
						
					}
					
					
					try
					{
						if (int.Parse(((System.Object)sv.Cells[17, 1].Value).ToString()) >= 0)
						{
							mMark = 1;
						}
					}
					catch
					{
						
					}

					// mMark is still 0 only when none of the eight cells held a parseable
					// non-negative int, for example when all of them are null.
					if (mMark == 0)
					{
						MessageEx.ShowOkMsg("系统提示", "115适用的会计准则或会计制度没有选择，请选择！!");
						
						return false;
					}
					
					
					
					//企业内部部门信息
					for (gasdg = 0; gasdg < (iNumGjgfry - iNumGongGu - 2); gasdg++)
					{
						// Each row of section 200 is either filled or blank. A row with column 1
						// filled must also have columns 2 and 7 filled and a non-zero decimal in
						// column 6. A row without column 1 must have columns 1, 2, 6 and 7 all
						// empty.
						if ((!System.String.IsNullOrEmpty(sv.Cells[iNumGongGu + 2 + gasdg, 1].Text.Trim())))
						{
							
							if ((!System.String.IsNullOrEmpty(sv.Cells[iNumGongGu + 2 + gasdg, 1].Text.Trim()) && !System.String.IsNullOrEmpty(sv.Cells[iNumGongGu + 2 + gasdg, 2].Text.Trim()) && Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[iNumGongGu + 2 + gasdg, 6].Text.Trim()) != 0 && !System.String.IsNullOrEmpty(sv.Cells[iNumGongGu + 2 + gasdg, 7].Text.Trim())))
							{
							}
							else
							{
								MessageEx.ShowOkMsg("200企业内部部门信息没有填写完整行，请填写完整");
								return false;
							}
						}
						else
						{
							
							// Here column 6 is tested as empty text rather than as a zero decimal,
							// so a row with no name whose column 6 shows 0 does not count as blank
							// and is rejected.
							if (System.String.IsNullOrEmpty(sv.Cells[iNumGongGu + 2 + gasdg, 1].Text.Trim()) && System.String.IsNullOrEmpty(sv.Cells[iNumGongGu + 2 + gasdg, 2].Text.Trim()) && System.String.IsNullOrEmpty(sv.Cells[iNumGongGu + 2 + gasdg, 6].Text.Trim()) && System.String.IsNullOrEmpty(sv.Cells[iNumGongGu + 2 + gasdg, 7].Text.Trim()))
							{
							}
							else
							{
								MessageEx.ShowOkMsg("200企业内部部门信息没有填写完整，请填写完整");
								return false;
							}
						}
					}

					
					int iStateNhd;
					iStateNhd = 1;
					iNumFxjjAndGjjlAndGgpcgAndRzshjg = 0;
					// A second pass over section 200 looks only at emptiness. iStateNhd drops to 0
					// when the first data row is blank in columns 1, 2 and 7 and its column 6
					// decimal is zero. The first complete later row increments the counter and
					// ends the loop.
					for (gasdg = 0; gasdg < (iNumGjgfry - iNumGongGu - 2); gasdg++)
					{
						if (gasdg == 0)
						{
							if (sv.Cells[iNumGongGu + 2 + gasdg, 1].Text.Trim() == "" && sv.Cells[iNumGongGu + 2 + gasdg, 2].Text.Trim() == "" && OD_DataConvert.GetDecimalFromCellText(sv.Cells[iNumGongGu + 2 + gasdg, 6].Text.Trim()) == 0 && sv.Cells[iNumGongGu + 2 + gasdg, 7].Text.Trim() == "")
							{
								iStateNhd = 0;
							}
							else
							{
								iStateNhd = 1;
								
							}
						}
						else
						{
							if (sv.Cells[iNumGongGu + 2 + gasdg, 1].Text.Trim() != "" && sv.Cells[iNumGongGu + 2 + gasdg, 2].Text.Trim() != "" && OD_DataConvert.GetDecimalFromCellText(sv.Cells[iNumGongGu + 2 + gasdg, 6].Text.Trim()) != 0 && sv.Cells[iNumGongGu + 2 + gasdg, 7].Text.Trim() != "")
							{
								iNumFxjjAndGjjlAndGgpcgAndRzshjg += 1;
								break;
							}
						}
					}
					// A blank first row rejects the sheet even when later rows are filled, so the
					// section needs at least one row and that row must be the first.
					if (iStateNhd == 0)
					{
						MessageEx.ShowOkMsg("200企业内部部门信息不能为空，至少需要填写一行,请优先填写第一行");
						return false;
					}
					
					if (iStateNhd == 0)
					{
						if (iNumFxjjAndGjjlAndGgpcgAndRzshjg != 0)
						{
							MessageEx.ShowOkMsg("200企业内部部门信息第一行不能为空，请优先填写第一行");
							return false;
						}
					}
					
					//企业高级管理人员
					for (gasdg = 0; gasdg < (iNumQyrymc - iNumGjgfry - 2); gasdg++)
					{
						// Section 300 uses the same filled-or-blank rule over columns 1 to 8,
						// except that columns 3 and 4 go through CheckGJandZJZL. That call must
						// return true for a named row and false for a row without a name. Column 7
						// is tested without Trim in both branches.
						if ((!System.String.IsNullOrEmpty(sv.Cells[iNumGjgfry + 2 + gasdg, 1].Text.Trim())))
						{
							
							if ((!System.String.IsNullOrEmpty(sv.Cells[iNumGjgfry + 2 + gasdg, 1].Text.Trim()) && !System.String.IsNullOrEmpty(sv.Cells[iNumGjgfry + 2 + gasdg, 2].Text.Trim()) && CheckGJandZJZL(sv.Cells[iNumGjgfry + 2 + gasdg, 3].Text.Trim(), sv.Cells[iNumGjgfry + 2 + gasdg, 4].Text.Trim()) && !System.String.IsNullOrEmpty(sv.Cells[iNumGjgfry + 2 + gasdg, 5].Text.Trim()) && !System.String.IsNullOrEmpty(sv.Cells[iNumGjgfry + 2 + gasdg, 6].Text.Trim()) && !System.String.IsNullOrEmpty(sv.Cells[iNumGjgfry + 2 + gasdg, 7].Text) && !System.String.IsNullOrEmpty(sv.Cells[iNumGjgfry + 2 + gasdg, 8].Text.Trim())))
							{
							}
							else
							{
								MessageEx.ShowOkMsg("300企业高级管理人员信息没有填写完整行（国家是外国和其他地区时“304身份证件名称”可以为空），请填写完整");
								return false;
							}
						}
						else
						{
							
							if (System.String.IsNullOrEmpty(sv.Cells[iNumGjgfry + 2 + gasdg, 1].Text.Trim()) && System.String.IsNullOrEmpty(sv.Cells[iNumGjgfry + 2 + gasdg, 2].Text.Trim()) && !CheckGJandZJZL(sv.Cells[iNumGjgfry + 2 + gasdg, 3].Text.Trim(), sv.Cells[iNumGjgfry + 2 + gasdg, 4].Text.Trim()) && System.String.IsNullOrEmpty(sv.Cells[iNumGjgfry + 2 + gasdg, 5].Text.Trim()) && System.String.IsNullOrEmpty(sv.Cells[iNumGjgfry + 2 + gasdg, 6].Text.Trim()) && System.String.IsNullOrEmpty(sv.Cells[iNumGjgfry + 2 + gasdg, 7].Text) && System.String.IsNullOrEmpty(sv.Cells[iNumGjgfry + 2 + gasdg, 8].Text.Trim()))
							{
							}
							else
							{
								MessageEx.ShowOkMsg("300企业高级管理人员信息没有填写完整（国家是外国和其他地区时“304身份证件名称”可以为空），请填写完整");
								return false;
							}
						}
					}
					
					int iStateNumXh;
					iStateNumXh = 1;
					iNumCarryPriority = 0;
					// Detecting a blank first row in section 300 compares the raw Text of columns
					// 1 to 8 with an empty string, without trimming.
					for (gasdg = 0; gasdg < (iNumQyrymc - iNumGjgfry - 2); gasdg++)
					{
						if (gasdg == 0)
						{
							if (sv.Cells[iNumGjgfry + 2 + gasdg, 1].Text == "" && sv.Cells[iNumGjgfry + 2 + gasdg, 2].Text == "" && sv.Cells[iNumGjgfry + 2 + gasdg, 3].Text == "" && sv.Cells[iNumGjgfry + 2 + gasdg, 4].Text == "" && sv.Cells[iNumGjgfry + 2 + gasdg, 5].Text == "" && sv.Cells[iNumGjgfry + 2 + gasdg, 6].Text == "" && sv.Cells[iNumGjgfry + 2 + gasdg, 7].Text == "" && sv.Cells[iNumGjgfry + 2 + gasdg, 8].Text == "")
							{
								iStateNumXh = 0;
							}
							else
							{
								iStateNumXh = 1;
							}
						}
						else
						{
							if (sv.Cells[iNumGjgfry + 2 + gasdg, 1].Text != "" && sv.Cells[iNumGjgfry + 2 + gasdg, 2].Text != "" && sv.Cells[iNumGjgfry + 2 + gasdg, 3].Text != "" && sv.Cells[iNumGjgfry + 2 + gasdg, 4].Text != "" && sv.Cells[iNumGjgfry + 2 + gasdg, 5].Text != "" && sv.Cells[iNumGjgfry + 2 + gasdg, 6].Text != "" && sv.Cells[iNumGjgfry + 2 + gasdg, 7].Text != "" && sv.Cells[iNumGjgfry + 2 + gasdg, 8].Text != "")
							{
								iNumCarryPriority = 1;
							}
						}
					}
					
					// As in section 200, an empty first row of section 300 fails regardless of
					// what the later rows hold.
					if (iStateNumXh == 0)
					{
						MessageEx.ShowOkMsg("300企业高级管理人员信息不能为空，至少需要填写一行,请优先填写第一行");
						return false;
					}
					
					if (iStateNumXh == 0)
					{
						if (iNumCarryPriority != 0)
						{
							MessageEx.ShowOkMsg("300企业高级管理人员信息第一行不能为空，请优先填写第一行");
							return false;
						}
					}
					
					
					//企业股东信息（前五位）
					try
					{
						// Section 400 has exactly five rows, starting two below its boundary row,
						// and all five names being empty is rejected. Any exception raised while
						// reading these cells is swallowed and checking continues.
						if (sv.Cells[iNumQyrymc + 2, 1].Text == "" && sv.Cells[iNumQyrymc + 3, 1].Text == "" && sv.Cells[iNumQyrymc + 4, 1].Text == "" && sv.Cells[iNumQyrymc + 5, 1].Text == "" && sv.Cells[iNumQyrymc + 6, 1].Text == "")
						{
							MessageEx.ShowOkMsg("400企业股东信息（前五位）没有填写,请您填写");
							return false;
						}
					}
					catch
					{
						
					}
					
					
					int ieloop;
					for (ieloop = 0; ieloop < 5; ieloop++)
					{
						// A named shareholder row needs columns 2, 4, 6 and 7 filled, and
						// CheckGJandZJZL must return true for columns 3 and 5. A row without a
						// name must be empty in columns 1, 2, 4, 6 and 7, must make CheckGJandZJZL
						// return false, and must have a zero ratio in column 8.
						if (sv.Cells[iNumQyrymc + 2 + ieloop, 1].Text != "")
						{
							if ((!System.String.IsNullOrEmpty(sv.Cells[iNumQyrymc + 2 + ieloop, 1].Text.Trim()) && !System.String.IsNullOrEmpty(sv.Cells[iNumQyrymc + 2 + ieloop, 2].Text.Trim()) && CheckGJandZJZL(sv.Cells[iNumQyrymc + 2 + ieloop, 3].Text.Trim(), sv.Cells[iNumQyrymc + 2 + ieloop, 5].Text.Trim()) && !System.String.IsNullOrEmpty(sv.Cells[iNumQyrymc + 2 + ieloop, 4].Text.Trim()) && !System.String.IsNullOrEmpty(sv.Cells[iNumQyrymc + 2 + ieloop, 6].Text.Trim()) && !System.String.IsNullOrEmpty(sv.Cells[iNumQyrymc + 2 + ieloop, 7].Text.Trim())))
							{
							}
							else
							{
								MessageEx.ShowOkMsg("400企业股东信息（前五位）没有填写完整行（国家是外国和其他地区时“405证件种类”可以为空），请填写完整");
								return false;
							}
						}
						else
						{
							if (System.String.IsNullOrEmpty(sv.Cells[iNumQyrymc + 2 + ieloop, 1].Text.Trim()) && System.String.IsNullOrEmpty(sv.Cells[iNumQyrymc + 2 + ieloop, 2].Text.Trim()) && !CheckGJandZJZL(sv.Cells[iNumQyrymc + 2 + ieloop, 3].Text.Trim(), sv.Cells[iNumQyrymc + 2 + ieloop, 5].Text.Trim()) && System.String.IsNullOrEmpty(sv.Cells[iNumQyrymc + 2 + ieloop, 4].Text.Trim()) && System.String.IsNullOrEmpty(sv.Cells[iNumQyrymc + 2 + ieloop, 6].Text.Trim()) && System.String.IsNullOrEmpty(sv.Cells[iNumQyrymc + 2 + ieloop, 7].Text.Trim()) && OD_DataConvert.GetDecimalFromCellText(sv.Cells[iNumQyrymc + 2 + ieloop, 8].Text) == 0)
							{
							}
							else
							{
								bDialogResult = false;
								MessageEx.ShowOkMsg("400企业股东信息（前五位）没有填写完整（国家是外国和其他地区时“405证件种类”可以为空），请填写完整");
								return false;
							}
						}
						//持股比例之和<=1
						if ((!System.String.IsNullOrEmpty(sv.Cells[iNumQyrymc + 2, 1].Text.Trim()) && !System.String.IsNullOrEmpty(sv.Cells[iNumQyrymc + 3, 1].Text.Trim()) && !System.String.IsNullOrEmpty(sv.Cells[iNumQyrymc + 4, 1].Text.Trim()) && !System.String.IsNullOrEmpty(sv.Cells[iNumQyrymc + 5, 1].Text.Trim()) && !System.String.IsNullOrEmpty(sv.Cells[iNumQyrymc + 6, 1].Text.Trim())))
						{
							if ((Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[iNumQyrymc + 2, 8].Text) + Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[iNumQyrymc + 3, 8].Text) + Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[iNumQyrymc + 4, 8].Text) + Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[iNumQyrymc + 5, 8].Text) + Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[iNumQyrymc + 6, 8].Text) > 1))
							{
								MessageEx.ShowOkMsg("系统提示", "400企业股东信息（前五位）中“408持股比例”投资比例之和不能超过1");
								return false;
							}
						}
						else
						{
							if ((Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[iNumQyrymc + 2, 8].Text) + Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[iNumQyrymc + 3, 8].Text) + Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[iNumQyrymc + 4, 8].Text) + Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[iNumQyrymc + 5, 8].Text) + Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[iNumQyrymc + 6, 8].Text) > 1))
							{
								MessageEx.ShowOkMsg("系统提示", "400企业股东信息（前五位）中“408持股比例”投资比例之和应<=1");
								return false;
							}
						}
					}
					

					
					int ieStateNumXh;
					ieStateNumXh = 1;
					int ieNumCarryPriority;
					ieNumCarryPriority = 0;
					// ieStateNumXh becomes 0 when the first shareholder row is blank in columns 1
					// to 7 and has a zero ratio. ieNumCarryPriority becomes 1 when any later row
					// is complete with a non-zero ratio.
					for (ieloop = 0; ieloop < 5; ieloop++)
					{
						if (ieloop == 0)
						{
							if (sv.Cells[iNumQyrymc + 2 + ieloop, 1].Text == "" && sv.Cells[iNumQyrymc + 2 + ieloop, 2].Text == "" && sv.Cells[iNumQyrymc + 2 + ieloop, 3].Text == "" && sv.Cells[iNumQyrymc + 2 + ieloop, 4].Text == "" && sv.Cells[iNumQyrymc + 2 + ieloop, 5].Text == "" && sv.Cells[iNumQyrymc + 2 + ieloop, 6].Text == "" && sv.Cells[iNumQyrymc + 2 + ieloop, 7].Text == "" && Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[iNumQyrymc + 2 + ieloop, 8].Text) == 0)
							{
								ieStateNumXh = 0;
							}
						}
						else
						{
							if (sv.Cells[iNumQyrymc + 2 + ieloop, 1].Text != "" && sv.Cells[iNumQyrymc + 2 + ieloop, 2].Text != "" && sv.Cells[iNumQyrymc + 2 + ieloop, 3].Text != "" && sv.Cells[iNumQyrymc + 2 + ieloop, 4].Text != "" && sv.Cells[iNumQyrymc + 2 + ieloop, 5].Text != "" && sv.Cells[iNumQyrymc + 2 + ieloop, 6].Text != "" && sv.Cells[iNumQyrymc + 2 + ieloop, 7].Text != "" && Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[iNumQyrymc + 2 + ieloop, 8].Text) != 0)
							{
								ieNumCarryPriority = 1;
							}
						}
					}

					
					// An empty first row fails here only when some later shareholder row is
					// complete.
					if (ieStateNumXh == 0)
					{
						if (ieNumCarryPriority != 0)
						{
							MessageEx.ShowOkMsg("400企业股东信息（前五位）第一行不能为空，请优先填写第一行");
							return false;
						}
					}
					
					
					for (ieloop = 0; ieloop < 5; ieloop++)
					{
						// With tsbFormula checked, column 6 of each of the five shareholder rows
						// is passed to FP_Str_Check.NsrsbhIsFitRuleWithKong. Its return value is
						// not examined, so this call never makes the method return false.
						if (tsbFormula.Checked == true)
						{
							FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, iNumQyrymc + ieloop + 2, 6, 1);
						}
					}
					
					//----------行业代码判断--------
					string input1;
					// The industry code is the text of (8,8) after its first space. With no space,
					// IndexOf returns -1 and the whole text is used. For example, "AB 123" leaves
					// "123", which has three characters and is rejected; four or more characters
					// pass.
					input1 = sv.Cells[8, 8].Text.Trim();
					string Aastriiii = input1.Substring(input1.IndexOf(" ") + 1);
					if (Aastriiii.Length < 4)
					{
						MessageEx.ShowWarnMsg("行业代码应选择最细项，行业代码位数应为四位，请重新选择");
						return false;
					}


					break;
				}
				case 8003: // G100000
				{
					// For G100000, the helper's row plus 2 is the first row whose column 0 must
					// hold a non-negative int, and the rule continues through RowCount - 3. A null
					// or non-numeric value throws and is reported as an unselected item.
					iNumCarryPriority = GetG100000rowStartLJ();
					
					try
					{
						lGnumber = iNumCarryPriority + 2;
						for (; lGnumber < sv.RowCount - 2; lGnumber++)
						{
							if (int.Parse(((System.Object)sv.Cells[lGnumber, 0].Value).ToString()) < 0)
							{
								MessageEx.ShowOkMsg("系统提示", "301签订或者执行成本分摊协议没有选择，请选择！");
								return false;
							}
						}
					}
					catch
					{
						MessageEx.ShowOkMsg("系统提示", "301签订或者执行成本分摊协议没有选择，请选择！");
						return false;
					}
					
					try
					{
						// The last row's column 2 is a separate choice cell with the same
						// parse-and-not-negative rule.
						if (int.Parse(((System.Object)sv.Cells[sv.RowCount - 1, 2].Value).ToString()) < 0)
						{
							MessageEx.ShowOkMsg("系统提示", "400本年度准备同期资料没有选择，请选择！");
							return false;
						}
					}
					catch
					{
						MessageEx.ShowOkMsg("系统提示", "400本年度准备同期资料没有选择，请选择！");
						return false;
					}

					break;
				}
				case 8004: // G101000 关联关系表
				{
					
					// Data rows start at row 4. The type text in column 2 is split on spaces, and
					// its second token is compared with 法人, 机构组织 or 自然人 to decide which document
					// kinds column 4 may hold when column 3 is 中华人民共和国.
					for (I = 4; I < sv.RowCount; I++)
					{
						string jwGjName = sv.Cells[I, 2].Text.Trim();
						string bjZjName = sv.Cells[I, 3].Text.Trim();
						string jbZjZlName = sv.Cells[I, 4].Text.Trim();
						string jwZjhmName = sv.Cells[I, 5].Text.Trim();
						
						if (!System.String.IsNullOrEmpty(sv.Cells[I, 2].Text.Trim()) && !System.String.IsNullOrEmpty(sv.Cells[I, 3].Text.Trim()))
						{
							string[] strGjOut = sv.Cells[I, 2].Text.Trim().Split(new Char[]{' '});
							string checkType = strGjOut[1];
							// Legal persons and organizations must use one of three exact document
							// names in column 4.
							if ((checkType == "法人" || checkType == "机构组织") && bjZjName == "中华人民共和国")
							{
								
								if (jbZjZlName != "税务登记证" & jbZjZlName != "营业执照" & jbZjZlName != "组织机构代码证")
								{

									MessageEx.ShowWarnMsg("数据填写有误，G101000关联关系表，第2列选填“企业法人”或者“其他机构组织”的，第4列只能选填“税务登记证”、“营业执照”或者“组织机构代码证”，保存失败");

									return false;
								}
							}
							
							if (checkType == "自然人" && bjZjName == "中华人民共和国")
							{
								// Natural persons only need column 4 to contain 身份证 or 护照 as a
								// substring, so any name that includes either word passes.
								if (!jbZjZlName.Contains("身份证") && !jbZjZlName.Contains("护照"))
								{
									MessageEx.ShowWarnMsg("数据填写有误，G101000关联关系表，第2列选填“自然人”的，第4列只能选填“身份证”或者“护照”，保存失败");
									return false;
								}
							}
						}
					}
					int kg;
					kg = 0;
					// A row needs full completion when column 1 has a name and its type token is
					// not 自然人. That means columns 2, 6, 7 and 8 filled, and CheckGJandZJZLandZJHM
					// returning true for columns 3 to 5. checkType resets to empty for each row,
					// so a named row with no type is still checked and then fails on column 2.
					for (I = 0; I < (sv.RowCount - 4); I++)
					{
						string checkType = "";
						string[] strGjOut;
						if ((!System.String.IsNullOrEmpty(sv.Cells[I + 4, 2].Text.Trim())))
						{
							strGjOut = sv.Cells[I + 4, 2].Text.Trim().Split(new Char[]{' '});
							checkType = strGjOut[1];
							
						}
						
						if ((!System.String.IsNullOrEmpty(sv.Cells[I + 4, 1].Text.Trim())) && checkType != "自然人")
						{
							
							if ((!System.String.IsNullOrEmpty(sv.Cells[I + 4, 1].Text.Trim()) && !System.String.IsNullOrEmpty(sv.Cells[I + 4, 2].Text.Trim()) && CheckGJandZJZLandZJHM(sv.Cells[I + 4, 3].Text.Trim(), sv.Cells[I + 4, 4].Text.Trim(), sv.Cells[I + 4, 5].Text.Trim()) && !System.String.IsNullOrEmpty(sv.Cells[I + 4, 6].Text.Trim()) && !System.String.IsNullOrEmpty(sv.Cells[I + 4, 7].Text.Trim()) && !System.String.IsNullOrEmpty(sv.Cells[I + 4, 8].Text.Trim())))
							{
							}
							else
							{
								MessageEx.ShowOkMsg("G101000关联关系表,如果一行任一单元格有填写数据 则该行必须填写完整（国家是外国和其他地区时“证件种类”和“纳税人识别号或身份证件号码”可以为空），请填写完整");
								return false;
							}
						}
					}
					//判断起始日期小于等于终止日期
					for (I = 0; I < (sv.RowCount - 4); I++)
					{
						// BijiaoTime receives the column 7 and column 8 texts of every data row,
						// empty rows included. A false result stops validation with the
						// start-before-end message.
						if (!BijiaoTime(sv.Cells[I + 4, 7].Text, sv.Cells[I + 4, 8].Text))
						{
							MessageEx.ShowOkMsg("系统提示", "“起始日期”应小于等于“截止日期”，请您核实");
							return false;
						}
						
						if (tsbFormula.Checked == true)
						{
							FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, I + 4, 5, 1);
						}
						
						// kg counts the rows that have a name in column 1. With no named rows, the
						// sheet is rejected.
						if (!System.String.IsNullOrEmpty(sv.Cells[I + 4, 1].Text.Trim()))
						{
							kg += 1;
						}
					}
					if (kg == 0)
					{
						MessageEx.ShowWarnMsg(sv.SheetName + "“关联方名称”不能为空，至少要填写一条数据，请重新录入。”");
						return false;
					}
					
					// A true result from SFCF shows the duplicate-name message but does not stop
					// validation, so the case still breaks and the method returns true.
					bool GLFXX = SFCF(sv);
					if (GLFXX == true)
					{
						MessageEx.ShowOkMsg("G101000关联关系表,关联方名称有重复项目，您可以删除重复项");
					}
					
					break;
				}
				case 8005:
				case 8006:
				case 8007:
				case 8008:
				case 8009:
				case 8011:
				{
					for (I = 0; I < 30; I++)
					{
						if (I == 6 || I == 13 | I == 21 || I == 28 || I == 14 || I == 29 || I == 5 || I == 12 | I == 20 || I == 27)
						{
						}
						else
						{
							if (sv.Cells[I + 5, 2].Text.Trim() != "")
							{
								if (sv.Cells[I + 5, 2].Text.Trim() != "" && sv.Cells[I + 5, 3].Text.Trim() != "")
								{
								}
								else
								{
									MessageEx.ShowOkMsg("关联方名称和关联交易内容必须同时填写，请填写完整");
									return false;
								}
							}
							else
							{
								if (sv.Cells[I + 5, 2].Text.Trim() == "" && sv.Cells[I + 5, 3].Text.Trim() == "")
								{
								}
								else
								{
									MessageEx.ShowOkMsg("关联方名称和关联交易内容必须同时填写，请填写完整");
									return false;
								}
							}
						}
					}

					iNumBudget = 0;
					// The same four row groups are counted for a filled column 2, and the sheet is
					// rejected only when every one of those rows is empty.
					for (I = 5; I <= 31; I++)
					{
						if (I >= 5 && I <= 9)
						{
							if (!System.String.IsNullOrEmpty(sv.Cells[I, 2].Text.Trim()))
							{
								iNumBudget = iNumBudget + 1;
							}
						}
						if (I >= 12 && I <= 16)
						{
							if (!System.String.IsNullOrEmpty(sv.Cells[I, 2].Text.Trim()))
							{
								iNumBudget = iNumBudget + 1;
							}
						}
						if (I >= 20 && I <= 24)
						{
							if (!System.String.IsNullOrEmpty(sv.Cells[I, 2].Text.Trim()))
							{
								iNumBudget = iNumBudget + 1;
							}
						}
						if (I >= 27 && I <= 31)
						{
							if (!System.String.IsNullOrEmpty(sv.Cells[I, 2].Text.Trim()))
							{
								iNumBudget = iNumBudget + 1;
							}
						}
					}
					
					if (iNumBudget == 0)
					{
						MessageEx.ShowWarnMsg(sv.SheetName + "关联方名称不能全部为空，保存失败，请至少填写一条");
						return false;
					}
					
					break;
				}
				case 8010: // G107000
				{
					iNumSxhljljfq = GetG107000StartLJ(); // 获取合计行开始位置
					iNumFxjjAndGjjlAndGgpcgAndRzshjg = 0;
					iNumSbxj = 0;
					// The pairing rule covers rows from 4 to the end but skips the row returned by
					// GetG107000StartLJ and the last row. A filled column 2 there needs column 3
					// as well.
					for (I = 4; I < sv.RowCount; I++)
					{
						if (I != iNumSxhljljfq & I != sv.RowCount - 1)
						{
							if (sv.Cells[I, 2].Text.Trim() != "")
							{
								if (sv.Cells[I, 2].Text.Trim() != "" && sv.Cells[I, 3].Text.Trim() != "")
								{
								}
								else
								{
									MessageEx.ShowOkMsg("关联方名称和关联交易内容必须同时填写，请填写完整");
									return false;
								}
							}
						}
					}
					// Names are counted separately above the boundary row and from the row after
					// it to the end, last row included. The sheet fails only when both counts are
					// zero.
					for (I = 4; I < iNumSxhljljfq; I++)
					{
						
						if (!System.String.IsNullOrEmpty(sv.Cells[I, 2].Text.Trim()))
						{
							iNumFxjjAndGjjlAndGgpcgAndRzshjg = iNumFxjjAndGjjlAndGgpcgAndRzshjg + 1;
						}
					}
					for (gasdg = iNumSxhljljfq + 1; gasdg < sv.RowCount; gasdg++)
					{
						
						if (!System.String.IsNullOrEmpty(sv.Cells[gasdg, 2].Text.Trim()))
						{
							iNumSbxj = iNumSbxj + 1;
						}
					}
					if (iNumFxjjAndGjjlAndGgpcgAndRzshjg == 0 && iNumSbxj == 0)
					{
						MessageEx.ShowOkMsg(sv.SheetName + "不能空表保存，请填写数据");
						return false;
					}
					break;
				}
				case 8012: // 权益性投资股息、红利分配给前5位股东情况
				{
					// Five rows starting at row 25. A row with column 1 filled needs columns 2 and
					// 3. A row without it must be blank in columns 1 to 3 and have a zero decimal
					// in column 4.
					for (I = 0; I < 5; I++)
					{
						if (!System.String.IsNullOrEmpty(sv.Cells[I + 25, 1].Text.Trim()))
						{
							if (System.String.IsNullOrEmpty(sv.Cells[I + 25, 1].Text.Trim()) || System.String.IsNullOrEmpty(sv.Cells[I + 25, 2].Text.Trim()) || System.String.IsNullOrEmpty(sv.Cells[I + 25, 3].Text.Trim()))
							{
								MessageEx.ShowOkMsg("300权益性投资股息、红利分配给前5位股东情况\u3000没有填写完整行，请填写完整");
								return false;
							}
						}
						else
						{
							if (!(System.String.IsNullOrEmpty(sv.Cells[I + 25, 1].Text.Trim()) && System.String.IsNullOrEmpty(sv.Cells[I + 25, 2].Text.Trim()) && System.String.IsNullOrEmpty(sv.Cells[I + 25, 3].Text.Trim()) && OD_DataConvert.GetDecimalFromCellText(sv.Cells[I + 25, 4].Text.Trim()) == 0))
							{
								MessageEx.ShowOkMsg("300权益性投资股息、红利分配给前5位股东情况\u3000没有填写完整行，请填写完整");
								return false;
							}
						}
					}
					
					int iFirstRowEmpty = 1;
					int iLaterRowFilled = 0;
					// iNumFilledRows starts at 5 and loses one for each fully blank row, so 0
					// means all five rows are blank.
					int iNumFilledRows = 5;
					for (I = 0; I < 5; I++)
					{
						if (System.String.IsNullOrEmpty(sv.Cells[I + 25, 1].Text.Trim()) && System.String.IsNullOrEmpty(sv.Cells[I + 25, 2].Text.Trim()) && System.String.IsNullOrEmpty(sv.Cells[I + 25, 3].Text.Trim()) && OD_DataConvert.GetDecimalFromCellText(sv.Cells[I + 25, 4].Text.Trim()) == 0)
						{
							iNumFilledRows -= 1;
						}
					}
					if (iNumFilledRows == 0)
					{
						MessageEx.ShowOkMsg("“300权益性投资股息、红利分配给前5位股东情况”不能全部为空，请按照顺序填写并优先填写第一行");
						return false;
					}
					
					// iFirstRowEmpty becomes 0 when the first row is blank. The first later row
					// with columns 1 to 3 filled sets iLaterRowFilled and ends the loop. Both
					// together mean data was entered below an empty first row.
					for (I = 0; I < 5; I++)
					{
						if (I == 0)
						{
							if (System.String.IsNullOrEmpty(sv.Cells[I + 25, 1].Text.Trim()) && System.String.IsNullOrEmpty(sv.Cells[I + 25, 2].Text.Trim()) && System.String.IsNullOrEmpty(sv.Cells[I + 25, 3].Text.Trim()) && OD_DataConvert.GetDecimalFromCellText(sv.Cells[I + 25, 4].Text.Trim()) == 0)
							{
								iFirstRowEmpty = 0;
							}
						}
						else
						{
							if (!System.String.IsNullOrEmpty(sv.Cells[I + 25, 1].Text.Trim()) && !System.String.IsNullOrEmpty(sv.Cells[I + 25, 2].Text.Trim()) && !System.String.IsNullOrEmpty(sv.Cells[I + 25, 3].Text.Trim()))
							{
								iLaterRowFilled += 1;
								break;
							}
						}
					}
					if (iFirstRowEmpty == 0 && iLaterRowFilled != 0)
					{
						MessageEx.ShowOkMsg("“300权益性投资股息、红利分配给前5位股东情况”不能全部为空，请按照顺序填写并优先填写第一行");
						return false;
					}
					break;
				}
				case 8013: // G110000 成本分摊协议
				{
					// The two helpers bound the basic-info section, whose rows run from 5 to
					// iBasicInfoEnd - 1, and the party section.
					int iBasicInfoEnd = GetG110000rowStartLJ();
					int iPartyInfoEnd = GetG110000_300rowStartLJ();
					try
					{
						// Items 300 and 400 are choice cells in the last row, at columns 0 and 7.
						// Null or non-numeric values are caught and reported as unselected.
						if (int.Parse(((System.Object)sv.Cells[sv.RowCount - 1, 0].Value).ToString()) < 0)
						{
							MessageEx.ShowOkMsg("系统提示", "300本年度存在非协议参与方使用协议成果情况没有选择，请选择！");
							return false;
						}
					}
					catch
					{
						MessageEx.ShowOkMsg("系统提示", "300本年度存在非协议参与方使用协议成果情况没有选择，请选择！");
						return false;
					}
					try
					{
						if (int.Parse(((System.Object)sv.Cells[sv.RowCount - 1, 7].Value).ToString()) < 0)
						{
							MessageEx.ShowOkMsg("系统提示", "400成本分摊协议变更或者终止情况没有选择，请选择！");
							return false;
						}
					}
					catch
					{
						MessageEx.ShowOkMsg("系统提示", "400成本分摊协议变更或者终止情况没有选择，请选择！");
						return false;
					}
					
					for (I = 5; I < iBasicInfoEnd; I++)
					{
						// Basic-info rows with column 1 filled need columns 3 to 7, 10 and 13
						// non-empty. Rows with column 1 empty must also have zero decimals in
						// columns 8, 11 and 14. Column 1 is first compared untrimmed, so a
						// spaces-only name enters the filled branch and then fails its trimmed
						// test.
						if (sv.Cells[I, 1].Text != "")
						{
							if (System.String.IsNullOrEmpty(sv.Cells[I, 1].Text.Trim()) || System.String.IsNullOrEmpty(sv.Cells[I, 3].Text.Trim()) || System.String.IsNullOrEmpty(sv.Cells[I, 4].Text.Trim()) || System.String.IsNullOrEmpty(sv.Cells[I, 5].Text.Trim()) || System.String.IsNullOrEmpty(sv.Cells[I, 6].Text.Trim()) || System.String.IsNullOrEmpty(sv.Cells[I, 7].Text.Trim()) || System.String.IsNullOrEmpty(sv.Cells[I, 10].Text.Trim()) || System.String.IsNullOrEmpty(sv.Cells[I, 13].Text.Trim()))
							{
								MessageEx.ShowOkMsg("100基本信息没有填写完整行，请填写完整");
								return false;
							}
						}
						else
						{
							if (!(System.String.IsNullOrEmpty(sv.Cells[I, 1].Text.Trim()) && System.String.IsNullOrEmpty(sv.Cells[I, 3].Text.Trim()) && System.String.IsNullOrEmpty(sv.Cells[I, 4].Text.Trim()) && System.String.IsNullOrEmpty(sv.Cells[I, 5].Text.Trim()) && System.String.IsNullOrEmpty(sv.Cells[I, 6].Text.Trim()) && System.String.IsNullOrEmpty(sv.Cells[I, 7].Text.Trim()) && OD_DataConvert.GetDecimalFromCellText(sv.Cells[I, 8].Text) == 0 && System.String.IsNullOrEmpty(sv.Cells[I, 10].Text.Trim()) && OD_DataConvert.GetDecimalFromCellText(sv.Cells[I, 11].Text) == 0 && System.String.IsNullOrEmpty(sv.Cells[I, 13].Text.Trim()) && OD_DataConvert.GetDecimalFromCellText(sv.Cells[I, 14].Text) == 0))
							{
								MessageEx.ShowOkMsg("100基本信息没有填写完整行，请填写完整");
								return false;
							}
						}
					}
					
					List<string> lstAgreementNames = new List<string>();
					List<string> lstPartyAgreementNames = new List<string>();
					// Every basic-info row is added, blank names included, so the list can hold
					// empty strings. Only the party side filters out blanks.
					for (I = 5; I < iBasicInfoEnd; I++)
					{
						lstAgreementNames.Add(sv.Cells[I, 1].Text.Trim());
					}
					// Party rows begin four rows after the end of the basic-info section and stop
					// one row before the end of the party section. Every non-empty agreement name
					// there must also appear among the basic-info names.
					for (gasdg = iBasicInfoEnd + 4; gasdg < iPartyInfoEnd - 1; gasdg++)
					{
						if (!System.String.IsNullOrEmpty(sv.Cells[gasdg, 1].Text.Trim()))
						{
							lstPartyAgreementNames.Add(sv.Cells[gasdg, 1].Text.Trim());
						}
					}
					for (I = 0; I < lstPartyAgreementNames.Count; I++)
					{
						// List.Contains compares the trimmed strings with default string equality,
						// so a match must be exact and case-sensitive. A party name that differs
						// from every basic-info name is quoted in the message.
						if (!lstAgreementNames.Contains(lstPartyAgreementNames[I]))
						{
							MessageEx.ShowOkMsg("“200参与方信息”中的“成本分摊协议名称" + lstPartyAgreementNames[I] + "”必须在“100基本信息”的“成本分摊协议名称”中，请修改");
							return false;
						}
					}
					break;
				}
				case 8014: // G111000 对外支付款项情况表
				{
					// In rows 4 to 12, the decimal in column 2 must be at least the decimal in
					// column 3. For example, 100 against 120 fails and 120 against 100 passes.
					for (I = 4; I < 13; I++)
					{
						decimal dColumn1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[I, 2].Text);
						decimal dColumn2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[I, 3].Text);
						if (dColumn1 < dColumn2)
						{
							MessageEx.ShowWarnMsg("数据填写有误，G111000对外支付款项情况表，第1列应≥第2列，保存失败");
							return false;
						}
					}
					break;
				}
				case 8015:
				{
					try
					{
						// Tag 8015 first checks four choice cells, (8,1), (8,8), (8,12) and (9,1),
						// each needing a parseable non-negative int. It then checks a fixed list
						// of required cells on raw Text, so whitespace-only entries pass those
						// checks.
						if (int.Parse(((System.Object)sv.Cells[8, 1].Value).ToString()) < 0)
						{
							MessageEx.ShowOkMsg("系统提示", "独立法人没有选择，请选择！");
							return false;
						}
					}
					catch
					{
						MessageEx.ShowOkMsg("系统提示", "独立法人没有选择，请选择！");
						return false;
					}
					try
					{
						if (int.Parse(((System.Object)sv.Cells[8, 8].Value).ToString()) < 0)
						{
							MessageEx.ShowOkMsg("系统提示", "独立核算没有选择，请选择！");
							return false;
						}
					}
					catch
					{
						MessageEx.ShowOkMsg("系统提示", "独立核算没有选择，请选择！");
						return false;
					}
					try
					{
						if (int.Parse(((System.Object)sv.Cells[8, 12].Value).ToString()) < 0)
						{
							MessageEx.ShowOkMsg("系统提示", "编制个别财务报表没有选择，请选择！");
							return false;
						}
					}
					catch
					{
						MessageEx.ShowOkMsg("系统提示", "编制个别财务报表没有选择，请选择！");
						return false;
					}
					try
					{
						if (int.Parse(((System.Object)sv.Cells[9, 1].Value).ToString()) < 0)
						{
							MessageEx.ShowOkMsg("系统提示", "上市公司没有选择，请选择！");
							return false;
						}
					}
					catch
					{
						MessageEx.ShowOkMsg("系统提示", "上市公司没有选择，请选择！");
						return false;
					}
					
					if (sv.Cells[2, 1].Text.ToString() == "")
					{
						MessageEx.ShowOkMsg("系统提示", "纳税人名称没有填写，请您填写");
						sv.Cells[2, 1].Text = "";
						return false;
					}
					if (sv.Cells[2, 7].Text.ToString() == "")
					{
						MessageEx.ShowOkMsg("系统提示", "注册地址国家（地区）没有填写，请您填写");
						sv.Cells[2, 7].Text = "";
						return false;
					}
					if (sv.Cells[3, 7].Text.ToString() == "")
					{
						MessageEx.ShowOkMsg("系统提示", "经营地址国家（地区）没有填写，请您填写");
						sv.Cells[3, 7].Text = "";
						return false;
					}
					if (sv.Cells[5, 1].Text.ToString() == "")
					{
						MessageEx.ShowOkMsg("系统提示", " 适用所得税性质的税种名称没有填写，请您填写");
						sv.Cells[5, 1].Text = "";
						return false;
					}
					if (sv.Cells[5, 3].Text.ToString() == "")
					{
						MessageEx.ShowOkMsg("系统提示", " 实际税负没有填写，请您填写");
						sv.Cells[5, 3].Text = "";
						return false;
					}
					if (sv.Cells[5, 6].Text.ToString() == "")
					{
						MessageEx.ShowOkMsg("系统提示", " 注册资本币种没有填写，请您填写");
						sv.Cells[5, 6].Text = "";
						return false;
					}
					if (sv.Cells[5, 11].Text.ToString() == "")
					{
						MessageEx.ShowOkMsg("系统提示", " 投资总额币种没有填写，请您填写");
						sv.Cells[5, 11].Text = "";
						return false;
					}
					if (sv.Cells[6, 3].Text.ToString() == "")
					{
						MessageEx.ShowOkMsg("系统提示", " 享受所得税性质的税种的税收优惠没有填写，请您填写");
						sv.Cells[6, 3].Text = "";
						return false;
					}
					if (sv.Cells[7, 1].Text.ToString() == "")
					{
						MessageEx.ShowOkMsg("系统提示", " 适所属行业没有填写，请您填写");
						sv.Cells[7, 1].Text = "";
						return false;
					}
					if (sv.Cells[7, 6].Text.ToString() == "")
					{
						MessageEx.ShowOkMsg("系统提示", " 所在国纳税年度起始日期没有填写，请您填写");
						sv.Cells[7, 6].Text = "";
						return false;
					}
					if (sv.Cells[7, 11].Text.ToString() == "")
					{
						MessageEx.ShowOkMsg("系统提示", " 所在国纳税年度截止日期没有填写，请您填写");
						sv.Cells[7, 11].Text = "";
						return false;
					}
					if (sv.Cells[8, 5].Text.ToString() == "")
					{
						MessageEx.ShowOkMsg("系统提示", " 法定代表人或负责人没有填写，请您填写");
						sv.Cells[8, 5].Text = "";
						return false;
					}
					if (sv.Cells[9, 12].Text.ToString() == "")
					{
						MessageEx.ShowOkMsg("系统提示", " 记账本位币没有填写，请您填写");
						sv.Cells[9, 12].Text = "";
						return false;
					}
					
					// Both dates are read as nullable values. A lifted comparison is false when
					// either side is null, so an unreadable date skips this ordering check instead
					// of failing it.
					System.Nullable<System.DateTime> dtYearStart = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[7, 6].Text);
					System.Nullable<System.DateTime> dtYearEnd = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[7, 11].Text);
					if (dtYearStart > dtYearEnd)
					{
						MessageEx.ShowOkMsg("系统提示", " 所在国纳税年度起始日期应小于等于所在国纳税年度截止日期");
						return false;
					}
					// The business-scope cell (4,1) is the only required cell of this sheet tested
					// after trimming.
					if (sv.Cells[4, 1].Text.Trim() == "")
					{
						MessageEx.ShowOkMsg("系统提示", " 经营范围，请您填写");
						return false;
					}
					break;
				}
				case 8021:
				{
					for (I = 1; I <= sv.RowCount - 4; I++)
					{
						if (System.String.IsNullOrEmpty(sv.Cells[I + 3, 2].Text))
						{
							MessageEx.ShowOkMsg("系统提示", "第" + I + "行纳税人名称没有填写，请您填写");
							return false;
						}
						// The identifier in column 1 is optional but may not exceed 20 characters
						// after trimming; 21 characters fails.
						if (!System.String.IsNullOrEmpty(sv.Cells[I + 3, 1].Text.Trim()) && sv.Cells[I + 3, 1].Text.Trim().Length > 20)
						{
							MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n报告人纳税人识别号有不符合验证规则的,纳税人识别号长度应小于等于20位，请重新录入。");
							return false;
						}
					}
					break;
				}
				case 8018:
				{
					// With tsbFormula unchecked this sheet is not validated at all. Otherwise
					// every row from 7 to the end needs column 0.
					if (tsbFormula.Checked == true)
					{
						for (I = 7; I < sv.RowCount; I++)
						{
							if (System.String.IsNullOrEmpty(sv.Cells[I, 0].Text.Trim()))
							{
								MessageEx.ShowOkMsg("系统提示", sv.SheetName + "国家（地区）不能为空，请选择！");
								return false;
							}
						}
					}
					break;
				}
				case 8019:
				{
					if (tsbFormula.Checked == true)
					{
						// Rows 7 through RowCount - 2 are checked, which leaves out the last row.
						// Each of them needs columns 0, 1 and 2 non-blank after trimming.
						for (I = 7; I < sv.RowCount - 1; I++)
						{
							if (System.String.IsNullOrEmpty(sv.Cells[I, 0].Text.Trim()))
							{
								MessageEx.ShowOkMsg("系统提示", sv.SheetName + "国家（地区）不能为空，请选择！");
								return false;
							}
							if (System.String.IsNullOrEmpty(sv.Cells[I, 1].Text.Trim()))
							{
								MessageEx.ShowOkMsg("系统提示", sv.SheetName + "该国家（地区）的成员实体名称不能为空，请选择！");
								return false;
							}
							if (System.String.IsNullOrEmpty(sv.Cells[I, 2].Text.Trim()))
							{
								MessageEx.ShowOkMsg("系统提示", sv.SheetName + "成员实体注册成立地不能为空，请选择！");
								return false;
							}
						}
					}
					break;
				}
				case 8020:
				{
					// Row 5, column 0 is a single free-text field: it is required and may hold at
					// most 500 characters after trimming, so 501 fails.
					if (System.String.IsNullOrEmpty(sv.Cells[5, 0].Text.Trim()))
					{
						MessageEx.ShowOkMsg("系统提示", sv.SheetName + "“补充信息或者解释说明”不能为空，请填写！");
						return false;
					}
					if (sv.Cells[5, 0].Text.Trim().Length > 500)
					{
						MessageEx.ShowOkMsg("系统提示", sv.SheetName + "“补充信息或者解释说明”不能超过500个字，请重新填写！");
						return false;
					}
					break;
				}
			}

			// Reached when the matched case breaks without failing, or when the tag matches no
			// case.
			return true;

		}
	}
}
