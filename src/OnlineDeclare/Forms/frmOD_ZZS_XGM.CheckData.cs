/*
 * Validates one sheet of the small-scale VAT declaration before it is saved, picking a rule set by
 * the sheet's Tag and reading the cell texts through OD_DataConvert.GetDecimalFromCellText. Each
 * failed rule shows a MessageEx warning or info box and returns false at once, so only the first
 * problem found is reported. On the main sheet, the arithmetic checks between lines run only when
 * tsbFormula is checked, and the sales-threshold checks run according to
 * PublicInfo.Sys_Comp.ZZ_XGMLX. One threshold branch writes zeros into the sheet and calls
 * FollowClearedExemptSales before it fails. The other sheets check fixed cells, with row bounds
 * from GetJmmxbRg2RowStart and checks delegated to FP_Str_Check, Fb6CheckTableIfNull and SFCF.
 */
using System;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.TaxService.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_XGM : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// Returns true when sv passes every rule for its Tag, and also when the Tag is null or
        /// matches none of the handled values. Several rules ask the user a question, and one rule
        /// changes cells before it returns false, so a call can have side effects even when it
        /// fails.
        /// </summary>
        private bool Check_Data(FarPoint.Win.Spread.SheetView sv)
        {
            // Ends any cell edit still in progress before the cells are read, so a value the user
            // is still typing is part of what gets checked.
            fpSpread1.StopCellEditing();
            #region 检查逻辑

            if (sv.Tag != null && sv.Tag.ToString() == "120")//增值税及附加税费申报表(小规模纳税人适用)
            {
                //主表栏次赋值
                decimal zbrow1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 4].Text.Trim());
                decimal zbrow2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 4].Text.Trim());
                // The two values that are fixed at zero here and in the column 5 set drop out of
                // every derived sum below.
                decimal zbrow3 = 0;
                decimal zbrow4 = 0;
                decimal zbrow5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, 4].Text.Trim());
                decimal zbrow7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 4].Text.Trim());
                decimal zbrow8 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 4].Text.Trim());
                decimal zbrow9 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 4].Text.Trim());
                decimal zbrow11 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 4].Text.Trim());
                decimal zbrow13 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, 4].Text.Trim());
                decimal zbrow14 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[21, 4].Text.Trim());
                decimal zbrow15 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[22, 4].Text.Trim());
                decimal zbrow16 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[23, 4].Text.Trim());
                decimal xza = zbrow1 - zbrow2 + zbrow5;
                // Each product is rounded to cents, with midpoints going away from zero. For
                // example, 1000.50 × 0.03 = 30.015, which rounds to 30.02.
                decimal xzb = Math.Round(zbrow2 * 0.03M, 2, MidpointRounding.AwayFromZero) + Math.Round(zbrow4 * 0.05M, 2, MidpointRounding.AwayFromZero);
                decimal xzd = zbrow3 - zbrow4;
                decimal xzi = zbrow8 + zbrow9;
                decimal xzm = zbrow1 + zbrow5 + zbrow11;
                decimal xzn = zbrow1 + zbrow5 + zbrow7 + zbrow11;
                decimal xzo = zbrow1 - zbrow2 + zbrow3 - zbrow4 + zbrow5;
                decimal xzp = zbrow1 + zbrow3 + zbrow5 + zbrow7 + zbrow11;
                //本月数 列5
                decimal bzrow1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 5].Text.Trim());
                decimal bzrow2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 5].Text.Trim());
                decimal bzrow3 = 0;
                decimal bzrow4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 5].Text.Trim());
                decimal bzrow5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 5].Text.Trim());
                decimal bzrow6 = 0;
                decimal bzrow7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 5].Text.Trim());
                decimal bzrow8 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 5].Text.Trim());
                decimal bzrow9 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 5].Text.Trim());
                decimal bzrow11 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 5].Text.Trim());
                decimal bzrow13 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, 5].Text.Trim());
                decimal bzrow14 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[21, 5].Text.Trim());
                decimal bzrow15 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[22, 5].Text.Trim());
                decimal bzrow16 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[23, 5].Text.Trim());
                decimal bxza = bzrow1 - bzrow2 + bzrow6;
                decimal bxzb = Math.Round(bzrow2 * 0.03M, 2, MidpointRounding.AwayFromZero) + Math.Round(bzrow5 * 0.05M, 2, MidpointRounding.AwayFromZero);
                decimal bxzd = bzrow4 - bzrow5;
                decimal bxzi = bzrow9 + bzrow8;
                decimal bxzm = bzrow1 + bzrow4 + bzrow11;
                decimal bxzn = bzrow1 + bzrow4 + bzrow7 + bzrow11;
                decimal bxzo = bzrow1 - bzrow2 + bzrow4 - bzrow5 + bzrow6;
                decimal bxzp = bzrow1 + bzrow4 + bzrow6 + bzrow7 + bzrow11;

                // The prompts below send the user to row 3, column 5 at the top of the sheet to
                // enter the period's sales of real estate. This value is subtracted from the sales
                // total before it is compared with the threshold again.
                decimal bxx = OD_DataConvert.GetDecimalFromCellText(sv.Cells[3, 5].Text.Trim());
                // The line-to-line arithmetic rules apply only when tsbFormula is checked. The
                // exempt-line and threshold rules after this block always run.
                if (tsbFormula.Checked)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        // Only i = 0 and i = 2 are tested, so only columns 4 and 6 are compared
                        // for this rule and the next.
                        if (i != 1 && i != 3)
                        {
                            decimal col1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, i + 4].Text);
                            decimal col2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, i + 4].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, i + 4].Text);
                            if (col1 < col2)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第1行≥第2行+第3行");
                                return false;
                            }
                        }
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        if (i != 1 && i != 3)
                        {
                            decimal col1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, i + 4].Text);
                            decimal col2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, i + 4].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, i + 4].Text);
                            if (col1 < col2)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第4行≥第5行+第6行");
                                return false;
                            }
                        }

                    }
                    for (int i = 0; i < 4; i++)
                    {
                        decimal col1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, i + 4].Text);
                        decimal col2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, i + 4].Text);
                        if (col1 < col2)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第7行≥第8行");
                            return false;
                        }
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        decimal col1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, i + 4].Text);
                        decimal col2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, i + 4].Text) +
                                       OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, i + 4].Text) +
                                       OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, i + 4].Text);
                        // This is an exact decimal comparison, so a difference of 0.01 already
                        // fails.
                        if (col1 != col2)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第9行=第10行+第11+第12行");
                            return false;
                        }
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        decimal col1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, i + 4].Text);
                        decimal col2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, i + 4].Text);
                        if (col1 < col2)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第13行≥第14行");
                            return false;
                        }
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        decimal col1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[21, i + 4].Text);
                        decimal col2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[22, i + 4].Text);
                        decimal col3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[23, i + 4].Text);
                        if (col1 + col2 < col3)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第16行+第17行≥第18行");
                            return false;
                        }
                    }
                    for (int i = 0; i < 2; i++)
                    {
                        decimal col4 = 0.00M;
                        if (sv.Cells[27, i + 4].Value != null)
                            col4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, i + 4].Value.ToString());
                        decimal col1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[21, i + 4].Text) - OD_DataConvert.GetDecimalFromCellText(sv.Cells[23, i + 4].Text);
                        decimal col2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[22, i + 4].Text) - OD_DataConvert.GetDecimalFromCellText(sv.Cells[23, i + 4].Text);
                        if (col1 > 0 && col2 > 0 && col4 != col1 && col4 != col2)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第22行=第16行-第18行或第17行-第18行");
                            return false;
                        }
                    }
                    for (int i = 0; i < 2; i++)
                    {
                        decimal col1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[29, i + 4].Text);
                        decimal col2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, i + 4].Text) -
                                       OD_DataConvert.GetDecimalFromCellText(sv.Cells[28, i + 4].Text);
                        if (col2 >= 0 && col1 != col2)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第24行=第22行-第23行");
                            return false;
                        }
                    }
                    for (int i = 0; i < 2; i++)
                    {
                        decimal col1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, i + 4].Text);
                        decimal col2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[25, i + 4].Text);
                        decimal col3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, i + 4].Text);
                        decimal col4 = col2 + col3;
                        if (col1 < col4)
                        {
                            if (i == 0)
                            {
                                MessageEx.ShowWarnMsg("主表第19行第1列必须大于等于第20行第1列加第21行第1列");
                            }
                            else
                            {
                                MessageEx.ShowWarnMsg("主表第19行第2列必须大于等于第20行第2列加第21行第2列");
                            }
                            return false;
                        }
                    }
                }

                for (int i = 4; i < 6; i++)
                {
                    decimal col1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, i].Text);
                    decimal col2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, i].Text);
                    if (col1 != 0 && col2 != 0)
                    {
                        MessageEx.ShowWarnMsg("小规模增值税 主表第10行与第11行 只允许填写其中的1行");
                        return false;
                    }
                }

                // This is the monthly filing block. Its threshold is 100000 on the combined total
                // xzp + bxzp. The quarterly block below repeats the same rules with 300000.
                if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20) //增值税小规模月报
                {
                    if (xzp + bxzp <= 100000 && xzo + bxzo > 0)
                    {
                        MessageEx.ShowWarnMsg("本期销售额未达起征点，请将本期应征增值税销售额（不包括开具或代开专用发票销售额）对应填写在本表第10行（企业填写）或第11行（个体工商户和其他个人填写）中；适用增值税差额征收政策的纳税人填写差额后的销售额，差额部分填写在附列资料对应栏次中。");
                        return false;
                    }

                    if (xzp + bxzp > 100000 && zbrow8 == 0 && zbrow9 == 0 && bzrow8 == 0 && bzrow9 == 0 && bxx <= 0)
                    {
                        // Answering OK stops the save and points the user to the real-estate sales
                        // cell at the top of the sheet. Any other answer only shows a note, and
                        // the checks continue.
                        if (MessageEx.ShowAskMsg("按照现行政策规定！小规模纳税人发生增值税应税销售行为，合计月销售额超过10万元（按季30万元），但扣除本期发生的销售不动产的销售额后，未超过10万元（按季30万元）的，销售货物、劳务、服务、无形资产的月销售额可以免征增值税。如果存在销售额，您本期是否确定发生销售不动产的销售额？") == DialogResult.OK)
                        {
                            if (bxx <= 0)
                            {
                                MessageEx.ShowInfoMsg("为帮助您判断是否可以享受免征增值税政策，请准确录入本期销售不动产的销售额,请到表样最上面填写“本期销售不动产的销售额”！");
                                return false;
                            }
                        }
                        else
                        {
                            MessageEx.ShowInfoMsg("本期销售额已达起征点，请继续申报！");
                        }
                    }

                    // Real-estate sales are entered, so they are subtracted from the total and
                    // compared with the threshold again. Example: 120000 − 30000 = 90000, which is
                    // at or below 100000, so the two branches for falling below the threshold
                    // apply.
                    if (xzp + bxzp > 100000 && zbrow8 == 0 && zbrow9 == 0 && bzrow8 == 0 && bzrow9 == 0 && bxx > 0)
                    {
                        // When the total is still above the threshold after the subtraction, this
                        // is only a note, and the checks go on.
                        if (xzp + bxzp - bxx > 100000)
                        {
                            MessageEx.ShowInfoMsg("本期销售额已达起征点，请继续申报！");
                        }
                        if (xzp + bxzp - bxx <= 100000 && (xza + bxza > 0 || xzd + bxzd > 0) && xzd + bxzd != bxx)
                        {
                            MessageEx.ShowWarnMsg("剔除不动产销售额后，本期销售额未达起征点，请将除不动产销售额之外的本期应征增值税销售额（不含开具及代开专用发票销售额）对应填写对应填写在本表第10行（企业填写）或第11行（个体工商户和其他个人填写）中；适用增值税差额征收政策的纳税人填写差额后的销售额，差额部分填写在附列资料对应栏次中！");
                            return false;
                        }
                        // In the remaining case, the same situation only produces a warning, and
                        // the checks continue.
                        if (xzp + bxzp - bxx <= 100000 && (xza + bxza <= 0 || xzd + bxzd <= 0) && xzd + bxzd != bxx)
                        {
                            MessageEx.ShowWarnMsg("剔除不动产销售额后，本期销售额未达起征点，请继续申报！");
                        }
                    }

                    if (xzp + bxzp > 100000 && xzi + bxzi > 0 && bxx <= 0)
                    {
                        if (MessageEx.ShowAskMsg("按照现行政策规定，小规模纳税人发生增值税应税销售行为，合计月销售额超过10万元（按季30万元），但扣除本期发生的销售不动产销售额后，未超过10万元（按季30万元）的，销售货物、劳务、服务、无形资产的月销售额可以免征增值税。您本期是否发生销售不动产的销售额？") == DialogResult.OK)
                        {
                            if (bxx <= 0)
                            {
                                MessageEx.ShowInfoMsg("为帮助您判断是否可以享受免征增值税政策，请准确录入本期销售不动产的销售额,请到表样最上面填写“本期销售不动产的销售额”");
                                return false;
                            }
                        }
                        else
                        {
                            MessageEx.ShowInfoMsg("本期销售额已达起征点，第10栏“小微企业免税销售额”第11栏“未达起征点销售额”不应有数。");
                            for (int i = 4; i <= 7; i++)
                            {
                                sv.Cells[15, i].Text = "0.00";
                                sv.Cells[16, i].Text = "0.00";
                            }
                            // the lines computed from the cleared ones follow, as after the tip's clearing
                            fpSpread1.ActiveSheet = sv;
                            // The active sheet is switched to sv just before this call. The method
                            // still returns false, so the save stops and the user sees the cleared
                            // values.
                            FollowClearedExemptSales();
                            return false;
                        }
                    }

                    // Same as above, but with real-estate sales entered, so the threshold is
                    // tested on the total minus bxx.
                    if (xzp + bxzp > 100000 && xzi + bxzi > 0 && bxx > 0)
                    {
                        if (xzp + bxzp - bxx > 100000)
                        {
                            int i_notzero_num = 0;
                            for (int i = 15; i <= 16; i++)
                            {
                                for (int j = 4; j <= 5; j++)
                                {
                                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, j].Text) != 0)
                                    {
                                        i_notzero_num++;
                                    }
                                }
                            }
                            if (i_notzero_num != 0)
                            {
                                MessageEx.ShowWarnMsg("本期销售额已达起征点，第10栏“小微企业免税销售额”第11栏“未达起征点销售额”不应有数。");
                                return false;
                            }
                        }
                        // These are the same two below-threshold branches as in the block without
                        // exempt lines: one stops the save, the other only warns.
                        if (xzp + bxzp - bxx <= 100000 && (xza + bxza > 0 || xzd + bxzd > 0) && xzd + bxzd != bxx)
                        {
                            MessageEx.ShowWarnMsg("剔除不动产销售额后，本期销售额未达起征点，请将除不动产销售额之外的本期应征增值税销售额（不含开具及代开专用发票销售额）对应填写对应填写在本表第10行（企业填写）或第11行（个体工商户和其他个人填写）中；适用增值税差额征收政策的纳税人填写差额后的销售额，差额部分填写在附列资料对应栏次中。");
                            return false;
                        }
                        if (xzp + bxzp - bxx <= 100000 && (xza + bxza <= 0 || xzd + bxzd <= 0) && xzd + bxzd != bxx)
                        {
                            MessageEx.ShowWarnMsg("剔除不动产销售额后，本期销售额未达起征点，请继续申报");
                        }
                    }

                    if (zbrow2 == 0 && zbrow4 == 0 && bzrow2 == 0 && bzrow5 == 0 && xzp + bxzp <= 100000)
                    {
                        if (zbrow14 + bzrow14 != 0)
                        {
                            MessageEx.ShowWarnMsg("第2行、第5行本期数均为零，且第1行+第4行+第7行+第9行+第13行≤起征点时，本期应纳税额16行应当为零");
                            return false;
                        }
                    }
                    if (zbrow2 + zbrow4 + bzrow2 + bzrow5 > 0 && xzp + bxzp <= 100000)
                    {
                        if (zbrow14 + bzrow14 > xzb + bxzb)
                        {
                            MessageEx.ShowWarnMsg("当第2行+第5行>0，且第1行+第4行+第7行+第9行+第13行≤起征点时，本期应纳税额16行≤第2行×0.03+第5行×0.05");
                            return false;
                        }
                    }
                }

                // This is the quarterly filing block. It applies the monthly rules again in the
                // same order and with the same messages, using 300000 as the threshold.
                if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30) //增值税小规模季报
                {
                    if (xzp + bxzp <= 300000 && xzo + bxzo > 0)
                    {
                        MessageEx.ShowWarnMsg("本期销售额未达起征点，请将本期应征增值税销售额（不包括开具或代开专用发票销售额）对应填写在本表第10行（企业填写）或第11行（个体工商户和其他个人填写）中；适用增值税差额征收政策的纳税人填写差额后的销售额，差额部分填写在附列资料对应栏次中。");
                        return false;
                    }

                    if (xzp + bxzp > 300000 && zbrow8 == 0 && zbrow9 == 0 && bzrow8 == 0 && bzrow9 == 0 && bxx <= 0)
                    {
                        if (MessageEx.ShowAskMsg("按照现行政策规定！小规模纳税人发生增值税应税销售行为，合计月销售额超过10万元（按季30万元），但扣除本期发生的销售不动产的销售额后，未超过10万元（按季30万元）的，销售货物、劳务、服务、无形资产的月销售额可以免征增值税。如果存在销售额，您本期是否确定发生销售不动产的销售额？") == DialogResult.OK)
                        {
                            if (bxx <= 0)
                            {
                                MessageEx.ShowInfoMsg("为帮助您判断是否可以享受免征增值税政策，请准确录入本期销售不动产的销售额,请到表样最上面填写“本期销售不动产的销售额”！");
                                return false;
                            }
                        }
                        else
                        {
                            MessageEx.ShowInfoMsg("本期销售额已达起征点，请继续申报！");
                        }
                    }

                    // The total minus real-estate sales is compared with 300000. Example: 350000 −
                    // 80000 = 270000, which falls in the branches for being below the threshold.
                    if (xzp + bxzp > 300000 && zbrow8 == 0 && zbrow9 == 0 && bzrow8 == 0 && bzrow9 == 0 && bxx > 0)
                    {
                        if (xzp + bxzp - bxx > 300000)
                        {
                            MessageEx.ShowInfoMsg("本期销售额已达起征点，请继续申报！");
                        }
                        if (xzp + bxzp - bxx <= 300000 && (xza + bxza > 0 || xzd + bxzd > 0) && xzd + bxzd != bxx)
                        {
                            MessageEx.ShowWarnMsg("剔除不动产销售额后，本期销售额未达起征点，请将除不动产销售额之外的本期应征增值税销售额（不含开具及代开专用发票销售额）对应填写对应填写在本表第10行（企业填写）或第11行（个体工商户和其他个人填写）中；适用增值税差额征收政策的纳税人填写差额后的销售额，差额部分填写在附列资料对应栏次中！");
                            return false;
                        }
                        if (xzp + bxzp - bxx <= 300000 && (xza + bxza <= 0 || xzd + bxzd <= 0) && xzd + bxzd != bxx)
                        {
                            MessageEx.ShowWarnMsg("剔除不动产销售额后，本期销售额未达起征点，请继续申报！");
                        }
                    }

                    if (xzp + bxzp > 300000 && xzi + bxzi > 0 && bxx <= 0)
                    {
                        if (MessageEx.ShowAskMsg("按照现行政策规定，小规模纳税人发生增值税应税销售行为，合计月销售额超过10万元（按季30万元），但扣除本期发生的销售不动产销售额后，未超过10万元（按季30万元）的，销售货物、劳务、服务、无形资产的月销售额可以免征增值税。您本期是否发生销售不动产的销售额？") == DialogResult.OK)
                        {
                            if (bxx <= 0)
                            {
                                MessageEx.ShowInfoMsg("为帮助您判断是否可以享受免征增值税政策，请准确录入本期销售不动产的销售额,请到表样最上面填写“本期销售不动产的销售额”");
                                return false;
                            }
                        }
                        else
                        {
                            MessageEx.ShowInfoMsg("本期销售额已达起征点，第10栏“小微企业免税销售额”第11栏“未达起征点销售额”不应有数。");
                            for (int i = 4; i <= 7; i++)
                            {
                                sv.Cells[15, i].Text = "0.00";
                                sv.Cells[16, i].Text = "0.00";
                            }
                            // the lines computed from the cleared ones follow, as after the tip's clearing
                            fpSpread1.ActiveSheet = sv;
                            FollowClearedExemptSales();
                            return false;
                        }
                    }

                    if (xzp + bxzp > 300000 && xzi + bxzi > 0 && bxx > 0)
                    {
                        if (xzp + bxzp - bxx > 300000)
                        {
                            int i_notzero_num = 0;
                            for (int i = 15; i <= 16; i++)
                            {
                                for (int j = 4; j <= 5; j++)
                                {
                                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, j].Text) != 0)
                                    {
                                        i_notzero_num++;
                                    }
                                }
                            }
                            if (i_notzero_num != 0)
                            {
                                MessageEx.ShowWarnMsg("本期销售额已达起征点，第10栏“小微企业免税销售额”第11栏“未达起征点销售额”不应有数。");
                                return false;
                            }
                        }
                        if (xzp + bxzp - bxx <= 300000 && (xza + bxza > 0 || xzd + bxzd > 0) && xzd + bxzd != bxx)
                        {
                            MessageEx.ShowWarnMsg("剔除不动产销售额后，本期销售额未达起征点，请将除不动产销售额之外的本期应征增值税销售额（不含开具及代开专用发票销售额）对应填写对应填写在本表第10行（企业填写）或第11行（个体工商户和其他个人填写）中；适用增值税差额征收政策的纳税人填写差额后的销售额，差额部分填写在附列资料对应栏次中。");
                            return false;
                        }
                        if (xzp + bxzp - bxx <= 300000 && (xza + bxza <= 0 || xzd + bxzd <= 0) && xzd + bxzd != bxx)
                        {
                            MessageEx.ShowWarnMsg("剔除不动产销售额后，本期销售额未达起征点，请继续申报");
                        }
                    }

                    if (zbrow2 == 0 && zbrow4 == 0 && bzrow2 == 0 && bzrow5 == 0 && xzp + bxzp <= 300000)
                    {
                        if (zbrow14 + bzrow14 != 0)
                        {
                            MessageEx.ShowWarnMsg("第2行、第5行本期数均为零，且第1行+第4行+第7行+第9行+第13行≤起征点时，本期应纳税额16行应当为零");
                            return false;
                        }
                    }
                    if (zbrow2 + zbrow4 + bzrow2 + bzrow5 > 0 && xzp + bxzp <= 300000)
                    {
                        if (zbrow14 + bzrow14 > xzb + bxzb)
                        {
                            MessageEx.ShowWarnMsg("当第2行+第5行>0，且第1行+第4行+第7行+第9行+第13行≤起征点时，本期应纳税额16行≤第2行×0.03+第5行×0.05");
                            return false;
                        }
                    }
                }
            }


            // On this surcharge sheet, rows 6 and 7 must not have a column 5 value greater than
            // their column 4 value. The message reports the row as 1 or 2.
            if (sv.Tag != null && sv.Tag.ToString() == "122")//增值税及附加税费申报表(小规模纳税人适用)‐附加税费情况表
            {
                // i runs from 1 to 2 and addresses rows i + 5, so the row number in the message
                // counts from the top of these two rows.
                for (int i = 1; i <= 2; i++)
                {
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 5].Text) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n" + i.ToString() + "行5列数据填写有误，不能保存");
                        return false;
                    }
                }
            }

            // Each rule applies only when its cell can take focus. Cells that cannot be focused
            // skip the comparison entirely.
            if (sv.Tag != null && sv.Tag.ToString() == "121")//小规模附表
            {
                // Row 6: column 2 must be at most column 0 + column 1. The empty if branch is the
                // passing case.
                if (sv.Cells[6, 2].CanFocus)
                {
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 2].Text) <= OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 0].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 1].Text))
                    {
                    }
                    else
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n第三项数据应小于等于第一项与第二项之和");
                        return false;
                    }
                }
                // Row 6, column 2 must also be at most row 10, column 0.
                if (sv.Cells[10, 0].CanFocus)
                {
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 2].Text) <= OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 0].Text))
                    {
                    }
                    else
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n第五项数据应大于等于第三项数据");
                        return false;
                    }
                }
            }

            // This sheet returns true as soon as its checks pass, so control never reaches the
            // final return.
            if (sv.Tag != null && sv.Tag.ToString() == "124")//小规模减免明细
            {
                // The identifier, code, number and voucher-type checks run only when
                // Fb6CheckTableIfNull returns false.
                if (!Fb6CheckTableIfNull())
                {
                    // Each FP_Str_Check call gets the sheet, start row 4, a column (0 for the
                    // taxpayer ID, 3 for the invoice code, 4 for the invoice number) and RowCount
                    // − 5. A false result fails with a message that states the expected length.
                    if (!FP_Str_Check.IsFitRule(sv, 4, 0, sv.RowCount - 5))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n纳税人识别号有不符合验证规则的。纳税人识别号为15、18或20位");
                        return false;
                    }
                    if (!FP_Str_Check.IsFitFPDM(sv, 4, 3, sv.RowCount - 5))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n发票代码有不符合验证规则的。发票代码为1至20位");
                        return false;
                    }
                    if (!FP_Str_Check.IsFitFPHM(sv, 4, 4, sv.RowCount - 5))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n发票号码有不符合验证规则的。发票号码为1至20位");
                        return false;
                    }
                    // Every row from 4 up to the second-to-last row needs a voucher type in column
                    // 2. The first empty one becomes the active cell so the user lands on it.
                    for (int i = 4; i < sv.Rows.Count - 1; i++)
                    {
                        string pzzl = sv.Cells[i, 2].Text.Trim();
                        if (pzzl == string.Empty)
                        {
                            MessageEx.ShowInfoMsg("请选择“凭证种类”");
                            sv.SetActiveCell(i, 2);
                            return false;
                        }
                    }
                }


                return true;
            }
            // On this sheet, rows 6 to rg2Row − 1 form the reduction section, with row 6 as its
            // total row. The exemption section has its total at rg2Row + 3 and its items from
            // rg2Row + 4 to the end of the sheet.
            if (sv.Tag != null && sv.Tag.ToString() == "123")//小规模JMMX
            {
                // rg2Row marks where the exemption section begins. Every range below depends on
                // it.
                int rg2Row = GetJmmxbRg2RowStart(sv);
                //增值税小规模减免明细表1—3行，申报时有数据，必须填写申报性质
                if ((rg2Row == 8) && (sv.Rows.Count - rg2Row == 7))
                {
                    // This applies when rg2Row is 8 and the sheet has 15 rows, so each section has
                    // exactly one item row: row 7 for reductions and row 14 for exemptions.
                    string rg7Sbxzdm = sv.Cells[7, 0].Text.Trim();
                    string rg14Sbxzdm = sv.Cells[14, 0].Text.Trim();

                    // An empty code in column 0 is allowed only while every value from column 3
                    // onward in that row is zero.
                    if (string.IsNullOrEmpty(rg7Sbxzdm))
                    {
                        for (int col = 3; col < sv.Columns.Count; col++)
                        {
                            decimal val = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, col].Text);
                            if (val != 0.00M)
                            {
                                MessageEx.ShowWarnMsg("增值税小规模减免明细表当减税或免税性质代码只有一行,且数据不为0时必须选择减税或免税性质代码\r\n有多行时，必须每行都填写减税或免税性质代码");
                                return false;
                            }
                        }
                    }
                    if (string.IsNullOrEmpty(rg14Sbxzdm))
                    {
                        for (int col = 3; col < sv.Columns.Count; col++)
                        {
                            decimal val = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, col].Text);
                            if (val != 0.00M)
                            {
                                MessageEx.ShowWarnMsg("增值税小规模减免明细表当减税或免税性质代码只有一行,且数据不为0时必须选择减税或免税性质代码\r\n有多行时，必须每行都填写减税或免税性质代码");
                                return false;
                            }
                        }
                    }
                }

                // Every reduction item row (7 to rg2Row − 1) needs a code in column 0. When there
                // is only one item row, an empty code is accepted if that row is all zeros. When
                // there are several item rows, any empty code fails.
                if ((rg2Row >= 8) || (sv.Rows.Count - rg2Row > 7))
                {
                    for (int i = 7; i < rg2Row; i++)
                    {
                        string sbxzdm = sv.Cells[i, 0].Text.Trim();
                        if (string.IsNullOrEmpty(sbxzdm))
                        {
                            if (rg2Row == 8)
                            {
                                for (int col = 3; col < sv.Columns.Count; col++)
                                {
                                    decimal val = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, col].Text);
                                    if (val != 0.00M)
                                    {
                                        MessageEx.ShowWarnMsg("增值税小规模减免明细表当减税或免税性质代码只有一行,且数据不为0时必须选择减税或免税性质代码\r\n有多行时，必须每行都填写减税或免税性质代码");
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                MessageEx.ShowWarnMsg("增值税小规模减免明细表当减税或免税性质代码只有一行,且数据不为0时必须选择减税或免税性质代码\r\n有多行时，必须每行都填写减税或免税性质代码");
                                return false;
                            }
                        }
                    }
                    // The same rule applies to the exemption item rows from rg2Row + 6 to the end.
                    // For a single item row, the last row of the sheet is the one that must be all
                    // zeros.
                    for (int i = rg2Row + 6; i < sv.Rows.Count; i++)
                    {
                        string sbxzdm = sv.Cells[i, 0].Text.Trim();
                        if (string.IsNullOrEmpty(sbxzdm))
                        {
                            if (sv.RowCount - rg2Row == 7)
                            {
                                for (int col = 3; col < sv.Columns.Count; col++)
                                {
                                    decimal val = OD_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 1, col].Text);
                                    if (val != 0.00M)
                                    {
                                        MessageEx.ShowWarnMsg("增值税小规模减免明细表当减税或免税性质代码只有一行,且数据不为0时必须选择减税或免税性质代码\r\n有多行时，必须每行都填写减税或免税性质代码");
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                MessageEx.ShowWarnMsg("增值税小规模减免明细表当减税或免税性质代码只有一行,且数据不为0时必须选择减税或免税性质代码\r\n有多行时，必须每行都填写减税或免税性质代码");
                                return false;
                            }
                        }
                    }
                }

                /* 增值税小规模减免明细表减税项目校验
                 * 6列，本期实际抵减税额 小于等于本期应抵减税额
                 * 5列，本期应抵减税额 =  4列，期初余额  + 3列，本期发生额
                 * 7列，期末余额 = 5列，本期应抵减税额   -   6列，本期实际抵减税额。
                 */
                for (int i = 0; i < (rg2Row - 6); i++)
                {
                    // For every reduction row, including the total row 6, the amount actually
                    // deducted (column 6) cannot exceed the amount due to be deducted (column 5).
                    decimal col6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 6].Text);
                    decimal col5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 5].Text);
                    if (col6 > col5)
                    {
                        MessageEx.ShowWarnMsg("增值税小规模减免明细表减税项目第" + (i + 1) + "行本期实际抵减税额必须大于等于0，且小于等于本期应抵减税额");
                        return false;
                    }
                }

                // Column 5 must equal column 3 + column 4 exactly. Example: 100 + 50 requires 150.
                for (int i = 0; i < (rg2Row - 6); i++)
                {
                    decimal col3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 3].Text);
                    decimal col4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 4].Text);
                    decimal col5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 5].Text);
                    if (col5 != col3 + col4)
                    {
                        MessageEx.ShowWarnMsg("增值税小规模减免明细表减税项目第" + (i + 1) + "行本期应抵减税额等于期初余额+本期发生额");
                        return false;
                    }
                }

                // Column 7 must equal column 5 − column 6. Example: 150 − 120 requires 30. The
                // message numbers the rows from 1, starting at row 6.
                for (int i = 6; i < rg2Row; i++)
                {
                    decimal col5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                    decimal col6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                    decimal col7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                    if (col7 != col5 - col6)
                    {
                        MessageEx.ShowWarnMsg("增值税小规模减免明细表减税项目第" + (i - 5) + "行期末余额应等于本期应抵减税额-本期实际抵减税额");
                        return false;
                    }
                }


                /* 增值税小规模减免明细表免税项目校验
                 * 5列，扣除后免税销售额 = 3列，免征增值税项目销售额 - 4列，免税销售额扣除项目本期实际扣除金额
                 * 6列，免税销售额对应的进项税额小于等于5列，扣除后免税销售额
                 *     扣除后免税销售额大于0时，免税额必须大于0，且不超过扣除后免税销售额×征收率-免税销售额对应的进项税额
                 */
                for (int i = (rg2Row + 4); i < sv.RowCount; i++)
                {
                    // Rows whose column 4 shows "--" have no deduction column, so the subtraction
                    // rule is skipped for them.
                    if (sv.Cells[i, 4].Text == "--")
                        continue;
                    decimal col5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                    decimal col3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                    decimal col4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                    if (col5 != col3 - col4)
                    {
                        MessageEx.ShowWarnMsg("增值税小规模减免明细表免税项目第" + (i - 12) + "行扣除后免税销售额等于免征增值税项目销售额 - 免税销售额扣除项目本期实际扣除金额");
                        return false;
                    }
                }

                // From the exemption total row onward, column 6 cannot exceed column 5.
                for (int i = (rg2Row + 3); i < sv.RowCount; i++)
                {
                    decimal col6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                    decimal col5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                    if (col6 > col5)
                    {
                        MessageEx.ShowWarnMsg("增值税小规模减免明细表免税项目第" + (i - 10) + "行免税销售额对应的进项税额必须小于等于扣除后免税销售额");
                        return false;
                    }
                }

                // Only exemption rows from rg2Row + 6 are checked here. Whenever column 5 is
                // positive, column 7 must be above zero and at most the rounded 3% of column 5
                // minus column 6.
                for (int i = (rg2Row + 6); i < sv.RowCount; i++)
                {
                    decimal col5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                    decimal col6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                    decimal col7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                    // Example: column 5 = 10000 and column 6 = 100 give 300.00 − 100 = 200, so
                    // column 7 must lie in the range (0, 200].
                    decimal col53 = Math.Round(col5 * 0.03M, 2, MidpointRounding.AwayFromZero) - col6;
                    if (col5 > 0.00M && col7 <= 0.00M)
                    {
                        MessageEx.ShowWarnMsg("增值税小规模减免明细表免税项目第" + (i - 10) + "行应满足条件第3列(扣除后免税销售额)>0时，第5列应>0，请修改数据重新保存");
                        return false;
                    }
                    if (col5 > 0.00M && col7 > col53)
                    {
                        MessageEx.ShowWarnMsg("增值税小规模减免明细表免税项目第" + (i - 10) + "行应满足条件第3列(扣除后免税销售额)>0时，第5列≤第3列×征收率-第4列，请修改数据重新保存");
                        return false;
                    }
                }
                //出口免税免征增值税项目销售额必须为0
                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[rg2Row + 4, 3].Text) != 0.00M || OD_DataConvert.GetDecimalFromCellText(sv.Cells[rg2Row + 5, 3].Text) != 0.00M)
                {
                    // Rows rg2Row + 4 and rg2Row + 5 must hold zero in column 3. The message calls
                    // them the export-exemption sales.
                    MessageEx.ShowWarnMsg("增值税小规模，出口免税免征增值税项目销售额必须为0。");
                    return false;
                }


                // When SFCF returns true, validation fails without a message at this point.
                bool blnBs = SFCF(sv);
                if (blnBs == true)
                    return false;


                //增值税小规模减免明细表减税项目校验2
                //合计行应大于等于对应的分项目
                for (int i = 1; i <= 5; i++)
                {
                    // For each of columns 3 to 7, no reduction item row may exceed the total row 6
                    // in that column.
                    decimal col_hj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, i + 2].Text);
                    for (int j = 7; j < rg2Row; j++)
                    {
                        decimal col_xm = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j, i + 2].Text);
                        if (col_hj < col_xm)
                        {
                            MessageEx.ShowWarnMsg("增值税小规模减免明细表减税项目第" + i + "列合计行应大于等于对应的分项目");
                            return false;
                        }
                    }
                }
                //合计行应大于等于对应的分项目
                for (int i = 1; i <= 5; i++)
                {
                    // Each exemption item row is compared with the total at row rg2Row + 3 column
                    // by column.
                    decimal col_hj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rg2Row + 3, i + 2].Text);
                    for (int j = rg2Row + 4; j < sv.RowCount; j++)
                    {
                        // "--" cells are skipped, except in column 3 (i = 1), where they go
                        // through the converter and are compared like any other value.
                        if (sv.Cells[j, i + 2].Text == "--" && i != 1)
                            continue;
                        decimal col_xm = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j, i + 2].Text);
                        if (col_hj < col_xm)
                        {
                            MessageEx.ShowWarnMsg("增值税小规模减免明细表免税项目第" + i + "列合计行应大于等于对应的分项目");
                            return false;
                        }
                    }
                }

            }
            // Header fields of the surcharge sheet must not be empty, then each detail row is
            // checked, and finally the reduction-policy choice must be made.
            if (sv.Tag != null && sv.Tag.ToString() == "130") //增值税小规模附加税费表
            {
                // Each header test checks one fixed cell and names the missing field in its
                // message.
                if (sv.Cells[3, 6].Text == "" || sv.Cells[3, 6].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "增值税小规模附加税费表" + "第" + "4行名称不能为空，请选择名称！");
                    return false;
                }
                if (sv.Cells[3, 17].Text == "" || sv.Cells[3, 17].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "增值税小规模附加税费表" + "第" + "4行登记类别不能为空，请选择登记！");
                    return false;
                }

                if (sv.Cells[4, 18].Text == "" || sv.Cells[4, 18].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "增值税小规模附加税费表" + "第" + "5行身份证件类型不能为空，请选择身份证件类型！");
                    return false;
                }
                if (sv.Cells[4, 6].Text == "" || sv.Cells[4, 6].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "增值税小规模附加税费表" + "第" + "5行登记注册类型不能为空，请选择登记注册类型！");
                    return false;
                }


                if (sv.Cells[4, 14].Text == "" || sv.Cells[4, 14].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "增值税小规模附加税费表" + "第" + "5行所属行业不能为空，请选择所属行业！");
                    return false;
                }
                if (sv.Cells[4, 14].Text == "" || sv.Cells[4, 14].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "增值税小规模附加税费表" + "第" + "5行所属行业不能为空，请选择所属行业！");
                    return false;
                }

                if (sv.Cells[5, 6].Text == "" || sv.Cells[5, 6].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "增值税小规模附加税费表" + "第" + "6行身份证件号码不能为空，请选择身份证件号码！");
                    return false;
                }
                if (sv.Cells[5, 15].Text == "" || sv.Cells[5, 15].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "增值税小规模附加税费表" + "第" + "6行联系方式不能为空，请选择联系方式！");
                    return false;
                }
                // Detail rows run from 10 to RowCount − 7, inclusive. The message reports each row
                // as its index + 1.
                for (int i = 10; i <= sv.RowCount - 7; i++)
                {
                    // A positive reduction amount in column 18 requires a reduction code in column
                    // 15.
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text) > 0.00M)
                    {
                        if (sv.Cells[i, 15].Text == "" || sv.Cells[i, 15].Text == null)
                        {
                            MessageEx.ShowWarnMsg("增值税小规模附加税费表系统提示", "第" + (i + 1) + "行减免性质代码不能为空，请选择减免性质代码！");
                            return false;
                        }
                    }

                    // Column 20 (already paid) cannot exceed column 14 (payable). Non-empty text
                    // is read with Convert.ToDecimal, which throws FormatException when the text
                    // is not a number.
                    if (sv.Cells[i, 20].Text != "" && sv.Cells[i, 20].Text != null)
                    {
                        if (Convert.ToDecimal(sv.Cells[i, 20].Text.ToString()) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                        {
                            MessageEx.ShowWarnMsg("增值税小规模附加税费表系统提示", "第" + (i + 1) + "行本期已缴税（费）额不应大于本期应纳税（费）额");
                            return false;
                        }
                    }
                    // The reduction amount in column 18 is also capped at the payable amount in
                    // column 14.
                    if (sv.Cells[i, 18].Text != "" && sv.Cells[i, 18].Text != null)
                    {
                        if (Convert.ToDecimal(sv.Cells[i, 18].Text.ToString()) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                        {
                            MessageEx.ShowWarnMsg("增值税小规模附加税费表系统提示", "第" + (i + 1) + "减免额必须小于等于本期应纳税（费）额");
                            return false;
                        }
                    }

                }

                // The policy choice in row 14, column 9 is read from its Value. Null means nothing
                // has been chosen.
                if (sv.Cells[14, 9].Value == null)
                {
                    MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                    return false;
                }

                // The Value must parse as an int that is 0 or more. For example, "1" passes, while
                // "-1" or text that cannot be parsed shows the same "not chosen" message.
                try
                {
                    if (int.Parse(sv.Cells[14, 9].Value.ToString()) < 0)
                    {
                        MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                        return false;
                    }
                }
                catch
                {
                    MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                    return false;
                }

            }
            #endregion
            // Reached when the sheet's rules all pass, or when the Tag is null or not handled
            // above.
            return true;
        }
    }
}
