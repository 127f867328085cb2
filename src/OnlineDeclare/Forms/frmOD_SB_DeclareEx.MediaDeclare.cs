/*
 * Handles the fallback when a declaration's review has not passed. Once the user agrees, the
 * form's data is packed into files and copied into a folder tree under a directory the user picks,
 * and the declaration is then recorded through WriteSBGL with the flag "1". The text in
 * cmbShuizhong picks the folder layout and which packed files are copied. The radio buttons, the
 * OD_SB_Date period values and the taxpayer settings in PublicInfo.Sys_Comp decide the folder
 * names. The same partial class also formats the report grid after binding, refreshes state when
 * either month spinner changes, exposes two XmlNode properties and removes a tab page.
 */
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Public;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_DeclareEx : Form
    {
        /// <summary>
        /// 判断是否审核通过
        /// SQSH_SHZT
        /// </summary>
        bool ShenHeWeiTongGuo(string SQ)
        {
            // Only an OK answer counts as consent. Then JieZhiShenBao runs, the form closes and
            // true is returned, even if packaging failed or the folder dialog was cancelled inside
            // it. Any other answer returns false and leaves the form open.
            if (MessageEx.ShowAskMsg(string.Format("审核未通过！不能进行网上申报。\r\n是否保存到本地，保存到本地后需拷贝到办税服务厅进行介质申报？"))
                == DialogResult.OK)
            {
                JieZhiShenBao(SQ);
                Close();
                return true;
            }
            else
            {
                return false;
            }
        }

        private void JieZhiShenBao(string SQ)
        {
            List<string> files = new List<string>();

            try
            {
                // PackData builds the declaration files for the selected tax type and SQ and
                // returns their full paths. Every copy step below picks from this list by a
                // substring match on the whole path.
                files = PackData(this.cmbShuizhong.Text, SQ);
            }
            catch (Exception ex)
            {
                // On a packaging failure the stack trace is shown and the progress bar is reset.
                // DoEvents lets the bar repaint before returning, so no folder is asked for and
                // WriteSBGL is not called. Only this step sits in the try block; exceptions from
                // the directory, XML and copy steps below go to the caller.
                MessageBox.Show(ex.StackTrace);
                this.tspbInfo.Value = 0;
                Application.DoEvents();
                return;
            }

            // Cancelling the folder dialog returns without creating folders, copying or calling
            // WriteSBGL. The tax type blocks below are separate ifs, but each compares the combo
            // text to a different literal, so at most one runs.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // filepath is the chosen root and filepath1 the tax-type folder under it.
                // filepath2 is the period folder under that, and filepath3 is used only by the VAT
                // branch for its zzs subfolder.
                string filepath = folderBrowserDialog1.SelectedPath;
                string filepath1 = string.Empty;
                string filepath2 = string.Empty;
                string filepath3 = string.Empty;

                if (this.cmbShuizhong.Text == "增值税")
                {
                    // The taxpayer kind picks the VAT folder; any NSRLB other than 1 goes to the
                    // small-scale folder.
                    if (PublicInfo.Sys_Comp.NSRLB == 1) //一般纳税人
                    {
                        filepath1 = filepath + "\\一般纳税人增值税";
                    }
                    else
                    {
                        filepath1 = filepath + "\\小规模增值税";
                    }
                    if (!Directory.Exists(filepath1))
                    {
                        Directory.CreateDirectory(filepath1);
                    }
                    // VAT output goes to root\<taxpayer folder>\<MonthString>. Repeated runs for
                    // the same month therefore write into the same folder and overwrite files with
                    // the same name.
                    filepath2 = filepath1 + "\\" + OD_SB_Date.MonthString;
                    if (!Directory.Exists(filepath2))
                    {
                        Directory.CreateDirectory(filepath2);
                    }

                    // The taxpayer information file starts from a template under the application's
                    // start-up folder. Only the first element with each tag receives the matching
                    // Sys_Comp value as text, so the template must contain every tag set here. The
                    // result is saved in the period folder, not in zzs.
                    XmlDocument xmldoctmp = new XmlDocument();
                    xmldoctmp.Load(Path.Combine(Application.StartupPath,
                        "OnlineDeclare\\NSRXX.XML"));
                    // Each value goes through ToString, so numeric settings such as NSRLB are
                    // written as their decimal text.
                    xmldoctmp.GetElementsByTagName("SB_NSRJBXX_NSRSBH")[0].InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    xmldoctmp.GetElementsByTagName("SB_NSRJBXX_NSRMC")[0].InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                    xmldoctmp.GetElementsByTagName("SB_NSRJBXX_FRXM")[0].InnerText = PublicInfo.Sys_Comp.FRXM.ToString();
                    xmldoctmp.GetElementsByTagName("SB_NSRJBXX_ZCDZ")[0].InnerText = PublicInfo.Sys_Comp.ZCDZ.ToString();
                    xmldoctmp.GetElementsByTagName("SB_NSRJBXX_DJLX")[0].InnerText = PublicInfo.Sys_Comp.DJLX.ToString();
                    xmldoctmp.GetElementsByTagName("SB_NSRJBXX_NSLX")[0].InnerText = PublicInfo.Sys_Comp.NSRLB.ToString();
                    xmldoctmp.GetElementsByTagName("SB_NSRJBXX_YYDZ")[0].InnerText = PublicInfo.Sys_Comp.YYDZ.ToString();
                    xmldoctmp.GetElementsByTagName("SB_NSRJBXX_KHYH")[0].InnerText = PublicInfo.Sys_Comp.KHYH.ToString();
                    xmldoctmp.GetElementsByTagName("SB_NSRJBXX_KHZH")[0].InnerText = PublicInfo.Sys_Comp.KHZH.ToString();
                    xmldoctmp.GetElementsByTagName("SB_NSRJBXX_DHHM")[0].InnerText = PublicInfo.Sys_Comp.DHHM.ToString();
                    xmldoctmp.GetElementsByTagName("SB_NSRJBXX_SSHY")[0].InnerText = PublicInfo.Sys_Comp.HYDM.ToString();
                    xmldoctmp.GetElementsByTagName("SB_NSRJBXX_FZJG")[0].InnerText = PublicInfo.Sys_Comp.SD_SFFZJG.ToString();
                    xmldoctmp.GetElementsByTagName("SB_NSRJBXX_YB")[0].InnerText = PublicInfo.Sys_Comp.YB.ToString();
                    xmldoctmp.GetElementsByTagName("SB_NSRJBXX_ZGSWJG")[0].InnerText = PublicInfo.Sys_Comp.ZGSWJG.ToString();
                    xmldoctmp.GetElementsByTagName("SB_NSRJBXX_JKBZ")[0].InnerText = PublicInfo.Sys_Comp.JKBZ.ToString();
                    xmldoctmp.GetElementsByTagName("SB_NSRJBXX_XY")[0].InnerText = PublicInfo.Sys_Comp.XY.ToString();
                    // Four more tags are filled only when QYDM is 22. NSQX_DM becomes "20" when
                    // QYSDSYJBZ is 1 and "30" for any other value. For other QYDM values these
                    // tags keep whatever text the template holds.
                    if (PublicInfo.Sys_Comp.QYDM == 22)
                    {
                        xmldoctmp.GetElementsByTagName("SB_NSRJBXX_QYSDSLB")[0].InnerText = PublicInfo.Sys_Comp.QYSDSNLB.ToString();
                        xmldoctmp.GetElementsByTagName("SB_NSRJBXX_SFXFS")[0].InnerText = PublicInfo.Sys_Comp.SFXFS.ToString();
                        xmldoctmp.GetElementsByTagName("SB_NSRJBXX_SFSDS")[0].InnerText = PublicInfo.Sys_Comp.SFSDS.ToString();
                        xmldoctmp.GetElementsByTagName("SB_NSRJBXX_NSQX_DM")[0].InnerText = PublicInfo.Sys_Comp.QYSDSYJBZ == 1 ? "20" : "30";
                    }
                    xmldoctmp.Save(filepath2 + "\\" + Report_CRC_Control_Name.OD_ZZ_JBXXName);

                    filepath3 = filepath2 + "\\zzs";
                    if (!Directory.Exists(filepath3))
                    {
                        Directory.CreateDirectory(filepath3);
                    }

                    // General taxpayers get the report, its CRC file, the two Ysfp-related files
                    // and any path containing "CONTROL_". Each copy keeps its source file name and
                    // overwrites an existing file.
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        //申报表及其校验文件
                        for (int i = 0; i < files.Count; i++)
                        {
                            // These are separate substring tests, so a path matching several names
                            // is copied once per match to the same target. Because overwrite is
                            // on, a single file results.
                            if (files[i].Contains(Report_CRC_Control_Name.OD_ZZ_ReportName))
                            {
                                File.Copy(files[i], filepath3 + "\\"
                                    + Path.GetFileName(files[i]), true);
                            }
                            if (files[i].Contains(Report_CRC_Control_Name.OD_ZZ_CRCname))
                            {
                                File.Copy(files[i], filepath3 + "\\"
                                     + Path.GetFileName(files[i]), true);
                            }
                            //防伪税控附件
                            if (files[i].Contains(Report_CRC_Control_Name.OD_ZZ_YsfpName))
                            {
                                File.Copy(files[i], filepath3 + "\\"
                                   + Path.GetFileName(files[i]), true);
                            }
                            if (files[i].Contains(Report_CRC_Control_Name.OD_ZZ_YSFPCRCName))
                            {
                                File.Copy(files[i], filepath3 + "\\"
                                   + Path.GetFileName(files[i]), true);
                            }
                            if (files[i].Contains("CONTROL_"))
                            {
                                File.Copy(files[i], filepath3 + "\\"
                                    + Path.GetFileName(files[i]), true);
                            }
                        }
                    }
                    else
                    {
                        // Small-scale taxpayers get only paths matching the report name in zzs.
                        // Any CRC, Ysfp or CONTROL_ files in the packed list are not copied.
                        for (int i = 0; i < files.Count; i++)
                        {
                            if (files[i].Contains(Report_CRC_Control_Name.OD_ZZ_ReportName))
                            {
                                File.Copy(files[i], filepath3 + "\\"
                                    + Path.GetFileName(files[i]), true);
                            }
                        }
                    }

                }


                // Income tax picks its folder by period: the year radio button first, then the
                // season one, otherwise monthly. The year case chooses A or B from QYSDSNLB, while
                // the season and month cases use QYSDSYJLB.
                if (cmbShuizhong.Text == "所得税")
                {
                    if (rbYear.Checked)
                    {
                        if (PublicInfo.Sys_Comp.QYSDSNLB == "A")
                        {
                            // With QYSDSNLB "A" and year Y, the target is root\<A annual
                            // folder>\Y年. Any other value goes to the B annual folder with Y年核定申报
                            // as the period folder.
                            filepath1 = filepath + "\\企业所得税年度纳税申报表2014版";
                            filepath2 = filepath1 + "\\" + OD_SB_Date.YearDate.Year.ToString() + "年";
                        }
                        else
                        {
                            filepath1 = filepath + "\\企业所得税年度纳税申报表2015版（B类）";
                            filepath2 = filepath1 + "\\" + OD_SB_Date.YearDate.Year.ToString() + "年核定申报";
                        }

                    }
                    else if (rbSeason.Checked)
                    {
                        if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                        {
                            filepath1 = filepath + "\\企业所得税月、季度纳税申报表2015版（A类）";
                            // For season and month the period folder has one more level, named
                            // NSRSBH plus "nzsds". For example, season year Y, season 3 and NSRSBH
                            // N give ...\Y年3季度\Nnzsds.
                            filepath2 = filepath1 + "\\" + OD_SB_Date.SeasonYearInt + "年" + OD_SB_Date.SeasonSeasonInt + "季度\\"
                               + PublicInfo.Sys_Comp.NSRSBH.ToString() + "nzsds";
                        }
                        else
                        {
                            filepath1 = filepath + "\\企业所得税月、季度纳税申报表2015版（B类）";
                            filepath2 = filepath1 + "\\" + OD_SB_Date.SeasonYearInt + "年" + OD_SB_Date.SeasonSeasonInt + "季度\\"
                            + PublicInfo.Sys_Comp.NSRSBH.ToString() + "nzsds";
                        }

                    }
                    else
                    {
                        // This branch runs when neither rbYear nor rbSeason is checked. It builds
                        // ...\Y年M月\Nnzsds from MonthYearInt, MonthMonthInt and NSRSBH.
                        if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                        {
                            filepath1 = filepath + "\\所得税纳税申报表（适用于扣缴申报企业）";
                            filepath2 = filepath1 + "\\" + OD_SB_Date.MonthYearInt + "年" + OD_SB_Date.MonthMonthInt + "月\\"
                                + PublicInfo.Sys_Comp.NSRSBH.ToString() + "nzsds";
                        }
                        else
                        {
                            // The month B case uses the same folder as the season B case; only the
                            // period subfolder differs.
                            filepath1 = filepath + "\\企业所得税月、季度纳税申报表2015版（B类）";
                            filepath2 = filepath1 + "\\" + OD_SB_Date.MonthYearInt + "年" + OD_SB_Date.MonthMonthInt + "月\\"
                            + PublicInfo.Sys_Comp.NSRSBH.ToString() + "nzsds";
                        }
                    }
                    if (!Directory.Exists(filepath1))
                    {
                        Directory.CreateDirectory(filepath1);
                    }
                    // CreateDirectory builds every missing level, so the period folder and its
                    // nzsds subfolder are made in one call.
                    if (!Directory.Exists(filepath2))
                    {
                        Directory.CreateDirectory(filepath2);
                    }

                    //只复制申报文件 剔除校验文件
                    for (int i = 0; i < files.Count; i++)
                    {
                        // Every income tax name is tested whatever period was chosen; the period
                        // only decides the folder. Targets here get fixed names, and YD_A, JD_A,
                        // ND_A and ND_B matches are renamed to their _JZ constants. Two paths
                        // matching one name overwrite each other. If one name is a substring of
                        // another, a path matching both is copied under both target names.
                        if (files[i].Contains(Report_CRC_Control_Name.OD_SD_YD_A))
                        {
                            File.Copy(files[i], filepath2 + "\\" + Report_CRC_Control_Name.OD_SD_YD_A_JZ, true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_SD_YD_B))
                        {
                            File.Copy(files[i], filepath2 + "\\" + Report_CRC_Control_Name.OD_SD_YD_B, true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_SD_JD_A))
                        {
                            File.Copy(files[i], filepath2 + "\\" + Report_CRC_Control_Name.OD_SD_JD_A_JZ, true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_SD_JD_B))
                        {
                            File.Copy(files[i], filepath2 + "\\" + Report_CRC_Control_Name.OD_SD_JD_B, true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_SD_ND_A))
                        {
                            File.Copy(files[i], filepath2 + "\\" + Report_CRC_Control_Name.OD_SD_ND_A_JZ, true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_SD_ND_B))
                        {
                            File.Copy(files[i], filepath2 + "\\" + Report_CRC_Control_Name.OD_SD_ND_B_JZ, true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_SD_YD_A_FZJG))
                        {
                            File.Copy(files[i], filepath2 + "\\" + Report_CRC_Control_Name.OD_SD_YD_A_FZJG, true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_SD_JD_A_FZJG))
                        {
                            File.Copy(files[i], filepath2 + "\\" + Report_CRC_Control_Name.OD_SD_JD_A_FZJG, true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_SD_YD_A_KJBG))
                        {
                            File.Copy(files[i], filepath2 + "\\" + Report_CRC_Control_Name.OD_SD_YD_A_KJBG, true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_SD_JD_A_KJBG))
                        {
                            File.Copy(files[i], filepath2 + "\\" + Report_CRC_Control_Name.OD_SD_JD_A_KJBG, true);
                        }
                    }
                }

                // Branch annual reports go to root\分支机构年报\<year>年. Only paths containing the fixed
                // TAXML_ literal below are copied, and they keep their file names.
                if (cmbShuizhong.Text == "分支机构年报")
                {
                    filepath1 = filepath + "\\分支机构年报";
                    filepath2 = filepath1 + "\\" + OD_SB_Date.YearDate.Year.ToString() + "年";
                    if (!Directory.Exists(filepath1))
                    {
                        Directory.CreateDirectory(filepath1);
                    }
                    if (!Directory.Exists(filepath2))
                    {
                        Directory.CreateDirectory(filepath2);
                    }

                    //只复制申报文件 剔除校验文件
                    for (int i = 0; i < files.Count; i++)
                    {
                        if (files[i].Contains("TAXML_QYSDSFZJG2014ND"))
                        {
                            File.Copy(files[i], filepath2 + "\\"
                            + Path.GetFileName(files[i]), true);
                        }
                    }
                }

                // Consumption tax files go to a month folder named by MonthString under the
                // consumption tax folder.
                if (cmbShuizhong.Text == "消费税")
                {
                    filepath1 = filepath + "\\消费税申报表2015版";
                    filepath2 = filepath1 + "\\" + OD_SB_Date.MonthString;
                    if (!Directory.Exists(filepath1))
                    {
                        Directory.CreateDirectory(filepath1);
                    }
                    if (!Directory.Exists(filepath2))
                    {
                        Directory.CreateDirectory(filepath2);
                    }

                    //只复制申报文件 剔除校验文件
                    for (int i = 0; i < files.Count; i++)
                    {
                        // A path containing more than one of these names is copied once per match.
                        // With the source file name as target and overwrite on, only one file
                        // results.
                        if (files[i].Contains(Report_CRC_Control_Name.OD_XF_CPY))
                        {
                            File.Copy(files[i], filepath2 + "\\"
                               + Path.GetFileName(files[i]), true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_XF_CPY_DSDJ))
                        {
                            File.Copy(files[i], filepath2 + "\\"
                             + Path.GetFileName(files[i]), true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_XF_XQC))
                        {
                            File.Copy(files[i], filepath2 + "\\"
                            + Path.GetFileName(files[i]), true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_XF_YL))
                        {
                            File.Copy(files[i], filepath2 + "\\"
                            + Path.GetFileName(files[i]), true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_XF_JL))
                        {
                            File.Copy(files[i], filepath2 + "\\"
                            + Path.GetFileName(files[i]), true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_XF_QT))
                        {
                            File.Copy(files[i], filepath2 + "\\"
                            + Path.GetFileName(files[i]), true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_XF_JYPF))
                        {
                            File.Copy(files[i], filepath2 + "\\"
                             + Path.GetFileName(files[i]), true);
                        }
                        // DC and TL matches are written under the constant name itself, not the
                        // source name. If several paths match one of them, the last one in the
                        // list is the file that remains.
                        if (files[i].Contains(Report_CRC_Control_Name.OD_XF_DC))
                        {
                            File.Copy(files[i], filepath2 + "\\"
                                 + Report_CRC_Control_Name.OD_XF_DC, true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_XF_TL))
                        {
                            File.Copy(files[i], filepath2 + "\\"
                                 + Report_CRC_Control_Name.OD_XF_TL, true);
                        }
                    }
                }
                // When Season is not checked, the path uses MonthMonthInt before "月". The
                // month folder assigned first is replaced in both branches.
                if (cmbShuizhong.Text == "固定资产加速折旧")
                {
                    filepath1 = filepath + "\\固定资产加速折旧";
                    filepath2 = filepath1 + "\\" + OD_SB_Date.MonthString;
                    if (rbSeason.Checked)
                    {
                        filepath1 = filepath + "\\固定资产加速折旧";
                        // Example: year 2015, season 2, NSRSBH X gives 固定资产加速折旧\2015年2季度\Xnzsds.
                        filepath2 = filepath1 + "\\" + OD_SB_Date.YearDate.Year.ToString() + "年"+OD_SB_Date.SeasonSeasonInt.ToString() 
                            + "季度\\"+PublicInfo.Sys_Comp.NSRSBH.ToString()+ "nzsds";
                    }
                    else
                    {
                        filepath1 = filepath + "\\固定资产加速折旧";
                        filepath2 = filepath1 + "\\" + OD_SB_Date.YearDate.Year.ToString() + "年" + OD_SB_Date.MonthMonthInt.ToString()
                            + "月\\" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "nzsds";
                    }
                    if (!Directory.Exists(filepath1))
                    {
                        Directory.CreateDirectory(filepath1);
                    }
                    if (!Directory.Exists(filepath2))
                    {
                        Directory.CreateDirectory(filepath2);
                    }

                    //只复制申报文件 剔除校验文件
                    for (int i = 0; i < files.Count; i++)
                    {
                        // Only OD_SD_YD_A_GDZCJSZJ matches are copied, under that constant's name,
                        // whichever period was chosen.
                        if (files[i].Contains(Report_CRC_Control_Name.OD_SD_YD_A_GDZCJSZJ))
                        {
                            File.Copy(files[i], filepath2 + "\\"
                            + Report_CRC_Control_Name.OD_SD_YD_A_GDZCJSZJ, true);
                        }
                    }
                }
                // The season folder takes its year from YearDate and its quarter from
                // SeasonSeasonInt, not from SeasonYearInt as the income tax season path does. This
                // type has no month or year variant.
                if (cmbShuizhong.Text == "废弃电子")
                {
                    filepath1 = filepath + "\\废弃电器电子产品申报表";
                    filepath2 = filepath1 + "\\" + OD_SB_Date.YearDate.Year.ToString() + "年" + OD_SB_Date.SeasonSeasonInt + "季度";
                    if (!Directory.Exists(filepath1))
                    {
                        Directory.CreateDirectory(filepath1);
                    }
                    if (!Directory.Exists(filepath2))
                    {
                        Directory.CreateDirectory(filepath2);
                    }

                    //只复制申报文件 剔除校验文件
                    for (int i = 0; i < files.Count; i++)
                    {
                        if (files[i].Contains(Report_CRC_Control_Name.OD_FQDQDZ))
                        {
                            File.Copy(files[i], filepath2 + "\\"
                            + Path.GetFileName(files[i]), true);
                        }
                    }
                }
                // Uses the month folder and copies only OD_WHSY matches, renamed to that constant.
                // If several paths match, the last one in the list overwrites the others.
                if (cmbShuizhong.Text == "文化事业")
                {
                    filepath1 = filepath + "\\文化事业申报表";
                    filepath2 = filepath1 + "\\" + OD_SB_Date.MonthString;
                    if (!Directory.Exists(filepath1))
                    {
                        Directory.CreateDirectory(filepath1);
                    }
                    if (!Directory.Exists(filepath2))
                    {
                        Directory.CreateDirectory(filepath2);
                    }

                    //只复制申报文件 剔除校验文件
                    for (int i = 0; i < files.Count; i++)
                    {
                        if (files[i].Contains(Report_CRC_Control_Name.OD_WHSY))
                        {
                            File.Copy(files[i], filepath2 + "\\"
                            + Report_CRC_Control_Name.OD_WHSY, true);
                        }
                    }
                }
                // Same layout as the 文化事业 branch, but it uses its own folder and the OD_WHKJ
                // constant for both matching and the target name.
                if (cmbShuizhong.Text == "文化扣缴")
                {
                    filepath1 = filepath + "\\文化事业扣缴申报表";
                    filepath2 = filepath1 + "\\" + OD_SB_Date.MonthString;
                    if (!Directory.Exists(filepath1))
                    {
                        Directory.CreateDirectory(filepath1);
                    }
                    if (!Directory.Exists(filepath2))
                    {
                        Directory.CreateDirectory(filepath2);
                    }

                    //只复制申报文件 剔除校验文件
                    for (int i = 0; i < files.Count; i++)
                    {
                        if (files[i].Contains(Report_CRC_Control_Name.OD_WHKJ))
                        {
                            File.Copy(files[i], filepath2 + "\\"
                            + Report_CRC_Control_Name.OD_WHKJ, true);
                        }
                    }
                }

                if (cmbShuizhong.Text == "财务报表")
                {
                    filepath1 = filepath + "\\财务报表";
                    // CW_YJNBZ picks the period folder: 1 gives the MonthString folder and 2 gives
                    // year plus season. Any other value gives the bare year folder.
                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                    {
                        filepath2 = filepath1 + "\\" + OD_SB_Date.MonthString;
                    }
                    else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                    {
                        // The quarterly folder combines YearDate's year with SeasonSeasonInt. For
                        // example, year Y and season 2 give 财务报表\Y年2季度.
                        filepath2 = filepath1 + "\\" + OD_SB_Date.YearDate.Year.ToString() + "年" + OD_SB_Date.SeasonSeasonInt + "季度";
                    }
                    else
                    {
                        filepath2 = filepath1 + "\\" + OD_SB_Date.YearDate.Year.ToString() + "年";
                    }

                    if (!Directory.Exists(filepath1))
                    {
                        Directory.CreateDirectory(filepath1);
                    }
                    if (!Directory.Exists(filepath2))
                    {
                        Directory.CreateDirectory(filepath2);
                    }

                    //只复制申报文件 剔除校验文件
                    for (int i = 0; i < files.Count; i++)
                    {
                        // Eight statement kinds are matched, and each is copied under its own file
                        // name. A path matching none of them is left out.
                        if (files[i].Contains(Report_CRC_Control_Name.OD_CW_BXY))
                        {
                            File.Copy(files[i], filepath2 + "\\"
                            + Path.GetFileName(files[i]), true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_CW_DBL))
                        {
                            File.Copy(files[i], filepath2 + "\\"
                            + Path.GetFileName(files[i]), true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_CW_XQY))
                        {
                            File.Copy(files[i], filepath2 + "\\"
                            + Path.GetFileName(files[i]), true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_CW_XQYFZ))
                        {
                            File.Copy(files[i], filepath2 + "\\"
                            + Path.GetFileName(files[i]), true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_CW_YBQY))
                        {
                            File.Copy(files[i], filepath2 + "\\"
                            + Path.GetFileName(files[i]), true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_CW_YHL))
                        {
                            File.Copy(files[i], filepath2 + "\\"
                            + Path.GetFileName(files[i]), true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_CW_ZQL))
                        {
                            File.Copy(files[i], filepath2 + "\\"
                            + Path.GetFileName(files[i]), true);
                        }
                        if (files[i].Contains(Report_CRC_Control_Name.OD_CW_SYL))
                        {
                            File.Copy(files[i], filepath2 + "\\"
                            + Path.GetFileName(files[i]), true);
                        }
                    }
                }
                // Runs only after a folder was picked, for any tax type text, including one that
                // matched no branch and copied nothing. It records the declaration with flag "1"
                // and the same SQ that was passed to PackData.
                WriteSBGL(this.cmbShuizhong.Text, "1", SQ);
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 主表数据与表格绑定方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after each rebind of dgvBXX and fills the display cells from each row's
            // OD_SB_SBReport, so every row must be bound to one.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport temp = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                // The name cell shows BJC with BSM in brackets. For example, BJC A and BSM 01 give
                // A(01).
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value =
                    string.Format("{0}({1})", temp.OD_BB_BXX.BJC, temp.OD_BB_BXX.BSM);
                // Required reports show a tick; optional ones get an empty cell.
                if (temp.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                // Saved reports show a tick. Unsaved ones show a red cross.
                if (temp.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }

            }
        }

        private void nudMonth1_ValueChanged(object sender, EventArgs e)
        {
            // Changing a month spinner resets the tabs first, then runs CheckIsSaved and
            // LoadSBJCXX for the tax type in cmbShuizhong, in that order.
            ResetTab();
            CheckIsSaved(cmbShuizhong.Text);
            LoadSBJCXX(cmbShuizhong.Text);
        }

        private void nudMonth2_ValueChanged(object sender, EventArgs e)
        {
            // Same refresh sequence as the first month spinner, so both spinners leave the form in
            // the same state.
            ResetTab();
            CheckIsSaved(cmbShuizhong.Text);
            LoadSBJCXX(cmbShuizhong.Text);
        }

        public XmlNode bqje
        {
            // Reads and writes the dky field directly. XmlNode is a reference type, so callers get
            // the stored node itself, and changes made through it affect the form's copy.
            get { return dky; }
            set { dky = value; }
        }

        public XmlNode ljje
        {
            // Same pattern over the dkz field.
            get { return dkz; }
            set { dkz = value; }
        }

        private void LoadRA()
        {
            // The Contains check lets this run more than once: the first call removes tabPage4 and
            // later calls do nothing.
            if (tabControl1.TabPages.Contains(tabPage4))
            {
                tabControl1.TabPages.Remove(tabPage4);
            }

        }

    }
}
