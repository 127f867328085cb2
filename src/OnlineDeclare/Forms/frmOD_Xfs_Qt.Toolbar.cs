/*
 * Runs the toolbar actions of a spreadsheet-based tax form: save, save all, declare, feedback, add
 * row, delete row and clear. Each action looks at the integer Tag of the active FarPoint sheet and
 * goes to the branch for that Tag. The two save routines here follow the same steps. They read
 * fixed cell positions, make sure an OD_BB_BSY header exists for the taxpayer and the period, and
 * refresh its SFGSJY flag. They then replace the detail records stored under that header's BXH by
 * calling DeleteAddTran. The shared list pubXMLFileLst feeds the formula flag, the editing flags
 * and IFCZ's visibility check.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using System.Linq;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_Qt : Form, Pelbevio.eTax.Common.Interface.IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// Saves the Tag 286 sheet as one summary record taken from the header and signature cells,
        /// plus one detail record for each body row.
        /// </summary>
        private void SaveOD_XF_Com_Fjsfb_QT(SheetView sv)
        {
            // The Tag must hold a boxed int, or this cast throws; tsbSave_Click's catch then
            // reports it as a save error.
            int bdh = (int)sv.Tag;
            string sssq = GetSq();
            // The header is looked up by taxpayer id, the fixed number 286 and the period from
            // GetSq. When none exists, one is added and then fetched again, so the BXH used below
            // comes from the stored row.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 286, sssq);
            if (bsy == null) //新建
            {
                bsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 286,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 286, sssq);
            }
            // If the header still cannot be found, nothing is saved, but the operation log entry
            // at the end is still written.
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);
                List<OD_XF_Com_Fjsfb_1> fj1 = new List<OD_XF_Com_Fjsfb_1>();
                List<OD_XF_Com_Fjsfb_2> fj2 = new List<OD_XF_Com_Fjsfb_2>();
                OD_XF_Com_Fjsfb_1 xumg = new OD_XF_Com_Fjsfb_1();
                xumg.BXH = bsy.BXH;
                // LC on the summary record is RowCount - 5, so a 20-row sheet stores 15.
                xumg.LC = sv.RowCount - 5;
                xumg.MC = sv.Cells[3, 6].Text;
                // DJLB is -1 in three cases: the cell value is null, it reads "-1", or the direct
                // (int) unbox throws (for example a boxed long or a string such as "2"). The catch
                // turns that cast failure into -1.
                if (sv.Cells[3, 17].Value != null)
                {
                    try
                    {
                        if (sv.Cells[3, 17].Value.ToString() != "-1")
                        {
                            xumg.DJLB = (int)sv.Cells[3, 17].Value;
                        }
                        else
                        {
                            xumg.DJLB = -1;
                        }
                    }
                    catch
                    {
                        xumg.DJLB = -1;
                    }
                }
                else
                {
                    xumg.DJLB = -1;
                }
                xumg.DJZCLXDM = sv.Cells[4, 6].Text.Trim();
                xumg.SSHYDM = sv.Cells[4, 14].Text.Trim();
                xumg.SFZJLXDM = sv.Cells[4, 18].Text.Trim();
                xumg.SFZJHM = sv.Cells[5, 6].Text.Trim();
                xumg.LXFS = sv.Cells[5, 15].Text.Trim();
                // The signature cells are addressed from the bottom, at RowCount - 3, so they stay
                // correct as body rows are added or removed.
                xumg.NSRQZ = sv.Cells[sv.RowCount - 3, 1].Text.Trim();
                xumg.DLRQZ = sv.Cells[sv.RowCount - 3, 6].Text.Trim();
                xumg.DLRSFZH = sv.Cells[sv.RowCount - 3, 16].Text.Trim();
                fpSpread1.StopCellEditing();
                fj1.Add(xumg);
                // Body rows run from 10 to RowCount - 7 inclusive. With 20 rows that is rows 10 to
                // 13, which gives four records with LC 11 to 14.
                for (int i = 10; i <= (sv.RowCount - 7); i++)
                {
                    OD_XF_Com_Fjsfb_2 xuat = new OD_XF_Com_Fjsfb_2();
                    xuat.BXH = bsy.BXH;
                    xuat.LC = i + 1;
                    // SFZLX stores the code that OD_DM_ZSPM maps from column 0's text, and SFZMC
                    // keeps that same text unchanged.
                    xuat.SFZLX = OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[i, 0].Text);
                    xuat.SFZMC = sv.Cells[i, 0].Text;
                    xuat.YBZZS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                    xuat.MDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                    xuat.XFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                    xuat.YYSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                    xuat.HJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                    // Column 11 is entered as a percentage. It is divided by 100 and rounded to
                    // six places, with midpoints rounded away from zero: "7" gives 0.07, and
                    // "0.00005" gives 0.0000005, which rounds to 0.000001.
                    xuat.SLHZSL = Math.Round(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text) / 100m, 6, MidpointRounding.AwayFromZero);
                    xuat.BQYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                    xuat.JMXZMC = sv.Cells[i, 15].Text;
                    xuat.JMXZDM = sv.Cells[i, 15].Text;
                    xuat.JME = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text);
                    // BY1 to BY4 read the 减征 choice row (RowCount - 6), so every detail record gets the
                    // same four values.
                    if (sv.Cells[sv.RowCount - 6, 9].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[sv.RowCount - 6, 9].Value.ToString() != "-1")
                            {
                                xuat.BY1 = sv.Cells[sv.RowCount - 6, 9].Value.ToString();
                            }
                            else
                            {
                                xuat.BY1 = "-1";
                            }
                        }
                        catch
                        {
                            xuat.BY1 = "-1";
                        }
                    }
                    else
                    {
                        xuat.BY1 = "-1";
                    }
                    // BY2 to BY4 store the trimmed display text with thousands separators removed,
                    // so "1,234.50" becomes "1234.50". BY5 below does the same for column 20 of
                    // the current row.
                    if (sv.Cells[sv.RowCount - 6, 14].Text.Trim().Contains(","))
                    {
                        xuat.BY2 = sv.Cells[sv.RowCount - 6, 14].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        xuat.BY2 = sv.Cells[sv.RowCount - 6, 14].Text.Trim();
                    }
                    if (sv.Cells[sv.RowCount - 6, 18].Text.Trim().Contains(","))
                    {
                        xuat.BY3 = sv.Cells[sv.RowCount - 6, 18].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        xuat.BY3 = sv.Cells[sv.RowCount - 6, 18].Text.Trim();
                    }
                    if (sv.Cells[sv.RowCount - 6, 22].Text.Trim().Contains(","))
                    {
                        xuat.BY4 = sv.Cells[sv.RowCount - 6, 22].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        xuat.BY4 = sv.Cells[sv.RowCount - 6, 22].Text.Trim();
                    }
                    if (sv.Cells[i, 20].Text.Trim().Contains(","))
                    {
                        xuat.BY5 = sv.Cells[i, 20].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        xuat.BY5 = sv.Cells[i, 20].Text.Trim();
                    }
                    // The last two amounts come from columns 21 and 22 of the same row.
                    xuat.BQYJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 21].Text);
                    xuat.BQYBTSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 22].Text);
                    fpSpread1.StopCellEditing();
                    fj2.Add(xuat);
                }
                // The summary list is written first, then the detail list. Each call replaces what
                // is stored under bsy.BXH with the list built here, and the two run as separate
                // calls.
                BLLInstance.CreateOD_XF_Com_Fjsfb_1().DeleteAddTran(bsy.BXH, fj1);
                BLLInstance.CreateOD_XF_Com_Fjsfb_2().DeleteAddTran(bsy.BXH, fj2);
            }
            // The log entry is written whether or not a header was found.
            Pelbevio.eTax.Common.Public.PublicInfo info1 = new Pelbevio.eTax.Common.Public.PublicInfo();
            info1.AddOprLog("消费税—城建税、教育费附加、地方教育附加税（费）申报表-保存数据");
        }

        /// <summary>
        /// Saves the Tag 2801 sheet, with one record per sheet row from row 4 to the last row; LC
        /// numbers these rows from 1.
        /// </summary>
        private void SaveOD_XF_Com_dqdqzxsbb_QT(SheetView sv)
        {
            fpSpread1.StopCellEditing();
            int bdh = (int)sv.Tag;
            string sssq = GetSq();
            // The lookup uses 2801, while a new header is added and fetched again with the Tag
            // value. The two agree because tsbSave_Click calls this only when the Tag is 2801.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 2801, sssq);
            if (bsy == null) //新建
            {
                bsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sssq);
            }
            if (bsy != null)
            {
                // This save sets LRSJ again on every save; the Tag 286 save sets it only when it
                // creates the header.
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);


                List<OD_XF_Com_dqdezxsbb> list = new List<OD_XF_Com_dqdezxsbb>();
                // Loop index i maps to sheet row i + 3, so rows 4 to RowCount - 1 are read. With 7
                // rows, sheet rows 4, 5 and 6 become LC 1, 2 and 3.
                for (int i = 1; i <= sv.RowCount - 4; i++)
                {
                    OD_XF_Com_dqdezxsbb u = new OD_XF_Com_dqdezxsbb();
                    u.BXH = bsy.BXH;
                    u.LC = i;
                    u.ZSXM = sv.Cells[i + 3, 0].Text.Trim();
                    u.ZSPM = sv.Cells[i + 3, 1].Text.Trim();
                    u.ZSZM = sv.Cells[i + 3, 2].Text.Trim();
                    // Any cell whose text contains "--" is skipped, so the matching property keeps
                    // its default value. The same rule applies to every numeric, date and BY1
                    // column below.
                    if (!sv.Cells[i + 3, 3].Text.Contains("--"))
                    {
                        u.YSX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 3].Text);
                    }
                    if (!sv.Cells[i + 3, 4].Text.Contains("--"))
                    {
                        u.JSYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 4].Text);
                    }
                    if (!sv.Cells[i + 3, 5].Text.Contains("--"))
                    {
                        // Columns 5 and 6 are dates and are parsed with GetDatetimeFromCellText2
                        // rather than as decimals.
                        u.SKSSQQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 5].Text);
                    }
                    if (!sv.Cells[i + 3, 6].Text.Contains("--"))
                    {
                        u.SKSSQZ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 6].Text);
                    }
                    if (!sv.Cells[i + 3, 7].Text.Contains("--"))
                    {
                        u.HDJSYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 7].Text);
                    }
                    if (!sv.Cells[i + 3, 8].Text.Contains("--"))
                    {
                        u.SLZSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 8].Text);
                    }
                    if (!sv.Cells[i + 3, 9].Text.Contains("--"))
                    {
                        u.BQYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 9].Text);
                    }
                    if (!sv.Cells[i + 3, 10].Text.Contains("--"))
                    {
                        u.HDYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 10].Text);
                    }
                    // JMXZ is copied as trimmed text with no "--" check, just like the three text
                    // columns at the start of the row.
                    u.JMXZ = sv.Cells[i + 3, 11].Text.Trim();
                    if (!sv.Cells[i + 3, 12].Text.Contains("--"))
                    {
                        u.JMSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 12].Text);
                    }
                    if (!sv.Cells[i + 3, 13].Text.Contains("--"))
                    {
                        u.BQYJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 13].Text);
                    }
                    if (!sv.Cells[i + 3, 14].Text.Contains("--"))
                    {
                        u.BQYBTSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 14].Text);
                    }
                    if (!sv.Cells[i + 3, 15].Text.Contains("--"))
                    {
                        u.BY1 = sv.Cells[i + 3, 15].Text;
                    }
                    // Every record is tagged with the same fixed XFSLB string.
                    u.XFSLB = "OD_XF_Com_dqdqzxsbb_QT";
                    list.Add(u);
                }
                // Here the replacement and the log entry both happen only when a header was found.
                BLLInstance.CreateOD_XF_Com_dqdezxsbb().DeleteAddTran(bsy.BXH, list);
                Pelbevio.eTax.Common.Public.PublicInfo info1 = new Pelbevio.eTax.Common.Public.PublicInfo();
                info1.AddOprLog("增值税-消费税其他- 定期定额自行申报表-保存数据");
            }
        }

        /// <summary>
        /// 是否存储
        /// </summary>
        /// <param name="bdh"></param>
        /// <returns></returns>
        private string IFCZ(int bdh)
        {
            // Returns "Y" if any entry in pubXMLFileLst whose BDH matches is visible. The loop
            // does not stop at the first match, but a later invisible match cannot turn a "Y" back
            // into "N".
            string strifcz = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible)
                    {
                        strifcz = "Y";
                    }
                }
            }
            return strifcz;
        }

        #region 界面方法
        private void frmOD_Xfs_Qt_Load(object sender, EventArgs e)
        {
            // The info panel starts collapsed. The splitter is placed at two thirds of the height
            // using integer division first, so 500 gives 166 * 2 = 332.
            scTBSM.Panel2Collapsed = true;
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // With auto columns off, the grids show only their designer columns when
            // tsbDeclare_Click binds report and result lists to them.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
        }

        private void frmOD_Xfs_Qt_Shown(object sender, EventArgs e)
        {
            // The file info must be loaded first because LoadSpreadSheetEx builds the sheets from
            // pubXMLFileLst. bIsClickSheet is set before the sheet-change handler is called
            // directly with null arguments.
            this.LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            MessageEx.ShowInfoMsg("消费税、消费税增加了减免明细表，有减免业务的企业请填写。");
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            try
            {
                // Only the active sheet is checked and saved. Any Tag without a matching branch
                // still reaches the success message and is marked as not edited.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                // These are separate if statements. Each Tag matches at most one of them, and Tags
                // with no branch save nothing.
                if ((int)fpSpread1.ActiveSheet.Tag == 280)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 281)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 282)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 283)
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 284)
                {
                    SaveSheet5(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 285)
                {
                    Save_XF_Jmmxb(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 286)
                {
                    SaveOD_XF_Com_Fjsfb_QT(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 2801)
                {
                    SaveOD_XF_Com_dqdqzxsbb_QT(fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");

                // The editing flag is cleared only after the save returned normally. If any save
                // throws, the catch logs the error and the flag stays set.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception err)
            {
                Log.Error(err);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while Get_IsEditing reports unsaved edits on the spreadsheet.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // For the Tag 285 sheet, the stored rows for the period are checked, not the cells
                // on screen. The period is the month string, or the season string when the
                // BASE_SSZQ setting is "30".
                if ((int)fpSpread1.Sheets[i].Tag == 285)
                {
                    string sssq1 = OD_SB_Date.MonthString;
                    if ("30" == new OD_SB_Config().GetValue(EnumOD_SB_Config.BASE_SSZQ))
                    {
                        sssq1 = OD_SB_Date.SeasonString;
                    }
                    OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 285, sssq1);
                    if (model != null)
                    {
                        List<OD_XF_Com_Jmmxb> fjlist = BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + model.BXH);
                        for (int j = 0; j < fjlist.Count; j++)
                        {
                            // One stored row with an empty JmxmMC is enough to stop the
                            // declaration before the dialog opens.
                            if (fjlist[j].JmxmMC == "")
                            {
                                MessageEx.ShowWarnMsg("\r\n减免明细表减免项目名称没有填写数据，不能保存！");
                                return;
                            }
                        }
                    }
                }
            }
            frmOD_SB_Declare frm = new frmOD_SB_Declare();
            frm.xfslb = "BDA0610109";
            frm.EnumOD_SB_SZ = EnumOD_SB_SZLB.SZ_XFS_QT;
            frm.ShowDialog();
            // After the modal dialog closes, only the reports that are still unsaved and marked as
            // required are kept for the list grid.
            List<OD_SB_SBReport> lstreport = frm.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
            if (lstreport.Count > 0)
            {
                dgvBXX.DataSource = lstreport;
                tcInfo.SelectedTab = tpBXX;
            }
            if (frm.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frm.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // The lower panel opens, and its toolbar button is checked, when either list has
            // entries; the result tab is selected last if both have entries.
            if ((lstreport.Count > 0) || (frm.LstResult.Count > 0))
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            string sssq = OD_SB_Date.MonthString;
            if ("30" == new OD_SB_Config().GetValue(EnumOD_SB_Config.BASE_SSZQ))
            {
                sssq = OD_SB_Date.SeasonString;
            }
            // The spreadsheet lock runs whatever the dialog's outcome. It gets the period and the
            // SZ_XFS_QT value as a number string.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.SZ_XFS_QT).ToString(), sssq);

        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmOD_SB_Result frm = new frmOD_SB_Result();
            frm.ShowDialog();
        }
        #endregion

        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // sv is taken before the null check, but it is the same object as ActiveSheet, and the
            // null case returns before sv is used.
            SheetView sv = fpSpread1.ActiveSheet;


            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 280)
            {
                AddRows01();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 281)
            {
                AddRows02();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 282)
            {
                AddRows03();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 283)
            {
                AddRows04();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 284)
            {
                AddRows05();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 286)
            {
                tsbAddLine_OD_XF_Com_Fjsfb();
                // For Tag 286, Cumulative_OD_XF_Com_Fjsfb runs right after the row is added.
                Cumulative_OD_XF_Com_Fjsfb();
            }
            if ((int)sv.Tag == 2801)
            {
                tsbAddLine_OD_XF_Com_dqdqzxsbb_QT();
            }
            // The edit-mode handler is called with null arguments after every branch, even when no
            // branch matched.
            fpSpread1_EditModeOn(null, null);
        }


        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 280)
            {
                fpSpread1.StopCellEditing();
                fpSpread1.StopCellEditing();
                SheetView sv = fpSpread1.ActiveSheet;
                // Tag 280 needs more than 15 rows, and the active row must lie above the last nine
                // rows. With 20 rows, only indices 0 to 10 can be removed.
                if (sv.RowCount > 15)
                {
                    if (sv.ActiveCell.Row.Index < sv.RowCount - 9)
                    {
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    }
                }
            }   
            if ((int)fpSpread1.ActiveSheet.Tag == 281)
            {
                fpSpread1.StopCellEditing();
                fpSpread1.StopCellEditing();
                SheetView sv = fpSpread1.ActiveSheet;
                // Tags 281, 282, 283 and 284 follow one pattern with minimum row counts of 7, 8, 5
                // and 7. In each of them only the last row is protected.
                if (sv.RowCount > 7)
                {
                    if (sv.ActiveCell.Row.Index < sv.RowCount - 1)
                    {
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    }
                }
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 282)
            {
                fpSpread1.StopCellEditing();
                SheetView view = fpSpread1.ActiveSheet;
                if (view.RowCount > 8)
                {
                    if (view.ActiveCell.Row.Index < view.RowCount - 1)
                    {
                        view.RemoveRows(view.ActiveCell.Row.Index, 1);
                    }
                }
                fpSpread1.StopCellEditing();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 283)
            {
                fpSpread1.StopCellEditing();
                SheetView view2 = fpSpread1.ActiveSheet;
                if (view2.RowCount > 5)
                {
                    if (view2.ActiveCell.Row.Index < view2.RowCount - 1)
                    {
                        view2.RemoveRows(view2.ActiveCell.Row.Index, 1);
                    }
                }
                fpSpread1.StopCellEditing();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 284)
            {
                fpSpread1.StopCellEditing();
                SheetView view2 = fpSpread1.ActiveSheet;
                if (view2.RowCount > 7)
                {
                    if (view2.ActiveCell.Row.Index < view2.RowCount - 1)
                    {
                        view2.RemoveRows(view2.ActiveCell.Row.Index, 1);
                    }
                }
                fpSpread1.StopCellEditing();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 286)
            {
                fpSpread1.StopCellEditing();
                SheetView sv = fpSpread1.ActiveSheet;
                // For Tag 286, the active row must lie between 10 and RowCount - 7, which is the
                // same range the save loop reads. With 19 rows, rows 10 to 12 can be deleted. Any
                // refusal shows the same warning.
                if (sv.RowCount > 17
                    && (sv.ActiveCell.Row.Index < sv.RowCount - 6 && sv.ActiveCell.Row.Index > 9))
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowWarnMsg("最后一行不能被删除！");
                }
                fpSpread1.StopCellEditing();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 2801)
            {
                SheetView sv = fpSpread1.ActiveSheet;
                int cou = fpSpread1.ActiveSheet.RowCount;
                // For Tag 2801, the sheet needs more than 6 rows and the active row must be
                // between 4 and RowCount - 2, so the last row is kept. After the removal,
                // AddLineFormula, EnableFormula and changeEventTrigger(4, 3) run in that order.
                if (sv.RowCount > 6
                    && (fpSpread1.ActiveSheet.ActiveRowIndex >= 4 && fpSpread1.ActiveSheet.ActiveRowIndex <= cou - 2))
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    AddLineFormula();
                    FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)sv.Tag);
                    changeEventTrigger(4, 3);
                }
                else
                {
                    MessageEx.ShowWarnMsg("最后一行不能被删除！");
                }
                fpSpread1.StopCellEditing();
            }
            fpSpread1.StopCellEditing();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            string szlb = OD_SB_Date.MonthString;
            if ("30" == new OD_SB_Config().GetValue(EnumOD_SB_Config.BASE_SSZQ))
            {
                szlb = OD_SB_Date.SeasonString;
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 283)
            {
                szlb = OD_SB_Date.YearString;
            }
            // The edit permission check happens before the confirmation prompt, so a refusal never
            // asks the user.
            if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_SZLB.SZ_XFS_QT))
            {
                return;
            }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                SheetView sv = fpSpread1.ActiveSheet;
                // For Tag 286, after ClearData, columns 2 to 22 of rows 10 to 13 are blanked
                // except cells showing "--". Column 11 of rows 10 to 12 is then refilled from
                // three config values.
                if ((int)sv.Tag == 286)
                {
                    for (int i = 10; i <= 13; i++)
                    {
                        for (int j = 2; j <= 22; j++)
                        {
                            if (!sv.Cells[i, j].Text.Contains("--"))
                            {
                                sv.Cells[i, j].Text = "";
                            }
                        }
                    }
                    string xsm_qycd = new OD_SB_Config().GetValue(EnumOD_SB_Config.PUBLIC_XSM_QYCD);
                    sv.Cells[10, 11].Text = xsm_qycd;
                    string ywsm_qycd = new OD_SB_Config().GetValue(EnumOD_SB_Config.PUBLIC_YWSM_QYCD);
                    sv.Cells[11, 11].Text = ywsm_qycd;
                    string mwsm_qycd = new OD_SB_Config().GetValue(EnumOD_SB_Config.PUBLIC_MWSM_QYCD);
                    sv.Cells[12, 11].Text = mwsm_qycd;
                    // Cell (14, 9) is set from NSRLB: 1 gives "否", and 2 or 3 give "是". Any other
                    // value leaves the cell as ClearData left it.
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        sv.Cells[14, 9].Text = "否";
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 2)
                    {
                        sv.Cells[14, 9].Text = "是";
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 3)
                    {
                        sv.Cells[14, 9].Text = "是";
                    }
                }
            }
        }
    }
}
