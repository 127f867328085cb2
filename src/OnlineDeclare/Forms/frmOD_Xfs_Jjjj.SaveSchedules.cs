/*
 * Loads the spreadsheet form and writes its sheets back to storage. The Save button commits any
 * open cell edit and calls Check_Data. It then routes on the active sheet's integer Tag to one
 * per-sheet save method. Each save method finds or creates a header OD_BB_BSY record keyed by
 * taxpayer id, a BDH number and the period string, and refreshes its SFGSJY flag from
 * pubXMLFileLst. It then reads grid rows into detail models and passes them to DeleteAddTran under
 * the header's BXH. The Shown handler must fill pubXMLFileLst before the sheets are built from it.
 */
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    using FarPoint.Win;
    using FarPoint.Win.Spread;
    using Pelbevio.eTax.Common.Interface;
    using Pelbevio.eTax.Common.Public;
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.OnlineDeclare.BLLFactory;
    using Pelbevio.eTax.OnlineDeclare.ClassLib;
    using Pelbevio.eTax.OnlineDeclare.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    public partial class frmOD_Xfs_Jjjj : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// Saves the sheet whose Tag routes here (255). The header uses BDH 0xff, which is the same
        /// 255. Detail rows start at grid row 4. Loop index i runs from 1 to RowCount - 4 and reads
        /// row i + 3, so with RowCount 10 it reads rows 4 to 9 as LC 1 to 6. Every row is added,
        /// including blank ones, so the stored list always matches the grid's length.
        /// </summary>
        private void SaveSheet6(SheetView sheet)
        {
            int bdh = (int) sheet.Tag;
            // The period is the month string by default. When the SBZQ config value is exactly
            // "30", the season string is used instead, and that string becomes part of the
            // header's lookup key.
            string sBSYF = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SBZQ) == "30")
            {
                sBSYF = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 0xff, sBSYF);
            // When no header exists for this taxpayer, BDH and period, one is inserted and then
            // read back. The code below then works with the stored record, whose BXH keys every
            // detail row.
            if (model == null)
            {
                OD_BB_BSY newmodel = new OD_BB_BSY {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 0xff,
                    SSSQ = sBSYF,
                    LRSJ = new DateTime?(DateTime.Now),
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(newmodel);
                model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 0xff, sBSYF);
            }
            // The null check covers the case where the re-read after Add still finds nothing. Then
            // no header update and no detail save take place, but the log line below is still
            // written.
            if (model != null)
            {
                // The formula flag is refreshed on every save, not only on creation, so it follows
                // the current setting in pubXMLFileLst for this BDH.
                model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(model);
                List<OD_XF_JJJJ_JSJGBJQD> modelList = new List<OD_XF_JJJJ_JSJGBJQD>();
                for (int i = 1; i <= (sheet.RowCount - 4); i++)
                {
                    OD_XF_JJJJ_JSJGBJQD od_xf_jjjj_jsjgbjqd = new OD_XF_JJJJ_JSJGBJQD {
                        BXH = model.BXH,
                        LC = i,
                        PM = sheet.Cells[i + 3, 1].Text,
                        GG = sheet.Cells[i + 3, 2].Text,
                        CCJG = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 3].Text)),
                        JSJG = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 4].Text)),
                        BZ = sheet.Cells[i + 3, 5].Text
                    };
                    // Commits any cell still in edit mode. The call is repeated for each row, and
                    // each row's text is read before that row's call.
                    fpSpread1.StopCellEditing();
                    modelList.Add(od_xf_jjjj_jsjgbjqd);
                }
                // The whole list goes to DeleteAddTran in one call, keyed by the header's BXH.
                BLLInstance.CreateOD_XF_JJJJ_JSJGBJQD().DeleteAddTran(model.BXH, modelList);
            }
            new PublicInfo().AddOprLog("消费税-酒及酒精-已核定最低计税价格白酒清单-保存数据");
        }

        private void frmOD_Xfs_Jjjj_Load(object sender, EventArgs e)
        {
            scTBSM.Panel2Collapsed = true;
            scTBSM.SplitterDistance = (scTBSM.Height / 3) * 2;
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// The order matters. File info is loaded first because LoadSpreadSheetEx builds the sheets
        /// from pubXMLFileLst.
        /// </summary>
        private void frmOD_Xfs_Jjjj_Shown(object sender, EventArgs e)
        {
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, this.pubXMLFileLst, true);
            // bIsClickSheet is set before the handler is called directly with null arguments. This
            // makes the active-sheet logic run once for the first sheet, which no user click has
            // chosen yet.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            MessageEx.ShowInfoMsg("消费税、消费税增加了减免明细表，有减免业务的企业请填写。");

        }

        /// <summary>
        /// Fills a sheet from the header stored under BDH 256 for the current period. The period
        /// follows the same month-or-season rule that the save methods use. With no header, the
        /// fill date falls back to today and the formula toggle is switched on. With a header, its
        /// detail rows are loaded from grid row 7 down.
        /// </summary>
        private void Load_XF_Jmmxb(SheetView sv)
        {
            string BSYF = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SBZQ) == "30")
            {
                BSYF = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 256, BSYF);
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            // The heading cell holds the month span and is overwritten with the season span under
            // the same SBZQ "30" rule that picks the period key above.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SBZQ) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH);
            if (BSY == null)
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            }
            else
            {
                // LRSJ is a nullable DateTime passed to Convert.ToDateTime. A null value becomes
                // DateTime.MinValue there, so the cell would show year 0001 instead of today.
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(BSY.LRSJ).ToString("yyyy年MM月dd日"));
            }
            FpSOperater.SetComLstName(sv, 7, 0, "xf_jjjj");
            if (BSY != null)
            {
                // The formula toggle follows the stored flag: on only when SFGSJY is exactly 1,
                // off for any other value. The change handler is called directly because the event
                // arguments are not used.
                if (BSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Detail records are filtered by the header's BXH through a filter string built
                // from the numeric key.
                IList<OD_XF_Com_Jmmxb> XFJMMX = BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + BSY.BXH);
                for (int i = 0; i < XFJMMX.Count; i++)
                {
                    // AddLineJmmxb is called only for indexes strictly between the first and the
                    // last. Record i is written into grid row i + 7, so the first record lands in
                    // row 7.
                    if ((i > 0) && (i < (XFJMMX.Count - 1)))
                    {
                        AddLineJmmxb();
                    }
                    else if (!(i < (XFJMMX.Count - 1)))
                    {
                        break;
                    }
                    sv.Cells[i + 7, 0].Text = XFJMMX[i].YSXFPMC.ToString();
                    sv.Cells[i + 7, 2].Text = XFJMMX[i].JmxzDM.ToString();
                    sv.Cells[i + 7, 3].Text = XFJMMX[i].JmxzMC.ToString();
                    sv.Cells[i + 7, 4].Text = XFJMMX[i].JmxmMC.ToString();
                    sv.Cells[i + 7, 5].Text = XFJMMX[i].JMJE.ToString();
                    sv.Cells[i + 7, 6].Text = XFJMMX[i].SYSL_CJ.ToString();
                    sv.Cells[i + 7, 7].Text = XFJMMX[i].JMSL.ToString();
                    sv.Cells[i + 7, 8].Text = XFJMMX[i].SYSL_CL.ToString();
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Saves the sheet routed from Tag 256, using header BDH 0x100, which is the same 256.
        /// Unlike SaveSheet6, it commits the cell edit before any cell text is read.
        /// </summary>
        private void Save_XF_Jmmxb(SheetView sv)
        {
            fpSpread1.StopCellEditing();
            int bdh = (int)sv.Tag;
            string BSYF = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SBZQ) == "30")
            {
                BSYF = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 256, BSYF);
            if (BSY == null)
            {
                OD_BB_BSY newmodel = new OD_BB_BSY
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 0x100,
                    SSSQ = BSYF,
                    LRSJ = new DateTime?(DateTime.Now),
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(newmodel);
                // Re-reads the header just inserted so that its BXH is the stored one used for the
                // detail records.
                BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 0x100, BSYF);
            }
            if (BSY != null)
            {
                BSY.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(BSY);
                List<OD_XF_Com_Jmmxb> modelList = new List<OD_XF_Com_Jmmxb>();
                int leng = sv.Rows.Count - 8;
                // Reads every row from 7 to the last. LC is i + 1, so grid row 7 is stored as LC
                // 1, and a sheet with RowCount 10 gives LC 1 to 3.
                for (int i = 0; i < (sv.Rows.Count - 7); i++)
                {
                    // Column 4 supplies two fields. The full trimmed text goes to JmxmMC, and at
                    // most its first 12 characters go to JmxmDM. A 20-character entry keeps
                    // characters 0 to 11 as the code, while a shorter one is copied whole.
                    string JMXMBM = sv.Cells[i + 7, 4].Text.Trim();
                    OD_XF_Com_Jmmxb xfjm = new OD_XF_Com_Jmmxb
                    {
                        BXH = BSY.BXH,
                        LC = i + 1,
                        YSXFPDM = OD_BB_TextToCode.OD_XF_CPY_XFPDM(sv.Cells[i + 7, 0].Text.Trim()),
                        YSXFPMC = sv.Cells[i + 7, 0].Text.Trim(),
                        JmxzDM = sv.Cells[i + 7, 2].Text.Trim(),
                        JmxzMC = sv.Cells[i + 7, 3].Text.Trim(),
                        JmxmDM = (JMXMBM.Length > 12) ? JMXMBM.Substring(0, 12) : JMXMBM,
                        JmxmMC = sv.Cells[i + 7, 4].Text.Trim(),
                        JmlxDM = string.Empty,
                        JmlxMC = string.Empty,
                        JMJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 5].Text),
                        SYSL_CJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 6].Text),
                        JMSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 7].Text),
                        SYSL_CL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 8].Text),
                        JMSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 9].Text)
                    };
                    modelList.Add(xfjm);
                }
                BLLInstance.CreateOD_XF_Com_Jmmxb().DeleteAddTran(BSY.BXH, modelList);
            }
            new PublicInfo().AddOprLog("消费税-成品油-抵扣税款台账-保存数据");
        }

        /// <summary>
        /// Saves the sheet routed from Tag 257 under header BDH 0x101, which is the same 257. The
        /// period comes from GetSq instead of the inline month-or-season rule. It writes one fixed
        /// record from the sheet's top and bottom cells, plus one detail record per body row, each
        /// set through its own DeleteAddTran call.
        /// </summary>
        private void SaveOD_XF_Com_Fjsfb_JJJJ(SheetView sv)
        {
            int bdh = (int)sv.Tag;
            string BSYF = GetSq();
            OD_BB_BSY BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 0x101, BSYF);
            if (BSY == null)
            {
                OD_BB_BSY newmodel = new OD_BB_BSY
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 0x101,
                    SSSQ = BSYF,
                    LRSJ = new DateTime?(DateTime.Now),
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(newmodel);
                BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 0x101, BSYF);
            }
            if (BSY != null)
            {
                BSY.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(BSY);
                List<OD_XF_Com_Fjsfb_1> fjsfb_1List = new List<OD_XF_Com_Fjsfb_1>();
                List<OD_XF_Com_Fjsfb_2> fjsfb_2List = new List<OD_XF_Com_Fjsfb_2>();
                OD_XF_Com_Fjsfb_1 fjsfb_1 = new OD_XF_Com_Fjsfb_1();
                fjsfb_1.BXH = BSY.BXH;
                // The fixed record's LC is not a row number but the sheet's RowCount minus 5.
                fjsfb_1.LC = sv.RowCount - 5;
                fjsfb_1.MC = sv.Cells[3, 6].Text;
                // DJLB becomes -1 when the cell is empty or its value's text is "-1". Otherwise
                // the boxed value is cast straight to int. Any value not boxed as an int, such as
                // a double or a string, makes the cast throw, and the catch also stores -1.
                if (sv.Cells[3, 0x11].Value != null)
                {
                    try
                    {
                        fjsfb_1.DJLB = (sv.Cells[3, 0x11].Value.ToString() != "-1") ? new int?((int) sv.Cells[3, 0x11].Value) : new int?(-1);
                    }
                    catch
                    {
                        fjsfb_1.DJLB = -1;
                    }
                }
                else
                {
                    fjsfb_1.DJLB = -1;
                }
                fjsfb_1.DJZCLXDM = sv.Cells[4, 6].Text.Trim();
                fjsfb_1.SSHYDM = sv.Cells[4, 14].Text.Trim();
                fjsfb_1.SFZJLXDM = sv.Cells[4, 0x12].Text.Trim();
                fjsfb_1.SFZJHM = sv.Cells[5, 6].Text.Trim();
                fjsfb_1.LXFS = sv.Cells[5, 15].Text.Trim();
                // The signature fields are read from the third-from-last row, so they move down as
                // body rows are added to the sheet.
                fjsfb_1.NSRQZ = sv.Cells[sv.RowCount - 3, 1].Text.Trim();
                fjsfb_1.DLRQZ = sv.Cells[sv.RowCount - 3, 6].Text.Trim();
                fjsfb_1.DLRSFZH = sv.Cells[sv.RowCount - 3, 0x10].Text.Trim();
                fpSpread1.StopCellEditing();
                fjsfb_1List.Add(fjsfb_1);
                // Body rows run from grid row 10 to RowCount - 7, and LC is i + 1, so the first
                // detail record is stored with LC 11. With RowCount 20, rows 10 to 13 become LC 11
                // to 14.
                for (int i = 10; i <= (sv.RowCount - 7); i++)
                {
                    OD_XF_Com_Fjsfb_2 fjsfb_2 = new OD_XF_Com_Fjsfb_2();
                    fjsfb_2.BXH = BSY.BXH;
                    fjsfb_2.LC = i + 1;
                    fjsfb_2.SFZLX = OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[i, 0].Text);
                    fjsfb_2.SFZMC = sv.Cells[i, 0].Text;
                    fjsfb_2.YBZZS = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text));
                    fjsfb_2.MDSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text));
                    fjsfb_2.XFSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text));
                    fjsfb_2.YYSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text));
                    fjsfb_2.HJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text));
                    // The cell holds a percentage. It is divided by 100 and rounded to 6 places,
                    // away from zero at the midpoint. For example, 7 becomes 0.07 and 3.3333333
                    // becomes 0.033333.
                    fjsfb_2.SLHZSL = new decimal?(Math.Round(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text) / 100M, 6, MidpointRounding.AwayFromZero));
                    fjsfb_2.BQYNSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text));
                    fjsfb_2.JMXZMC = sv.Cells[i, 15].Text;
                    // The code field and the name field both take the same column-15 text.
                    fjsfb_2.JMXZDM = sv.Cells[i, 15].Text;
                    fjsfb_2.JME = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 0x12].Text));
                    // BY1 through BY4 read the choice row (RowCount - 6), not row i, so every detail
                    // record carries the same values. BY5 is the only one taken from the current row.
                    if (sv.Cells[sv.RowCount - 6, 9].Value != null)
                    {
                        try
                        {
                            fjsfb_2.BY1 = (sv.Cells[sv.RowCount - 6, 9].Value.ToString() != "-1") ? sv.Cells[sv.RowCount - 6, 9].Value.ToString() : "-1";
                        }
                        catch
                        {
                            fjsfb_2.BY1 = "-1";
                        }
                    }
                    else
                    {
                        fjsfb_2.BY1 = "-1";
                    }
                    // Thousands separators are stripped from these text fields, so "1,234.50" is
                    // stored as "1234.50".
                    fjsfb_2.BY2 = sv.Cells[sv.RowCount - 6, 14].Text.Trim().Contains(",") ? sv.Cells[sv.RowCount - 6, 14].Text.Trim().Replace(",", "") : sv.Cells[sv.RowCount - 6, 14].Text.Trim();
                    fjsfb_2.BY3 = sv.Cells[sv.RowCount - 6, 0x12].Text.Trim().Contains(",") ? sv.Cells[sv.RowCount - 6, 0x12].Text.Trim().Replace(",", "") : sv.Cells[sv.RowCount - 6, 0x12].Text.Trim();
                    fjsfb_2.BY4 = sv.Cells[sv.RowCount - 6, 0x16].Text.Trim().Contains(",") ? sv.Cells[sv.RowCount - 6, 0x16].Text.Trim().Replace(",", "") : sv.Cells[sv.RowCount - 6, 0x16].Text.Trim();
                    fjsfb_2.BY5 = sv.Cells[i, 20].Text.Trim().Contains(",") ? sv.Cells[i, 20].Text.Trim().Replace(",", "") : sv.Cells[i, 20].Text.Trim();
                    fjsfb_2.BQYJSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 0x15].Text));
                    fjsfb_2.BQYBTSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 0x16].Text));
                    fpSpread1.StopCellEditing();
                    fjsfb_2List.Add(fjsfb_2);
                }
                // The fixed record and the detail list go to two separate DeleteAddTran calls,
                // each keyed by the same BXH.
                BLLInstance.CreateOD_XF_Com_Fjsfb_1().DeleteAddTran(BSY.BXH, fjsfb_1List);
                BLLInstance.CreateOD_XF_Com_Fjsfb_2().DeleteAddTran(BSY.BXH, fjsfb_2List);
            }
            new PublicInfo().AddOprLog("消费税—城建税、教育费附加、地方教育附加税（费）申报表-保存数据");
        }

        /// <summary>
        /// Saves the sheet routed from Tag 2501. The lookup uses 0x9c5, which is 2501, while
        /// creation and the re-read use the sheet's Tag. These match because Save dispatches here
        /// only when the Tag is 2501. LRSJ is reset to now on every save here, while the other save
        /// methods keep the creation time.
        /// </summary>
        private void SaveOD_XF_Com_dqdqzxsbb_JJJJ(SheetView sv)
        {
            fpSpread1.StopCellEditing();

            int bdh = (int)sv.Tag;
            string BSYF = GetSq();
            OD_BB_BSY BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 0x9c5, BSYF);
            if (BSY == null)
            {
                BSY = new OD_BB_BSY
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = BSYF,
                    LRSJ = new DateTime?(DateTime.Now),
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(BSY);
                BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, bdh, BSYF);
            }
            if (BSY != null)
            {
                BSY.LRSJ = new DateTime?(DateTime.Now);
                BSY.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(BSY);
                List<OD_XF_Com_dqdezxsbb> dezxsbbList = new List<OD_XF_Com_dqdezxsbb>();
                // Reads grid rows 4 to RowCount - 1 as LC 1 to RowCount - 4.
                for (int i = 1; i <= (sv.RowCount - 4); i++)
                {
                    OD_XF_Com_dqdezxsbb dezxsbb = new OD_XF_Com_dqdezxsbb();
                    dezxsbb.BXH = BSY.BXH;
                    dezxsbb.LC = i;
                    dezxsbb.ZSXM = sv.Cells[i + 3, 0].Text.Trim();
                    dezxsbb.ZSPM = sv.Cells[i + 3, 1].Text.Trim();
                    dezxsbb.ZSZM = sv.Cells[i + 3, 2].Text.Trim();
                    // A cell whose text contains "--" is skipped, so its nullable field stays null
                    // instead of becoming a parsed number or date. This keeps "not applicable"
                    // apart from zero.
                    if (!sv.Cells[i + 3, 3].Text.Contains("--"))
                    {
                        dezxsbb.YSX = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 3].Text));
                    }
                    if (!sv.Cells[i + 3, 4].Text.Contains("--"))
                    {
                        dezxsbb.JSYJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 4].Text));
                    }
                    if (!sv.Cells[i + 3, 5].Text.Contains("--"))
                    {
                        dezxsbb.SKSSQQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 5].Text);
                    }
                    if (!sv.Cells[i + 3, 6].Text.Contains("--"))
                    {
                        dezxsbb.SKSSQZ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 6].Text);
                    }
                    if (!sv.Cells[i + 3, 7].Text.Contains("--"))
                    {
                        dezxsbb.HDJSYJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 7].Text));
                    }
                    if (!sv.Cells[i + 3, 8].Text.Contains("--"))
                    {
                        dezxsbb.SLZSL = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 8].Text));
                    }
                    if (!sv.Cells[i + 3, 9].Text.Contains("--"))
                    {
                        dezxsbb.BQYNSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 9].Text));
                    }
                    if (!sv.Cells[i + 3, 10].Text.Contains("--"))
                    {
                        dezxsbb.HDYNSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 10].Text));
                    }
                    dezxsbb.JMXZ = sv.Cells[i + 3, 11].Text.Trim();
                    if (!sv.Cells[i + 3, 12].Text.Contains("--"))
                    {
                        dezxsbb.JMSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 12].Text));
                    }
                    if (!sv.Cells[i + 3, 13].Text.Contains("--"))
                    {
                        dezxsbb.BQYJSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 13].Text));
                    }
                    if (!sv.Cells[i + 3, 14].Text.Contains("--"))
                    {
                        dezxsbb.BQYBTSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 14].Text));
                    }
                    if (!sv.Cells[i + 3, 15].Text.Contains("--"))
                    {
                        dezxsbb.BY1 = sv.Cells[i + 3, 15].Text;
                    }
                    // Every record is stamped with a fixed category string naming this sheet,
                    // which sets these rows apart from others in the same table.
                    dezxsbb.XFSLB = "OD_XF_Com_dqdqzxsbb_JJJJ";
                    dezxsbbList.Add(dezxsbb);
                }
                BLLInstance.CreateOD_XF_Com_dqdezxsbb().DeleteAddTran(BSY.BXH, dezxsbbList);
                // The log entry is written inside the null check, so nothing is logged when no
                // header could be found or created.
                new PublicInfo().AddOprLog("增值税-消费税酒及酒精- 定期定额自行申报表-保存数据");
            }
        }

        /// <summary>
        /// Returns "Y" when any entry in pubXMLFileLst has this BDH and is visible, and "N"
        /// otherwise, including for an empty list. The loop does not stop at the first match, but
        /// the result is the same.
        /// </summary>
        private string IFCZ(int bdh)
        {
            string ifczjs = "N";
            for (int i = 0; i < this.pubXMLFileLst.Count; i++)
            {
                if ((bdh == this.pubXMLFileLst[i].OD_BB_BXX.BDH) && this.pubXMLFileLst[i].IsVisible)
                {
                    ifczjs = "Y";
                }
            }
            return ifczjs;
        }

        /// <summary>
        /// The Tag is unboxed as int for every comparison. A Tag that is not a boxed int throws
        /// InvalidCastException, which the catch turns into the error message.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            try
            {
                // When validation fails, the handler returns before any save, without the success
                // message and without clearing the editing flag.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                // The comparisons are independent ifs, not else-ifs. Since the Tag does not change
                // between them, at most one save method runs. A Tag matching none of them still
                // reaches the success message below.
                if ((int)fpSpread1.ActiveSheet.Tag == 250)
                {
                    this.SaveSheet1(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 251)
                {
                    this.SaveSheet2(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 252)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 253)
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 254)
                {
                    this.SaveSheet5(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 255)
                {
                    this.SaveSheet6(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 256)
                {
                    this.Save_XF_Jmmxb(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 257)
                {
                    this.SaveOD_XF_Com_Fjsfb_JJJJ(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 2501)
                {
                    this.SaveOD_XF_Com_dqdqzxsbb_JJJJ(fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");
                // The editing flag for this sheet is cleared only after a save that did not throw.
                // If an exception occurs, control jumps to the catch and the flag stays set.
                FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
        }

        /// <summary>
        /// Commits any open cell edit first so that Save_SB_All sees the edited cell's text.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }
    }
}
