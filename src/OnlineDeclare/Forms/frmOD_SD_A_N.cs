/*
 * Part of the annual declaration form class. It builds the list of declaration sheets for the
 * current taxpayer, loads a sheet's saved or default data into the spreadsheet when asked, and
 * reads a country list from an XML file. LoadOD_XMLFileInfo rebuilds the shared pubXMLFileLst,
 * choosing entries by the company's QYSDSN_A_KJLX value and marking each one visible or mandatory
 * from saved selections. Load_SB_Data finds the sheet whose Tag equals the requested code, checks
 * the matching pubXMLFileLst entry, and hands the sheet to a per-sheet loader chosen by that code.
 * The entry flags carry state between calls: Load_SB_Data throws unless IsLoadXML is true and sets
 * IsLoadData so a sheet's data loads once, while LoadOD_XMLFileInfo resets both flags to false.
 */
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.IO;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 申报主界面
    /// </summary>
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {

        //加载选择申报表
        private void LoadOD_XMLFileInfo()
        {
            // The list is rebuilt from scratch on each call, so every entry's IsLoadXML and
            // IsLoadData go back to false and Load_SB_Data treats every sheet as not yet loaded.
            pubXMLFileLst.Clear();


            List<OD_BB_BXX> pubBBBXXLst = new List<OD_BB_BXX>();
            // The base set of sheets comes from code 1440; the empty list created on the line
            // above is replaced by this query result.
            pubBBBXXLst = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(1440);
            List<OD_BB_BXX> pubBBBXXLst_KJLX = new List<OD_BB_BXX>();

            // A second set is chosen by QYSDSN_A_KJLX: 1, 2 and 3 each query their own code, and
            // any other value leaves the extra list empty, so only the base sheets are used.
            if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)
                pubBBBXXLst_KJLX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(14401);
            else if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)
                pubBBBXXLst_KJLX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(14402);
            else if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 3)
            {
                pubBBBXXLst_KJLX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(14403);

                // For type 3 the base entry whose BJC is A104000 is dropped. The loop keeps the
                // last match, and Remove takes out a single element, so if more than one entry had
                // this BJC the others stay.
                OD_BB_BXX model = null;
                for (int i = 0; i < pubBBBXXLst.Count; i++)
                {
                    if (pubBBBXXLst[i].BJC == "A104000")
                    {
                        model = pubBBBXXLst[i];
                    }
                }
                if (model != null)
                {
                    pubBBBXXLst.Remove(model);
                }
            }

            // The extra sheets are appended and the whole list is sorted by OrderNo; OrderBy is a
            // stable sort, so entries with equal OrderNo keep their base-before-extra order.
            pubBBBXXLst.AddRange(pubBBBXXLst_KJLX);
            pubBBBXXLst = pubBBBXXLst.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < pubBBBXXLst.Count; i++)
            {
                // Each sheet becomes a wrapper whose visibility starts equal to its mandatory
                // flag: IsMust 1 makes it mandatory and shown, and any other value leaves it
                // optional and hidden until a saved selection below turns it on. The template path
                // is XmlPath joined under OnlineDeclare\BBBY in the startup folder; Path.Combine
                // returns XmlPath alone if it is rooted.
                OD_XMLFileInfoEx _xmlFileInfo = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = pubBBBXXLst[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", pubBBBXXLst[i].XmlPath),
                    IsMust = pubBBBXXLst[i].IsMust == 1 ? true : false,
                    IsVisible = pubBBBXXLst[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false,
                };
                pubXMLFileLst.Add(_xmlFileInfo);

            }



            //'120409更改为从后台查询该纳税人的本期表单获取选择的表单
            string ssgyzq = OD_SB_Date.YearString;
            // The fallback selection is read from this fixed period value and used only when
            // nothing is saved for the current period, though it is always queried.
            string beforssgyzq = "2017L";
            List<OD_BB_BXXSel> lst = BLLFactory.BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 1440, beforssgyzq);

            // lst1 holds the selections saved for the current period taken from
            // OD_SB_Date.YearString.
            List<OD_BB_BXXSel> lst1 = BLLFactory.BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 1440, ssgyzq);
            // Selections only switch sheets on, never off, so mandatory sheets stay visible
            // whatever was saved. Each saved BDH marks the first wrapper with the same BDH and
            // stops; a saved BDH with no matching wrapper is ignored. For example, if the current
            // period has rows for two BDH values, only those two sheets plus the mandatory ones
            // are visible.
            if (lst1.Count == 0)
            {
                for (int i = 0; i < lst.Count; i++)
                {
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (lst[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                        {
                            pubXMLFileLst[j].IsVisible = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < lst1.Count; i++)
                {
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (lst1[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                        {
                            pubXMLFileLst[j].IsVisible = true;
                            break;
                        }
                    }
                }
            }

            #region 汇总纳税企业A109000必填
            // For each A109000 entry, the current period's record under code 40000000 is looked
            // up, and the OD_SD_A_N_000000_1 model is fetched with that record's BXH and 1. A
            // missing record or model leaves IsMust as set above.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BJC == "A109000")
                {
                    OD_BB_BSY bSY = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000000, ssgyzq);
                    if (bSY != null)
                    {
                        OD_SD_A_N_000000_1 mpxx141 = BLLFactory.BLLInstance.CreateOD_SD_A_N_000000_1().GetModel(bSY.BXH, 1);
                        if (mpxx141 != null)
                        {

                            // The comparison is on the text form, so only a value whose text is
                            // exactly "0" leaves the sheet optional; any other value makes it
                            // mandatory.
                            if (mpxx141.HZNSQY101.ToString() != "0")
                            {
                                pubXMLFileLst[i].IsMust = true;
                            }

                        }
                    }
                }

            }
            #endregion
        }


        //载入数据
        private void Load_SB_Data(int inBDH)
        {
            // Finds the sheet whose Tag parses to inBDH; if several match the last one wins, and
            // if none matches the loaders below receive a new SheetView that is not part of
            // fpSpread1. Every sheet's Tag must hold an integer, or int.Parse throws.
            SheetView activeSheet = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (int.Parse(fpSpread1.Sheets[i].Tag.ToString()) == inBDH)
                {
                    activeSheet = fpSpread1.Sheets[i];
                }
            }

            // The XML template must be loaded for the requested sheet before its data, otherwise
            // an exception is thrown; a code with no entry in pubXMLFileLst passes this check.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (pubXMLFileLst[i].IsLoadXML == false)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            // For the matching entry the formula state is applied through
            // FpSOperater.Load_FormulaEn on every call, then the method returns early if the data
            // was loaded before. Otherwise the entry is marked loaded before its loader runs, so a
            // second call for the same code only reapplies formulas.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData == true)
                    {
                        return;
                    }
                    else
                    {
                        pubXMLFileLst[i].IsLoadData = true;
                        break;
                    }
                }
            }
            // The following checks dispatch on inBDH, one loader per code; the codes in this group
            // are all different, so at most one of them runs.
            if (inBDH == 400000)
            {
                Load_SDS_A_N_FM0000(activeSheet);
            }

            if (inBDH == 40000003)
            {

                // The notice appears only on the first load after pubXMLFileLst is rebuilt,
                // because later calls for this code return early above.
                MessageEx.ShowOkMsg("请注意：基础信息表A000000中“103资产总额（万元）”项目单位为万元币种为人民币！");

                Load_SDS_A_N_000000(activeSheet);
            }
            if (inBDH == 40100000)
            {
                Load_SDS_A_N_100000(activeSheet);
            }

            if (inBDH == 40104000)
            {
                Load_SDS_A_N_104000(activeSheet);
            }

            if (inBDH == 40105000)
            {
                Load_SDS_A_N_105000(activeSheet);
            }

            if (inBDH == 40105010)
            {
                Load_SDS_A_N_105010(activeSheet);
            }

            if (inBDH == 40105020)
            {
                Load_SDS_A_N_105020(activeSheet);
            }

            if (inBDH == 40105030)
            {
                Load_SDS_A_N_105030(activeSheet);
            }

            if (inBDH == 40105040)
            {
                Load_SDS_A_N_105040(activeSheet);
            }
            if (inBDH == 40000004)
            {
                Load_SDS_A_N_105050(activeSheet);
            }

            if (inBDH == 40105060)
            {
                Load_SDS_A_N_105060(activeSheet);
            }
            if (inBDH == 40000005)
            {
                Load_SDS_A_N_105070(activeSheet);
            }
            if (inBDH == 40000006)
            {
                Load_SDS_A_N_105080(activeSheet);
            }

            if (inBDH == 40000007)
            {
                Load_SDS_A_N_105090(activeSheet);
            }

            //'105100表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40105100)
            {
                // From here the branches key on the Tag of fpSpread1's active sheet and pass that
                // sheet rather than activeSheet, so they act on whichever sheet is active when the
                // method is called, including codes 40000001 and 40000002 further down.
                Load_SD_A_N_105100(fpSpread1.ActiveSheet);
            }

            //'105110表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40105110)
            {
                Load_SD_A_N_105110(fpSpread1.ActiveSheet);
            }

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40000008)
            {
                Load_SDS_A_N_105120(fpSpread1.ActiveSheet);
            }

            //'106000表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40106000)
            {
                Load_SD_A_N_106000(fpSpread1.ActiveSheet);
            }

            //'107010表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40000009)
            {
                Load_SD_A_N_107010(fpSpread1.ActiveSheet);
            }

            //'107011表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40000010)
            {
                Load_SD_A_N_107011(fpSpread1.ActiveSheet);
            }

            //'107012表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40000011)
            {
                Load_SD_A_N_107012(fpSpread1.ActiveSheet);
            }

            //'107020表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40000012)
            {
                Load_SD_A_N_107020(fpSpread1.ActiveSheet);
            }

            //'107030表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40000013)
            {
                Load_SD_A_N_107030(fpSpread1.ActiveSheet);
            }

            //'107040表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40000014)
            {
                Load_SD_A_N_107040(fpSpread1.ActiveSheet);
            }

            //'107041表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40000015)
            {
                Load_SD_A_N_107041(fpSpread1.ActiveSheet);
            }

            //'107042表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40000016)
            {
                Load_SD_A_N_107042(fpSpread1.ActiveSheet);
            }

            //'107050表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40107050)
            {
                Load_SD_A_N_107050(fpSpread1.ActiveSheet);
            }

            //'108000表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40108000)
            {
                Load_SD_A_N_108000(fpSpread1.ActiveSheet);
            }

            //'108010表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40108010)
            {
                Load_SD_A_N_108010(fpSpread1.ActiveSheet);
            }

            //'108020表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40108020)
            {
                Load_SD_A_N_108020(fpSpread1.ActiveSheet);
            }

            //'108030表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40108030)
            {
                Load_SD_A_N_108030(fpSpread1.ActiveSheet);
            }

            //'109000


            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40109000)
            {
                Load_SD_A_N_109000(fpSpread1.ActiveSheet);
            }

            //'109010表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40109010)
            {
                Load_SD_A_N_109010(fpSpread1.ActiveSheet);
            }

            //'TSXCLBGB表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40000017)
            {
                LoadTSXCLBGB(fpSpread1.ActiveSheet);
            }

            //'ZWCZBGB表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40000018)
            {
                LoadZWCZBGB(fpSpread1.ActiveSheet);
            }

            //'GQSGBGB表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40000019)
            {
                LoadGQSGBGB(fpSpread1.ActiveSheet);
            }

            //'ZCSGBGB表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40000020)
            {
                LoadZCSGBGB(fpSpread1.ActiveSheet);
            }

            //'QYHBBGB表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40000021)
            {
                LoadQYHBBGB(fpSpread1.ActiveSheet);
            }

            //'QYFLBGB表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40000022)
            {
                LoadQYFLBGB(fpSpread1.ActiveSheet);
            }

            //'QYCZSDSTSXSWCLTJB

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40000023)
            {
                LoadQYCZSDSTSXSWCLTJB(fpSpread1.ActiveSheet);
            }

            //'JMQYZCHZTSXSWCLSBB

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40000024)
            {
                LoadJMQYZCHZTSXSWCLSBB(fpSpread1.ActiveSheet);
            }

            //'FHBXZCTZDYNSTZMXB

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40000025)
            {
                LoadFHBXZCTZDYNSTZMXB(fpSpread1.ActiveSheet);

            }

            //'HZNSQYFZJGYBAYHSXQD

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40000026)
            {
                LoadHZNSQYFZJGYBAYHSXQD(fpSpread1.ActiveSheet);
            }

            //'YYXX表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40000001)
            {
                Load_SD_A_N_YFXMQKGJB(fpSpread1.ActiveSheet);
            }

            //'SKWGQYXXBB表

            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 40000002)
            {
                Load_SD_A_N_SKWGQYXXBGB(fpSpread1.ActiveSheet);
            }


            //*****ABCD分类表***

            if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)
            {
                // These sheets depend on both inBDH and QYSDSN_A_KJLX: each of types 1, 2 and 3
                // has its own codes and loaders, and a code belonging to another type's group
                // loads nothing here.
                if (inBDH == 40101010)
                {
                    Load_SDS_A_N_101010(activeSheet);
                }

                if (inBDH == 40102010)
                {
                    Load_SDS_A_N_102010(activeSheet);
                }

                if (inBDH == 5311)
                {
                    Load_SDS_YBFB1(activeSheet);
                }

                if (inBDH == 5321)
                {
                    Load_SDS_YBFB2(activeSheet);
                }
            }
            else if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)
            {
                if (inBDH == 40101020)
                {
                    Load_SDS_A_N_101020(activeSheet);
                }

                if (inBDH == 40102020)
                {
                    Load_SDS_A_N_102020(activeSheet);
                }

                if (inBDH == 5312)
                {
                    Load_SDS_JRFB1(activeSheet);
                }

                if (inBDH == 5322)
                {
                    Load_SDS_JRFB2(activeSheet);
                }
            }

            if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 3)
            {
                if (inBDH == 40103000)
                {
                    Load_SDS_A_N_103000(activeSheet);
                }

                if (inBDH == 5313)
                {
                    Load_SDS_SYFB1(activeSheet);
                }

                if (inBDH == 5323)
                {
                    Load_SDS_SYFB2(activeSheet);
                }
            }

            // The remaining codes are checked whatever QYSDSN_A_KJLX is, and each calls its own
            // loader with the sheet found at the top.
            if (inBDH == 533)
            {
                Load_SDS_FB03(activeSheet);
            }

            if (inBDH == 534)
            {
                Load_SDS_FB04(activeSheet);
            }

            if (inBDH == 535)
            {
                Load_SDS_FB05(activeSheet);
            }

            if (inBDH == 536)
            {
                Load_SDS_FB06(activeSheet);
            }

            if (inBDH == 537)
            {
                Load_SDS_FB07(activeSheet);
            }

            if (inBDH == 538)
            {
                Load_SDS_FB08(activeSheet);
            }

            if (inBDH == 539)
            {
                Load_SDS_FB09(activeSheet);
            }

            if (inBDH == 540)
            {
                Load_SDS_FB10(activeSheet);
            }

            if (inBDH == 541)
            {
                Load_SDS_FB11(activeSheet);
            }

            if (inBDH == 530)
            {
                Load_SDS_ZB(activeSheet);
            }

            if (inBDH == 542)
            {
                Load_SDS_FZJGFPB(activeSheet);
            }
        }

        //申报表登记表FM0000
        private void Load_SDS_A_N_FM0000(SheetView sv)
        {
            // Fills the cover sheet with the taxpayer number and name, the period start and end,
            // the signer's name and today's date. With a YearString of 2023 the start is
            // 2023-01-01 and the end 2023-12-31.
            string ssgyzq = OD_SB_Date.YearString;
            var Bsx = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 400000, ssgyzq);
            sv.Cells[9, 3].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            sv.Cells[11, 0].Text = "  纳税人名称：" + PublicInfo.Sys_Comp.NSRMC.ToString();

            string sqqz1 = ssgyzq + "-01-01";
            string sqqz2 = ssgyzq + "-12-31";

            // These two values are defaults that every branch below overwrites; in the end the
            // start cell holds formatted text and the end cell a DateTime value.
            sv.Cells[6, 3].Value = DateTime.Parse(sqqz1);
            sv.Cells[6, 6].Value = DateTime.Parse(sqqz2);
            sv.Cells[23, 0].Text = "纳税人（签章）: " + PublicInfo.Sys_Comp.FxFddbrhfzrhyzxm;
            // The filing, agent filing and acceptance cells all take today's date, for example
            // 2024年03月05日.
            sv.Cells[24, 0].Text = "填报日期: " + DateTime.Now.ToString("yyyy年MM月dd日");
            sv.Cells[33, 3].Text = "代理申报日期:" + DateTime.Now.ToString("yyyy年MM月dd日");
            sv.Cells[33, 6].Text = "受理日期: " + DateTime.Now.ToString("yyyy年MM月dd日");

            if (Bsx != null)
            {
                // When a saved cover record exists, its CValue is split on '|' and the first two
                // parts are parsed as start and end dates, so "2023-03-01|2023-12-31" gives start
                // text 2023-03-01 and end 2023-12-31. Fewer than two parts, or text that is not a
                // date, makes this throw.
                IList<OD_SD_A_N_FM0000> FM = BLLFactory.BLLInstance.CreateOD_SD_A_N_FM0000().GetModelList("BXH = " + Bsx.BXH);

                if (FM != null && FM.Count != 0)
                {
                    string[] data = FM[0].CValue.Split('|');

                    sv.Cells[6, 3].Text = DateTime.Parse(data[0]).ToString("yyyy-MM-dd");
                    sv.Cells[6, 6].Value = DateTime.Parse(data[1]);
                }
                else
                {
                    // Without saved cover rows, and in the branch with no record at all, the
                    // defaults are written again in the same formats used for saved dates.
                    string sqqzTime = DateTime.Parse(ssgyzq + "-01-01").ToString("yyyy-MM-dd");
                    sv.Cells[6, 3].Text = sqqzTime;
                    sv.Cells[6, 6].Value = DateTime.Parse(ssgyzq + "-12-31");
                }
            }
            else
            {
                string sqqz = DateTime.Parse(ssgyzq + "-01-01").ToString("yyyy-MM-dd");
                sv.Cells[6, 3].Text = sqqz;
                sv.Cells[6, 6].Value = DateTime.Parse(ssgyzq + "-12-31");
            }
        }

        /// <summary>
        /// 加载基础信息表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_A_N_000000(SheetView sv)
        {
            string ssgyzq = OD_SB_Date.YearString;
            // The record under code 40000003 for the current period decides whether the sheet is
            // filled from saved rows or from defaults.
            OD_BB_BSY Bsx = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000003, ssgyzq);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;

            SheetView activeSheet = sv;
            if (Bsx != null)
            {
                // The saved SFGSJY flag sets the formula button: 1 checks it, any other value
                // unchecks it. The handler is then called directly with null sender and arguments,
                // so it must not depend on them.
                if (Bsx.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                List<OD_SDSAN2019_A000000_1> data = BLLFactory.BLLInstance.CreateOD_SDSAN2019_A000000_1().GetModelList("BXH = " + Bsx.BXH);
                List<OD_SDSAN2019_A000000_2> data2 = BLLFactory.BLLInstance.CreateOD_SDSAN2019_A000000_2().GetModelList("BXH = " + Bsx.BXH);
                List<OD_SDSAN2019_A000000_3> data3 = BLLFactory.BLLInstance.CreateOD_SDSAN2019_A000000_3().GetModelList("BXH = " + Bsx.BXH);
                List<OD_SDSAN2019_A000000_4> data4 = BLLFactory.BLLInstance.CreateOD_SDSAN2019_A000000_4().GetModelList("BXH = " + Bsx.BXH);

                //增行
                for (int i = 0; i < data2.Count - 2; i++)
                {
                    // One extra 210 row is added for each data2 record beyond two, and one extra
                    // 211 row for each data3 record beyond two; with two or fewer records nothing
                    // is added.
                    AddLineSDS2017A000000_210();
                }
                for (int i = 0; i < data3.Count - 2; i++)
                {
                    AddLineSDS2017A000000_211();
                }
                // The row positions for the later blocks are read only after the rows above are
                // inserted.
                int npos210 = GetA000000Index210();
                int npos211 = GetA000000Index211();
                int npos212 = GetA000000Index212();
                int nposzygd = GetA000000IndexZYGD();

                // Every record writes the same fixed cells, so if several rows come back the last
                // one's values remain. Only the part of SSGMJJHYMC105 before the first space goes
                // into the industry cell, so "A B" shows as "A".
                for (int i = 0; i < data.Count; i++)
                {
                    activeSheet.Cells[4, 2].Text = data[i].NSSBQYLXMC101;
                    activeSheet.Cells[4, 6].Text = data[i].FZJGJDNSBL102.ToString();
                    activeSheet.Cells[5, 2].Text = data[i].ZCZE103.ToString();
                    activeSheet.Cells[5, 6].Text = data[i].CYRS104.ToString();
                    string[] strSSGMJJHYMC = data[i].SSGMJJHYMC105.Split(' ');
                    activeSheet.Cells[6, 2].Text = strSSGMJJHYMC[0];
                    activeSheet.Cells[6, 6].Value = data[i].CSGJXZHJZHY106;
                    activeSheet.Cells[7, 2].Text = data[i].SYKJZDHKJZZMC107;
                    activeSheet.Cells[7, 6].Value = data[i].CYYBQYCWBBGS108;
                    activeSheet.Cells[8, 2].Value = data[i].XXWLQY109;
                    activeSheet.Cells[8, 6].Value = data[i].SSGS110;
                    activeSheet.Cells[10, 2].Value = data[i].CSGQTZYW201;
                    activeSheet.Cells[10, 6].Value = data[i].CZJWGLJY202;
                    activeSheet.Cells[11, 2].Value = data[i].XZCYDJWSDDMFS203;
                    activeSheet.Cells[12, 2].Value = data[i].YXHHZCYTZQYDFEHHR204;
                    activeSheet.Cells[12, 6].Value = data[i].CYTZQY205;
                    activeSheet.Cells[13, 2].Text = data[i].JSXJXQYFWLXMC206;
                    activeSheet.Cells[13, 6].Value = data[i].FYLZZ207;
                    activeSheet.Cells[14, 2].Text = data[i].RJJCDLQYLXMC208;
                    activeSheet.Cells[14, 6].Value = data[i].BY1;
                    activeSheet.Cells[14, 7].Value = data[i].BY2;
                }

                // Rows 16 and 17 get the first of January of the previous and current calendar
                // years from the system clock, not from the declaration period: run in 2024 they
                // show 2023-01-01 and 2024-01-01.
                activeSheet.Cells[16, 1].Value = OD_DataConvert.GetDatetimeFromCellText2(string.Format("{0}-01-01", DateTime.Now.Year - 1));
                activeSheet.Cells[17, 1].Value = OD_DataConvert.GetDatetimeFromCellText2(string.Format("{0}-01-01", DateTime.Now.Year));

                // As above, each data2 record writes rows 16 and 17, so the last record's values
                // stay. A time whose text contains "1900" is treated as empty and leaves the cell
                // unchanged.
                for (int i = 0; i < data2.Count; i++)
                {
                    activeSheet.Cells[16, 4].Text = data2[i].RKBH1;
                    if (!data2[i].RKSJ1.ToString().Contains("1900"))
                    {
                        activeSheet.Cells[16, 7].Text = data2[i].RKSJ1.ToString();
                    }
                    activeSheet.Cells[17, 4].Text = data2[i].RKBH2;
                    if (!data2[i].RKSJ2.ToString().Contains("1900"))
                    {
                        activeSheet.Cells[17, 7].Text = data2[i].RKSJ2.ToString();
                    }
                }

                // data3 fills the two rows after npos211 and the block starting at npos212. Each
                // record writes the same cells, and dates containing "1900" are skipped.
                for (int i = 0; i < data3.Count; i++)
                {
                    activeSheet.Cells[npos211 + 1, 2].Text = data3[i].ZSBH1;
                    if (!data3[i].FZSJ1.ToString().Contains("1900"))
                    {
                        activeSheet.Cells[npos211 + 1, 7].Text = data3[i].FZSJ1.ToString();
                    }
                    activeSheet.Cells[npos211 + 2, 2].Text = data3[i].ZSBH2;
                    if (!data3[i].FZSJ2.ToString().Contains("1900"))
                    {
                        activeSheet.Cells[npos211 + 2, 7].Text = data3[i].FZSJ2.ToString();
                    }

                    activeSheet.Cells[npos212, 2].Value = data3[i].BY1;
                    activeSheet.Cells[npos212, 3].Value = data3[i].BY2;
                    activeSheet.Cells[npos212, 6].Text = data3[i].CZJYLXMC213;
                    activeSheet.Cells[npos212 + 1, 2].Text = data3[i].CZDSFLXMC214;
                    if (!data3[i].ZCXBQKSSJ215.ToString().Contains("1900"))
                    {
                        activeSheet.Cells[npos212 + 1, 6].Text = data3[i].ZCXBQKSSJ215.ToString();
                    }
                    activeSheet.Cells[npos212 + 2, 2].Value = data3[i].FSZCXBQQTZSCJYWSDND216;
                    activeSheet.Cells[npos212 + 2, 6].Value = data3[i].ZCXBQSSFQKCND217;
                    activeSheet.Cells[npos212 + 3, 2].Value = data3[i].FSFHBZCDWTZDYNSSX218;
                    activeSheet.Cells[npos212 + 3, 6].Value = data3[i].FHBXZCDWTZZRSDDYNSND219;
                    activeSheet.Cells[npos212 + 4, 2].Value = data3[i].FSJSTZCGRGDYNSSX220;
                    activeSheet.Cells[npos212 + 4, 6].Value = data3[i].JSCGTZRGDYNSND221;
                    activeSheet.Cells[npos212 + 5, 2].Value = data3[i].FSZCGQHZTSXSWCLSX222;
                    activeSheet.Cells[npos212 + 5, 6].Value = data3[i].ZWCZSDDYNSND223;
                }

                // Each shareholder record gets its own row, starting two below nposzygd. A cell
                // already showing "--" keeps it, and a ZJHM or GJZCDZ that is empty or "--" is not
                // written.
                for (int i = 0; i < data4.Count; i++)
                {
                    activeSheet.Cells[nposzygd + i + 2, 0].Text = data4[i].GDMC;
                    if (!activeSheet.Cells[nposzygd + i + 2, 1].Text.Contains("--"))
                    {
                        activeSheet.Cells[nposzygd + i + 2, 1].Text = data4[i].ZJZL;
                    }
                    if (!string.IsNullOrEmpty(data4[i].ZJHM) && data4[i].ZJHM != "--")
                    {
                        activeSheet.Cells[nposzygd + i + 2, 2].Text = data4[i].ZJHM;
                    }
                    // A zero TZBL or DRFPDGXHLDSYJE is shown as an empty cell rather than 0; any
                    // other value, including null, is written to Value.
                    if (data4[i].TZBL == 0 && data4[i].TZBL != null)
                    {
                        activeSheet.Cells[nposzygd + i + 2, 4].Text = "";
                    }
                    else
                    {
                        activeSheet.Cells[nposzygd + i + 2, 4].Value = data4[i].TZBL;
                    }
                    if (!activeSheet.Cells[nposzygd + i + 2, 5].Text.Contains("--"))
                    {
                        if (data4[i].DRFPDGXHLDSYJE == 0 && data4[i].DRFPDGXHLDSYJE != null)
                        {
                            activeSheet.Cells[nposzygd + i + 2, 5].Text = "";
                        }
                        else
                        {
                            activeSheet.Cells[nposzygd + i + 2, 5].Value = data4[i].DRFPDGXHLDSYJE;
                        }
                    }
                    if (!string.IsNullOrEmpty(data4[i].GJZCDZ) && data4[i].GJZCDZ != "--")
                    {
                        // Only the text of GJZCDZ before its first space is shown.
                        string[] strGJZCDZ = data4[i].GJZCDZ.Split(' ');

                        activeSheet.Cells[nposzygd + i + 2, 7].Text = strGJZCDZ[0];
                    }
                }
            }
            else
            {
                // With no saved record, only the industry name and the formula state are set
                // before LoadSQSJ is called. The name comes from looking up the company's HYDM
                // code, stays empty when there is no match, and is written to fpSpread1's active
                // sheet rather than to sv.
                string strCfgItem = EnumOD_SB_Config.SSGMJJHYMC.ToString();
                OD_SB_Confg SBConfig = BLLFactory.BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.SSGMJJHYMC.ToString());

                OD_BB_DM_HYDMMX HYModel = BLLFactory.BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                string hymc = "";

                if (HYModel != null)
                {
                    hymc = HYModel.MC;
                }
                fpSpread1.ActiveSheet.Cells[6, 2].Text = hymc;
                this.tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }

        /// <summary>
        /// 取国家
        /// </summary>
        /// <returns></returns>
        private IList<OD_BB_DM_Country> GetModelListAll()
        {
            List<OD_BB_DM_Country> mList = new List<OD_BB_DM_Country>();
           
            // The country list is read again from XML_OD_BB_DM_Country.xml under
            // OnlineDeclare\XMLDB in the startup folder on every call, with no caching.
            string path = Path.Combine(Application.StartupPath, "OnlineDeclare\\XMLDB\\XML_OD_BB_DM_Country.xml");
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            // Index 1 takes the second top-level node, which is the root element when the file
            // starts with an XML declaration; each child of that node becomes one country.
            XmlNode xNode = doc.ChildNodes[1];
            for (int i = 0; i < xNode.ChildNodes.Count; i++)
            {
                // Attributes are read by position, not by name, so their order in the file
                // matters: 0 goes to gjmc, 1 to gjdm, 2, 3 and 4 to gjjc, pyjc and pyjm, and 6 is
                // parsed as ordernum, while attribute 5 is not read. A child with fewer than seven
                // attributes, or a seventh that is not an integer, makes this throw.
                OD_BB_DM_Country mod = new OD_BB_DM_Country
                {
                    gjdm = xNode.ChildNodes[i].Attributes[1].InnerText,
                    gjmc = xNode.ChildNodes[i].Attributes[0].InnerText,
                    gjjc = xNode.ChildNodes[i].Attributes[2].InnerText,
                    pyjc = xNode.ChildNodes[i].Attributes[3].InnerText,
                    pyjm = xNode.ChildNodes[i].Attributes[4].InnerText,
                    ordernum = int.Parse(xNode.ChildNodes[i].Attributes[6].InnerText)
                };
                mList.Add(mod);
            }

            return mList;
        }


    }
}
