/*
 * Fills the active sheet of fpSpread1 with figures from a stored declaration, and the sheet's
 * integer Tag (120, 121, 123 or 132) picks which block runs. Each block looks up a header record
 * through BLLInstance.CreateOD_BB_BSY().GetModel, using the taxpayer ID, a report type and the
 * period filter from GetSqL(). Blocks 120, 121 and 123 fall back to the GetSqLast() filter when
 * nothing is stored for that period. The header's BXH then keys the detail rows that are copied
 * into cells, and most writes skip cells whose text holds a dash. Blocks 120 and 132 end by
 * calling changeEventTrigger, and several paths switch on tsbFormula and run its handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
//增加的命名空间
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.Linq;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_XGM : Form, IFormState, IOD_SB_DeclareState,IFinalGetData
    {

        #region 自动获取上期数(小规模纳税人)
        //小规模纳税人
        /// <summary>
        /// 装载小规模纳税人期初数
        /// </summary>
        private void LoadzzsXGMSQSJDb()
        {
            // sheetView is captured once here and is the same sheet as fpSpread1.ActiveSheet at
            // that moment. The four Tag tests that follow are separate ifs, each reading the Tag
            // again.
            FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
            if ((int)fpSpread1.ActiveSheet.Tag == 120)
            {
                // Report type 120 is used for both the current and the previous period lookup in
                // this block.
                int bblb = 120;
                OD_BB_BSY m_bsy = null;    //判断是否不是首次如申报，当前申报表为空判断条件
                OD_BB_BSY m_last_bsy = null;   //判断是否为首次申报，上期申报表为空判断条件
                List<OD_ZZ_XGM_ZB> Item_List1 = new List<OD_ZZ_XGM_ZB>();
                // The current period is tried first, and the previous period's record is fetched
                // only when none exists. At most one of m_bsy and m_last_bsy ends non-null.
                m_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bblb, GetSqL());
                if (m_bsy == null)
                {
                    m_last_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bblb, GetSqLast());
                }

                string xgmlx = new OD_SB_Config().GetValue(EnumOD_SB_Config.OD_ZZSXGM_SBJCBZ);
                // With nothing stored in either period there is nothing to copy, so formula mode
                // is switched on and its handler run directly before returning.
                if (m_bsy == null && m_last_bsy == null)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                    return;
                }



                // Detail rows are keyed by the BXH of whichever record was found, with the current
                // period taking priority.
                if (m_bsy != null)
                {
                    Item_List1 = BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH=" + m_bsy.BXH.ToString());
                }
                else if (m_last_bsy != null)
                {
                    Item_List1 = BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH=" + m_last_bsy.BXH.ToString());
                }

                // Each element's LC is its line number on the form and LC + 5 is its sheet row, so
                // LC 1 lands on row 6 and LC 2 on row 7. Columns 4 and 5 hold the current-period
                // pair, and columns 6 and 7 hold the cumulative pair.
                for (int i = 0; i < Item_List1.Count; i++)
                {
                    // Only the element at index 22 has its current-period pair copied by its own
                    // row. Every other current-period write here goes to fixed cells taken from
                    // elements 1 and 4.
                    if (i == 22)   //特殊，金额未填，下面要引用
                    {
                        if (!sheetView.Cells[Item_List1[i].LC + 5, 4].Text.Contains("-"))    //如果包含“-”此符号算式不需要设置值
                        {
                            sheetView.Cells[Item_List1[i].LC + 5, 4].Text = (Item_List1[i].BQYSHW).ToString();
                        }
                        if (!sheetView.Cells[Item_List1[i].LC + 5, 5].Text.Contains("-"))
                        {
                            sheetView.Cells[Item_List1[i].LC + 5, 5].Text = (Item_List1[i].BQYSFW).ToString();
                        }
                    }
                    // These fixed cells are rewritten from elements 1 and 4 on every pass,
                    // whatever i is. The list therefore needs at least five elements.
                    if (!(sheetView.Cells[7, 4].Text.Contains("-")))
                    {
                        sheetView.Cells[7, 4].Text = Item_List1[1].BQYSHW.ToString();
                    }
                    if (!(sheetView.Cells[7, 5].Text.Contains("-")))
                    {
                        sheetView.Cells[7, 5].Text = Item_List1[1].BQYSFW.ToString();
                    }
                    if (!(sheetView.Cells[10, 5].Text.Contains("-")))
                    {
                        sheetView.Cells[10, 5].Text = Item_List1[4].BQYSFW.ToString();
                    }
                    // The cumulative amounts LJYSHW and LJYSFW of each element go into columns 6
                    // and 7 of that element's row.
                    if (!(sheetView.Cells[Item_List1[i].LC + 5, 6].Text.Contains("-")))
                    {
                        sheetView.Cells[Item_List1[i].LC + 5, 6].Text = Item_List1[i].LJYSHW.ToString();
                    }
                    if (!(sheetView.Cells[Item_List1[i].LC + 5, 7].Text.Contains("-")))
                    {
                        sheetView.Cells[Item_List1[i].LC + 5, 7].Text = Item_List1[i].LJYSFW.ToString();
                    }
                    // This cell is written on every pass with no dash check, so it ends up holding
                    // the value of the last element in the list.
                    sheetView.Cells[3, 5].Text = Item_List1[i].Bqxsbdcdxse.ToString();
                }

                // The elements with LC 15 and LC 17 must both be in the list, since Find yields
                // null when no element matches. The _a and _b values feed column 4 of the formulas
                // below.
                decimal BQYSHW_a = Convert.ToDecimal(Item_List1.Find(o => o.LC == 15).BQYSHW);
                decimal BQYSHW_b = Convert.ToDecimal(Item_List1.Find(o => o.LC == 17).BQYSHW);

                // The _a1 and _b1 values read the same two elements from BQYSFW and feed column 5.
                decimal BQYSHW_a1 = Convert.ToDecimal(Item_List1.Find(o => o.LC == 15).BQYSFW);
                decimal BQYSHW_b1 = Convert.ToDecimal(Item_List1.Find(o => o.LC == 17).BQYSFW);


                // Type 20 compares against 100000 and type 30 against 300000; any other type skips
                // both and leaves rows 14 to 29 untouched. Below the threshold (formula 1), LC
                // 15's amount goes to rows 14, 16 and 20 and LC 17's to rows 24 and 26. At or
                // above it (formula 2), LC 15's amount goes only to row 20 and LC 17's to rows 22,
                // 27 and 29.
                if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)       //判断月份
                {
                    // For example, a BQYSHW_a of 80000 is below 100000, so column 4 rows 14, 16
                    // and 20 get 80000. Exactly 100000 falls into formula 2.
                    if (BQYSHW_a < 100000)
                    {
                        //公式1
                        if (!(sheetView.Cells[14, 4].Text.Contains("-")))
                        {
                            sheetView.Cells[14, 4].Text = BQYSHW_a.ToString();
                        }
                        if (!(sheetView.Cells[16, 4].Text.Contains("-")))
                        {
                            sheetView.Cells[16, 4].Text = BQYSHW_a.ToString();
                        }
                        if (!(sheetView.Cells[20, 4].Text.Contains("-")))
                        {
                            sheetView.Cells[20, 4].Text = BQYSHW_a.ToString();
                        }


                        if (!(sheetView.Cells[24, 4].Text.Contains("-")))
                        {
                            sheetView.Cells[24, 4].Text = BQYSHW_b.ToString();
                        }
                        if (!(sheetView.Cells[26, 4].Text.Contains("-")))
                        {
                            sheetView.Cells[26, 4].Text = BQYSHW_b.ToString();
                        }
                    }
                    else
                    {
                        //公式2
                        if (!(sheetView.Cells[20, 4].Text.Contains("-")))
                        {
                            sheetView.Cells[20, 4].Text = BQYSHW_a.ToString();
                        }

                        if (!(sheetView.Cells[22, 4].Text.Contains("-")))
                        {
                            sheetView.Cells[22, 4].Text = BQYSHW_b.ToString();
                        }

                        if (!(sheetView.Cells[27, 4].Text.Contains("-")))
                        {
                            sheetView.Cells[27, 4].Text = BQYSHW_b.ToString();
                        }
                        if (!(sheetView.Cells[29, 4].Text.Contains("-")))
                        {
                            sheetView.Cells[29, 4].Text = BQYSHW_b.ToString();
                        }
                    }

                    // Column 5 is judged on its own amount, so the two columns can follow
                    // different formulas in the same run.
                    if (BQYSHW_a1 < 100000)
                    {
                        //公式1
                        if (!(sheetView.Cells[14, 5].Text.Contains("-")))
                        {
                            sheetView.Cells[14, 5].Text = BQYSHW_a1.ToString();
                        }
                        if (!(sheetView.Cells[16, 5].Text.Contains("-")))
                        {
                            sheetView.Cells[16, 5].Text = BQYSHW_a1.ToString();
                        }
                        if (!(sheetView.Cells[20, 5].Text.Contains("-")))
                        {
                            sheetView.Cells[20, 5].Text = BQYSHW_a1.ToString();
                        }

                        if (!(sheetView.Cells[24, 5].Text.Contains("-")))
                        {
                            sheetView.Cells[24, 5].Text = BQYSHW_b1.ToString();
                        }
                        if (!(sheetView.Cells[26, 5].Text.Contains("-")))
                        {
                            sheetView.Cells[26, 5].Text = BQYSHW_b1.ToString();
                        }
                    }
                    else
                    {
                        //公式2
                        if (!(sheetView.Cells[20, 5].Text.Contains("-")))
                        {
                            sheetView.Cells[20, 5].Text = BQYSHW_a1.ToString();
                        }

                        if (!(sheetView.Cells[22, 5].Text.Contains("-")))
                        {
                            sheetView.Cells[22, 5].Text = BQYSHW_b1.ToString();
                        }

                        if (!(sheetView.Cells[27, 5].Text.Contains("-")))
                        {
                            sheetView.Cells[27, 5].Text = BQYSHW_b1.ToString();
                        }
                        if (!(sheetView.Cells[29, 5].Text.Contains("-")))
                        {
                            sheetView.Cells[29, 5].Text = BQYSHW_b1.ToString();
                        }
                    }



                }

                // Same cell layout as the type 20 case, with the threshold raised to 300000. For
                // example, 250000 takes formula 1 here but would take formula 2 under type 20.
                if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)    //判断季度
                {
                    if (BQYSHW_a < 300000)
                    {
                        //公式1
                        if (!(sheetView.Cells[14, 4].Text.Contains("-")))
                        {
                            sheetView.Cells[14, 4].Text = BQYSHW_a.ToString();
                        }
                        if (!(sheetView.Cells[16, 4].Text.Contains("-")))
                        {
                            sheetView.Cells[16, 4].Text = BQYSHW_a.ToString();
                        }
                        if (!(sheetView.Cells[20, 4].Text.Contains("-")))
                        {
                            sheetView.Cells[20, 4].Text = BQYSHW_a.ToString();
                        }


                        if (!(sheetView.Cells[24, 4].Text.Contains("-")))
                        {
                            sheetView.Cells[24, 4].Text = BQYSHW_b.ToString();
                        }
                        if (!(sheetView.Cells[26, 4].Text.Contains("-")))
                        {
                            sheetView.Cells[26, 4].Text = BQYSHW_b.ToString();
                        }
                    }
                    else
                    {
                        //公式2
                        if (!(sheetView.Cells[20, 4].Text.Contains("-")))
                        {
                            sheetView.Cells[20, 4].Text = BQYSHW_a.ToString();
                        }

                        if (!(sheetView.Cells[22, 4].Text.Contains("-")))
                        {
                            sheetView.Cells[22, 4].Text = BQYSHW_b.ToString();
                        }

                        if (!(sheetView.Cells[27, 4].Text.Contains("-")))
                        {
                            sheetView.Cells[27, 4].Text = BQYSHW_b.ToString();
                        }
                        if (!(sheetView.Cells[29, 4].Text.Contains("-")))
                        {
                            sheetView.Cells[29, 4].Text = BQYSHW_b.ToString();
                        }
                    }

                    if (BQYSHW_a1 < 300000)
                    {
                        //公式1
                        if (!(sheetView.Cells[14, 5].Text.Contains("-")))
                        {
                            sheetView.Cells[14, 5].Text = BQYSHW_a1.ToString();
                        }
                        if (!(sheetView.Cells[16, 5].Text.Contains("-")))
                        {
                            sheetView.Cells[16, 5].Text = BQYSHW_a1.ToString();
                        }
                        if (!(sheetView.Cells[20, 5].Text.Contains("-")))
                        {
                            sheetView.Cells[20, 5].Text = BQYSHW_a1.ToString();
                        }

                        if (!(sheetView.Cells[24, 5].Text.Contains("-")))
                        {
                            sheetView.Cells[24, 5].Text = BQYSHW_b1.ToString();
                        }
                        if (!(sheetView.Cells[26, 5].Text.Contains("-")))
                        {
                            sheetView.Cells[26, 5].Text = BQYSHW_b1.ToString();
                        }
                    }
                    else
                    {
                        //公式2
                        if (!(sheetView.Cells[20, 5].Text.Contains("-")))
                        {
                            sheetView.Cells[20, 5].Text = BQYSHW_a1.ToString();
                        }

                        if (!(sheetView.Cells[22, 5].Text.Contains("-")))
                        {
                            sheetView.Cells[22, 5].Text = BQYSHW_b1.ToString();
                        }

                        if (!(sheetView.Cells[27, 5].Text.Contains("-")))
                        {
                            sheetView.Cells[27, 5].Text = BQYSHW_b1.ToString();
                        }
                        if (!(sheetView.Cells[29, 5].Text.Contains("-")))
                        {
                            sheetView.Cells[29, 5].Text = BQYSHW_b1.ToString();
                        }
                    }

                }

                //25列的公式
                for (int i = 4; i <= 5; i++)
                {
                    // Row 26 is recomputed as 3% of row 16, rounded to two places with halves away
                    // from zero, with no dash check. This replaces what formula 1 put there, and
                    // under formula 2 it uses whatever row 16 already held. For example, 80000
                    // gives 2400.00, and 12345.5 gives 370.365, stored as 370.37.
                    decimal a = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[16, i].Text.Trim());
                    // Convert.ToDecimal turns the double 0.03 into the decimal 0.03 before
                    // multiplying, so the product is computed in decimal.
                    sheetView.Cells[26, i].Text = Math.Round(a * Convert.ToDecimal(0.03), 2, MidpointRounding.AwayFromZero).ToString();
                }
                // Called once, after every cell in this block is set, with row 29 and column 7.
                changeEventTrigger(29, 7);
            }

            // Report 121 carries a single balance into cell [6,0]. The lookup uses the same
            // current-then-previous order, but when neither exists it returns without switching on
            // formula mode.
            if ((int)fpSpread1.ActiveSheet.Tag == 121)     //121对应的发票明细表
            {
                int bblb = 121;
                OD_BB_BSY m_bsy = null;
                OD_BB_BSY m_last_bsy = null;
                List<OD_ZZ_XGM_ZB> Item_List1 = new List<OD_ZZ_XGM_ZB>();
                m_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bblb, GetSqL());
                if (m_bsy == null)  //首次申报上期
                {
                    m_last_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bblb, GetSqLast());
                }
                if (m_bsy == null && m_last_bsy == null)
                {
                    return;
                }
                if (m_bsy != null)
                {
                    // A record from this period supplies its own opening balance QCYE. A record
                    // from the previous period supplies its closing balance QMYE, written into the
                    // same opening cell. Both detail lookups pass the fixed second argument 1.
                    OD_ZZ_XGM_FB01 od_zzs_XGM_FB01 = BLLInstance.CreateOD_ZZ_XGM_FB01().GetModel(m_bsy.BXH, 1);
                    fpSpread1.ActiveSheet.Cells[6, 0].Text = od_zzs_XGM_FB01.QCYE.ToString();
                }
                else if (m_last_bsy != null)
                {
                    OD_ZZ_XGM_FB01 od_zzs_XGM_FB01 = BLLInstance.CreateOD_ZZ_XGM_FB01().GetModel(m_last_bsy.BXH, 1);
                    fpSpread1.ActiveSheet.Cells[6, 0].Text = od_zzs_XGM_FB01.QMYE.ToString();
                }

            }

            //引用上月数据
            if ((int)sheetView.Tag == 123)
            {
                // Sheet 123 reads its header under report type 114, not 123. It returns when
                // neither period has a record.
                OD_BB_BSY m_bsy = null;
                OD_BB_BSY m_last_bsy = null;
                m_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 114, GetSqL());
                if (m_bsy == null)
                {
                    m_last_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 114, GetSqLast());
                    if (m_last_bsy == null)
                    {
                        return;
                    }
                }
                if (m_bsy != null)
                {
                    // Each element is one relief row, and JmType "0" or "1" places it in the first
                    // or second section of the sheet.
                    IList<OD_ZZ_Com_Jmmxb> Item_List1 = BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH = " + m_bsy.BXH);
                    if (Item_List1.Count > 0)
                    {
                        // Rows are added only beyond two type "0" and four type "1" elements; at
                        // or below those counts the adding loops do nothing. For example, five
                        // type "0" elements add three rows.
                        int count_jmsfmxb_2 = 0;
                        int count_other = 0;
                        for (int i = 0; i < Item_List1.Count; i++)
                        {
                            // JmType is compared through its text form, so the match is on the
                            // string "0" or "1".
                            if (Item_List1[i].JmType.ToString().Equals("0"))
                            {
                                count_jmsfmxb_2 += 1;
                            }
                        }

                        for (int j = 0; j < (count_jmsfmxb_2 - 2); j++)
                        {
                            // GetJmmxbRg2RowStart is called again on every use because each
                            // inserted row moves it. CopyRange spans every column with dataOnly
                            // false, so more than cell values is copied between the new row and
                            // its neighbour.
                            sheetView.AddRows(GetJmmxbRg2RowStart(sheetView) - 1, 1);
                            sheetView.CopyRange(GetJmmxbRg2RowStart(sheetView) - 1, 0, GetJmmxbRg2RowStart(sheetView) - 2, 0, 1, sheetView.ColumnCount, false);
                        }
                        for (int i = 0; i < Item_List1.Count; i++)
                        {
                            if (Item_List1[i].JmType.ToString().Equals("1"))
                            {
                                count_other += 1;
                            }
                        }
                        for (int j = 0; j < (count_other - 4); j++)
                        {
                            // Type "1" rows are inserted just above the last sheet row, which
                            // keeps that row at the bottom.
                            sheetView.AddRows(sheetView.RowCount - 1, 1);
                            sheetView.CopyRange(sheetView.RowCount - 1, 0, sheetView.RowCount - 2, 0, 1, sheetView.ColumnCount, false);
                        }
                        // Type "0" elements fill row 6 + i, where i is the index in the whole
                        // list, so this layout holds only while type "0" elements lead the list.
                        // Index 0 is not written, and index 1 lands on row 7 with line number 2.
                        for (int i = 0; i < Item_List1.Count; i++)
                        {
                            if (Item_List1[i].JmType.ToString().Equals("0"))    //减免税、免退税额合计填出第1~5行，因为要包含空行
                            {
                                // The display name is looked up from the code, and the cell text
                                // is the code, a space and the name.
                                string strWzmc = OD_BB_ComLstOpr.GetComLstNameByCode(Item_List1[i].JmxzDM.ToString());
                                if (i != 0)
                                {
                                    //填值
                                    sheetView.Cells[6 + i, 0].Text = Item_List1[i].JmxzDM.ToString() + " " + strWzmc;

                                    sheetView.Cells[6 + i, 2].Text = (i + 1).ToString();//行次
                                    sheetView.Cells[6 + i, 3].Text = Item_List1[i].QCYE.ToString();//期初余额
                                    sheetView.Cells[6 + i, 4].Text = Item_List1[i].BQFSE.ToString(); //本期发生额
                                    sheetView.Cells[6 + i, 5].Text = Item_List1[i].BQYDJSE.ToString(); //本期应抵减税额
                                    sheetView.Cells[6 + i, 6].Text = Item_List1[i].BQSJDJSE.ToString();//本期实际抵减税额
                                    sheetView.Cells[6 + i, 7].Text = Item_List1[i].QMYE.ToString();//期末余额
                                }
                            }
                            // Both formulas are set again on every pass of the outer loop, with
                            // the same text. For example, three type "0" elements give SUM(D8:D9),
                            // which covers rows 7 and 8, where indexes 1 and 2 were written.
                            sheetView.Cells[6, 3].Formula = string.Format("SUM(D8:D{0})", count_jmsfmxb_2 + 6);//期初余额	
                            sheetView.Cells[6, 4].Formula = string.Format("SUM(E8:E{0})", count_jmsfmxb_2 + 6);//本期发生额
                            // k 0 and 1 are blank or header rows and are skipped. k 2 and 3 show
                            // only an opening balance, with "--" in the other columns. Later k
                            // values take full rows. Each k reads element count_jmsfmxb_2 + k - 1
                            // into the row that element was saved from.
                            for (int k = 0; k < count_other + 1; k++)
                            {

                                // The k loop sits inside the outer loop, so its writes repeat once
                                // per element with the same values. The last k reads index
                                // count_jmsfmxb_2 + count_other - 1, which is the last element
                                // when every element is type "0" or "1".
                                if (k == 0)//59行为空行
                                {
                                    continue;

                                }
                                else if (k == 1)
                                {
                                    continue;
                                }
                                else if (k == 2)
                                {
                                    // For example, with three type "0" elements, k 2 writes row 13
                                    // from element 4, and k 4 writes row 15 from element 6.
                                    sheetView.Cells[8 + count_jmsfmxb_2 + k, 2].Text = k.ToString();//行次
                                    sheetView.Cells[8 + count_jmsfmxb_2 + k, 3].Text = Item_List1[count_jmsfmxb_2 + k - 1].QCYE.ToString();//期初余额
                                    sheetView.Cells[8 + count_jmsfmxb_2 + k, 4].Text = "--";
                                    sheetView.Cells[8 + count_jmsfmxb_2 + k, 5].Text = "--";
                                    sheetView.Cells[8 + count_jmsfmxb_2 + k, 6].Text = "--";
                                    sheetView.Cells[8 + count_jmsfmxb_2 + k, 7].Text = "--";
                                }
                                else if (k == 3)
                                {
                                    sheetView.Cells[8 + count_jmsfmxb_2 + k, 2].Text = k.ToString();//行次
                                    sheetView.Cells[8 + count_jmsfmxb_2 + k, 3].Text = Item_List1[count_jmsfmxb_2 + k - 1].QCYE.ToString();//期初余额
                                    sheetView.Cells[8 + count_jmsfmxb_2 + k, 4].Text = "--";
                                    sheetView.Cells[8 + count_jmsfmxb_2 + k, 5].Text = "--";
                                    sheetView.Cells[8 + count_jmsfmxb_2 + k, 6].Text = "--";
                                    sheetView.Cells[8 + count_jmsfmxb_2 + k, 7].Text = "--";
                                }
                                else
                                {
                                    // The code, name and amounts all come from
                                    // Item_List1[count_jmsfmxb_2 + k - 1].
                                    string strWzmc = OD_BB_ComLstOpr.GetComLstNameByCode(Item_List1[count_jmsfmxb_2 + k - 1].JmxzDM.ToString());
                                    // Column 0 gets the code and display name joined by a space,
                                    // as in the first section; column 1 is left as it was.
                                    sheetView.Cells[8 + count_jmsfmxb_2 + k, 0].Text = Item_List1[count_jmsfmxb_2 + k - 1].JmxzDM.ToString() + " " + strWzmc;

                                    sheetView.Cells[8 + count_jmsfmxb_2 + k, 2].Text = k.ToString();//行次
                                    sheetView.Cells[8 + count_jmsfmxb_2 + k, 3].Text = Item_List1[count_jmsfmxb_2 + k - 1].QCYE.ToString();//期初余额
                                    sheetView.Cells[8 + count_jmsfmxb_2 + k, 4].Text = Item_List1[count_jmsfmxb_2 + k - 1].BQFSE.ToString(); //本期发生额
                                    sheetView.Cells[8 + count_jmsfmxb_2 + k, 5].Text = Item_List1[count_jmsfmxb_2 + k - 1].BQYDJSE.ToString(); //本期应抵减税额
                                    sheetView.Cells[8 + count_jmsfmxb_2 + k, 6].Text = Item_List1[count_jmsfmxb_2 + k - 1].BQSJDJSE.ToString();//本期实际抵减税额
                                    sheetView.Cells[8 + count_jmsfmxb_2 + k, 7].Text = Item_List1[count_jmsfmxb_2 + k - 1].QMYE.ToString();//期末余额
                                }

                            }
                        }
                    }
                }
                else if (m_last_bsy != null)
                {
                    // A previous-period record leads only to a call to SaveSQSJ, and only when it
                    // has relief rows; nothing from it is written to cells here.
                    IList<OD_ZZ_Com_Jmmxb> Item_List1 = BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH = " + m_last_bsy.BXH);
                    if (Item_List1.Count > 0) SaveSQSJ();
                }
            }

            //引用上月数据
            if ((int)sheetView.Tag == 132)
            {
                // Any exception in this block is logged and swallowed. Cells filled before the
                // failure stay filled, and the method returns normally.
                try
                {
                    string Sqlwhere = GetSqL();
                    // Only the current period is searched here, with no fallback to the previous
                    // one.
                    OD_BB_BSY m_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 132, Sqlwhere);
                    // The header cells are written whether or not a record exists. Cell [1,10]
                    // gets the text from GetSpanString.
                    sheetView.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH.ToString());
                    sheetView.Cells[1, 10].Text = GetSpanString();
                    sheetView.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC.ToString());
                    // Without a record, formula mode is switched on, its handler is run, and no
                    // rows are loaded.
                    if (m_bsy == null)
                    {
                        tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    else if (m_bsy != null)
                    {
                        // When SFGSJY is 1 the handler is also called directly; otherwise only the
                        // check state is set.
                        if (m_bsy.SFGSJY == 1)
                        {
                            tsbFormula.Checked = true;
                            this.tsbFormula_CheckedChanged(null, null);
                        }
                        else
                        {
                            tsbFormula.Checked = true;
                        }

                        // Detail rows are keyed by the record's BXH.
                        List<OD_ZZ_XGM_DQDEZXSBB> Item_List1 = BLLInstance.CreateOD_ZZ_XGM_DQDEZXSBB().GetModelList("BXH = " + m_bsy.BXH);
                        // Any cell edit in progress is ended before the row count is read and rows
                        // are removed.
                        fpSpread1.StopCellEditing();
                        int nowrow = fpSpread1.ActiveSheet.RowCount;
                        // Rows are removed one at a time at the second-to-last position, which
                        // keeps the last row and brings the sheet down to six rows. For example, a
                        // nine-row sheet loses three rows.
                        if (sheetView.RowCount > 6)
                        {
                            for (int i = 0; i < (nowrow - 6); i++)
                            {
                                sheetView.RemoveRows(sheetView.RowCount - 2, 1);
                            }
                        }
                        if (Item_List1.Count > 0)
                        {
                            // Elements with ZSXM "10101" are dropped before rows are counted, so
                            // they get no row.
                            Item_List1 = Item_List1.FindAll(o => o.ZSXM != "10101");
                            // One data row is taken as already present, so Count - 1 lines are
                            // added. An empty filtered list adds none, and the fill loop does not
                            // run.
                            for (int i = 0; i < Item_List1.Count - 1; i++)
                            {
                                this.tsbAddLine_OD_ZZ_XGM_DQDEZXSBB();
                            }
                            // Element i fills row i + 4. Columns 0 and 1 show code and name from
                            // lookup tables, fall back to the raw code when the lookup gives null,
                            // and are left untouched when the code is empty.
                            for (int i = 0; i < Item_List1.Count; i++)
                            {
                                if (!string.IsNullOrEmpty(Item_List1[i].ZSXM))
                                {
                                    // The lookup takes the code with type "zsxm", and the result's
                                    // Code and Name are joined by a space.
                                    OD_BB_DM_ZS od_bb_dm_zs = BLLInstance.CreateOD_BB_DM_ZS().GetModelByDMandType(Item_List1[i].ZSXM, "zsxm");
                                    if (od_bb_dm_zs != null)
                                    {
                                        sheetView.Cells[i + 4, 0].Text = od_bb_dm_zs.Code + " " + od_bb_dm_zs.Name;
                                    }
                                    else
                                    {
                                        sheetView.Cells[i + 4, 0].Text = Item_List1[i].ZSXM;
                                    }
                                }

                                if (!string.IsNullOrEmpty(Item_List1[i].ZSPM))
                                {
                                    OD_BB_DM_Zspm od_bb_dm_spm = BLLInstance.CreateOD_BB_DM_Zspm().GetModelByDM(Item_List1[i].ZSPM);
                                    if (od_bb_dm_spm != null)
                                    {
                                        sheetView.Cells[i + 4, 1].Text = od_bb_dm_spm.ZSPMDM + " " + od_bb_dm_spm.ZSPMMC;
                                    }
                                    else
                                    {
                                        sheetView.Cells[i + 4, 1].Text = Item_List1[i].ZSPM;
                                    }
                                }
                                sheetView.Cells[i + 4, 2].Text = Item_List1[i].ZSZM;

                                // Cells holding "--" are left as they are. Most amounts here are
                                // the stored value times 3, rounded to two places with halves away
                                // from zero. For example, a JSYJ of 1234.565 gives 3703.695,
                                // stored as 3703.70.
                                if (!sheetView.Cells[i + 4, 3].Text.Contains("--"))
                                {
                                    OD_BB_DM_ZS od_bb_dm_zs = new OD_BB_DM_ZS();
                                    if (!string.IsNullOrEmpty(Item_List1[i].ZSXM))
                                    {
                                        od_bb_dm_zs = BLLInstance.CreateOD_BB_DM_ZS().GetModelByDMandType(Item_List1[i].ZSXM, "zsxm");
                                    }

                                    // The item whose name is 个人所得税 takes YSX instead of JSYJ, and
                                    // a null lookup falls to JSYJ. od_bb_dm_zs starts as a new
                                    // instance so the Name test has an object to read when ZSXM is
                                    // empty.
                                    if (od_bb_dm_zs != null && od_bb_dm_zs.Name == "个人所得税")
                                    {
                                        decimal BQYSHW0 = Math.Round(OD_DataConvert.GetDecimalFromCellText(Item_List1[i].YSX.ToString()) * (decimal)3, 2, MidpointRounding.AwayFromZero);
                                        sheetView.Cells[i + 4, 3].Text = BQYSHW0.ToString();
                                    }
                                    else
                                    {
                                        decimal BQYSHW0 = Math.Round(OD_DataConvert.GetDecimalFromCellText(Item_List1[i].JSYJ.ToString()) * (decimal)3, 2, MidpointRounding.AwayFromZero);
                                        sheetView.Cells[i + 4, 3].Text = BQYSHW0.ToString();
                                    }
                                }


                                if (!sheetView.Cells[i + 4, 4].Text.Contains("--"))
                                {
                                    decimal BQYSHW1 = Math.Round(OD_DataConvert.GetDecimalFromCellText(Item_List1[i].JSYJ.ToString()) * (decimal)3, 2, MidpointRounding.AwayFromZero);
                                    sheetView.Cells[i + 4, 4].Text = BQYSHW1.ToString();
                                }
                                if (!sheetView.Cells[i + 4, 5].Text.Contains("--"))
                                {
                                    // A SKSSQQ whose text contains "1900" is not written. Columns
                                    // 5 and 6 are overwritten later, for every row but the last,
                                    // by the period dates set after this loop.
                                    if (!Item_List1[i].SKSSQQ.ToString().Contains("1900"))
                                    {
                                        sheetView.Cells[i + 4, 5].Text = Item_List1[i].SKSSQQ.ToString();
                                    }
                                }
                                if (!sheetView.Cells[i + 4, 6].Text.Contains("--"))
                                {
                                    if (!Item_List1[i].SKSSQZ.ToString().Contains("1900"))
                                    {
                                        sheetView.Cells[i + 4, 6].Text = Item_List1[i].SKSSQZ.ToString();
                                    }
                                }

                                if (!sheetView.Cells[i + 4, 7].Text.Contains("--"))
                                {
                                    // Columns 7, 10 and 12 use the same times-3 rounding, on
                                    // HDJSYJ, HDYNSE and JMSE respectively.
                                    decimal BQYSHW1 = Math.Round(OD_DataConvert.GetDecimalFromCellText(Item_List1[i].HDJSYJ.ToString()) * (decimal)3, 2, MidpointRounding.AwayFromZero);
                                    sheetView.Cells[i + 4, 7].Text = BQYSHW1.ToString();
                                }
                                if (!sheetView.Cells[i + 4, 8].Text.Contains("--"))
                                {
                                    sheetView.Cells[i + 4, 8].Text = Item_List1[i].SLZSL.ToString();
                                }
                                if (!sheetView.Cells[i + 4, 9].Text.Contains("--"))
                                {
                                    // Column 9 reads back the column 7 and column 8 text just
                                    // written, so those writes must come first. For example, 3000
                                    // and 0.03 give 90.00.
                                    decimal jsyj = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 4, 7].Text);
                                    decimal slzsl = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 4, 8].Text);
                                    decimal BQYSHW1 = Math.Round(jsyj * slzsl, 2, MidpointRounding.AwayFromZero);

                                    OD_BB_DM_ZS od_bb_dm_zs = new OD_BB_DM_ZS();
                                    if (!string.IsNullOrEmpty(Item_List1[i].ZSXM))
                                    {
                                        od_bb_dm_zs = BLLInstance.CreateOD_BB_DM_ZS().GetModelByDMandType(Item_List1[i].ZSXM, "zsxm");
                                    }

                                    // For the 个人所得税 item, the product is replaced by BQYNSE times
                                    // 3, rounded the same way.
                                    if (od_bb_dm_zs != null && od_bb_dm_zs.Name == "个人所得税")
                                    {
                                        decimal ynse = Math.Round(OD_DataConvert.GetDecimalFromCellText(Item_List1[i].BQYNSE.ToString()) * (decimal)3, 2, MidpointRounding.AwayFromZero);
                                        sheetView.Cells[i + 4, 9].Text = ynse.ToString();
                                    }
                                    else
                                    {
                                        sheetView.Cells[i + 4, 9].Text = BQYSHW1.ToString();
                                    }
                                }
                                if (!sheetView.Cells[i + 4, 10].Text.Contains("--"))
                                {
                                    decimal BQYSHW1 = Math.Round(OD_DataConvert.GetDecimalFromCellText(Item_List1[i].HDYNSE.ToString()) * (decimal)3, 2, MidpointRounding.AwayFromZero);
                                    sheetView.Cells[i + 4, 10].Text = BQYSHW1.ToString();
                                }
                                // Columns 11 and 13 are written without the "--" check.
                                sheetView.Cells[i + 4, 11].Text = Item_List1[i].JMXZ;
                                if (!sheetView.Cells[i + 4, 12].Text.Contains("--"))
                                {
                                    decimal BQYSHW1 = Math.Round(OD_DataConvert.GetDecimalFromCellText(Item_List1[i].JMSE.ToString()) * (decimal)3, 2, MidpointRounding.AwayFromZero);
                                    sheetView.Cells[i + 4, 12].Text = BQYSHW1.ToString();
                                }
                                sheetView.Cells[i + 4, 13].Text = Item_List1[i].BY2.ToString();
                                // Columns 14 to 18 copy BY3, BY4, BQYJSE, BQYBTSE and BY1
                                // unchanged whenever the cell has no "--".
                                if (!sheetView.Cells[i + 4, 14].Text.Contains("--"))
                                {
                                    sheetView.Cells[i + 4, 14].Text = Item_List1[i].BY3.ToString();
                                }
                                if (!sheetView.Cells[i + 4, 15].Text.Contains("--"))
                                {
                                    sheetView.Cells[i + 4, 15].Text = Item_List1[i].BY4.ToString();
                                }
                                if (!sheetView.Cells[i + 4, 16].Text.Contains("--"))
                                {
                                    sheetView.Cells[i + 4, 16].Text = Item_List1[i].BQYJSE.ToString();
                                }
                                if (!sheetView.Cells[i + 4, 17].Text.Contains("--"))
                                {
                                    sheetView.Cells[i + 4, 17].Text = Item_List1[i].BQYBTSE.ToString();
                                }
                                if (!sheetView.Cells[i + 4, 18].Text.Contains("--"))
                                {
                                    sheetView.Cells[i + 4, 18].Text = Item_List1[i].BY1.ToString();
                                }
                            }
                        }

                        string date1 = "";
                        string date2 = "";
                        // Type 20 uses the month's bounds and type 30 the quarter's. Any other
                        // type leaves both strings empty and passes them to
                        // GetDatetimeFromCellText2 as they are.
                        if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)        //不同纳税人类型的不同起止时间
                        {
                            date1 = OD_SB_Date.MonthStartString;
                            date2 = OD_SB_Date.MonthEndString;
                        }
                        if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                        {
                            date1 = OD_SB_Date.SeasonStartString;
                            date2 = OD_SB_Date.SeasonEndString;
                        }
                        // Rows 4 to RowCount - 2 are every row but the last, including rows the
                        // loop above did not fill. These Value writes replace any SKSSQQ and
                        // SKSSQZ text set earlier.
                        for (int i = 4; i <= sheetView.RowCount - 2; i++)
                        {
                            sheetView.Cells[i, 5].Value = OD_DataConvert.GetDatetimeFromCellText2(date1);
                            sheetView.Cells[i, 6].Value = OD_DataConvert.GetDatetimeFromCellText2(date2);

                        }
                        // Runs only when a record was found, after all cells are set, with row 7
                        // and column 4.
                        this.changeEventTrigger(7, 4);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex);

                }

            }


        }
        #endregion
    }
}
