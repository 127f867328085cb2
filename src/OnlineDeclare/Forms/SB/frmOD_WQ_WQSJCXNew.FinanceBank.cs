/*
 * Fills a spreadsheet sheet with one saved financial statement for the taxpayer held in
 * PublicInfo.Sys_Comp, with one loader per statement layout. Each loader picks a header span
 * string from PublicInfo.Sys_Comp.CW_YJNBZ and writes header cells on fpSpread1's active sheet. It
 * then asks the OD_BB_BSY business object for a record keyed by the taxpayer id, a fixed number
 * per loader and the period from GetShuiQi. With no record, tsbFormula is checked and its handler
 * run; otherwise tsbFormula follows the record's SFGSJY flag, and the statement rows fetched by
 * the record's BXH are written into the sheet passed in, matched either by line-number text
 * already in the sheet or by an offset from LC.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Resources;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        /// 加载所有者权益变动表
        private void LoadCW_DB_QYBD(SheetView sv)
        {
            // The CW_YJNBZ value only decides the header span text; every branch of the switch
            // below computes ssrq the same way, through GetShuiQi, so the lookup period does not
            // depend on it.
            int CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssrq = null;
            string bqzq = string.Empty;
            // Any value other than 1, 2 or 3 falls to default, which leaves bqzq as string.Empty,
            // so the span header cell is cleared rather than left with its old text.
            switch (CW_YJNBZ)
            {
                case 1://月季年
                    ssrq = GetShuiQi();
                    bqzq = this.GetSpanStringByPick1();
                    break;
                case 2://季年
                    ssrq = GetShuiQi();
                    bqzq = OD_SB_Date.SeasonSpanString;
                    break;
                case 3://年
                    ssrq = GetShuiQi();
                    bqzq = OD_SB_Date.YearSpanString;
                    break;
                default://月
                    ssrq = GetShuiQi();
                    break;
            }
            // Header cells are written to fpSpread1.ActiveSheet while the data below goes into sv;
            // if a caller passed a sheet other than the active one, header and figures would land
            // on different sheets.
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = bqzq;
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // The record is looked up by taxpayer id, the number 962 and the period string; a null
            // result means nothing is saved for that period and sends control to the else branch
            // at the end.
            OD_BB_BSY obd = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 962, ssrq);
            if (obd != null)
            {
                //***************判断税表是否锁定******************
                if (obd.SFGSJY == 1)
                {
                    // The handler is invoked directly with null sender and arguments right after
                    // Checked is set, so whatever it does runs now, and it must not read its
                    // parameters.
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // The filter is built by string concatenation, so it selects rows whose BXH equals
                // the header record's BXH; all statement rows returned are scanned for every sheet
                // row below.
                IList<OD_CW_DB_Syzqybdb> mdls = BLLInstance.CreateOD_CW_DB_Syzqybdb().GetModelList("BXH=" + obd.BXH);
                // Rows 5 to 36 inclusive (32 rows) are filled; the sheet is split into a left half
                // whose line numbers sit in column 1 and a right half whose line numbers sit in
                // column 4.
                for (int i = 5; i <= 36; i++)
                {
                    // The line numbers are read back from the sheet's own cells, so the layout of
                    // the template decides which model lands on which row; e.g. if row 10 shows 6
                    // in column 1, the model with LC 6 fills row 10, column 2.
                    int j = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int n = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);
                    for (int k = 0; k < mdls.Count; k++)
                    {
                        // Every model is compared against both halves, with no break after a
                        // match: when several models share an LC, the last one in the list wins,
                        // and one model can fill both halves if both line numbers are equal.
                        if (mdls[k].LC == j)
                        {
                            sv.Cells[i, 2].Text = mdls[k].JE.ToString();
                        }
                        if (mdls[k].LC == n)
                        {
                            sv.Cells[i, 5].Text = mdls[k].JE.ToString();
                        }
                    }
                }
            }
            else
            {
                // With no saved record the sheet keeps its template figures and tsbFormula is
                // still checked and its handler run, the same state as a record whose SFGSJY
                // equals 1.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// 加载企业会计制度企业适用的资产负债表
        void LoadCW_SY_ZCFZ(SheetView sv)
        {
            // Same flow as the equity statement loader, but keyed by 971 and with a different row
            // range and two value columns per half.
            int CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssrq = null;
            string bqzq = string.Empty;
            // Unlike the other loaders there is no case 2 here, so a CW_YJNBZ of 2 falls to
            // default and the span header cell is emptied.
            switch (CW_YJNBZ)
            {
                case 1://月季年
                    ssrq = GetShuiQi();
                    bqzq = this.GetSpanStringByPick1();
                    break;
                case 3://年
                    ssrq = GetShuiQi();
                    bqzq = OD_SB_Date.YearSpanString;
                    break;
                default://0+月+2
                    ssrq = GetShuiQi();
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = bqzq;
            // The taxpayer id goes into row 3, column 0 with a different label from the equity and
            // bank loaders; only the prefix text differs.
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            OD_BB_BSY obd = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 971, ssrq);
            if (obd != null)
            {
                //***************判断税表是否锁定******************
                if (obd.SFGSJY == 1)//禁用按钮 只能查看，表内数据不能修改
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_SY_Zcfzb> mdls = BLLInstance.CreateOD_CW_SY_Zcfzb().GetModelList("BXH=" + obd.BXH);
                // Rows 6 to 33 are scanned; line numbers come from column 1 for the left half and
                // column 5 for the right half.
                for (int i = 6; i < 34; i++)
                {
                    int j = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int n = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    for (int k = 0; k < mdls.Count; k++)
                    {
                        if (mdls[k].LC == j)
                        {
                            // Each matched model fills two adjacent cells: QMYE goes into the
                            // first value column and NCYE into the second, e.g. columns 2 and 3 on
                            // the left and 6 and 7 on the right.
                            sv.Cells[i, 2].Text = mdls[k].QMYE.ToString();
                            sv.Cells[i, 3].Text = mdls[k].NCYE.ToString();
                        }
                        if (mdls[k].LC == n)
                        {
                            sv.Cells[i, 6].Text = mdls[k].QMYE.ToString();
                            sv.Cells[i, 7].Text = mdls[k].NCYE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        

        /// 加载企业会计制度事业单位会计准则收入支出表
        void LoadCW_SY_SRZC(SheetView sv)
        {
            int CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssrq = null;
            string bqzq = string.Empty;
            switch (CW_YJNBZ)
            {
                case 1://月季年
                    ssrq = GetShuiQi();
                    bqzq = this.GetSpanStringByPick1();
                    break;
                case 2://季年
                    ssrq = GetShuiQi();
                    bqzq = OD_SB_Date.SeasonSpanString;
                    break;
                case 3://年
                    ssrq = GetShuiQi();
                    bqzq = OD_SB_Date.YearSpanString;
                    break;
                default://0+月+2
                    ssrq = GetShuiQi();
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = bqzq;
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Only CW_YJNBZ values 1 and 3 rewrite the column captions in row 4; for 0, 2 or any
            // other value the captions already in the template stay as they are.
            if (CW_YJNBZ == 1)
            {
                this.fpSpread1.ActiveSheet.Cells[4, 2].Text = "本月数";
                this.fpSpread1.ActiveSheet.Cells[4, 3].Text = "本年累计数";
            }
            else if (CW_YJNBZ == 3)
            {
                this.fpSpread1.ActiveSheet.Cells[4, 2].Text = "上年数";
                this.fpSpread1.ActiveSheet.Cells[4, 3].Text = "本年数";
            }
            // Keyed by 972; otherwise the lookup and the lock handling match the other loaders.
            OD_BB_BSY obd = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 972, ssrq);
            if (obd != null)
            {
                //***************判断税表是否锁定******************
                if (obd.SFGSJY == 1)//禁用按钮 只能查看，表内数据不能修改
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_SY_Srzcb> mdls = BLLInstance.CreateOD_CW_SY_Srzcb().GetModelList("BXH=" + obd.BXH);
                // An empty result skips the row scan entirely, leaving every template cell
                // untouched; the nested loop would write nothing anyway, so the guard only saves
                // the reads of the line-number cells.
                if (mdls.Count > 0)
                {
                    // Rows 5 to 29 have a single line-number column (column 1), and BQS and BNLJS
                    // fill columns 2 and 3 of the matching row.
                    for (int i = 5; i < 30; i++)
                    {
                        int j = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        for (int k = 0; k < mdls.Count; k++)
                        {
                            if (mdls[k].LC == j)
                            {
                                sv.Cells[i, 2].Text = mdls[k].BQS.ToString();
                                sv.Cells[i, 3].Text = mdls[k].BNLJS.ToString();
                            }
                        }
                    }
                } 
            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// 加载企业会计制度事业单位会计准则财政补助收入支出表
        void LoadCW_SY_CZBZSRZCB(SheetView sv)
        {
            int CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssrq = null;
            string bqzq = string.Empty;
            switch (CW_YJNBZ)
            {
                case 1://月季年
                    ssrq = GetShuiQi();
                    bqzq = this.GetSpanStringByPick1();
                    break;
                case 2://季年
                    ssrq = GetShuiQi();
                    bqzq = OD_SB_Date.SeasonSpanString;
                    break;
                case 3://年
                    ssrq = GetShuiQi();
                    bqzq = OD_SB_Date.YearSpanString;
                    break;
                default://0+月+2
                    ssrq = GetShuiQi();
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = bqzq;
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Keyed by 973; the header handling repeats the income-and-expenditure loader but
            // without rewriting the row 4 captions.
            OD_BB_BSY obd = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 973, ssrq);
            if (obd != null)
            {
                //***************判断税表是否锁定******************
                if (obd.SFGSJY == 1)//禁用按钮 只能查看，表内数据不能修改
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_SY_Czbzsrzcb> mdls = BLLInstance.CreateOD_CW_SY_Czbzsrzcb().GetModelList("BXH=" + obd.BXH);
                if (mdls.Count > 0)
                {
                    // Rows 5 to 51 are scanned against column 1, and BNS goes to column 2 with SNS
                    // in column 3.
                    for (int i = 5; i < 52; i++)
                    {
                        int j = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        for (int k = 0; k < mdls.Count; k++)
                        {
                            if (mdls[k].LC == j)
                            {
                                sv.Cells[i, 2].Text = mdls[k].BNS.ToString();
                                sv.Cells[i, 3].Text = mdls[k].SNS.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// 加载企业会计制度银行会计利润表
        private void LoadCW_YH_LRB(SheetView sv)
        {
            int CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssrq = null;
            string bqzq = string.Empty;
            switch (CW_YJNBZ)
            {
                case 1://月季年
                    ssrq = GetShuiQi();
                    bqzq = this.GetSpanStringByPick1();
                    break;
                case 2://季年
                    ssrq = GetShuiQi();
                    bqzq = OD_SB_Date.SeasonSpanString;
                    break;
                case 3://年
                    ssrq = GetShuiQi();
                    bqzq = OD_SB_Date.YearSpanString;
                    break;
                default://0+月+2
                    ssrq = GetShuiQi();
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = bqzq;
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Keyed by 931; this loader and the cash-flow loader place rows by arithmetic on LC
            // instead of reading line numbers from the sheet.
            OD_BB_BSY obd = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 931, ssrq);
            if (obd != null)
            {
                //***************判断税表是否锁定******************
                if (obd.SFGSJY == 1)//禁用按钮 只能查看，表内数据不能修改
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_YH_Lrb> mdls = BLLInstance.CreateOD_CW_YH_Lrb().GetModelList("BXH=" + obd.BXH);
                // The loop walks the models rather than the sheet rows, so the model count and
                // their LC values decide which rows are touched.
                for (int i = 0; i < mdls.Count; i++)
                {
                    // A model's row index is LC plus 4, e.g. LC 1 lands on row 5 and LC 12 on row
                    // 16, so the template must list its lines in order from row 5 down with no
                    // gaps.
                    if (!sv.Cells[mdls[i].LC + 4, 2].Text.Contains("--"))
                    {
                        // Cells whose text contains "--" are left alone; the check is done per
                        // cell, so a row can keep "--" in one column and still receive a figure in
                        // the other.
                        sv.Cells[mdls[i].LC + 4, 2].Text = mdls[i].BQJE.ToString();
                    }
                    if (!sv.Cells[mdls[i].LC + 4, 3].Text.Contains("--"))
                    {
                        // SNJE goes to column 3 beside BQJE in column 2, and the same "--" check
                        // applies independently.
                        sv.Cells[mdls[i].LC + 4, 3].Text = mdls[i].SNJE.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        

        /// 加载企业会计制度银行会计资产负债表
        void LoadCW_YH_ZCFZ(SheetView sv)
        {
            int CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssrq = null;
            string bqzq = string.Empty;
            switch (CW_YJNBZ)
            {
                case 1://月季年
                    ssrq = GetShuiQi();
                    bqzq = this.GetSpanStringByPick1();
                    break;
                case 2://季年
                    ssrq = GetShuiQi();
                    bqzq = OD_SB_Date.SeasonSpanString;
                    break;
                case 3://年
                    ssrq = GetShuiQi();
                    bqzq = OD_SB_Date.YearSpanString;
                    break;
                default://0+月+2
                    ssrq = GetShuiQi();
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = bqzq;
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Keyed by 934, with rows 6 to 40 inclusive matched against line numbers in columns 1
            // and 5.
            OD_BB_BSY obd = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 934, ssrq);
            if (obd != null)
            {
                //***************判断税表是否锁定******************
                if (obd.SFGSJY == 1)//禁用按钮 只能查看，表内数据不能修改
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_YH_Zcfzb> mdls = BLLInstance.CreateOD_CW_YH_Zcfzb().GetModelList("BXH=" + obd.BXH);
                for (int i = 6; i <= 40; i++)
                {
                    int j = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int n = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    for (int k = 0; k < mdls.Count; k++)
                    {
                        if (mdls[k].LC == j)
                        {
                            // In this layout NCYE fills column 2 and QMYE column 3, the reverse of
                            // the column order used by the LoadCW_SY_ZCFZ loader, so changes to
                            // one template must not be copied to the other blindly.
                            sv.Cells[i, 3].Text = mdls[k].QMYE.ToString();
                            sv.Cells[i, 2].Text = mdls[k].NCYE.ToString();
                        }
                        if (mdls[k].LC == n)
                        {
                            // The right half mirrors the left: NCYE in column 6 and QMYE in column
                            // 7.
                            sv.Cells[i, 7].Text = mdls[k].QMYE.ToString();
                            sv.Cells[i, 6].Text = mdls[k].NCYE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// 加载企业会计制度银行会计现金流量表／小企业会计准则现金流量表
        void LoadCW_YH_XJLL(SheetView sv)
        {
            int CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssrq = null;
            string bqzq = string.Empty;
            switch (CW_YJNBZ)
            {
                case 1://月季年
                    ssrq = GetShuiQi();
                    bqzq = this.GetSpanStringByPick1();
                    break;
                case 2://季年
                    ssrq = GetShuiQi();
                    bqzq = OD_SB_Date.SeasonSpanString;
                    break;
                case 3://年
                    ssrq = GetShuiQi();
                    bqzq = OD_SB_Date.YearSpanString;
                    break;
                default://0+月+2
                    ssrq = GetShuiQi();
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = bqzq;
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Keyed by 933; the placement uses LC plus 4 with the "--" guard, exactly as the bank
            // profit loader does.
            OD_BB_BSY obd = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 933, ssrq);
            if (obd != null)
            {
                //***************判断税表是否锁定******************
                if (obd.SFGSJY == 1)//禁用按钮 只能查看，表内数据不能修改
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_YH_Xjllb> mdls = BLLInstance.CreateOD_CW_YH_Xjllb().GetModelList("BXH=" + obd.BXH);
                for (int i = 0; i < mdls.Count; i++)
                {
                    // LC 3, for instance, writes to row 7; a cell already showing "--" in column 2
                    // or 3 keeps that text.
                    if (!sv.Cells[mdls[i].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[mdls[i].LC + 4, 2].Text = mdls[i].BQJE.ToString();
                    }
                    if (!sv.Cells[mdls[i].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[mdls[i].LC + 4, 3].Text = mdls[i].SNJE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// 加载企业会计制度银行会计所有者权益变动表
        void LoadCW_YH_QYBD(SheetView sv)
        {
            int CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssrq = null;
            string bqzq = string.Empty;
            switch (CW_YJNBZ)
            {
                case 1://月季年
                    ssrq = GetShuiQi();
                    bqzq = this.GetSpanStringByPick1();
                    break;
                case 2://季年
                    ssrq = GetShuiQi();
                    bqzq = OD_SB_Date.SeasonSpanString;
                    break;
                case 3://年
                    ssrq = GetShuiQi();
                    bqzq = OD_SB_Date.YearSpanString;
                    break;
                default://0+月+2
                    ssrq = GetShuiQi();
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = bqzq;
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Keyed by 932; this statement spreads each model across eighteen columns, placed by
            // offset from LC.
            OD_BB_BSY obd = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 932, ssrq);
            if (obd != null)
            {
                //***************判断税表是否锁定******************
                if (obd.SFGSJY == 1)//禁用按钮 只能查看，表内数据不能修改
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_YH_Syzqybdb> mdls = BLLInstance.CreateOD_CW_YH_Syzqybdb().GetModelList("BXH=" + obd.BXH);
                for (int i = 0; i < mdls.Count; i++)
                {
                    // The cap counts models by list position, not by LC, so at most the first 29
                    // models are written and any further ones are ignored whatever their line
                    // numbers.
                    if (i >= 29)
                    {
                        break;
                    }
                    // Here the row index is LC plus 7, e.g. LC 1 lands on row 8, and each of the
                    // eighteen target cells is skipped separately when its text contains "--".
                    if (!sv.Cells[mdls[i].LC + 7, 2].Text.Contains("--"))
                    {
                        // BN1 to BN9 fill columns 2 to 10 in order, one column per field.
                        sv.Cells[mdls[i].LC + 7, 2].Text = mdls[i].BN1.ToString();
                    }
                    if (!sv.Cells[mdls[i].LC + 7, 3].Text.Contains("--"))
                    {
                        sv.Cells[mdls[i].LC + 7, 3].Text = mdls[i].BN2.ToString();
                    }
                    if (!sv.Cells[mdls[i].LC + 7, 4].Text.Contains("--"))
                    {
                        sv.Cells[mdls[i].LC + 7, 4].Text = mdls[i].BN3.ToString();
                    }
                    if (!sv.Cells[mdls[i].LC + 7, 5].Text.Contains("--"))
                    {
                        sv.Cells[mdls[i].LC + 7, 5].Text = mdls[i].BN4.ToString();
                    }
                    if (!sv.Cells[mdls[i].LC + 7, 6].Text.Contains("--"))
                    {
                        sv.Cells[mdls[i].LC + 7, 6].Text = mdls[i].BN5.ToString();
                    }
                    if (!sv.Cells[mdls[i].LC + 7, 7].Text.Contains("--"))
                    {
                        sv.Cells[mdls[i].LC + 7, 7].Text = mdls[i].BN6.ToString();
                    }
                    if (!sv.Cells[mdls[i].LC + 7, 8].Text.Contains("--"))
                    {
                        sv.Cells[mdls[i].LC + 7, 8].Text = mdls[i].BN7.ToString();
                    }
                    if (!sv.Cells[mdls[i].LC + 7, 9].Text.Contains("--"))
                    {
                        sv.Cells[mdls[i].LC + 7, 9].Text = mdls[i].BN8.ToString();
                    }
                    if (!sv.Cells[mdls[i].LC + 7, 10].Text.Contains("--"))
                    {
                        sv.Cells[mdls[i].LC + 7, 10].Text = mdls[i].BN9.ToString();
                    }
                    if (!sv.Cells[mdls[i].LC + 7, 11].Text.Contains("--"))
                    {
                        // SN1 to SN9 continue the same row in columns 11 to 19, so the two groups
                        // sit side by side and share the LC-based row.
                        sv.Cells[mdls[i].LC + 7, 11].Text = mdls[i].SN1.ToString();
                    }
                    if (!sv.Cells[mdls[i].LC + 7, 12].Text.Contains("--"))
                    {
                        sv.Cells[mdls[i].LC + 7, 12].Text = mdls[i].SN2.ToString();
                    }
                    if (!sv.Cells[mdls[i].LC + 7, 13].Text.Contains("--"))
                    {
                        sv.Cells[mdls[i].LC + 7, 13].Text = mdls[i].SN3.ToString();
                    }
                    if (!sv.Cells[mdls[i].LC + 7, 14].Text.Contains("--"))
                    {
                        sv.Cells[mdls[i].LC + 7, 14].Text = mdls[i].SN4.ToString();
                    }
                    if (!sv.Cells[mdls[i].LC + 7, 15].Text.Contains("--"))
                    {
                        sv.Cells[mdls[i].LC + 7, 15].Text = mdls[i].SN5.ToString();
                    }
                    if (!sv.Cells[mdls[i].LC + 7, 16].Text.Contains("--"))
                    {
                        sv.Cells[mdls[i].LC + 7, 16].Text = mdls[i].SN6.ToString();
                    }
                    if (!sv.Cells[mdls[i].LC + 7, 17].Text.Contains("--"))
                    {
                        sv.Cells[mdls[i].LC + 7, 17].Text = mdls[i].SN7.ToString();
                    }
                    if (!sv.Cells[mdls[i].LC + 7, 18].Text.Contains("--"))
                    {
                        sv.Cells[mdls[i].LC + 7, 18].Text = mdls[i].SN8.ToString();
                    }
                    if (!sv.Cells[mdls[i].LC + 7, 19].Text.Contains("--"))
                    {
                        sv.Cells[mdls[i].LC + 7, 19].Text = mdls[i].SN9.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// 加载企业会计制度证券会计利润表
        void LoadCW_ZQ_LRB(SheetView sv)
        {
            int CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssrq = null;
            string bqzq = string.Empty;
            switch (CW_YJNBZ)
            {
                case 1://月季年
                    ssrq = GetShuiQi();
                    bqzq = this.GetSpanStringByPick1();
                    break;
                case 2://季年
                    ssrq = GetShuiQi();
                    bqzq = OD_SB_Date.SeasonSpanString;
                    break;
                case 3://年
                    ssrq = GetShuiQi();
                    bqzq = OD_SB_Date.YearSpanString;
                    break;
                default://0+月+2
                    ssrq = GetShuiQi();
                    break;
            }
            // In this loader the span string goes to row 3 and the taxpayer id to row 2, the
            // reverse of the rows used by the earlier loaders, and a taxpayer name is added at row
            // 2, column 4.
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = bqzq;
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 4].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();

            // Keyed by 951; if no record is found the header cells written above stay filled while
            // the data cells keep the template text.
            OD_BB_BSY obd = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 951, ssrq);
            if (obd != null)
            {
                //***************判断税表是否锁定******************
                if (obd.SFGSJY == 1)//禁用按钮 只能查看，表内数据不能修改
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_ZQ_Lrb> mdls = BLLInstance.CreateOD_CW_ZQ_Lrb().GetModelList("BXH=" + obd.BXH);
                // The loop runs i from 0 to 16 and offsets by 5, so sheet rows 5 to 21 are
                // scanned; line numbers come from column 1 on the left and column 5 on the right.
                for (int i = 0; i < 17; i++)
                {
                    int a = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 5, 1].Text);
                    int b = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 5, 5].Text);
                    for (int j = 0; j < mdls.Count; j++)
                    {
                        if (mdls[j].LC == a)
                        {
                            // BQJE goes to column 3 and SNJE to column 2 on the left, and the
                            // right half uses columns 7 and 6 in the same order.
                            sv.Cells[i + 5, 3].Text = mdls[j].BQJE.ToString();
                            sv.Cells[i + 5, 2].Text = mdls[j].SNJE.ToString();
                        }
                        if (mdls[j].LC == b)
                        {
                            sv.Cells[i + 5, 7].Text = mdls[j].BQJE.ToString();
                            sv.Cells[i + 5, 6].Text = mdls[j].SNJE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// 加载企业会计制度证券会计资产负债表
        void LoadCW_ZQ_ZCFZ(SheetView sv)
        {
            int CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssrq = null;
            string bqzq = string.Empty;
            switch (CW_YJNBZ)
            {
                case 1://月季年
                    ssrq = GetShuiQi();
                    bqzq = this.GetSpanStringByPick1();
                    break;
                case 2://季年
                    ssrq = GetShuiQi();
                    bqzq = OD_SB_Date.SeasonSpanString;
                    break;
                case 3://年
                    ssrq = GetShuiQi();
                    bqzq = OD_SB_Date.YearSpanString;
                    break;
                default://0+月+2
                    ssrq = GetShuiQi();
                    break;
            }
            // Same header placement as the securities profit loader: span in row 3, taxpayer id in
            // row 2, name in row 2, column 4.
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = bqzq;
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 4].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            // Keyed by 954; the lock handling and the match-by-line-number loop follow the other
            // two-half loaders.
            OD_BB_BSY obd = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 954, ssrq);
            if (obd != null)
            {
                //***************判断税表是否锁定******************
                if (obd.SFGSJY == 1)//禁用按钮 只能查看，表内数据不能修改
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_ZQ_Zcfzb> mdls = BLLInstance.CreateOD_CW_ZQ_Zcfzb().GetModelList("BXH=" + obd.BXH);
                // The loop runs i from 0 to 37 with an offset of 6, so sheet rows 6 to 43 are
                // scanned against line numbers in columns 1 and 5.
                for (int i = 0; i < 38; i++)
                {
                    int a = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 6, 1].Text);
                    int b = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 6, 5].Text);
                    for (int j = 0; j < mdls.Count; j++)
                    {
                        if (mdls[j].LC == a)
                        {
                            // NCYE fills column 2 and QMYE column 3 on the left, and columns 6 and
                            // 7 on the right, matching the bank balance sheet order; a duplicate
                            // LC again lets the later model win.
                            sv.Cells[i + 6, 3].Text = mdls[j].QMYE.ToString();
                            sv.Cells[i + 6, 2].Text = mdls[j].NCYE.ToString();

                        }
                        if (mdls[j].LC == b)
                        {
                            sv.Cells[i + 6, 7].Text = mdls[j].QMYE.ToString();
                            sv.Cells[i + 6, 6].Text = mdls[j].NCYE.ToString();
                        }
                    }
                }
            }
            else
            {
                // With no saved record tsbFormula is checked and the handler run, leaving the
                // sheet's template figures in place.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
    }
}
