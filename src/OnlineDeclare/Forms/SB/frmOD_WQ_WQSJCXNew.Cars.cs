/*
 * Fills FarPoint spreadsheet report sheets with previously saved filing data. Each Load_ method
 * looks up one saved filing record through CreateOD_BB_BSY().GetModel, using the company's NSRSBH,
 * a fixed report number (241, 220, 221, 222, 223 or 250) and a period code. It then writes the
 * header cells (period text, name, identifier, fill date) and sets tsbFormula from the record's
 * SFGSJY flag, calling its handler directly. Last, it reads the detail records that share the
 * filing's BXH and writes each one into a row derived from its LC value, or from its list
 * position. LoadXfsCarSQSJ and LoadXfsJJJJSQSJDb act only on the active sheet, when its Tag
 * matches 220 or 250, and copy the YNSE values of three LC rows into fixed cells.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.Common.Utility;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Interface;


namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : System.Windows.Forms.Form, IMessageFilter
    {
        /// <summary>
        /// Loads report 241 into sv. Detail records go to row LC + 2, one field per column from 0
        /// to 8, and rows are added while the records are read.
        /// </summary>
        private void Load_YLPF_XSQD(FarPoint.Win.Spread.SheetView sv)
        {
            // The period code returned by GetShuiQi selects which saved filing is read, together
            // with the company identifier and the report number.
            string strSQDM = GetShuiQi();

            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.BBSCPL) == "30")
            {
                strSQDM = GetShuiQi();
            }

            // A null result means no filing is saved for this company, report 241 and period, and
            // that case drives the else branch at the end of the method.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 241, strSQDM);

            // Header row 1 holds the identifier in column 0 and the fill date in column 3.
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // A saved filing shows its own LRSJ, converted with Convert.ToDateTime and formatted
            // as yyyy年MM月dd日. Without one, today's date is shown in the same format.
            if (bsy != null)
                sv.Cells[1, 3].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 3].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            if (bsy != null)
            {
                // SFGSJY equal to 1 turns the formula toggle on, and any other value turns it off.
                // The handler is called directly with null arguments, so it runs whether or not
                // setting Checked raised CheckedChanged, for example when the value was already
                // the same.
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // The filter string is built by concatenating BXH, so only detail records of this
                // one filing are returned.
                IList<OD_XF_JYPF_NSSBPFMXB> pfmxList = BLLInstance.CreateOD_XF_JYPF_NSSBPFMXB().GetModelList("BXH=" + bsy.BXH);


                // Records are placed by their LC value, not by their list position, so a record
                // with LC 1 lands on sheet row 3.
                for (int i = 0; i < pfmxList.Count; i++)
                {
                    // A row is added for every index from 1 to Count - 2. Five records give three
                    // calls, at i = 1, 2 and 3, and one or two records give none.
                    if (i >= 1 && i < pfmxList.Count - 1)
                    {
                        AddRowsXFSJYPF();
                    }
                    // A cell whose current text contains "--" is left as it is, so the template's
                    // marker cells are never overwritten. The same guard repeats for every column
                    // below.
                    if (!sv.Cells[pfmxList[i].LC + 2, 0].Text.Contains("--"))
                    {
                        sv.Cells[pfmxList[i].LC + 2, 0].Text = pfmxList[i].XH.ToString();
                    }
                    if (!sv.Cells[pfmxList[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[pfmxList[i].LC + 2, 1].Text = pfmxList[i].JYLXMC.ToString();
                    }
                    if (!sv.Cells[pfmxList[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[pfmxList[i].LC + 2, 2].Text = pfmxList[i].SPTM.ToString();
                    }
                    if (!sv.Cells[pfmxList[i].LC + 2, 3].Text.Contains("--"))
                    {
                        sv.Cells[pfmxList[i].LC + 2, 3].Text = pfmxList[i].JYPHGG.ToString();
                    }
                    if (!sv.Cells[pfmxList[i].LC + 2, 4].Text.Contains("--"))
                    {
                        sv.Cells[pfmxList[i].LC + 2, 4].Text = pfmxList[i].JYLBMC.ToString();
                    }
                    if (!sv.Cells[pfmxList[i].LC + 2, 5].Text.Contains("--"))
                    {
                        sv.Cells[pfmxList[i].LC + 2, 5].Text = pfmxList[i].XSJG.ToString();
                    }
                    if (!sv.Cells[pfmxList[i].LC + 2, 6].Text.Contains("--"))
                    {
                        sv.Cells[pfmxList[i].LC + 2, 6].Text = pfmxList[i].XSSL.ToString();
                    }
                    if (!sv.Cells[pfmxList[i].LC + 2, 7].Text.Contains("--"))
                    {
                        sv.Cells[pfmxList[i].LC + 2, 7].Text = pfmxList[i].XSE.ToString();
                    }
                    if (!sv.Cells[pfmxList[i].LC + 2, 8].Text.Contains("--"))
                    {
                        sv.Cells[pfmxList[i].LC + 2, 8].Text = pfmxList[i].BZ.ToString();
                    }

                    // Ends any active cell edit after each record, so the edit is committed before
                    // the next row is written or added.
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                // With no saved filing the sheet starts with formulas on, and the handler is again
                // called directly.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
     



        /// <summary>
        /// 消费税期初
        /// </summary>
        /// <param name="sv"></param>
        private void Load_XQC_NSZB(FarPoint.Win.Spread.SheetView sv)
        {
            // Reads the period code the same way as Load_YLPF_XSQD before looking up report 220.
            string strSQDM = GetShuiQi();

            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.BBSCPL) == "30")
            {
                strSQDM = GetShuiQi();
            }

            // Columns 3 and 4 of rows 6 to 13 are first locked and greyed with RGB 238,238,238.
            // The switch below unlocks only the rows whose code is returned, so a row with no
            // matching code stays locked.
            for (int i = 6; i < 14; i++)
            {
                sv.Cells[i, 3].Locked = true;
                sv.Cells[i, 3].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                sv.Cells[i, 4].Locked = true;
                sv.Cells[i, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            }

            // The codes come from FxOpr for "10102". Each code listed in the switch maps to one
            // row: 101020901 to 101020907 map to rows 6 to 12, and 101021000 maps to row 13. Any
            // other code falls through to default and changes nothing.
            List<string> vZspmList_ld = new FxOpr().GetZspmByZsxm("10102");
            for (int i = 0; i < vZspmList_ld.Count; i++)
            {
                switch (vZspmList_ld[i])
                {
                    // Unlocking also sets a white background, so editable cells look different
                    // from the grey locked ones.
                    case "101020901":
                        sv.Cells[6, 3].Locked = false;
                        sv.Cells[6, 3].BackColor = System.Drawing.Color.White;
                        sv.Cells[6, 4].Locked = false;
                        sv.Cells[6, 4].BackColor = System.Drawing.Color.White;
                        break;
                    case "101020902":
                        sv.Cells[7, 3].Locked = false;
                        sv.Cells[7, 3].BackColor = System.Drawing.Color.White;
                        sv.Cells[7, 4].Locked = false;
                        sv.Cells[7, 4].BackColor = System.Drawing.Color.White;
                        break;
                    case "101020903":
                        sv.Cells[8, 3].Locked = false;
                        sv.Cells[8, 3].BackColor = System.Drawing.Color.White;
                        sv.Cells[8, 4].Locked = false;
                        sv.Cells[8, 4].BackColor = System.Drawing.Color.White;
                        break;
                    case "101020904":
                        sv.Cells[9, 3].Locked = false;
                        sv.Cells[9, 3].BackColor = System.Drawing.Color.White;
                        sv.Cells[9, 4].Locked = false;
                        sv.Cells[9, 4].BackColor = System.Drawing.Color.White;
                        break;
                    case "101020905":
                        sv.Cells[10, 3].Locked = false;
                        sv.Cells[10, 3].BackColor = System.Drawing.Color.White;
                        sv.Cells[10, 4].Locked = false;
                        sv.Cells[10, 4].BackColor = System.Drawing.Color.White;
                        break;
                    case "101020906":
                        sv.Cells[11, 3].Locked = false;
                        sv.Cells[11, 3].BackColor = System.Drawing.Color.White;
                        sv.Cells[11, 4].Locked = false;
                        sv.Cells[11, 4].BackColor = System.Drawing.Color.White;
                        break;
                    case "101020907":
                        sv.Cells[12, 3].Locked = false;
                        sv.Cells[12, 3].BackColor = System.Drawing.Color.White;
                        sv.Cells[12, 4].Locked = false;
                        sv.Cells[12, 4].BackColor = System.Drawing.Color.White;
                        break;
                    case "101021000":
                        sv.Cells[13, 3].Locked = false;
                        sv.Cells[13, 3].BackColor = System.Drawing.Color.White;
                        sv.Cells[13, 4].Locked = false;
                        sv.Cells[13, 4].BackColor = System.Drawing.Color.White;
                        break;
                    default:
                        break;
                }
            }

            // Report number 220 is looked up with the period code read above.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 220, strSQDM);

            // The period text comes from GetSpanStringByPick1. When BBSCPL is "30" it is replaced
            // with OD_SB_Date.SeasonSpanString.
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.BBSCPL) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            // Row 2 holds the name in column 0 and the identifier in column 4, and row 3 holds the
            // fill date.
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 4].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (bsy != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            if (bsy != null)
            {
                // Same toggle rule as in Load_YLPF_XSQD: 1 turns formulas on, anything else turns
                // them off, and the handler is always invoked.
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // 设定显示纳税申报表主表数据
                IList<OD_XF_XQC_NSSB> XfsXqcList = BLLInstance.CreateOD_XF_XQC_NSSB().GetModelList("BXH=" + bsy.BXH);

                // The branch is chosen by list position, not by LC. Records at indexes 0 to 8
                // write XSSL, XSE and YNSE into columns 3 to 5 of row LC + 5. Records from index 9
                // on write only YNSE into column 2. For example, the record at index 9 with LC 12
                // goes to row 17, column 2.
                for (int i = 0; i < XfsXqcList.Count; i++)
                {
                    if (i >= 0 && i < 9)
                    {
                        if (!sv.Cells[XfsXqcList[i].LC + 5, 3].Text.Contains("--"))
                        {
                            sv.Cells[XfsXqcList[i].LC + 5, 3].Text = XfsXqcList[i].XSSL.ToString();
                        }
                        if (!sv.Cells[XfsXqcList[i].LC + 5, 4].Text.Contains("--"))
                        {
                            sv.Cells[XfsXqcList[i].LC + 5, 4].Text = XfsXqcList[i].XSE.ToString();
                        }
                        if (!sv.Cells[XfsXqcList[i].LC + 5, 5].Text.Contains("--"))
                        {
                            sv.Cells[XfsXqcList[i].LC + 5, 5].Text = XfsXqcList[i].YNSE.ToString();
                        }
                    }
                    if (i >= 9 && i < XfsXqcList.Count)
                    {
                        if (!sv.Cells[XfsXqcList[i].LC + 5, 2].Text.Contains("--"))
                        {
                            sv.Cells[XfsXqcList[i].LC + 5, 2].Text = XfsXqcList[i].YNSE.ToString();
                        }
                    }
                }
            }
            else
            {
                // With no saved filing for report 220, only the header cells and the formula
                // toggle are set.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        private void LoadSQSJXQC()
        {
        }



        /// <summary>
        /// Copies three YNSE values of a saved report 220 into the active sheet. It does nothing
        /// unless the sheet's Tag, cast to int, is 220.
        /// </summary>
        private void LoadXfsCarSQSJ()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;

            // 消费税期初区分是否按照季申报
            if ((int)fpSpread1.ActiveSheet.Tag == 220)
            {
                // The period code is the month string, or the season string when BBSCPL is "30",
                // so it follows the same monthly or seasonal setting as the header text.
                string strSQDM = OD_SB_Date.MonthStringL;
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.BBSCPL) == "30")
                {
                    strSQDM = OD_SB_Date.SeasonStringL;
                }

                int nsbType = 220;
                OD_BB_BSY bsyInfo = null;

                bsyInfo = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, nsbType, strSQDM);

                // Without a saved filing for the period, the method returns and the cells keep
                // their current text.
                if (bsyInfo == null)
                {
                    return;
                }

                
                IList<OD_XF_XQC_NSSB> XqcModel = new List<OD_XF_XQC_NSSB>();
                if (bsyInfo != null)
                {
                    XqcModel = BLLInstance.CreateOD_XF_XQC_NSSB().GetModelList("BXH=" + bsyInfo.BXH.ToString());
                }
                // LC 12, 13 and 14 go to rows 17, 18 and 19 of column 2, which is the same LC + 5
                // row rule that Load_XQC_NSZB uses. Each matching record needs YNSE set, because
                // .Value is read directly.
                for (int i = 0; i < XqcModel.Count; i++)
                {
                    if (XqcModel[i].LC == 12)
                    {
                        sv.Cells[17, 2].Text = XqcModel[i].YNSE.Value.ToString();
                    }
                    if (XqcModel[i].LC == 13)
                    {
                        sv.Cells[18, 2].Text = XqcModel[i].YNSE.Value.ToString();
                    }
                    if (XqcModel[i].LC == 14)
                    {
                        sv.Cells[19, 2].Text = XqcModel[i].YNSE.Value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Loads report 221 into sv. Detail records go to row LC + 6, with RL1 to RL7 in columns 1
        /// to 7, ZX in column 8 and HJ in column 9.
        /// </summary>
        private void Load_XQC_DSDJ(FarPoint.Win.Spread.SheetView sv)
        {
            string strSQDM = GetShuiQi();

            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.BBSCPL) == "30")
            {
                strSQDM = GetShuiQi();
            }

            // Report number 221 is looked up with the period code from GetShuiQi.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 221, strSQDM);

            // The period text uses the same season override as Load_XQC_NSZB. In this report the
            // identifier sits in row 2, column 5.
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.BBSCPL) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (bsy != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_XF_XQC_BQDSDJSEJSB> pfmxList = BLLInstance.CreateOD_XF_XQC_BQDSDJSEJSB().GetModelList("BXH=" + bsy.BXH);


                // Record LC 1 lands on row 7. The "--" guard is applied to every column, as in the
                // other loaders.
                for (int i = 0; i < pfmxList.Count; i++)
                {
                    if (!sv.Cells[pfmxList[i].LC + 6, 1].Text.Contains("--"))
                    {
                        sv.Cells[pfmxList[i].LC + 6, 1].Text = pfmxList[i].RL1.ToString();
                    }
                    if (!sv.Cells[pfmxList[i].LC + 6, 2].Text.Contains("--"))
                    {
                        sv.Cells[pfmxList[i].LC + 6, 2].Text = pfmxList[i].RL2.ToString();
                    }
                    if (!sv.Cells[pfmxList[i].LC + 6, 3].Text.Contains("--"))
                    {
                        sv.Cells[pfmxList[i].LC + 6, 3].Text = pfmxList[i].RL3.ToString();
                    }
                    if (!sv.Cells[pfmxList[i].LC + 6, 4].Text.Contains("--"))
                    {
                        sv.Cells[pfmxList[i].LC + 6, 4].Text = pfmxList[i].RL4.ToString();
                    }
                    if (!sv.Cells[pfmxList[i].LC + 6, 5].Text.Contains("--"))
                    {
                        sv.Cells[pfmxList[i].LC + 6, 5].Text = pfmxList[i].RL5.ToString();
                    }
                    if (!sv.Cells[pfmxList[i].LC + 6, 6].Text.Contains("--"))
                    {
                        sv.Cells[pfmxList[i].LC + 6, 6].Text = pfmxList[i].RL6.ToString();
                    }
                    if (!sv.Cells[pfmxList[i].LC + 6, 7].Text.Contains("--"))
                    {
                        sv.Cells[pfmxList[i].LC + 6, 7].Text = pfmxList[i].RL7.ToString();
                    }
                    if (!sv.Cells[pfmxList[i].LC + 6, 8].Text.Contains("--"))
                    {
                        sv.Cells[pfmxList[i].LC + 6, 8].Text = pfmxList[i].ZX.ToString();
                    }
                    if (!sv.Cells[pfmxList[i].LC + 6, 9].Text.Contains("--"))
                    {
                        sv.Cells[pfmxList[i].LC + 6, 9].Text = pfmxList[i].HJ.ToString();
                    }

                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // Cell editing is stopped once, after either branch has run, rather than once per
            // record.
            fpSpread1.StopCellEditing();
        }

        /// <summary>
        /// 生产经营情况
        /// </summary>
        /// <param name="sv"></param>
        private void Load_XQC_SCJY(FarPoint.Win.Spread.SheetView sv)
        {
            // Report 222 uses the period code from GetShuiQi with no BBSCPL check.
            string strSQDM = GetShuiQi();

            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 222, strSQDM);

            // The period text is always OD_SB_Date.YearSpanString, whatever the BBSCPL setting.
            sv.Cells[1, 0].Text = OD_SB_Date.YearSpanString;
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (bsy != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));


            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }


                IList<OD_XF_XQC_SCJYQKB> model = BLLInstance.CreateOD_XF_XQC_SCJYQKB().GetModelList("BXH=" + bsy.BXH);
                // Each record writes RL1 to RL7 into columns 1 to 7 and ZX into column 8 of row LC
                // + 5. Cells containing "--" are skipped.
                for (int i = 0; i < model.Count; i++)
                {
                    if (!sv.Cells[model[i].LC + 5, 1].Text.Contains("--"))
                    {
                        sv.Cells[model[i].LC + 5, 1].Text = model[i].RL1.ToString();
                    }
                    if (!sv.Cells[model[i].LC + 5, 2].Text.Contains("--"))
                    {
                        sv.Cells[model[i].LC + 5, 2].Text = model[i].RL2.ToString();
                    }
                    if (!sv.Cells[model[i].LC + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[model[i].LC + 5, 3].Text = model[i].RL3.ToString();
                    }
                    if (!sv.Cells[model[i].LC + 5, 4].Text.Contains("--"))
                    {
                        sv.Cells[model[i].LC + 5, 4].Text = model[i].RL4.ToString();
                    }
                    if (!sv.Cells[model[i].LC + 5, 5].Text.Contains("--"))
                    {
                        sv.Cells[model[i].LC + 5, 5].Text = model[i].RL5.ToString();
                    }
                    if (!sv.Cells[model[i].LC + 5, 6].Text.Contains("--"))
                    {
                        sv.Cells[model[i].LC + 5, 6].Text = model[i].RL6.ToString();
                    }
                    if (!sv.Cells[model[i].LC + 5, 7].Text.Contains("--"))
                    {
                        sv.Cells[model[i].LC + 5, 7].Text = model[i].RL7.ToString();
                    }
                    if (!sv.Cells[model[i].LC + 5, 8].Text.Contains("--"))
                    {
                        sv.Cells[model[i].LC + 5, 8].Text = model[i].ZX.ToString();
                    }
                }
            }
            else
            {
                // With no saved filing, formulas are switched on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }


        /// <summary>
        /// 减免抵扣情况期初
        /// </summary>
        /// <param name="sv"></param>
        private void Load_XF_JmmxbXQC(FarPoint.Win.Spread.SheetView sv)
        {
            // Reads the period code before looking up report 223.
            string strSQDM = GetShuiQi();

            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.BBSCPL) == "30")
            {
                strSQDM = GetShuiQi();
            }

            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 223, strSQDM);

            // The period text is GetSpanStringByPick1 in both the default and the BBSCPL "30"
            // case.
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.BBSCPL) == "30")
            {
                sv.Cells[1, 0].Text = GetSpanStringByPick1();
            }

            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (bsy == null)
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            }


            // Row 7, column 0 is set up through FpSOperater with the list name "xf_xqc". The
            // active cell is then moved to row 0 and back to row 7, column 0, which is the first
            // detail row.
            FpSOperater.SetComLstName(sv, 7, 0, "xf_xqc");
            sv.SetActiveCell(0, 0);
            sv.SetActiveCell(7, 0);

            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_XF_Com_Jmmxb> model = BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + bsy.BXH);

                // Records are placed by loop index at row i + 7, not by LC. Index 0 writes row 7
                // without adding a line. Each index from 1 to Count - 2 first adds a line and then
                // writes its row. At index Count - 1 the loop breaks before writing. With four
                // records, rows 7 to 9 are filled, two lines are added, and the record at index 3
                // is not placed. With one record, nothing is written.
                for (int i = 0; i < model.Count; i++)
                {
                    if (i > 0 && i < model.Count - 1)
                    {
                        AddLineJmmxbXQC();
                    }
                    else if (!(i < model.Count - 1))
                    {
                        break;
                    }

                    // Columns 0 and 2 to 8 are written without the "--" check used elsewhere, and
                    // column 1 is not touched.
                    sv.Cells[i + 7, 0].Text = model[i].YSXFPMC.ToString();
                    sv.Cells[i + 7, 2].Text = model[i].JmxzDM.ToString();
                    sv.Cells[i + 7, 3].Text = model[i].JmxzMC.ToString();
                    sv.Cells[i + 7, 4].Text = model[i].JmxmMC.ToString();
                    sv.Cells[i + 7, 5].Text = model[i].JMJE.ToString();
                    sv.Cells[i + 7, 6].Text = model[i].SYSL_CJ.ToString();
                    sv.Cells[i + 7, 7].Text = model[i].JMSL.ToString();
                    sv.Cells[i + 7, 8].Text = model[i].SYSL_CL.ToString();

                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 加计减除
        /// </summary>
        /// <param name="sv"></param>
        private void Load_JJ_NSZB(FarPoint.Win.Spread.SheetView sv)
        {
            // Reads the period code before looking up report 250.
            string strSQDM = GetShuiQi();

            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.BBSCPL) == "30")
            {
                strSQDM = GetShuiQi();
            }

            // Report number 250 is looked up. Its header layout matches Load_XQC_NSZB, with the
            // identifier in row 2, column 4.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 250, strSQDM);

            // The period text is GetSpanStringByPick1 whether or not BBSCPL is "30".
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.BBSCPL) == "30")
            {
                sv.Cells[1, 0].Text = GetSpanStringByPick1();
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 4].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (bsy != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));


            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_XF_JJJJ_NSSB> model = BLLInstance.CreateOD_XF_JJJJ_NSSB().GetModelList("BXH=" + bsy.BXH);

                // As in Load_XQC_NSZB, list position decides the layout. Indexes 0 to 6 write
                // XSSL, XSE and YNSE into columns 3 to 5 of row LC + 5. Later indexes write YNSE
                // into column 3. For example, index 7 with LC 10 goes to row 15, column 3.
                for (int i = 0; i < model.Count; i++)
                {
                    if (i >= 0 && i <= 6)
                    {
                        if (!sv.Cells[model[i].LC + 5, 3].Text.Contains("--"))
                        {
                            sv.Cells[model[i].LC + 5, 3].Text = model[i].XSSL.ToString();
                        }
                        if (!sv.Cells[model[i].LC + 5, 4].Text.Contains("--"))
                        {
                            sv.Cells[model[i].LC + 5, 4].Text = model[i].XSE.ToString();
                        }
                        if (!sv.Cells[model[i].LC + 5, 5].Text.Contains("--"))
                        {
                            sv.Cells[model[i].LC + 5, 5].Text = model[i].YNSE.ToString();
                        }
                    }

                    if (i >= 7 && i <= model.Count - 1)
                    {
                        if (!sv.Cells[model[i].LC + 5, 3].Text.Contains("--"))
                        {
                            sv.Cells[model[i].LC + 5, 3].Text = model[i].YNSE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            #region 设置行数是否可以编辑

            // Unlike Load_XQC_NSZB, no cells are locked first here, so cells with no matching code
            // keep whatever lock state the sheet already had. Each case only unlocks cells, so
            // sorting the codes does not change which cells end up editable.
            List<string> vZspmList_ld = new FxOpr().GetZspmByZsxm("10102");
            vZspmList_ld = vZspmList_ld.OrderBy(o => o).ToList<string>();
            for (int i = 0; i < vZspmList_ld.Count; i++)
            {
                switch (vZspmList_ld[i])
                {
                    // Codes 101020201 to 101020204 each unlock one cell: column 4 or column 3 of
                    // row 6 or row 7. Codes 101020206, 101020207, 101020205 and 101020299 unlock
                    // both columns of rows 8, 9, 10 and 11 in that order.
                    case "101020201":
                        sv.Cells[6, 4].Locked = false;
                        sv.Cells[6, 4].BackColor = System.Drawing.Color.White;
                        break;
                    case "101020202":
                        sv.Cells[6, 3].Locked = false;
                        sv.Cells[6, 3].BackColor = System.Drawing.Color.White;
                        break;
                    case "101020203":
                        sv.Cells[7, 4].Locked = false;
                        sv.Cells[7, 4].BackColor = System.Drawing.Color.White;
                        break;
                    case "101020204":
                        sv.Cells[7, 3].Locked = false;
                        sv.Cells[7, 3].BackColor = System.Drawing.Color.White;
                        break;
                    case "101020206":
                        sv.Cells[8, 3].Locked = false;
                        sv.Cells[8, 3].BackColor = System.Drawing.Color.White;
                        sv.Cells[8, 4].Locked = false;
                        sv.Cells[8, 4].BackColor = System.Drawing.Color.White;
                        break;
                    case "101020207":
                        sv.Cells[9, 3].Locked = false;
                        sv.Cells[9, 3].BackColor = System.Drawing.Color.White;
                        sv.Cells[9, 4].Locked = false;
                        sv.Cells[9, 4].BackColor = System.Drawing.Color.White;
                        break;
                    case "101020205":
                        sv.Cells[10, 3].Locked = false;
                        sv.Cells[10, 3].BackColor = System.Drawing.Color.White;
                        sv.Cells[10, 4].Locked = false;
                        sv.Cells[10, 4].BackColor = System.Drawing.Color.White;
                        break;
                    case "101020299":
                        sv.Cells[11, 3].Locked = false;
                        sv.Cells[11, 3].BackColor = System.Drawing.Color.White;
                        sv.Cells[11, 4].Locked = false;
                        sv.Cells[11, 4].BackColor = System.Drawing.Color.White;
                        break;
                    default:
                        break;
                }
            }
            #endregion
        }

        /// <summary>
        /// 加计减除
        /// </summary>
        private void LoadSQSJJJJJ()
        {
        }

        /// <summary>
        /// Copies three YNSE values of a saved report 250 into the active sheet, only when its Tag,
        /// cast to int, is 250.
        /// </summary>
        private void LoadXfsJJJJSQSJDb()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;

            if ((int)fpSpread1.ActiveSheet.Tag == 250)
            {
                int nsbType = 250;
                OD_BB_BSY bsyInfo = null;

                // The period code is always the month string. There is no BBSCPL season override
                // here, unlike LoadXfsCarSQSJ.
                bsyInfo = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, nsbType, OD_SB_Date.MonthStringL);

                // Without a saved filing, the method returns and leaves the cells unchanged.
                if (bsyInfo == null)
                {
                    return;
                }


                IList<OD_XF_JJJJ_NSSB> JjModel = new List<OD_XF_JJJJ_NSSB>();
                if (bsyInfo != null)
                {
                    JjModel = BLLInstance.CreateOD_XF_JJJJ_NSSB().GetModelList("BXH=" + bsyInfo.BXH.ToString());
                }
                // LC 10, 11 and 12 go to rows 15, 16 and 17 of column 3, the same cells that
                // Load_JJ_NSZB fills from indexes 7 onward when LC matches. YNSE must hold a
                // value, because .Value is read directly.
                for (int i = 0; i < JjModel.Count; i++)
                {
                    if (JjModel[i].LC == 10)
                    {
                        sv.Cells[15, 3].Text = JjModel[i].YNSE.Value.ToString();
                    }
                    if (JjModel[i].LC == 11)
                    {
                        sv.Cells[16, 3].Text = JjModel[i].YNSE.Value.ToString();
                    }
                    if (JjModel[i].LC == 12)
                    {
                        sv.Cells[17, 3].Text = JjModel[i].YNSE.Value.ToString();
                    }
                }
            }
        }
    }
}
