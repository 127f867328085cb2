/*
 * Saves a declaration to local folders when it cannot be filed online, so it can be declared by
 * media at the tax hall instead. SheHeWeiTongGuo asks the user whether to save locally. If the
 * user agrees, it turns the period radio buttons into an EnumMonthSeasonYear and passes the work
 * to SB_RunSbJiezhi. JieZhiShenBao11111 does the packing on the form itself. PackData returns a
 * list of file paths, the cmbShuizhong text picks one tax-type branch, and that branch builds a
 * folder from the chosen root plus OD_SB_Date period strings. It then copies every listed file
 * whose path contains one of the branch's Report_CRC_Control_Name fragments. The branches read
 * company settings from PublicInfo.Sys_Comp and the period from the rbYear/rbSeason buttons.
 */
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Public;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_Declare : Form
    {
        /// <summary>
        /// Its Text is compared exactly against each tax-type name and is also passed on to
        /// PackData, WriteSBGL and SB_RunSbJiezhi.
        /// </summary>
        private ComboBox cmbShuizhong;
        /// <summary>
        /// Supplies the root folder under which every tax-type directory tree is created.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// When checked, annual folder names and EnumYear are used.
        /// </summary>
        private RadioButton rbYear;
        /// <summary>
        /// When checked, quarterly folder names and EnumSeason are used; when neither radio button
        /// is checked, the month form is used.
        /// </summary>
        private RadioButton rbSeason;

        /// <summary>
        /// Reset to 0 when PackData fails, so a half-filled bar is not left showing.
        /// </summary>
        private ToolStripProgressBar tspbInfo;


        /// <summary>
        /// Returns true whenever the user answers OK, whatever the media generation result; returns
        /// false only when the user declines, and the form then stays open.
        /// </summary>
        private bool SheHeWeiTongGuo(string SQ)
        {
            DialogResult dialogResult = MessageEx.ShowAskMsg(string.Format("审核未通过！不能进行网上申报。\r\n是否保存到本地，保存到本地后需拷贝到办税服务厅进行介质申报？"));
            if (dialogResult == DialogResult.OK)
            {
                // Month is the default. rbYear is tested after rbSeason, so it would take
                // precedence if both were checked.
                EnumMonthSeasonYear season = EnumMonthSeasonYear.EnumMonth;
                if (this.rbSeason.Checked)
                {
                    season = EnumMonthSeasonYear.EnumSeason;
                }

                if (this.rbYear.Checked)
                {
                    season = EnumMonthSeasonYear.EnumYear;
                }

                // The form closes in both outcomes; only a true result shows the completion
                // message first.
                if (!new SB_RunSbJiezhi().JieZhiShenBao(SQ, this.cmbShuizhong.Text, season))
                {
                    this.Close();
                }
                else
                {
                    MessageEx.ShowOkMsg("介质生成完成！");
                    this.Close();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false if PackData throws or the folder dialog is cancelled, and true after
        /// copying and recording. Exceptions from directory creation, XML loading or File.Copy are
        /// not caught here.
        /// </summary>
        private bool JieZhiShenBao11111(string SQ)
        {
            List<string> FilePathList = new List<string>();

            try
            {
                // Packing runs before the folder dialog, so a packing error is reported and the
                // user is never asked for a folder.
                FilePathList = this.PackData(this.cmbShuizhong.Text, SQ);
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("解析发生错误！\r\n" + ex.Message);
                this.tspbInfo.Value = 0;
                // Pumps the message queue so the reset progress bar repaints before the method
                // returns.
                Application.DoEvents();
                return false;
            }
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {

                // Every tax-type directory below is built by appending backslash-separated names
                // to this path.
                string folder = this.folderBrowserDialog1.SelectedPath;
                string BBmc = string.Empty;
                string BBlx = string.Empty;
                string path = string.Empty;
                XmlDocument xml;
                int j;
                // Each tax type has its own if on the exact combo text. Only one can match, and
                // text matching none skips straight to WriteSBGL with nothing copied.
                if (this.cmbShuizhong.Text == "增值税")
                {
                    // NSRLB 1 gets one folder name; every other value gets the other.
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        BBmc = folder + "\\一般纳税人增值税";
                    }
                    else
                    {
                        BBmc = folder + "\\小规模增值税";
                    }
                    if (!Directory.Exists(BBmc))
                    {
                        Directory.CreateDirectory(BBmc);
                    }
                    // The period level is OD_SB_Date.MonthString, giving root\<tax
                    // folder>\<MonthString>.
                    BBlx = BBmc + "\\" + OD_SB_Date.MonthString;
                    if (!Directory.Exists(BBlx))
                    {
                        Directory.CreateDirectory(BBlx);
                    }
                    // For NSRLB 1 a company information XML is written beside the reports, and the
                    // reports go one level deeper into a zzs subfolder. For other values the
                    // reports sit directly in the period folder.
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        xml = new XmlDocument();
                        // Loads the template shipped under the application's startup directory; a
                        // missing file throws out of this method.
                        xml.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\NSRXX.XML"));
                        // Each field is written into the first element with that tag name. A tag
                        // missing from the template leaves no node at index 0, so the assignment
                        // throws.
                        xml.GetElementsByTagName("SB_NSRJBXX_NSRSBH")[0].InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                        xml.GetElementsByTagName("SB_NSRJBXX_NSRMC")[0].InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                        xml.GetElementsByTagName("SB_NSRJBXX_FRXM")[0].InnerText = PublicInfo.Sys_Comp.FRXM.ToString();
                        xml.GetElementsByTagName("SB_NSRJBXX_ZCDZ")[0].InnerText = PublicInfo.Sys_Comp.ZCDZ.ToString();
                        xml.GetElementsByTagName("SB_NSRJBXX_DJLX")[0].InnerText = PublicInfo.Sys_Comp.DJLX.ToString();
                        xml.GetElementsByTagName("SB_NSRJBXX_NSLX")[0].InnerText = PublicInfo.Sys_Comp.NSRLB.ToString();
                        xml.GetElementsByTagName("SB_NSRJBXX_YYDZ")[0].InnerText = PublicInfo.Sys_Comp.YYDZ.ToString();
                        xml.GetElementsByTagName("SB_NSRJBXX_KHYH")[0].InnerText = PublicInfo.Sys_Comp.KHYH.ToString();
                        xml.GetElementsByTagName("SB_NSRJBXX_KHZH")[0].InnerText = PublicInfo.Sys_Comp.KHZH.ToString();
                        xml.GetElementsByTagName("SB_NSRJBXX_DHHM")[0].InnerText = PublicInfo.Sys_Comp.DHHM.ToString();
                        xml.GetElementsByTagName("SB_NSRJBXX_SSHY")[0].InnerText = PublicInfo.Sys_Comp.HYDM.ToString();
                        xml.GetElementsByTagName("SB_NSRJBXX_FZJG")[0].InnerText = PublicInfo.Sys_Comp.SD_SFFZJG.ToString();
                        xml.GetElementsByTagName("SB_NSRJBXX_YB")[0].InnerText = PublicInfo.Sys_Comp.YB.ToString();
                        xml.GetElementsByTagName("SB_NSRJBXX_ZGSWJG")[0].InnerText = PublicInfo.Sys_Comp.ZGSWJG.ToString();
                        xml.GetElementsByTagName("SB_NSRJBXX_JKBZ")[0].InnerText = PublicInfo.Sys_Comp.JKBZ.ToString();
                        xml.GetElementsByTagName("SB_NSRJBXX_XY")[0].InnerText = PublicInfo.Sys_Comp.XY.ToString();
                        // Only when QYDM is 22 are four more fields filled. NSQX_DM becomes "20"
                        // when QYSDSYJBZ is 1 and "30" for any other value.
                        if (PublicInfo.Sys_Comp.QYDM == 22)
                        {
                            xml.GetElementsByTagName("SB_NSRJBXX_QYSDSLB")[0].InnerText = PublicInfo.Sys_Comp.QYSDSNLB.ToString();
                            xml.GetElementsByTagName("SB_NSRJBXX_SFXFS")[0].InnerText = PublicInfo.Sys_Comp.SFXFS.ToString();
                            xml.GetElementsByTagName("SB_NSRJBXX_SFSDS")[0].InnerText = PublicInfo.Sys_Comp.SFSDS.ToString();
                            xml.GetElementsByTagName("SB_NSRJBXX_NSQX_DM")[0].InnerText = ((PublicInfo.Sys_Comp.QYSDSYJBZ == 1) ? "20" : "30");
                        }
                        // Saved under the fixed name OD_ZZ_JBXXName in the period folder, not in
                        // the zzs subfolder.
                        xml.Save(BBlx + "\\" + Report_CRC_Control_Name.OD_ZZ_JBXXName);
                        path = BBlx + "\\zzs";
                    }
                    else
                    {
                        path = BBlx;
                    }
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        j = 0;
                        // Copies a file, keeping its own name, when its path contains any of five
                        // fragments. The overwrite flag is true, so a path matching several
                        // fragments is just copied again onto the same target.
                        while (j < FilePathList.Count)
                        {
                            if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_ZZ_ReportName))
                            {
                                File.Copy(FilePathList[j], path + "\\" + Path.GetFileName(FilePathList[j]), true);
                            }
                            if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_ZZ_CRCname))
                            {
                                File.Copy(FilePathList[j], path + "\\" + Path.GetFileName(FilePathList[j]), true);
                            }
                            if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_ZZ_YsfpName))
                            {
                                File.Copy(FilePathList[j], path + "\\" + Path.GetFileName(FilePathList[j]), true);
                            }
                            if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_ZZ_YSFPCRCName))
                            {
                                File.Copy(FilePathList[j], path + "\\" + Path.GetFileName(FilePathList[j]), true);
                            }
                            if (FilePathList[j].Contains("CONTROL_"))
                            {
                                File.Copy(FilePathList[j], path + "\\" + Path.GetFileName(FilePathList[j]), true);
                            }
                            j++;
                        }
                    }
                    else
                    {
                        // For NSRLB other than 1, only files matching the report name fragment are
                        // copied.
                        j = 0;
                        while (j < FilePathList.Count)
                        {
                            if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_ZZ_ReportName))
                            {
                                File.Copy(FilePathList[j], path + "\\" + Path.GetFileName(FilePathList[j]), true);
                            }
                            j++;
                        }
                    }
                }
                if (this.cmbShuizhong.Text == "增值税预缴税款")
                {
                    BBmc = folder + "\\增值税预缴税款";
                    // Only NSRLB 2 together with ZZ_XGMLX 30 uses the quarter string; every other
                    // combination uses the month string.
                    if (PublicInfo.Sys_Comp.NSRLB == 2 && PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                    {
                        BBlx = string.Concat(new string[]
						{
							BBmc,
							"\\",
							OD_SB_Date.SeasonString
						});
                    }
                    else
                    {
                        BBlx = BBmc + "\\" + OD_SB_Date.MonthString;
                    }
                    if (!Directory.Exists(BBmc))
                    {
                        Directory.CreateDirectory(BBmc);
                    }
                    if (!Directory.Exists(BBlx))
                    {
                        Directory.CreateDirectory(BBlx);
                    }
                    j = 0;
                    while (j < FilePathList.Count)
                    {
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_ZZ_YJ))
                        {
                            // The target name is the fragment itself, not the source file name, so
                            // if several paths match, each copy overwrites the last.
                            File.Copy(FilePathList[j], BBlx + "\\" + Report_CRC_Control_Name.OD_ZZ_YJ, true);
                        }
                        j++;
                    }
                }
                if (this.cmbShuizhong.Text == "所得税")
                {
                    // Year selection checks QYSDSNLB, while quarter and month check QYSDSYJLB.
                    // Each of the six cases gives its own folder name and period path.
                    if (this.rbYear.Checked)
                    {
                        if (PublicInfo.Sys_Comp.QYSDSNLB == "A")
                        {
                            BBmc = folder + "\\企业所得税年度纳税申报表2014版";
                            BBlx = BBmc + "\\" + OD_SB_Date.YearDate.Year.ToString() + "年";
                        }
                        else
                        {
                            BBmc = folder + "\\企业所得税年度纳税申报表2015版（B类）";
                            BBlx = BBmc + "\\" + OD_SB_Date.YearDate.Year.ToString() + "年核定申报";
                        }
                    }
                    else if (this.rbSeason.Checked)
                    {
                        if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                        {
                            BBmc = folder + "\\企业所得税月、季度纳税申报表2015版（A类）";
                            // With SeasonYearInt Y, SeasonSeasonInt 2 and NSRSBH X, this gives
                            // BBmc\Y年2季度\Xnzsds. That is two levels below BBmc, and
                            // CreateDirectory creates both at once.
                            BBlx = BBmc + "\\" + OD_SB_Date.SeasonYearInt.ToString() + "年" + OD_SB_Date.SeasonSeasonInt.ToString() + "季度\\" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "nzsds";
                        }
                        else
                        {
                            BBmc = folder + "\\企业所得税月、季度纳税申报表2015版（B类）";
                            BBlx = BBmc + "\\" + OD_SB_Date.SeasonYearInt.ToString() + "年" + OD_SB_Date.SeasonSeasonInt.ToString() + "季度\\" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "nzsds";
                        }
                    }
                    else
                    {
                        if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                        {
                            BBmc = folder + "\\所得税纳税申报表（适用于扣缴申报企业）";
                            // Month form of the same layout: MonthYearInt 年, MonthMonthInt 月, then
                            // the NSRSBH-based folder.
                            BBlx = BBmc + "\\" + 
                                OD_SB_Date.MonthYearInt.ToString() + "年" + OD_SB_Date.MonthMonthInt.ToString() + 
                                "月\\" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "nzsds";
                        }
                        else
                        {
                            BBmc = folder + "\\企业所得税月、季度纳税申报表2015版（B类）";
                            BBlx = BBmc + "\\" + OD_SB_Date.MonthYearInt.ToString() + "年" + OD_SB_Date.MonthMonthInt.ToString() + 
                                "月\\" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "nzsds";
                        }
                    }
                    // BBmc is created separately, although creating BBlx would also create it as
                    // an intermediate directory.
                    if (!Directory.Exists(BBmc))
                    {
                        Directory.CreateDirectory(BBmc);
                    }
                    if (!Directory.Exists(BBlx))
                    {
                        Directory.CreateDirectory(BBlx);
                    }
                    j = 0;
                    while (j < FilePathList.Count)
                    {
                        // The fragments for the month, quarter and year A forms and the year B
                        // form are copied under their _JZ names. The remaining fragments are
                        // copied under the fragment itself, not the source name.
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_SD_YD_A))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Report_CRC_Control_Name.OD_SD_YD_A_JZ, true);
                        }
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_SD_YD_B))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Report_CRC_Control_Name.OD_SD_YD_B, true);
                        }
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_SD_JD_A))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Report_CRC_Control_Name.OD_SD_JD_A_JZ, true);
                        }
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_SD_JD_B))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Report_CRC_Control_Name.OD_SD_JD_B, true);
                        }
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_SD_ND_A))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Report_CRC_Control_Name.OD_SD_ND_A_JZ, true);
                        }

                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_SD_ND_B))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Report_CRC_Control_Name.OD_SD_ND_B_JZ, true);
                        }

                        // Each test is a plain Contains, so one path can satisfy more than one
                        // fragment and be copied to each matching target.
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_SD_YD_A_FZJG))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Report_CRC_Control_Name.OD_SD_YD_A_FZJG, true);
                        }
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_SD_JD_A_FZJG))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Report_CRC_Control_Name.OD_SD_JD_A_FZJG, true);
                        }

                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_SD_YD_A_KJBG))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Report_CRC_Control_Name.OD_SD_YD_A_KJBG, true);
                        }
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_SD_JD_A_KJBG))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Report_CRC_Control_Name.OD_SD_JD_A_KJBG, true);
                        }


                        j++;
                    }
                }
                // Annual folder named by OD_SB_Date.YearDate.Year followed by 年.
                if (this.cmbShuizhong.Text == "分支机构年报")
                {
                    BBmc = folder + "\\分支机构年报";
                    BBlx = BBmc + "\\" + OD_SB_Date.YearDate.Year.ToString() + "年";
                    if (!Directory.Exists(BBmc))
                    {
                        Directory.CreateDirectory(BBmc);
                    }
                    if (!Directory.Exists(BBlx))
                    {
                        Directory.CreateDirectory(BBlx);
                    }
                    j = 0;
                    while (j < FilePathList.Count)
                    {
                        // Matched by a literal fragment rather than a Report_CRC_Control_Name
                        // member; the source file name is kept.
                        if (FilePathList[j].Contains("TAXML_QYSDSFZJG2014ND"))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Path.GetFileName(FilePathList[j]), true);
                        }
                        j++;
                    }
                }

                // Files go into a folder named by the month string.
                if (this.cmbShuizhong.Text == "消费税")
                {
                    BBmc = folder + "\\消费税申报表2015版";
                    BBlx = BBmc + "\\" + OD_SB_Date.MonthString;
                    if (!Directory.Exists(BBmc))
                    {
                        Directory.CreateDirectory(BBmc);
                    }
                    if (!Directory.Exists(BBlx))
                    {
                        Directory.CreateDirectory(BBlx);
                    }
                    j = 0;
                    while (j < FilePathList.Count)
                    {
                        // Seven fragments keep the source file name. The last two, OD_XF_DC and
                        // OD_XF_TL, are copied under the fragment name instead.
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_XF_CPY))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Path.GetFileName(FilePathList[j]), true);
                        }
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_XF_CPY_DSDJ))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Path.GetFileName(FilePathList[j]), true);
                        }
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_XF_XQC))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Path.GetFileName(FilePathList[j]), true);
                        }
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_XF_YL))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Path.GetFileName(FilePathList[j]), true);
                        }
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_XF_JL))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Path.GetFileName(FilePathList[j]), true);
                        }
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_XF_QT))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Path.GetFileName(FilePathList[j]), true);
                        }
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_XF_JYPF))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Path.GetFileName(FilePathList[j]), true);
                        }
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_XF_DC))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Report_CRC_Control_Name.OD_XF_DC, true);
                        }
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_XF_TL))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Report_CRC_Control_Name.OD_XF_TL, true);
                        }
                        j++;
                    }
                }
                if (this.cmbShuizhong.Text == "固定资产加速折旧")
                {
                    // The quarter path uses YearDate.Year with SeasonSeasonInt, and the month path
                    // uses YearDate.Year with MonthMonthInt, each ending in the NSRSBH-based
                    // folder.
                    if (this.rbSeason.Checked)
                    {
                        BBmc = folder + "\\固定资产加速折旧";
                        BBlx = string.Concat(new string[]
						{
							BBmc,
							"\\",
							OD_SB_Date.YearDate.Year.ToString(),
							"年",
							OD_SB_Date.SeasonSeasonInt.ToString(),
							"季度\\",
							PublicInfo.Sys_Comp.NSRSBH.ToString(),
							"nzsds"
						});
                    }
                    else
                    {
                        BBmc = folder + "\\固定资产加速折旧";
                        BBlx = string.Concat(new string[]
						{
							BBmc,
							"\\",
							OD_SB_Date.YearDate.Year.ToString(),
							"年",
							OD_SB_Date.MonthMonthInt.ToString(),
							"月\\",
							PublicInfo.Sys_Comp.NSRSBH.ToString(),
							"nzsds"
						});
                    }
                    if (!Directory.Exists(BBmc))
                    {
                        Directory.CreateDirectory(BBmc);
                    }
                    if (!Directory.Exists(BBlx))
                    {
                        Directory.CreateDirectory(BBlx);
                    }
                    j = 0;
                    while (j < FilePathList.Count)
                    {
                        // Copied under the fragment name, so several matches overwrite one
                        // another.
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_SD_YD_A_GDZCJSZJ))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Report_CRC_Control_Name.OD_SD_YD_A_GDZCJSZJ, true);
                        }
                        j++;
                    }
                }
                // This type always uses a quarter folder, whatever radio button is selected.
                if (this.cmbShuizhong.Text == "废弃电子")
                {
                    BBmc = folder + "\\废弃电器电子产品申报表";
                    BBlx = string.Concat(new string[]
					{
						BBmc,
						"\\",
						OD_SB_Date.YearDate.Year.ToString(),
						"年",
						OD_SB_Date.SeasonSeasonInt.ToString(),
						"季度"
					});
                    if (!Directory.Exists(BBmc))
                    {
                        Directory.CreateDirectory(BBmc);
                    }
                    if (!Directory.Exists(BBlx))
                    {
                        Directory.CreateDirectory(BBlx);
                    }
                    j = 0;
                    while (j < FilePathList.Count)
                    {
                        // Source file names are kept, so several matching files can sit side by
                        // side.
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_FQDQDZ))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Path.GetFileName(FilePathList[j]), true);
                        }
                        j++;
                    }
                }
                // Month folder, with the single matching file stored under the OD_WHSY name.
                if (this.cmbShuizhong.Text == "文化事业")
                {
                    BBmc = folder + "\\文化事业申报表";
                    BBlx = BBmc + "\\" + OD_SB_Date.MonthString;
                    if (!Directory.Exists(BBmc))
                    {
                        Directory.CreateDirectory(BBmc);
                    }
                    if (!Directory.Exists(BBlx))
                    {
                        Directory.CreateDirectory(BBlx);
                    }
                    j = 0;
                    while (j < FilePathList.Count)
                    {
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_WHSY))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Report_CRC_Control_Name.OD_WHSY, true);
                        }
                        j++;
                    }
                }
                // Same layout as the previous branch, matched and named by OD_WHKJ.
                if (this.cmbShuizhong.Text == "文化扣缴")
                {
                    BBmc = folder + "\\文化事业扣缴申报表";
                    BBlx = BBmc + "\\" + OD_SB_Date.MonthString;
                    if (!Directory.Exists(BBmc))
                    {
                        Directory.CreateDirectory(BBmc);
                    }
                    if (!Directory.Exists(BBlx))
                    {
                        Directory.CreateDirectory(BBlx);
                    }
                    j = 0;
                    while (j < FilePathList.Count)
                    {
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_WHKJ))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Report_CRC_Control_Name.OD_WHKJ, true);
                        }
                        j++;
                    }
                }
                if (this.cmbShuizhong.Text == "财务报表")
                {
                    BBmc = folder + "\\财务报表";
                    // CW_YJNBZ 1 gives a month folder, 2 gives a quarter folder, and any other
                    // value gives a year folder.
                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                    {
                        BBlx = BBmc + "\\" + OD_SB_Date.MonthString;
                    }
                    else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                    {
                        BBlx = string.Concat(new string[]
						{
							BBmc,
							"\\",
							OD_SB_Date.YearDate.Year.ToString(),
							"年",
							OD_SB_Date.SeasonSeasonInt.ToString(),
							"季度"
						});
                    }
                    else
                    {
                        BBlx = BBmc + "\\" + OD_SB_Date.YearDate.Year.ToString() + "年";
                    }
                    if (!Directory.Exists(BBmc))
                    {
                        Directory.CreateDirectory(BBmc);
                    }
                    if (!Directory.Exists(BBlx))
                    {
                        Directory.CreateDirectory(BBlx);
                    }
                    j = 0;
                    while (j < FilePathList.Count)
                    {
                        // Copies any path containing one of eight financial-statement fragments
                        // into the chosen period folder, keeping the source file name.
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_CW_BXY))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Path.GetFileName(FilePathList[j]), true);
                        }
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_CW_DBL))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Path.GetFileName(FilePathList[j]), true);
                        }
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_CW_XQY))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Path.GetFileName(FilePathList[j]), true);
                        }
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_CW_XQYFZ))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Path.GetFileName(FilePathList[j]), true);
                        }
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_CW_YBQY))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Path.GetFileName(FilePathList[j]), true);
                        }
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_CW_YHL))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Path.GetFileName(FilePathList[j]), true);
                        }
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_CW_ZQL))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Path.GetFileName(FilePathList[j]), true);
                        }
                        if (FilePathList[j].Contains(Report_CRC_Control_Name.OD_CW_SYL))
                        {
                            File.Copy(FilePathList[j], BBlx + "\\" + Path.GetFileName(FilePathList[j]), true);
                        }
                        j++;
                    }
                }
                // Reached only after a folder was chosen and every copy finished without throwing.
                // It records the declaration with "1" as the second argument and the same SQ that
                // was passed to PackData.
                this.WriteSBGL(this.cmbShuizhong.Text, "1", SQ);
                // ConstructFxQingce is called on a fresh frmODWelcome instance that is created
                // only for this call.
                new frmODWelcome().ConstructFxQingce();
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Closes the form without saving or declaring anything.
        /// </summary>
        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
