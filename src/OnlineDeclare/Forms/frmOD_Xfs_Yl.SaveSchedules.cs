/*
 * Saves the sheets of this tax form's spreadsheet to the database and handles its toolbar and
 * startup events. Each save method looks up the sheet's header record (OD_BB_BSY) by taxpayer
 * number, table number and period, or creates it if missing. It then refreshes that record's
 * SFGSJY, rebuilds detail rows from fixed cell positions and passes them to DeleteAddTran under
 * the header's BXH. tsbSave_Click runs Check_Data and then picks the save method by the active
 * sheet's Tag. tsbDeclare_Click refuses to declare while edits are pending or saved relief rows
 * have no item name, then opens the declare dialog and locks the sheets. The add-line and
 * delete-line handlers keep each sheet's fixed header and footer rows in place, and pubXMLFileLst
 * holds each sheet's editing and visibility state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 消费税
    /// </summary>
    public partial class frmOD_Xfs_Yl : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// Saves the relief detail sheet (table 235). Its data rows start at row 7 and run to the
        /// last row, with one record per row.
        /// </summary>
        private void Save_XF_Jmmxb(FarPoint.Win.Spread.SheetView sv)
        {
            // Commits any cell still being edited, so the Text reads below include the value just
            // typed.
            fpSpread1.StopCellEditing();
            int nBDH = (int)sv.Tag;
            // The period defaults to the month string and switches to the season string only when
            // the OD_SBYF_ND setting is "30". tsbDeclare_Click uses the same rule, so the saved
            // rows and the check it runs use the same period.
            string strMonth = OD_SB_Date.MonthString;
            string strSBYF_ND = (new OD_SB_Config()).GetValue(EnumOD_SB_Config.OD_SBYF_ND);
            //如果报表按季度报上个季度来，可做如下修改：
            if (strSBYF_ND == "30")
            {
                strMonth = OD_SB_Date.SeasonString;
            }
            // The header record is keyed by taxpayer number, table number and period, so saving
            // again in the same period updates one record rather than adding another.
            OD_BB_BSY BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 235, strMonth);
            if (BSYModel == null)
            {
                OD_BB_BSY yWXX = new OD_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 235,
                    SSSQ = strMonth,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nBDH)
                };
                // After Add, the record is read back so the BXH used to key the detail rows comes
                // from the stored record.
                BLLInstance.CreateOD_BB_BSY().Add(yWXX);
                BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 235, strMonth);
            }
            if (BSYModel != null)
            {
                // SFGSJY is recomputed and updated on every save, including right after a new
                // header is added.
                BSYModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nBDH);
                BLLInstance.CreateOD_BB_BSY().Update(BSYModel);

                List<OD_XF_Com_Jmmxb> jmmxb_lst = new List<OD_XF_Com_Jmmxb>();
                int ifjh = sv.Rows.Count - 8;
                // The loop covers rows 7 through RowCount - 1. For example, RowCount 10 gives i =
                // 0..2, reads rows 7, 8 and 9, and stores LC 1, 2 and 3.
                for (int i = 0; i < sv.Rows.Count - 7; i++)
                {
                    // Column 4 holds the relief item text. JmxmDM keeps only its first 12
                    // characters, while JmxmMC keeps the full trimmed text. For example, a
                    // 20-character entry stores its first 12 characters as the code.
                    string txtcell = sv.Cells[i + 7, 4].Text.Trim();
                    jmmxb_lst.Add(new OD_XF_Com_Jmmxb()
                    {
                        BXH = BSYModel.BXH,
                        LC = i + 1,
                        YSXFPDM = OD_BB_TextToCode.OD_XF_CPY_XFPDM(sv.Cells[i + 7, 0].Text.Trim()),
                        YSXFPMC = sv.Cells[i + 7, 0].Text.Trim(),
                        JmxzDM = sv.Cells[i + 7, 2].Text.Trim(),
                        JmxzMC = sv.Cells[i + 7, 3].Text.Trim(),
                        JmxmDM = txtcell.Length > 12 ? txtcell.Substring(0, 12) : txtcell,
                        JmxmMC = sv.Cells[i + 7, 4].Text.Trim(),
                        JmlxDM = string.Empty,
                        JmlxMC = string.Empty,
                        JMJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 5].Text),
                        SYSL_CJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 6].Text),
                        JMSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 7].Text),
                        SYSL_CL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 8].Text),
                        JMSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 9].Text)
                    });
                }
                // Replaces every detail row saved under this BXH with the list just built. An
                // empty sheet body therefore removes all earlier rows.
                BLLInstance.CreateOD_XF_Com_Jmmxb().DeleteAddTran(BSYModel.BXH, jmmxb_lst);
            }

            Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
            // The operation log is written even when no header record could be found or created.
            pub.AddOprLog("消费税-成品油-抵扣税款台账-保存数据");
        }

        /// <summary>
        /// Saves the surcharge return sheet (table 236). It writes one header record from fixed
        /// cells in rows 3 to 5 and from the signature row at RowCount - 3. It also writes one
        /// detail record for each row from 10 through RowCount - 7.
        /// </summary>
        private void SaveOD_XF_Com_Fjsfb_YL(FarPoint.Win.Spread.SheetView sv)
        {
            int nBDH = (int)sv.Tag;
            // Unlike Save_XF_Jmmxb, the period here comes from GetSq().
            string strMonth = GetSq(); 
            OD_BB_BSY BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 236, strMonth);
            if (BSYModel == null)
            {
                OD_BB_BSY yWXX = new OD_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 236,
                    SSSQ = strMonth,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nBDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(yWXX);
                // Reads the header back after Add so its BXH can key both detail tables below.
                BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 236, strMonth);
            }
            if (BSYModel != null)
            {
                BSYModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nBDH);
                BLLInstance.CreateOD_BB_BSY().Update(BSYModel);

                List<OD_XF_Com_Fjsfb_1> od_xf_com_fjsfb_1_1_lst = new List<OD_XF_Com_Fjsfb_1>();
                List<OD_XF_Com_Fjsfb_2> od_xf_com_fjsfb_2_lst = new List<OD_XF_Com_Fjsfb_2>();
                if (true)
                {
                    OD_XF_Com_Fjsfb_1 od_xf_com_fjsfb_1 = new OD_XF_Com_Fjsfb_1();
                    od_xf_com_fjsfb_1.BXH = BSYModel.BXH;
                    // LC for the single header record is set from the sheet size. For example,
                    // RowCount 18 gives LC 13.
                    od_xf_com_fjsfb_1.LC = sv.RowCount - 5;
                    od_xf_com_fjsfb_1.MC = sv.Cells[3, 6].Text;
                    // DJLB becomes -1 in three cases: the cell is empty, the cell holds "-1", or
                    // the value is not a boxed int and the cast throws, which the catch handles.
                    if (sv.Cells[3, 17].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[3, 17].Value.ToString() != "-1")
                            {
                                od_xf_com_fjsfb_1.DJLB = (int)(sv.Cells[3, 17].Value);
                            }
                            else
                            {
                                od_xf_com_fjsfb_1.DJLB = -1;
                            }
                        }
                        catch
                        {
                            od_xf_com_fjsfb_1.DJLB = -1;
                        }
                    }
                    else
                    {
                        od_xf_com_fjsfb_1.DJLB = -1;
                    }
                    od_xf_com_fjsfb_1.DJZCLXDM = sv.Cells[4, 6].Text.Trim();
                    od_xf_com_fjsfb_1.SSHYDM = sv.Cells[4, 14].Text.Trim();
                    od_xf_com_fjsfb_1.SFZJLXDM = sv.Cells[4, 18].Text.Trim();
                    od_xf_com_fjsfb_1.SFZJHM = sv.Cells[5, 6].Text.Trim();
                    od_xf_com_fjsfb_1.LXFS = sv.Cells[5, 15].Text.Trim();
                    // The signatures are read from RowCount - 3, so they follow that row down as
                    // detail lines are added.
                    od_xf_com_fjsfb_1.NSRQZ = sv.Cells[sv.RowCount - 3, 1].Text.Trim();
                    od_xf_com_fjsfb_1.DLRQZ = sv.Cells[sv.RowCount - 3, 6].Text.Trim();
                    od_xf_com_fjsfb_1.DLRSFZH = sv.Cells[sv.RowCount - 3, 16].Text.Trim();
                    fpSpread1.StopCellEditing();
                    od_xf_com_fjsfb_1_1_lst.Add(od_xf_com_fjsfb_1);
                }

                // Detail rows run from 10 through RowCount - 7. For example, RowCount 18 reads
                // rows 10 and 11. LC is i + 1, so row 10 is stored as LC 11.
                for (int i = 10; i <= sv.RowCount - 7; i++)
                {
                    OD_XF_Com_Fjsfb_2 od_xf_com_fjsfb_2 = new OD_XF_Com_Fjsfb_2();
                    od_xf_com_fjsfb_2.BXH = BSYModel.BXH;
                    od_xf_com_fjsfb_2.LC = i + 1;
                    // The same cell text supplies both the code lookup for SFZLX and the stored
                    // name SFZMC.
                    od_xf_com_fjsfb_2.SFZLX = OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[i, 0].Text);
                    od_xf_com_fjsfb_2.SFZMC = sv.Cells[i, 0].Text;
                    od_xf_com_fjsfb_2.YBZZS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                    od_xf_com_fjsfb_2.MDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                    od_xf_com_fjsfb_2.XFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                    od_xf_com_fjsfb_2.YYSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                    od_xf_com_fjsfb_2.HJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                    // Column 11 holds a percentage. It is divided by 100 and rounded to six
                    // places, with midpoints rounded away from zero. For example, a cell showing 7
                    // stores 0.07, and one showing 1.5 stores 0.015.
                    od_xf_com_fjsfb_2.SLHZSL = Math.Round(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text) / 100, 6, MidpointRounding.AwayFromZero);
                    od_xf_com_fjsfb_2.BQYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                    od_xf_com_fjsfb_2.JMXZMC = sv.Cells[i, 15].Text;
                    // JMXZMC and JMXZDM both receive the raw text of column 15.
                    od_xf_com_fjsfb_2.JMXZDM = sv.Cells[i, 15].Text;
                    od_xf_com_fjsfb_2.JME = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text);

                    // BY1 to BY4 come from the choice row at RowCount - 6, so every detail line gets
                    // the same four values. Only BY5 comes from the line's own row.
                    if (sv.Cells[sv.RowCount - 6, 9].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[sv.RowCount - 6, 9].Value.ToString() != "-1")
                            {
                                od_xf_com_fjsfb_2.BY1 = sv.Cells[sv.RowCount - 6, 9].Value.ToString();
                            }
                            else
                            {
                                od_xf_com_fjsfb_2.BY1 = "-1";
                            }
                        }
                        catch
                        {
                            od_xf_com_fjsfb_2.BY1 = "-1";
                        }
                    }
                    else
                    {
                        od_xf_com_fjsfb_2.BY1 = "-1";
                    }
                    // Commas are removed from BY2 to BY5 before they are stored, so a cell showing
                    // 1,234.50 is saved as "1234.50".
                    if (sv.Cells[sv.RowCount - 6, 14].Text.Trim().Contains(","))
                    {
                        od_xf_com_fjsfb_2.BY2 = sv.Cells[sv.RowCount - 6, 14].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        od_xf_com_fjsfb_2.BY2 = sv.Cells[sv.RowCount - 6, 14].Text.Trim();
                    }
                    if (sv.Cells[sv.RowCount - 6, 18].Text.Trim().Contains(","))
                    {
                        od_xf_com_fjsfb_2.BY3 = sv.Cells[sv.RowCount - 6, 18].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        od_xf_com_fjsfb_2.BY3 = sv.Cells[sv.RowCount - 6, 18].Text.Trim();
                    }
                    if (sv.Cells[sv.RowCount - 6, 22].Text.Trim().Contains(","))
                    {
                        od_xf_com_fjsfb_2.BY4 = sv.Cells[sv.RowCount - 6, 22].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        od_xf_com_fjsfb_2.BY4 = sv.Cells[sv.RowCount - 6, 22].Text.Trim();
                    }
                    if (sv.Cells[i, 20].Text.Trim().Contains(","))
                    {
                        od_xf_com_fjsfb_2.BY5 = sv.Cells[i, 20].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        od_xf_com_fjsfb_2.BY5 = sv.Cells[i, 20].Text.Trim();
                    }

                    od_xf_com_fjsfb_2.BQYJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 21].Text);
                    od_xf_com_fjsfb_2.BQYBTSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 22].Text);
                    fpSpread1.StopCellEditing();
                    od_xf_com_fjsfb_2_lst.Add(od_xf_com_fjsfb_2);
                }
                // The header list and the detail list are each replaced under the same BXH by two
                // separate calls, header first.
                BLLInstance.CreateOD_XF_Com_Fjsfb_1().DeleteAddTran(BSYModel.BXH, od_xf_com_fjsfb_1_1_lst);
                BLLInstance.CreateOD_XF_Com_Fjsfb_2().DeleteAddTran(BSYModel.BXH, od_xf_com_fjsfb_2_lst);
            }
            Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
            // As in Save_XF_Jmmxb, the log entry is written whether or not a header record was
            // found.
            pub.AddOprLog("消费税—城建税、教育费附加、地方教育附加税（费）申报表-保存数据");
        }

        /// <summary>
        /// Saves the fixed-quota return sheet (table 2301). It stores one record for each row from
        /// 4 through RowCount - 1.
        /// </summary>
        private void SaveOD_XF_Com_dqdqzxsbb_YL(FarPoint.Win.Spread.SheetView sv)
        {
            fpSpread1.StopCellEditing();

            int nBDH = (int)sv.Tag;
            string strMonth = GetSq(); 
            OD_BB_BSY BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 2301, strMonth);

            if (BSYModel == null)
            {
                // The new header takes its table number from the sheet Tag, and the read-back
                // after Add also looks it up by that Tag.
                BSYModel = new OD_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = nBDH,
                    SSSQ = strMonth,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nBDH)
                };

                BLLInstance.CreateOD_BB_BSY().Add(BSYModel);
                BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, nBDH, strMonth);
            }
            if (BSYModel != null)
            {
                // LRSJ is refreshed on every save here, whereas the other two save methods set it
                // only when they create the header.
                BSYModel.LRSJ = DateTime.Now;
                BSYModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nBDH);
                BLLInstance.CreateOD_BB_BSY().Update(BSYModel);

                List<OD_XF_Com_dqdezxsbb> od_xf_com_dqdezxsbb_lst = new List<OD_XF_Com_dqdezxsbb>();

                // i runs from 1 to RowCount - 4 and reads row i + 3. For example, RowCount 7 reads
                // rows 4, 5 and 6 and stores LC 1, 2 and 3.
                for (int i = 1; i <= sv.RowCount - 4; i++)
                {
                    OD_XF_Com_dqdezxsbb od_xf_com_dqdezxsbb = new OD_XF_Com_dqdezxsbb();

                    od_xf_com_dqdezxsbb.BXH = BSYModel.BXH;
                    od_xf_com_dqdezxsbb.LC = i;
                    od_xf_com_dqdezxsbb.ZSXM = sv.Cells[i + 3, 0].Text.Trim();
                    od_xf_com_dqdezxsbb.ZSPM = sv.Cells[i + 3, 1].Text.Trim();
                    od_xf_com_dqdezxsbb.ZSZM = sv.Cells[i + 3, 2].Text.Trim();

                    // A cell whose text contains "--" is skipped, so that field keeps the model's
                    // default value and is not parsed.
                    if (!sv.Cells[i + 3, 3].Text.Contains("--"))
                        od_xf_com_dqdezxsbb.YSX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 3].Text);
                    if (!sv.Cells[i + 3, 4].Text.Contains("--"))
                        od_xf_com_dqdezxsbb.JSYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 4].Text);
                    if (!sv.Cells[i + 3, 5].Text.Contains("--"))
                        od_xf_com_dqdezxsbb.SKSSQQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 5].Text);
                    if (!sv.Cells[i + 3, 6].Text.Contains("--"))
                        od_xf_com_dqdezxsbb.SKSSQZ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 6].Text);

                    if (!sv.Cells[i + 3, 7].Text.Contains("--"))
                        od_xf_com_dqdezxsbb.HDJSYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 7].Text);
                    if (!sv.Cells[i + 3, 8].Text.Contains("--"))
                        od_xf_com_dqdezxsbb.SLZSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 8].Text);
                    if (!sv.Cells[i + 3, 9].Text.Contains("--"))
                        od_xf_com_dqdezxsbb.BQYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 9].Text);
                    if (!sv.Cells[i + 3, 10].Text.Contains("--"))
                        od_xf_com_dqdezxsbb.HDYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 10].Text);
                    // JMXZ is copied as trimmed text with no "--" check, unlike the fields around
                    // it.
                    od_xf_com_dqdezxsbb.JMXZ = sv.Cells[i + 3, 11].Text.Trim();
                    if (!sv.Cells[i + 3, 12].Text.Contains("--"))
                        od_xf_com_dqdezxsbb.JMSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 12].Text);

                    if (!sv.Cells[i + 3, 13].Text.Contains("--"))
                        od_xf_com_dqdezxsbb.BQYJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 13].Text);
                    if (!sv.Cells[i + 3, 14].Text.Contains("--"))
                        od_xf_com_dqdezxsbb.BQYBTSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 14].Text);
                    if (!sv.Cells[i + 3, 15].Text.Contains("--"))
                        od_xf_com_dqdezxsbb.BY1 = sv.Cells[i + 3, 15].Text;

                    // Every row is marked with the same fixed XFSLB string naming this sheet.
                    od_xf_com_dqdezxsbb.XFSLB = "OD_XF_Com_dqdqzxsbb_YL";

                    od_xf_com_dqdezxsbb_lst.Add(od_xf_com_dqdezxsbb);
                }
                BLLInstance.CreateOD_XF_Com_dqdezxsbb().DeleteAddTran(BSYModel.BXH, od_xf_com_dqdezxsbb_lst);
                // The log entry is written here only when a header record exists.
                Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
                pub.AddOprLog("增值税-消费税烟类- 定期定额自行申报表-保存数据");
            }
        }

        /// <summary>
        /// Returns "Y" if any entry in pubXMLFileLst with the given BDH is visible, and "N"
        /// otherwise. This includes an empty list or no matching entry. The scan does not stop
        /// early, but that does not change the result.
        /// </summary>
        private string IFCZ(int bdh)
        {
            string result = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible)
                    {
                        result = "Y";
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Saves only the active sheet. Check_Data must pass first, and the sheet's Tag then
        /// selects the save method.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Runs before the try, so the value still being edited is committed before Check_Data
            // reads the sheet.
            this.fpSpread1.StopCellEditing();
            try
            {
                if (!Check_Data(this.fpSpread1.ActiveSheet))
                {
                    return;
                }
                else
                {
                    // The tags are distinct, so at most one save method runs. A Tag not listed
                    // here still reaches the success message below.
                    if ((int)fpSpread1.ActiveSheet.Tag == 230)
                    {
                        this.SaveSheet1(this.fpSpread1.ActiveSheet);
                    }
                    if ((int)fpSpread1.ActiveSheet.Tag == 231)
                    {
                        this.SaveSheet2(this.fpSpread1.ActiveSheet);
                    }
                    if ((int)fpSpread1.ActiveSheet.Tag == 232)
                    {
                        this.SaveSheet3(this.fpSpread1.ActiveSheet);
                    }
                    if ((int)fpSpread1.ActiveSheet.Tag == 233)
                    {
                        this.SaveSheet4(this.fpSpread1.ActiveSheet);
                    }
                    if ((int)fpSpread1.ActiveSheet.Tag == 234)
                    {
                        this.SaveSheet5(this.fpSpread1.ActiveSheet);
                    }
                    if ((int)fpSpread1.ActiveSheet.Tag == 235)
                    {
                        Save_XF_Jmmxb(this.fpSpread1.ActiveSheet);
                    }
                    if ((int)fpSpread1.ActiveSheet.Tag == 236)
                    {
                        SaveOD_XF_Com_Fjsfb_YL(this.fpSpread1.ActiveSheet);
                    }
                    if ((int)fpSpread1.ActiveSheet.Tag == 2301)
                    {
                        SaveOD_XF_Com_dqdqzxsbb_YL(this.fpSpread1.ActiveSheet);
                    }
                    // The success message is shown and the sheet's editing flag is cleared only
                    // after the save returns without throwing.
                    MessageEx.ShowOkMsg("保存成功！");
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            // Ends the current cell edit before saving all sheets, so the last typed value is
            // included.
            this.Save_SB_All();
        }

        private void frmOD_Xfs_Yl_Load(object sender, EventArgs e)
        {
            //控制右侧“说明面板”的初始状态
            scTBSM.Panel2Collapsed = true;
            // Integer division happens before the multiplication. For example, a height of 100
            // gives 100 / 3 = 33, then 33 * 2 = 66.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Runs once the form is displayed. It loads the sheet definitions, then builds the sheets
        /// from them.
        /// </summary>
        private void frmOD_Xfs_Yl_Shown(object sender, EventArgs e)
        {
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // The flag is set before the handler is called directly with null arguments, so the
            // initial active sheet goes through the same handling as a user's sheet switch.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            MessageEx.ShowInfoMsg("消费税、消费税增加了减免明细表，有减免业务的企业请填写。");
        }
        /// <summary>
        /// 申报
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any sheet still has unsaved edits.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
            }
            else
            {
                //1、检查是否有减免明细表数据，没有则不让保存
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // The relief-row check runs only when a sheet tagged 235 is present. It reads
                    // the saved rows from the database, not the sheet's current cells.
                    if ((int)fpSpread1.Sheets[i].Tag == 235)
                    {
                        // Uses the same month-or-season rule as Save_XF_Jmmxb, so it finds the
                        // header that method wrote.
                        string strMonth = OD_SB_Date.MonthString;
                        string strSBYF_ND = (new OD_SB_Config()).GetValue(EnumOD_SB_Config.OD_SBYF_ND);
                        //如果报表按季度报上个季度来，可做如下修改：
                        if (strSBYF_ND == "30")
                        {
                            strMonth = OD_SB_Date.SeasonString;
                        }
                        OD_BB_BSY BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 235, strMonth);
                        if (BSYModel != null)
                        {
                            List<OD_XF_Com_Jmmxb> BARet = BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + BSYModel.BXH);
                            for (int m = 0; m < BARet.Count; m++)
                            {
                                // A saved row with an empty item name stops the declaration before
                                // the dialog opens.
                                if (BARet[m].JmxmMC == "")
                                {
                                    MessageEx.ShowWarnMsg("\r\n减免明细表减免项目名称没有填写数据，不能保存！");
                                    return;
                                }
                            }
                        }
                    }
                }
                frmOD_SB_Declare frm = new frmOD_SB_Declare();
                frm.xfslb = "BDA0610090";
                frm.EnumOD_SB_SZ = EnumOD_SB_SZLB.消费税烟类;
                // Runs modally, so the report and result lists read below are complete when it
                // returns.
                frm.ShowDialog();
                //显示填报说明
                List<OD_SB_SBReport> lstNotSavedReport = frm.LstReport.Where(t =>
              {
                  // Keeps only the reports that are required and not yet saved.
                  return !t.IsSaved && t.IsMust;
              }).ToList();

                if (lstNotSavedReport.Count > 0)
                {
                    dgvBXX.DataSource = lstNotSavedReport;
                    tcInfo.SelectedTab = tpBXX;
                }
                //显示税务提醒
                if (frm.LstResult.Count > 0)
                {
                    // This runs after the report tab is chosen, so when both lists have entries
                    // the result tab is the one left selected.
                    dgvSHJG.DataSource = frm.LstResult;
                    tcInfo.SelectedTab = tpSHJG;
                }

                if (lstNotSavedReport.Count > 0 || frm.LstResult.Count > 0)
                {
                    // The right-hand panel is opened, and its toolbar button checked, only when
                    // there is something to show.
                    scTBSM.Panel2Collapsed = false;
                    tsbTBSM.Checked = true;
                }
                // The period for locking follows the same month-or-season rule as the save and the
                // check above.
                string strDeclareMonth = OD_SB_Date.MonthString;
                string strNd = (new OD_SB_Config()).GetValue(EnumOD_SB_Config.OD_SBYF_ND);
                if (strNd == "30")
                {
                    strDeclareMonth = OD_SB_Date.SeasonString;
                }
                FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.xfs).ToString(), strDeclareMonth);
            }
        }

        /// <summary>
        /// 申报结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmOD_SB_Result().ShowDialog();
        }

        /// <summary>
        /// Adds a line on the active sheet using that sheet's own method. For every tag, including
        /// those with no add method, it then runs the edit-mode handler and addformula.
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // sv is read before the null check but is used only after it.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            else
            {
                if ((int)this.fpSpread1.ActiveSheet.Tag == 233)
                {
                    this.AddRows03();
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 234)
                {
                    this.AddRows04();
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 236)
                {
                    tsbAddLine_OD_XF_Com_Fjsfb();
                    // After a row is added on the surcharge sheet, its cumulative figures are
                    // recalculated.
                    Cumulative_OD_XF_Com_Fjsfb();
                }
                if ((int)sv.Tag == 2301)
                {
                    tsbAddLine_OD_XF_Com_dqdqzxsbb_YL();
                }

                this.fpSpread1_EditModeOn(null, null);
                addformula();
            }
        }

        /// <summary>
        /// Removes the active row. Each sheet has its own guard that keeps a minimum row count and
        /// protects its fixed rows.
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            else
            {
                if ((int)this.fpSpread1.ActiveSheet.Tag == 233)
                {
                    fpSpread1.StopCellEditing();//终止当前编辑单元格编辑    
                    FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
                    // On sheet 233 a row is removed only when RowCount is above 7 and the active
                    // row is not the last row. Otherwise nothing happens and no message is shown.
                    if (sv.RowCount > 7 && sv.ActiveCell.Row.Index < sv.RowCount - 1)
                    {
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    }
                    fpSpread1.StopCellEditing();//终止当前编辑单元格编辑 
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 234)
                {
                    fpSpread1.StopCellEditing();//终止当前编辑单元格编辑     
                    FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
                    // Sheet 234 uses the same rule with a minimum of 5 rows.
                    if (sv.RowCount > 5 && sv.ActiveCell.Row.Index < sv.RowCount - 1)
                    {
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    }
                    fpSpread1.StopCellEditing();//终止当前编辑单元格编辑 
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 236)
                {
                    fpSpread1.StopCellEditing();//终止当前编辑单元格编辑    
                    FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
                    // Only detail rows 10 through RowCount - 7 can be removed, and RowCount must
                    // be above 17. For example, RowCount 18 has detail rows 10 and 11. Deleting
                    // one leaves RowCount 17, with one detail row that this guard then protects.
                    if (sv.RowCount > 17 && sv.ActiveCell.Row.Index < sv.RowCount - 6 && sv.ActiveCell.Row.Index > 9)
                    {
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg("最后一行不能被删除！");
                    }
                    fpSpread1.StopCellEditing();//终止当前编辑单元格编辑 
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 2301)
                {
                    FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
                    int rowCount = fpSpread1.ActiveSheet.RowCount;
                    // Only rows 4 through RowCount - 2 can be removed, and RowCount must be above
                    // 6, so the last row always stays.
                    if (sv.RowCount > 6 && fpSpread1.ActiveSheet.ActiveRowIndex >= 4 && fpSpread1.ActiveSheet.ActiveRowIndex <= rowCount - 2)
                    {
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                        // After the rows shift, the line formulas and the sheet formulas are
                        // applied again and the change event is raised, before the edit ends.
                        AddLineFormula();
                        FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)sv.Tag);
                        changeEventTrigger(4, 3);
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg("最后一行不能被删除！");
                    }
                    fpSpread1.StopCellEditing();//终止当前编辑单元格编辑 
                }
                // Ends cell editing once more after whichever branch ran, or when no tag matched.
                fpSpread1.StopCellEditing();//终止当前编辑单元格编辑     
            }
        }
    }
}
