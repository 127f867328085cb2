/*
 * Lets the user save a declaration to local media instead of filing it online. SheHeWeiTongGuo
 * asks the user first, then reads the period from the rbSeason and rbYear radio buttons and passes
 * SQ and the tax type in cmbShuizhong to SB_RunSbJiezhi. JieZhiShenBao11111 builds the output
 * itself. PackData produces the source files, the user picks a target folder, and a folder tree is
 * built for the selected tax type from PublicInfo.Sys_Comp settings and OD_SB_Date period strings.
 * Matching files are copied into that tree, then WriteSBGL and frmODWelcome.ConstructFxQingce run.
 * Both paths read the same shared state: the combo text, the radio buttons and
 * PublicInfo.Sys_Comp.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using System.Xml;
using System.IO;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.Common.Public;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_DeclareYQ : Form
    {

        private bool SheHeWeiTongGuo(string SQ)
        {
             // The message says the review failed, so online filing is not possible, and asks
             // whether to save locally for filing on media at the tax service hall. Any answer
             // other than OK returns false and leaves the form open; it is the only path in this
             // method that returns false.
             if (MessageEx.ShowAskMsg(string.Format("审核未通过！不能进行网上申报。\r\n是否保存到本地，保存到本地后需拷贝到办税服务厅进行介质申报？", new object[0])) != DialogResult.OK)
		{
			 
				return false;
			 
		}
		SB_RunSbJiezhi jznew = new SB_RunSbJiezhi();
		// The period defaults to Month. Year is tested last, so if both radio buttons were somehow
		// checked, Year would win.
		EnumMonthSeasonYear EnumMonthSeasonYear = EnumMonthSeasonYear.Month;
		if (this.rbSeason.Checked)
		{
			EnumMonthSeasonYear = EnumMonthSeasonYear.Season;
		}
		if (this.rbYear.Checked)
		{
			EnumMonthSeasonYear = EnumMonthSeasonYear.Year;
		}
		// When the media run reports failure, the form closes without the completion message. Both
		// outcomes close the form and return true.
		if (!jznew.JieZhiShenBao(SQ, this.cmbShuizhong.Text, EnumMonthSeasonYear))
		{
			Close();
			return true;
		}
		MessageEx.ShowOkMsg("介质生成完成！");
            Close();
            return true;
        }

        private bool JieZhiShenBao11111(string SQ)
        {
            // The list starts empty and is replaced by PackData's result. Only the tax type text
            // and SQ steer which files PackData produces.
            List<string> liFiles = new List<string>();
			try
			{
				liFiles = PackData(cmbShuizhong.Text, SQ);

			}
			catch (Exception ex)
			{
				// A packing error resets the progress bar and calls DoEvents so the reset paints
				// at once. It then returns false before any folder is asked for or written.
				MessageEx.ShowErrorMsg("解析发生错误！\r\n" + ex.Message);
				tspbInfo.Value = 0;
				Application.DoEvents();
				return false;
			}

			// Cancelling the folder dialog skips every copy and also skips WriteSBGL and
			// ConstructFxQingce.
			if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				//目录
				string localPath = this.folderBrowserDialog1.SelectedPath;
				string path = string.Empty;
				string path2 = string.Empty;
				string path3 = string.Empty;

				//文件
                XmlDocument xmlDocument;
				int i;

				#region 增值税

				// Each region below compares the combo text with a literal tax name, so at most
				// one region runs. If the text matches none of them, nothing is copied, yet
				// WriteSBGL and ConstructFxQingce still run.
				if (cmbShuizhong.Text == "增值税")
				{
					// NSRLB 1 gets one top folder name and every other NSRLB value gets the other.
					// The same test later decides the base-info XML, the zzs subfolder and which
					// files are copied.
					if (PublicInfo.Sys_Comp.NSRLB == 1)
					{
						path = localPath + "\\一般纳税人增值税";
					}
					else
					{
						path = localPath + "\\小规模增值税";
					}
					if (!Directory.Exists(path))
					{
						Directory.CreateDirectory(path);
					}
					// The period folder uses OD_SB_Date.MonthString whatever radio button is
					// checked.
					path2 = path + "\\" + OD_SB_Date.MonthString;
					if (!Directory.Exists(path2))
					{
						Directory.CreateDirectory(path2);
					}
					if (PublicInfo.Sys_Comp.NSRLB == 1)
					{
						//////增加基本信息
						xmlDocument = new XmlDocument();
						// The template is loaded from the OnlineDeclare folder under the
						// application start path. Each tag is found by name and only its first
						// match is filled. If a tag is absent, the list indexer returns null and
						// the assignment throws. This code sits outside the try block, so the
						// exception goes to the caller.
						xmlDocument.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, "OnlineDeclare\\NSRXX.XML"));
						xmlDocument.GetElementsByTagName("SB_NSRJBXX_NSRSBH")[0].InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
						xmlDocument.GetElementsByTagName("SB_NSRJBXX_NSRMC")[0].InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
						xmlDocument.GetElementsByTagName("SB_NSRJBXX_FRXM")[0].InnerText = PublicInfo.Sys_Comp.FRXM.ToString();
						xmlDocument.GetElementsByTagName("SB_NSRJBXX_ZCDZ")[0].InnerText = PublicInfo.Sys_Comp.ZCDZ.ToString();
						xmlDocument.GetElementsByTagName("SB_NSRJBXX_DJLX")[0].InnerText = PublicInfo.Sys_Comp.DJLX.ToString();
						xmlDocument.GetElementsByTagName("SB_NSRJBXX_NSLX")[0].InnerText = PublicInfo.Sys_Comp.NSRLB.ToString();
						xmlDocument.GetElementsByTagName("SB_NSRJBXX_YYDZ")[0].InnerText = PublicInfo.Sys_Comp.YYDZ.ToString();
						xmlDocument.GetElementsByTagName("SB_NSRJBXX_KHYH")[0].InnerText = PublicInfo.Sys_Comp.KHYH.ToString();
						xmlDocument.GetElementsByTagName("SB_NSRJBXX_KHZH")[0].InnerText = PublicInfo.Sys_Comp.KHZH.ToString();
						xmlDocument.GetElementsByTagName("SB_NSRJBXX_DHHM")[0].InnerText = PublicInfo.Sys_Comp.DHHM.ToString();
						xmlDocument.GetElementsByTagName("SB_NSRJBXX_SSHY")[0].InnerText = PublicInfo.Sys_Comp.HYDM.ToString();
						xmlDocument.GetElementsByTagName("SB_NSRJBXX_FZJG")[0].InnerText = PublicInfo.Sys_Comp.SD_SFFZJG.ToString();
						xmlDocument.GetElementsByTagName("SB_NSRJBXX_YB")[0].InnerText = PublicInfo.Sys_Comp.YB.ToString();
						xmlDocument.GetElementsByTagName("SB_NSRJBXX_ZGSWJG")[0].InnerText = PublicInfo.Sys_Comp.ZGSWJG.ToString();
						xmlDocument.GetElementsByTagName("SB_NSRJBXX_JKBZ")[0].InnerText = PublicInfo.Sys_Comp.JKBZ.ToString();
						xmlDocument.GetElementsByTagName("SB_NSRJBXX_XY")[0].InnerText = PublicInfo.Sys_Comp.XY.ToString();
                        // Only when QYDM is 22 are the four income-tax fields filled. NSQX_DM
                        // becomes "20" when QYSDSYJBZ is 1, and "30" for any other value.
                        if (PublicInfo.Sys_Comp.QYDM == 22)
                        {
                            xmlDocument.GetElementsByTagName("SB_NSRJBXX_QYSDSLB")[0].InnerText = PublicInfo.Sys_Comp.QYSDSNLB.ToString();
                            xmlDocument.GetElementsByTagName("SB_NSRJBXX_SFXFS")[0].InnerText = PublicInfo.Sys_Comp.SFXFS.ToString();
                            xmlDocument.GetElementsByTagName("SB_NSRJBXX_SFSDS")[0].InnerText = PublicInfo.Sys_Comp.SFSDS.ToString();
                            xmlDocument.GetElementsByTagName("SB_NSRJBXX_NSQX_DM")[0].InnerText = PublicInfo.Sys_Comp.QYSDSYJBZ == 1 ? "20" : "30";
                        }
						// The filled base-info file is saved in the month folder itself, beside
						// the zzs subfolder, not inside it.
						xmlDocument.Save(path2 + "\\" + Report_CRC_Control_Name.OD_ZZ_JBXXName);

						// For NSRLB 1 the report files go one level deeper, into zzs. For other
						// taxpayers path3 equals the month folder.
						path3 = path2 + "\\zzs";
					}
					else
					{
						path3 = path2;
					}
					if (!Directory.Exists(path3))
					{
						Directory.CreateDirectory(path3);
					}
					if (PublicInfo.Sys_Comp.NSRLB == 1)
					{
						////////生成文件

						for (i = 0; i < liFiles.Count; i++)
						{
							// Matching is a substring test on the full source path, not just the
							// file name. A path containing several of these names is copied once
							// per match to the same target; overwrite is true, so the end result
							// is one file.
							if (liFiles[i].Contains(Report_CRC_Control_Name.OD_ZZ_ReportName))
							{
								File.Copy(liFiles[i], path3 + "\\" + Path.GetFileName(liFiles[i]), true);
							}
							if (liFiles[i].Contains(Report_CRC_Control_Name.OD_ZZ_CRCname))
							{
								File.Copy(liFiles[i], path3 + "\\" + Path.GetFileName(liFiles[i]), true);
							}
							if (liFiles[i].Contains(Report_CRC_Control_Name.OD_ZZ_YsfpName))
							{
								File.Copy(liFiles[i], path3 + "\\" + Path.GetFileName(liFiles[i]), true);
							}
							if (liFiles[i].Contains(Report_CRC_Control_Name.OD_ZZ_YSFPCRCName))
							{
								File.Copy(liFiles[i], path3 + "\\" + Path.GetFileName(liFiles[i]), true);
							}
							// Files whose path contains the literal "CONTROL_" are copied as well,
							// keeping their own names.
							if (liFiles[i].Contains("CONTROL_"))
							{
								File.Copy(liFiles[i], path3 + "\\" + Path.GetFileName(liFiles[i]), true);
							}
						}
					}
					else
					{
						// Taxpayers other than NSRLB 1 get only the report files; CRC, invoice and
						// control files are not copied.
						for (i = 0; i < liFiles.Count; i++)
						{
							if (liFiles[i].Contains(Report_CRC_Control_Name.OD_ZZ_ReportName))
							{
								File.Copy(liFiles[i], path3 + "\\" + Path.GetFileName(liFiles[i]), true);
							}
						}
					}
				}

				#endregion

				#region 增值税预缴税款
				if (cmbShuizhong.Text == "增值税预缴税款")
				{
					path = localPath + "\\增值税预缴税款";

					// Only NSRLB 2 combined with ZZ_XGMLX 30 uses the season folder; every other
					// combination uses the month folder.
					if (PublicInfo.Sys_Comp.NSRLB == 2 && PublicInfo.Sys_Comp.ZZ_XGMLX == 30) path2 = path + "\\" + OD_SB_Date.SeasonString;
					else path2 = path + "\\" + OD_SB_Date.MonthString;

					if (!Directory.Exists(path))
					{
						Directory.CreateDirectory(path);
					}
					if (!Directory.Exists(path2))
					{
						Directory.CreateDirectory(path2);
					}
					for (i = 0; i < liFiles.Count; i++)
					{
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_ZZ_YJ))
						{
							// The target name is the constant itself, not the source name. If two
							// source paths match, each copy overwrites the last and the later one
							// in the list remains.
							File.Copy(liFiles[i], path2 + "\\" + Report_CRC_Control_Name.OD_ZZ_YJ, true);
						}
					}
				}
				#endregion

				#region 企业所得税   

				if (cmbShuizhong.Text == "所得税")
				{
					// The year branch picks its folder from QYSDSNLB. "A" gives a plain "<year>年"
					// subfolder, and any other value gives the "<year>年核定申报" subfolder under the
					// B-type folder.
					if (this.rbYear.Checked)
					{
						if (PublicInfo.Sys_Comp.QYSDSNLB == "A")   
						{
							path = localPath + "\\企业所得税年度纳税申报表2014版";
							path2 = path + "\\" + OD_SB_Date.YearDate.Year.ToString() + "年";
						}
						else    
						{
							path = localPath + "\\企业所得税年度纳税申报表2015版（B类）";
							path2 = path + "\\" + OD_SB_Date.YearDate.Year.ToString() + "年核定申报";
						}
					}
					else if (this.rbSeason.Checked)
					{
						// The season branch tests QYSDSYJLB instead of QYSDSNLB. For
						// SeasonSeasonInt 3, path2 ends with "<year>年3季度\<NSRSBH>nzsds", a folder
						// named after the taxpayer ID.
						if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")       
						{
							path = localPath + "\\企业所得税月、季度纳税申报表2015版（A类）";
							path2 = path + "\\" + OD_SB_Date.SeasonYearInt.ToString() + "年" + OD_SB_Date.SeasonSeasonInt.ToString() + "季度\\" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "nzsds";
						}
						else
						{
							path = localPath + "\\企业所得税月、季度纳税申报表2015版（B类）";
							path2 = path + "\\" + OD_SB_Date.SeasonYearInt.ToString() + "年" + OD_SB_Date.SeasonSeasonInt.ToString() + "季度\\" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "nzsds"; 
						}
					}
					else
					{
						// With neither Year nor Season checked, the month branch runs. Type "A"
						// uses the withholding-enterprise folder, while any other type reuses the
						// B-type quarterly folder name with a "<year>年<month>月" subfolder.
						if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")       
						{
							path = localPath + "\\所得税纳税申报表（适用于扣缴申报企业）";
							path2 = path + "\\" + OD_SB_Date.MonthYearInt.ToString() + "年" + OD_SB_Date.MonthMonthInt.ToString() + "月\\" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "nzsds"; 
						}
						else
						{
							path = localPath + "\\企业所得税月、季度纳税申报表2015版（B类）";
							path2 = path + "\\" + OD_SB_Date.MonthYearInt.ToString() + "年" + OD_SB_Date.MonthMonthInt.ToString() + "月\\" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "nzsds"; 
						}
					}

					if (!Directory.Exists(path))
					{
						Directory.CreateDirectory(path);
					}
					// CreateDirectory builds every missing level of path2, including the nzsds
					// folder nested under the period folder.
					if (!Directory.Exists(path2))
					{
						Directory.CreateDirectory(path2);
					}
					// Every income-tax pattern is tested for each file whatever period was chosen.
					// Which files appear therefore depends only on what PackData produced.
					for (i = 0; i < liFiles.Count; i++)
					{
						//////生成 年度A 唯一文件
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_SD_YD_A))
						{
							// Some targets take the _JZ variant of the constant as their name,
							// while others keep the matched constant. Either way the output name
							// is fixed, so repeated matches overwrite one another.
							File.Copy(liFiles[i], path2 + "\\" + Report_CRC_Control_Name.OD_SD_YD_A_JZ, true);
						}
						/////生成 年度B 唯一文件
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_SD_YD_B))
						{
							File.Copy(liFiles[i], path2 + "\\" + Report_CRC_Control_Name.OD_SD_YD_B, true);
						}

						//////生成 季度A 唯一文件
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_SD_JD_A))
						{
							File.Copy(liFiles[i], path2 + "\\" + Report_CRC_Control_Name.OD_SD_JD_A_JZ, true);
						}
						/////生成 季度B 唯一文件
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_SD_JD_B))
						{
							File.Copy(liFiles[i], path2 + "\\" + Report_CRC_Control_Name.OD_SD_JD_B, true);
						}

						//////生成 年度核定A 唯一文件
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_SD_ND_A))
						{
							File.Copy(liFiles[i], path2 + "\\" + Report_CRC_Control_Name.OD_SD_ND_A_JZ, true);
						}
						/////生成 年度核定B 唯一文件
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_SD_ND_B))
						{
							File.Copy(liFiles[i], path2 + "\\" + Report_CRC_Control_Name.OD_SD_ND_B_JZ, true);
						}

						//////生成 月份A-分支机构 唯一文件
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_SD_YD_A_FZJG))
						{
							File.Copy(liFiles[i], path2 + "\\" + Report_CRC_Control_Name.OD_SD_YD_A_FZJG, true);
						}
						//////生成 季度A-分支机构 唯一文件
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_SD_JD_A_FZJG))
						{
							File.Copy(liFiles[i], path2 + "\\" + Report_CRC_Control_Name.OD_SD_JD_A_FZJG, true);
						}

						//////生成 月份A-跨境报告 唯一文件
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_SD_YD_A_KJBG))
						{
							File.Copy(liFiles[i], path2 + "\\" + Report_CRC_Control_Name.OD_SD_YD_A_KJBG, true);
						}

						//////生成 季度A-跨境报告 唯一文件
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_SD_JD_A_KJBG))
						{
							File.Copy(liFiles[i], path2 + "\\" + Report_CRC_Control_Name.OD_SD_JD_A_KJBG , true);
						}
					}
				   
				}

				#endregion

				#region 分支机构年报
				if (cmbShuizhong.Text == "分支机构年报")
				{
                    path = localPath + "\\分支机构年报";
                    // The branch-office annual report always uses the calendar year of YearDate,
                    // whatever radio button is checked.
                    path2 = path + "\\" + OD_SB_Date.YearDate.Year.ToString() + "年";
					if (!Directory.Exists(path))
					{
						Directory.CreateDirectory(path);
					}
					if (!Directory.Exists(path2))
					{
						Directory.CreateDirectory(path2);
					}
					for (i = 0; i < liFiles.Count; i++)
					{
						// Selection uses the literal "TAXML_QYSDSFZJG2014ND" rather than a
						// Report_CRC_Control_Name constant, and the file keeps its own name.
						if (liFiles[i].Contains("TAXML_QYSDSFZJG2014ND"))
						{
							File.Copy(liFiles[i], path2 + "\\" + Path.GetFileName(liFiles[i]), true);
						}
					}
				}



				#endregion region

				#region 消费税
				// Consumption tax files go into a month folder. The DC and TL files are renamed to
				// their constant, while all other matches keep their source file name.
				if (cmbShuizhong.Text == "消费税")
				{
					path = localPath + "\\消费税申报表2015版";
					path2 = path + "\\" + OD_SB_Date.MonthString;
					if (!Directory.Exists(path))
					{
						Directory.CreateDirectory(path);
					}
					if (!Directory.Exists(path2))
					{
						Directory.CreateDirectory(path2);
					}
					for (i = 0; i < liFiles.Count; i++)
					{
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_XF_CPY))
						{
							File.Copy(liFiles[i], path2 + "\\" + Path.GetFileName(liFiles[i]), true);
						}
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_XF_CPY_DSDJ))
						{
							File.Copy(liFiles[i], path2 + "\\" + Path.GetFileName(liFiles[i]), true);
						}
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_XF_XQC))
						{
							File.Copy(liFiles[i], path2 + "\\" + Path.GetFileName(liFiles[i]), true);
						}
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_XF_YL))
						{
							File.Copy(liFiles[i], path2 + "\\" + Path.GetFileName(liFiles[i]), true);
						}
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_XF_JL))
						{
							File.Copy(liFiles[i], path2 + "\\" + Path.GetFileName(liFiles[i]), true);
						}
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_XF_QT))
						{
							File.Copy(liFiles[i], path2 + "\\" + Path.GetFileName(liFiles[i]), true);
						}
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_XF_JYPF))
						{
                            File.Copy(liFiles[i], path2 + "\\" + Path.GetFileName(liFiles[i]), true);
						}
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_XF_DC))
						{
							File.Copy(liFiles[i], path2 + "\\" + Report_CRC_Control_Name.OD_XF_DC, true);
						}
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_XF_TL))
						{
							File.Copy(liFiles[i], path2 + "\\" + Report_CRC_Control_Name.OD_XF_TL, true);
						}
					}
				}
				#endregion


				#region 固定资产加速折旧
				if (cmbShuizhong.Text == "固定资产加速折旧")
				{
					path = localPath + "\\固定资产加速折旧";
					path2 = path + "\\" + OD_SB_Date.MonthString;
					// Only Season gets a quarter folder; both Month and Year fall to the else
					// branch and get a month folder.
					if (this.rbSeason.Checked)
					{
						path = localPath + "\\固定资产加速折旧";
						// The season branch puts "年" after the calendar year, and the month branch
						// below builds its month folder from MonthMonthInt.
						path2 = path + "\\" + OD_SB_Date.YearDate.Year.ToString() + "年" + OD_SB_Date.SeasonSeasonInt.ToString() + "季度\\" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "nzsds";
					}
					else
					{
						path = localPath + "\\固定资产加速折旧";
						path2 = path + "\\" + OD_SB_Date.YearDate.Year.ToString() + "年" + OD_SB_Date.MonthMonthInt.ToString() + "月\\" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "nzsds";
					}
					if (!Directory.Exists(path))
					{
						Directory.CreateDirectory(path);
					}
					if (!Directory.Exists(path2))
					{
						Directory.CreateDirectory(path2);
					}
					for (i = 0; i < liFiles.Count; i++)
					{
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_SD_YD_A_GDZCJSZJ))
						{
							File.Copy(liFiles[i], path2 + "\\" + Report_CRC_Control_Name.OD_SD_YD_A_GDZCJSZJ, true);
						}
					}
				}
				#endregion

				#region 废弃电子电器
				if (cmbShuizhong.Text == "废弃电子")
				{
					path = localPath + "\\废弃电器电子产品申报表";
					// The e-waste report folder is always keyed by calendar year and season
					// number, even when the month or year radio button is checked.
					path2 = path + "\\" + OD_SB_Date.YearDate.Year.ToString() + "年" + OD_SB_Date.SeasonSeasonInt.ToString() + "季度";
					if (!Directory.Exists(path))
					{
						Directory.CreateDirectory(path);
					}
					if (!Directory.Exists(path2))
					{
						Directory.CreateDirectory(path2);
					}
					for (i = 0; i < liFiles.Count; i++)
					{
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_FQDQDZ))
						{
							File.Copy(liFiles[i], path2 + "\\" + Path.GetFileName(liFiles[i]), true);
						}
					}
				}
				#endregion

				#region 文化事业报表
				if (cmbShuizhong.Text == "文化事业")
				{
					path = localPath + "\\文化事业申报表";
					path2 = path + "\\" + OD_SB_Date.MonthString;
					if (!Directory.Exists(path))
					{
						Directory.CreateDirectory(path);
					}
					if (!Directory.Exists(path2))
					{
						Directory.CreateDirectory(path2);
					}
					for (i = 0; i < liFiles.Count; i++)
					{
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_WHSY))
						{
							File.Copy(liFiles[i], path2 + "\\" + Report_CRC_Control_Name.OD_WHSY, true);
						}
					}
				}
				#endregion

				#region 文化事业 扣缴报表
				if (cmbShuizhong.Text == "文化扣缴")
				{
					path = localPath + "\\文化事业扣缴申报表";
					path2 = path + "\\" + OD_SB_Date.MonthString;
					if (!Directory.Exists(path))
					{
						Directory.CreateDirectory(path);
					}
					if (!Directory.Exists(path2))
					{
						Directory.CreateDirectory(path2);
					}
					for (i = 0; i < liFiles.Count; i++)
					{
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_WHKJ))
						{
							File.Copy(liFiles[i], path2 + "\\" + Report_CRC_Control_Name.OD_WHKJ, true);
						}
					}
				}
				#endregion

				#region 财务报表
				if (cmbShuizhong.Text == "财务报表")
				{
					path = localPath + "\\财务报表";
					// CW_YJNBZ 1 gives a month folder and 2 gives a "<year>年<season>季度" folder.
					// Any other value, including 0, gives a year folder.
					if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
						path2 = path + "\\" + OD_SB_Date.MonthString ;
					else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
						path2 = path + "\\" + OD_SB_Date.YearDate.Year.ToString() + "年" + OD_SB_Date.SeasonSeasonInt.ToString() + "季度";
					else
						path2 = path + "\\" + OD_SB_Date.YearDate.Year.ToString() + "年";

					if (!Directory.Exists(path))
					{
						Directory.CreateDirectory(path);
					}
					if (!Directory.Exists(path2))
					{
						Directory.CreateDirectory(path2);
					}
					// Every financial-statement pattern is tested for each file, and a matched
					// file keeps its source name. A path matching two patterns is copied twice
					// onto the same target.
					for (i = 0; i < liFiles.Count; i++)
					{
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_CW_BXY))
						{
							File.Copy(liFiles[i], path2 + "\\" + Path.GetFileName(liFiles[i]), true);
						}
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_CW_DBL))
						{
							File.Copy(liFiles[i], path2 + "\\" + Path.GetFileName(liFiles[i]), true);
						}
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_CW_XQY))
						{
							File.Copy(liFiles[i], path2 + "\\" + Path.GetFileName(liFiles[i]), true);
						}
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_CW_XQYFZ))
						{
							File.Copy(liFiles[i], path2 + "\\" + Path.GetFileName(liFiles[i]), true);
						}
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_CW_YBQY))
						{
							File.Copy(liFiles[i], path2 + "\\" + Path.GetFileName(liFiles[i]), true);
						}
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_CW_YHL))
						{
							File.Copy(liFiles[i], path2 + "\\" + Path.GetFileName(liFiles[i]), true);
						}
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_CW_ZQL))
						{
							File.Copy(liFiles[i], path2 + "\\" + Path.GetFileName(liFiles[i]), true);
						}
						if (liFiles[i].Contains(Report_CRC_Control_Name.OD_CW_SYL))
						{
							File.Copy(liFiles[i], path2 + "\\" + Path.GetFileName(liFiles[i]), true);
						}
					}
				}
				#endregion

				// The record is written only after the folder was chosen and every copy finished.
				// An exception from File.Copy or Directory.CreateDirectory leaves this method
				// before the record and the list rebuild happen.
				WriteSBGL(cmbShuizhong.Text, "1", SQ);

				// ConstructFxQingce is called on a new frmODWelcome instance created only for this
				// call, not on an open one.
				new frmODWelcome().ConstructFxQingce();

				return true;

			}
			else
			{ 
				return  false; 
			}
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            // The toolbar exit button just closes the form and writes nothing.
            Close();
        }
    }
}
