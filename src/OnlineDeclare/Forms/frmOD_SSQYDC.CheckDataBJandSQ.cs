/*
 * Checks a filled-in sheet of the tax-survey form against the answers already saved on its
 * information sheet, and decides whether the data may be saved. Check_DataBJandSQ reads the
 * sheet's integer Tag to pick a rule set: 70002 for the enterprise sheet, 70003 for the goods and
 * services sheet, and any other tag passes straight through. Both rule sets use GetSq and the
 * company's NSRSBH to load the header record with table code 70001, load that record's detail rows
 * by its BXH, and pick answers by their LC number. Each rule compares the leading code of an
 * answer with cells on the sheet. At the first failed rule the method shows a warning and returns
 * false; if no information-sheet record exists for the period, no rules run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms {
    /// <summary>
    /// 税收调查记录表
    /// </summary>
    public partial class frmOD_SSQYDC : Form, IFormState, IOD_SB_DeclareState {
        /// <summary>
        /// 上报数据的业务逻辑效验
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool Check_DataBJandSQ(SheetView sv) {
            // Ends any cell edit in progress on fpSpread1, so a value still in the editor is
            // committed before the cell Text values below are read; without this the last typed
            // value could be missed.
            fpSpread1.StopCellEditing();
            //企业表数据逻辑检查
            if((int)sv.Tag == 70002) {
                // The period from GetSq, the company's NSRSBH and table code 70001 together
                // identify the saved information-sheet header; its BXH then selects the detail
                // rows.
                string sq = this.GetSq();
                OD_BB_BSY sqbsy_model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 70001, sq);

                // The cast to object makes this a plain reference check that ignores any
                // overloaded == on OD_BB_BSY. With no header for this period, the whole enterprise
                // rule set is skipped and the method reaches return true.
                if((object)sqbsy_model != null) {
                    // Each detail row carries its line number in LC and, for most lines, its
                    // answer text in MC; the answers below are picked by that line number.
                    List<OD_SSQYDC_XXB> list = BLLFactory.BLLInstance.CreateOD_SSQYDC_XXB().GetModelList("BXH=" + sqbsy_model.BXH);
                    // Find returns the first row whose LC matches.
                    string info9 = list.Find(o => o.LC == 9).MC;//是否为法人企业
                    string info14 = list.Find(o => o.LC == 14).MC;//增值税缴纳方式代码
                    // The strA variables later hold only the leading code of each answer, not its
                    // full text.
                    string strA2 = "";
                    string info15 = list.Find(o => o.LC == 15).MC;
                    string info16 = list.Find(o => o.LC == 16).MC;//增值税出口退（免）税方式代码
                    string strA4 = "";
                    string info17 = list.Find(o => o.LC == 17).MC;
                    string info18 = list.Find(o => o.LC == 18).MC;//加工贸易业务类型代码
                    string strA6 = "";
                    string info20 = list.Find(o => o.LC == 20).MC;//消费税缴纳方式代码
                    string strA7 = "";
                    string info22 = list.Find(o => o.LC == 22).MC;//企业所得税缴纳方式代码
                    string strA8 = "";
                    string info24 = list.Find(o => o.LC == 24).MC;//房产税缴纳方式和应税房产座落地代码
                    string strA9 = "";
                    string info25 = list.Find(o => o.LC == 25).MC;//城镇土地使用税缴纳方式和应税土地座落地代码
                    string strA10 = "";
                    string info26 = list.Find(o => o.LC == 26).MC;//车船税缴纳方式代码
                    string strA11 = "";
                    string info27 = list.Find(o => o.LC == 27).MC;//土地增值税缴纳方式代码
                    string strA12 = "";
                    string info28 = list.Find(o => o.LC == 28).MC;//耕地占用税缴纳方式代码
                    string strA13 = "";
                    string info29 = list.Find(o => o.LC == 29).MC;//契税缴纳方式代码
                    string strA14 = "";
                    string info30 = list.Find(o => o.LC == 30).MC;
                    string strA15 = "";
                    string info35 = list.Find(o => o.LC == 35).PWXKZBH;//排污许可证编号
                    // These ten values come from column index 5 and are read once up front for the
                    // export-refund and income-tax rules; the other rules read their cells
                    // directly inside loops.
                    decimal l50A = OD_DataConvert.GetDecimalFromCellText(sv.Cells[50, 5].Text);
                    decimal l53A = OD_DataConvert.GetDecimalFromCellText(sv.Cells[53, 5].Text);
                    decimal l57A = OD_DataConvert.GetDecimalFromCellText(sv.Cells[57, 5].Text);
                    decimal l60A = OD_DataConvert.GetDecimalFromCellText(sv.Cells[60, 5].Text);
                    decimal l234A = OD_DataConvert.GetDecimalFromCellText(sv.Cells[234, 5].Text);
                    decimal l245A = OD_DataConvert.GetDecimalFromCellText(sv.Cells[245, 5].Text);
                    decimal l248A = OD_DataConvert.GetDecimalFromCellText(sv.Cells[248, 5].Text);
                    decimal l252A = OD_DataConvert.GetDecimalFromCellText(sv.Cells[252, 5].Text);
                    decimal l256A = OD_DataConvert.GetDecimalFromCellText(sv.Cells[256, 5].Text);
                    decimal l257A = OD_DataConvert.GetDecimalFromCellText(sv.Cells[257, 5].Text);
                    // When the legal-entity answer has the code "0", rows 255–394 must be all
                    // zero. Any other answer skips this rule.
                    if(!String.IsNullOrEmpty(info9) && info9.Split(' ')[0] == "0") {
                        // n1 counts the non-zero cells in column index 5 from index 255 through
                        // 394 inclusive; a single non-zero cell is enough to fail the rule.
                        int n1 = 0;
                        for(int i1 = 255; i1 <= 394; i1++) {
                            if(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i1, 5].Text) != new decimal(0)) {
                                n1++;
                            }
                        }
                        if(n1 != 0) {
                            MessageEx.ShowWarnMsg(
                                    "税收调查表(信息表)“是否为法人企业为0时，税收调查表（企业表）第255行至第394行必须全部为0”,保存失败");
                            // Returning here stops every later rule, so the user sees only the
                            // first failed rule on each attempt.
                            return false;
                        }
                    }
                    // A blank answer skips its rule entirely, here and for every later answer.
                    if(!String.IsNullOrEmpty(info14)) {
                        strA2 = info14.Split(' ')[0].ToString();
                        if(strA2 != "0") {
                            int n1 = 0;
                            // For any code other than "0", at least one cell from index 2 to 76
                            // must be non-zero. This is the reverse of the all-zero rule above: an
                            // empty range fails, and one filled cell passes.
                            for(int i1 = 2; i1 <= 76; i1++) {
                                if(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i1, 5].Text) != new decimal(0)) {
                                    n1++;
                                }
                            }
                            if(n1 == 0) {
                                MessageEx.ShowWarnMsg(
                                    "税收调查表(信息表)“增值税缴纳方式代码不为0时，税收调查表（企业表）第2行至第76行不能全部为0”,保存失败");
                                return false;
                            }
                        }
                    }
                    if(!String.IsNullOrEmpty(info16)) {
                        strA4 = info16.Split(' ')[0].ToString();
                        // Codes 2 and 3 cap index 60 at 20% of indices 50 plus 53. Example: 100
                        // and 50 give 150 × 0.2 = 30, so 30 at index 60 passes and 31 fails.
                        if(strA4 == "2" || strA4 == "3") {
                            // The product is rounded to five places away from zero before the
                            // comparison, so the cap is compared at that precision.
                            if(Math.Round((l50A + l53A) * 0.2M, 5, MidpointRounding.AwayFromZero) < l60A) {
                                MessageEx.ShowWarnMsg("税收调查表(信息表)“增值税出口退（免）税方式代码为2或3时，税收调查表（企业表）(第47+50行)*0.2应>=第57行”,保存失败");
                                return false;
                            }
                        }
                        // Code 2 falls under both this check and the one above, so it has to stay
                        // within both caps. Example: 150 × 0.17 = 25.5, so 25.5 at index 57 passes
                        // and 26 fails.
                        if(strA4 == "1" || strA4 == "2") {
                            if(Math.Round((l50A + l53A) * 0.17M, 5, MidpointRounding.AwayFromZero) < l57A) {
                                MessageEx.ShowWarnMsg("税收调查表(信息表)“增值税出口退（免）税方式代码为1或2时，税收调查表（企业表）(第47+50行)*0.17应>=第54行”,保存失败");
                                return false;
                            }
                        }
                    }
                    if(!String.IsNullOrEmpty(info18)) {
                        strA6 = info18.Split(' ')[0].ToString();
                        // Any processing-trade code other than "0" requires a non-zero value
                        // somewhere from index 63 to 71.
                        if(strA6 != "0") {
                            int n1 = 0;
                            for(int i1 = 63; i1 <= 71; i1++) {
                                if(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i1, 5].Text) != new decimal(0)) {
                                    n1++;
                                }
                            }
                            if(n1 == 0) {
                                MessageEx.ShowWarnMsg(
                                    "税收调查表(信息表)“加工贸易业务类型代码不为0时，税收调查表（企业表）第63行至第71行不能全部为0”,保存失败");
                                return false;
                            }
                        }
                    }
                    if(!String.IsNullOrEmpty(info20)) {
                        strA7 = info20.Split(' ')[0].ToString();
                        // A consumption-tax code other than "0" requires a non-zero value from
                        // index 77 to 97; code "0" instead runs the sign checks below.
                        if(strA7 != "0") {
                            int n1 = 0;
                            for(int i1 = 77; i1 <= 97; i1++) {
                                if(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i1, 5].Text) != new decimal(0)) {
                                    n1++;
                                }
                            }
                            if(n1 == 0) {
                                MessageEx.ShowWarnMsg(
                                    "税收调查表(信息表)“消费税缴纳方式代码不为0时，税收调查表（企业表）第77行至第97行不能全部为0”,保存失败");
                                return false;
                            }
                        }
                        // With code "0", indices 82–86 and 88–93 may hold zero or positive values
                        // but no negatives, and index 87 lies in neither loop. Each range has its
                        // own warning, and the first range is checked first.
                        if(strA7 == "0") {
                            int n1 = 0;
                            for(int i1 = 82; i1 <= 86; i1++) {
                                if(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i1, 5].Text) < new decimal(0)) {
                                    n1++;
                                }
                            }
                            if(n1 != 0) {
                                MessageEx.ShowWarnMsg(
                                    "税收调查表(信息表)“消费税缴纳方式代码为0时，税收调查表（企业表）第82行至第86行不能出现负数”,保存失败");
                                return false;
                            }
                            // The counter is reset so the second range is judged only by its own
                            // cells.
                            n1 = 0;
                            for(int i1 = 88; i1 <= 93; i1++) {
                                if(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i1, 5].Text) < new decimal(0)) {
                                    n1++;
                                }
                            }
                            if(n1 != 0) {
                                MessageEx.ShowWarnMsg(
                                    "税收调查表(信息表)“消费税缴纳方式代码为0时，税收调查表（企业表）第88行至第93行不能出现负数”,保存失败");
                                return false;
                            }
                            // The single cell at index 99 is also checked for sign under code "0";
                            // zero passes.
                            if(OD_DataConvert.GetDecimalFromCellText(sv.Cells[99, 5].Text) < new decimal(0)) {
                                MessageEx.ShowWarnMsg(
                                    "税收调查表(信息表)“消费税缴纳方式代码为0时，税收调查表（企业表）第96行应>=0”,保存失败");
                                return false;
                            }
                        }
                    }
                    if(!String.IsNullOrEmpty(info22)) {
                        strA8 = info22.Split(' ')[0].ToString();
                        // Codes 1 and 4 need non-zero data both from index 195 to 203 and from 284
                        // to 316. Each block is checked on its own, so a filled first block does
                        // not excuse an empty second one.
                        if(strA8 == "1" || strA8 == "4") {
                            int n1 = 0;
                            for(int i1 = 195; i1 <= 203; i1++) {
                                if(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i1, 5].Text) != new decimal(0)) {
                                    n1++;
                                }
                            }
                            if(n1 == 0) {
                                MessageEx.ShowWarnMsg(
                                   "税收调查表(信息表)“企业所得税缴纳方式代码为1或4时，税收调查表（企业表）第195行至第203行不能全部为0”,保存失败");
                                return false;
                            }
                            // The counter is reset so the second block cannot pass on the first
                            // block's count.
                            n1 = 0;
                            for(int i1 = 284; i1 <= 316; i1++) {
                                if(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i1, 5].Text) != new decimal(0)) {
                                    n1++;
                                }
                            }
                            if(n1 == 0) {
                                MessageEx.ShowWarnMsg(
                                   "税收调查表(信息表)“企业所得税缴纳方式代码为1或4时，税收调查表（企业表）第284行至第316行不能全部为0”,保存失败");
                                return false;
                            }
                        }
                        if(strA8 == "2") {
                            // For code 2, this is an exclusive-or on zero. Exactly one of index
                            // 245 and index 248 must be non-zero. Both zero or both non-zero is
                            // rejected.
                            if((l245A == new decimal(0) && l248A == new decimal(0)) || (l245A != new decimal(0) && l248A != new decimal(0))) {
                                MessageEx.ShowWarnMsg(
                                    "税收调查表(信息表)“企业所得税缴纳方式代码为2时，税收调查表（企业表）第242行、第245行有且仅有一行应该填写数据”,保存失败");
                                return false;
                            }
                        }
                        // Every non-zero income-tax code must also pass this check, including 1, 2
                        // and 4 after their own rules. It fails only when the sum of indices 234,
                        // 252 and 256 is zero and index 257 is also zero; for example, zeros in
                        // all three with 12 at index 257 pass.
                        if(strA8 != "0") {
                            if(l234A + l252A + l256A == new decimal(0) && l257A == new decimal(0)) {
                                MessageEx.ShowWarnMsg(
                                    "税收调查表(信息表)“企业所得税缴纳方式代码不为0时，税收调查表（企业表）第231+249+253行或第254行不能为0”,保存失败");
                                return false;
                            }
                        }
                    }
                    if(!String.IsNullOrEmpty(info24)) {
                        strA9 = info24.Split(' ')[0].ToString();
                        // The count runs before the code is examined, so one count serves both
                        // directions: a non-zero code needs it above zero, and code "0" needs it
                        // to be zero.
                        int n1 = 0;
                        for(int i1 = 99; i1 <= 109; i1++) {
                            // Index 101 is left out of the count, so a value there neither meets
                            // the non-zero rule nor breaks the all-zero rule.
                            if(i1 == 101) {
                                continue;
                            }
                            if(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i1, 5].Text) != new decimal(0)) {
                                n1++;
                            }
                        }
                        if(strA9 != "0") {
                            if(n1 == 0) {
                                MessageEx.ShowWarnMsg(
                                    "税收调查表(信息表)“房产税缴纳方式和应税房产座落地代码不为0时，税收调查表（企业表）第99行至第109行不能全部为0”,保存失败");
                                return false;
                            }
                        } else if(strA9 == "0") {
                            if(n1 != 0) {
                                MessageEx.ShowWarnMsg(
                                    "税收调查表(信息表)“房产税缴纳方式和应税房产座落地代码为0时，税收调查表（企业表）第99行至第109行必须全部为0”,保存失败");
                                return false;
                            }
                        }
                    }
                    // Same two-way rule as the property-tax block, over indices 110 to 114, with
                    // no skipped row.
                    if(!String.IsNullOrEmpty(info25)) {
                        strA10 = info25.Split(' ')[0].ToString();
                        int n1 = 0;
                        for(int i1 = 110; i1 <= 114; i1++) {
                            if(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i1, 5].Text) != new decimal(0)) {
                                n1++;
                            }
                        }
                        if(strA10 != "0") {
                            if(n1 == 0) {
                                MessageEx.ShowWarnMsg(
                                    "税收调查表(信息表)“城镇土地使用税缴纳方式和应税土地座落地代码不为0时，税收调查表（企业表）第110行至第114行不能全部为0”,保存失败");
                                return false;
                            }
                        } else if(strA10 == "0") {
                            if(n1 != 0) {
                                MessageEx.ShowWarnMsg(
                                    "税收调查表(信息表)“城镇土地使用税缴纳方式和应税土地座落地代码为0时，税收调查表（企业表）第110行至第114行必须全部为0”,保存失败");
                                return false;
                            }
                        }
                    }
                    // Same two-way rule over indices 115 to 123: a non-zero code needs data, and
                    // code "0" forbids it.
                    if(!String.IsNullOrEmpty(info26)) {
                        strA11 = info26.Split(' ')[0].ToString();
                        int n1 = 0;
                        for(int i1 = 115; i1 <= 123; i1++) {
                            if(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i1, 5].Text) != new decimal(0)) {
                                n1++;
                            }
                        }
                        if(strA11 != "0") {
                            if(n1 == 0) {
                                MessageEx.ShowWarnMsg(
                                    "税收调查表(信息表)“车船税缴纳方式代码不为0时，税收调查表（企业表）第115行至第123行不能全部为0”,保存失败");
                                return false;
                            }
                        } else if(strA11 == "0") {
                            if(n1 != 0) {
                                MessageEx.ShowWarnMsg(
                                    "税收调查表(信息表)“车船税缴纳方式代码为0时，税收调查表（企业表）第115行至第123行必须全部为0”,保存失败");
                                return false;
                            }
                        }
                    }
                    // Same two-way rule over indices 124 to 142.
                    if(!String.IsNullOrEmpty(info27)) {
                        strA12 = info27.Split(' ')[0].ToString();
                        int n1 = 0;
                        for(int i1 = 124; i1 <= 142; i1++) {
                            if(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i1, 5].Text) != new decimal(0)) {
                                n1++;
                            }
                        }
                        if(strA12 != "0") {
                            if(n1 == 0) {
                                MessageEx.ShowWarnMsg(
                                    "税收调查表(信息表)“土地增值税缴纳方式代码不为0时，税收调查表（企业表）第124行至第142行不能全部为0”,保存失败");
                                return false;
                            }
                        } else if(strA12 == "0") {
                            if(n1 != 0) {
                                MessageEx.ShowWarnMsg(
                                    "税收调查表(信息表)“土地增值税缴纳方式代码为0时，税收调查表（企业表）第124行至第142行必须全部为0”,保存失败");
                                return false;
                            }
                        }
                    }
                    // Same two-way rule over indices 143 to 152.
                    if(!String.IsNullOrEmpty(info28)) {
                        strA13 = info28.Split(' ')[0].ToString();
                        int n1 = 0;
                        for(int i1 = 143; i1 <= 152; i1++) {
                            if(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i1, 5].Text) != new decimal(0)) {
                                n1++;
                            }
                        }
                        if(strA13 != "0") {
                            if(n1 == 0) {
                                MessageEx.ShowWarnMsg(
                                   "税收调查表(信息表)“耕地占用税缴纳方式代码不为0时，税收调查表（企业表）第143行至第152行不能全部为0”,保存失败");
                                return false;
                            }
                        } else if(strA13 == "0") {
                            if(n1 != 0) {
                                MessageEx.ShowWarnMsg(
                                   "税收调查表(信息表)“耕地占用税缴纳方式代码为0时，税收调查表（企业表）第143行至第152行不必须全部为0”,保存失败");
                                return false;
                            }
                        }
                    }
                    // Same two-way rule over indices 153 to 158.
                    if(!String.IsNullOrEmpty(info29)) {
                        strA14 = info29.Split(' ')[0].ToString();
                        int n1 = 0;
                        for(int i1 = 153; i1 <= 158; i1++) {
                            if(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i1, 5].Text) != new decimal(0)) {
                                n1++;
                            }
                        }
                        if(strA14 != "0") {
                            if(n1 == 0) {
                                MessageEx.ShowWarnMsg(
                                   "税收调查表(信息表)“契税缴纳方式代码不为0时，税收调查表（企业表）第153行至第158行不能全部为0”,保存失败");
                                return false;
                            }
                        } else if(strA14 == "0") {
                            if(n1 != 0) {
                                MessageEx.ShowWarnMsg(
                                   "税收调查表(信息表)“契税缴纳方式代码为0时，税收调查表（企业表）第153行至第158行不必须全部为0”,保存失败");
                                return false;
                            }
                        }
                    }
                    // The line-30 answer is tied to indices 317 to 328 by the same two-way
                    // pattern.
                    if(!String.IsNullOrEmpty(info30)) {
                        strA15 = info30.Split(' ')[0].ToString();
                        int n1 = 0;
                        for(int i1 = 317; i1 <= 328; i1++) {
                            if(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i1, 5].Text) != new decimal(0)) {
                                n1++;
                            }
                        }
                        if(strA15 != "0") {
                            if(n1 == 0) {
                                MessageEx.ShowWarnMsg(
                                    "税收调查表(信息表)“增值税缴纳方式代码不为0时，税收调查表（企业表）第317行至第328行不能全部为0”,保存失败");
                                return false;
                            }
                        } else if(strA15 == "0") {
                            if(n1 != 0) {
                                MessageEx.ShowWarnMsg(
                                    "税收调查表(信息表)“增值税缴纳方式代码为0时，税收调查表（企业表）第317行至第328行必须全部为0”,保存失败");
                                return false;
                            }
                        }
                    }
                    // A non-empty PWXKZBH needs at least one non-zero cell from index 396 to 411,
                    // with 397 skipped. An empty value leaves the block unchecked, and no all-zero
                    // rule applies in that case.
                    if(!String.IsNullOrEmpty(info35)) {
                        int __1 = 0;
                        for(int i1 = 396; i1 <= 411; i1++) {
                            if(i1 == 397) {
                                continue;
                            }
                            if(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i1, 5].Text) != new decimal(0)) {
                                __1++;
                            }
                        }
                        if(__1 == 0) {
                            MessageEx.ShowWarnMsg(
                                "税收调查表(信息表)“排污许可证编号不为空时，税收调查表（企业表）第396行至第411行不能全部为0”,保存失败");
                            return false;
                        }
                    }
                }

            }
            //货物劳务服务表数据逻辑检查
            if((int)sv.Tag == 70003) {
                // The information-sheet record is found the same way as in the enterprise block,
                // and a missing record again skips every rule here.
                string sq = this.GetSq();
                OD_BB_BSY sqbsy_model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 70001, sq);

                if((object)sqbsy_model != null) {
                    List<OD_SSQYDC_XXB> list = BLLFactory.BLLInstance.CreateOD_SSQYDC_XXB().GetModelList("BXH=" + sqbsy_model.BXH);
                    string info9 = list.Find(o => o.LC == 9).MC;//是否为法人企业
                    string info14 = list.Find(o => o.LC == 14).MC;//增值税缴纳方式代码
                    string strA2 = "";
                    string info15 = list.Find(o => o.LC == 15).MC;
                    string info16 = list.Find(o => o.LC == 16).MC;//增值税出口退（免）税方式代码
                    string info17 = list.Find(o => o.LC == 17).MC;
                    string info18 = list.Find(o => o.LC == 18).MC;//加工贸易业务类型代码
                    string info20 = list.Find(o => o.LC == 20).MC;//消费税缴纳方式代码
                    string info22 = list.Find(o => o.LC == 22).MC;//企业所得税缴纳方式代码
                    string info24 = list.Find(o => o.LC == 24).MC;//房产税缴纳方式和应税房产座落地代码
                    string info25 = list.Find(o => o.LC == 25).MC;//城镇土地使用税缴纳方式和应税土地座落地代码
                    string info26 = list.Find(o => o.LC == 26).MC;//车船税缴纳方式代码
                    string info27 = list.Find(o => o.LC == 27).MC;//土地增值税缴纳方式代码
                    string info28 = list.Find(o => o.LC == 28).MC;//耕地占用税缴纳方式代码
                    string info29 = list.Find(o => o.LC == 29).MC;//契税缴纳方式代码
                    string info30 = list.Find(o => o.LC == 30).MC;
                    string info35 = list.Find(o => o.LC == 35).PWXKZBH;//排污许可证编号
                    // Both rules in this block depend on the leading code of the line-14 answer; a
                    // blank answer skips them.
                    if(!String.IsNullOrEmpty(info14)) {
                        strA2 = info14.Split(' ')[0].ToString();
                        if(strA2 != "0") {
                            // Data rows run from index 8 to RowCount - 2, so the sheet's last row
                            // is not checked. Every such row needs at least one non-zero cell
                            // among column indices 2 to 40, and the first row that has none ends
                            // the method.
                            for(int i1 = 8; i1 <= sv.RowCount - 2; i1++) {
                                // n1 is reset for each row, so each row is judged only by its own
                                // cells.
                                int n1 = 0;
                                for(int c1 = 2; c1 <= 40; c1++) {
                                    if(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i1, c1].Text) != new decimal(0)) {
                                        n1++;
                                    }
                                }
                                if(n1 == 0) {
                                    MessageEx.ShowWarnMsg(
                                        "税收调查表(信息表)“增值税缴纳方式代码不为0时，税收调查表（货物劳务服务表）第" + (i1 + 1) + "栏至第1列至第40列不能全部为0”,保存失败");
                                    return false;
                                }
                            }
                        }
                        // Code 2 also needs to pass the check above. On top of that, column index
                        // 22 must have at least one non-zero value across the data rows.
                        if(strA2 == "2") {
                            int n1 = 0;
                            for(int i1 = 8; i1 <= sv.RowCount - 2; i1++) {
                                // n1 counts the non-zero cells in this column over all rows.
                                if(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i1, 22].Text) != new decimal(0)) {
                                    n1++;
                                }
                            }
                            // Zero here means no data row from index 8 to RowCount - 2 has a value
                            // in column index 22, which fails code 2 even when every row passed
                            // the check above.
                            if(n1 == 0) {
                                MessageEx.ShowWarnMsg(
                                    "税收调查表(信息表)“增值税缴纳方式代码为2时，税收调查表（货物劳务服务表）第21列不能全部为0”,保存失败");
                                return false;
                            }
                        }
                    }
                }
            }


            // Reached when the Tag is neither 70002 nor 70003, when no information-sheet record
            // exists for the period, or when every rule that applied has passed.
            return true;
        }
    }
}
