/*
 * Loads saved consumption-tax declaration data for the current company into FarPoint Spread sheets
 * on this form, one Load_ method per sheet. Each method looks up the header record (OD_BB_BSY) for
 * the company's taxpayer number, a page type and the tax period from GetShuiQi. It then writes the
 * period, the taxpayer's name and number, and a fill date into the heading rows. If a header
 * exists, it sets the formula-check toggle from the record's SFGSJY flag and copies detail rows,
 * queried by the record's BXH, into cells at fixed row offsets. If no header exists, formula
 * checking is switched on and only the headings are written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.UndoRedo;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using System.Collections;
using System.Linq;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    /// <summary>
    /// 消费税
    /// </summary>
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {

        #region 其他

        /// <summary>
        /// Fills the ledger sheet of page type 卷烟手工台账 and then unlocks its input cells according to
        /// the codes FxOpr returns; the sv passed in must have this sheet's layout, because every
        /// cell position below is fixed and matches no other Load_ method exactly.
        /// </summary>
        private void Load_JJ_DSDJ(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.SB_Years) == "30")
            {
                shuiqi = GetShuiQi();
            }
            OD_BB_BSY st_bsy;

            // GetModel yields the saved header for this taxpayer, page type and period, or null
            // when nothing has been saved yet; every later branch keys off that null check.
            st_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, PageType_SB.卷烟手工台账, shuiqi);

            // Row 1, column 0 holds the period caption, while rows 2 and 3 hold the taxpayer name,
            // the taxpayer number and the fill date.
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.SB_Years) == "30")
            {
                sv.Cells[1, 0].Text = GetSpanStringByPick1();
            }
            // Name and number share row 2, at columns 0 and 6 here; the other sheets place the
            // number at column 4 or 5, or leave it out.
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 6].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // A saved sheet shows its recorded LRSJ as the fill date, formatted year, month, day
            // with Chinese unit characters, while an unsaved sheet shows today's date in the same
            // format.
            if (st_bsy != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(st_bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            // The formula-check state is restored only from a saved header, so a sheet that was
            // saved with checking off reopens with checking off.
            if (st_bsy != null)
            {
                //如果报错，再次设定公式检查
                if (st_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    // The handler is invoked directly because CheckedChanged fires only when the
                    // value actually changes; calling it keeps the UI in step even when Checked
                    // already held this value.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // The filter is built by string concatenation on the header's BXH, so every detail
                // row saved under that header is returned, in whatever order the data layer gives.
                IList<OD_XF_JJJJ_BQDSDJSEJSB> entrys = BLLInstance.CreateOD_XF_JJJJ_BQDSDJSEJSB().GetModelList("BXH=" + st_bsy.BXH);
                for (int i = 0; i < entrys.Count; i++)
                {
                    //301	期初存货 
                    if (!sv.Cells[entrys[i].LC + 7, 2].Text.Contains("--"))
                    {
                        // Each entry's LC picks its row as LC + 7, so LC 1 lands on row 8 and LC 5
                        // on row 12, the same rows unlocked further down. Fields map by position:
                        // LSBJ, SLBJ, PJ250, PJ220, HUANGJ, QTJ and HJ fill columns 2 through 8. A
                        // cell whose current text contains "--" keeps that text and is never
                        // overwritten.
                        sv.Cells[entrys[i].LC + 7, 2].Text = entrys[i].LSBJ.ToString();
                    }
                    //302	本月入库
                    if (!sv.Cells[entrys[i].LC + 7, 3].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 7, 3].Text = entrys[i].SLBJ.ToString();
                    }
                    //303	本月出库
                    if (!sv.Cells[entrys[i].LC + 7, 4].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 7, 4].Text = entrys[i].PJ250.ToString();
                    }
                    //304 期未库存
                    if (!sv.Cells[entrys[i].LC + 7, 5].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 7, 5].Text = entrys[i].PJ220.ToString();
                    }
                    //305	委托加工收回
                    if (!sv.Cells[entrys[i].LC + 7, 6].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 7, 6].Text = entrys[i].HUANGJ.ToString();
                    }
                    //306	研发生产单位核定数量
                    if (!sv.Cells[entrys[i].LC + 7, 7].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 7, 7].Text = entrys[i].QTJ.ToString();
                    }
                    //307	其他
                    if (!sv.Cells[entrys[i].LC + 7, 8].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 7, 8].Text = entrys[i].HJ.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // This step runs whether or not a header was found, so cell locking depends only on
            // the code list and not on saved data.
            FxOpr fx = new FxOpr();
            List<string> fxZspm = fx.GetZspmByZsxm("10102");
            // Sorting makes the unlock order deterministic. Duplicate codes only repeat the same
            // unlock, and the unlocks are additive, so order does not change the end result.
            fxZspm = fxZspm.OrderBy(o => o).ToList();
            for (int i = 0; i < fxZspm.Count; i++)
            {
                // Each recognised code unlocks a block of one column and paints it white to mark
                // it editable; a code matching no case changes nothing, and cells no code reaches
                // keep the lock and colour the template gave them.
                switch (fxZspm[i])
                {
                    // This code and the next one share column 2, rows 8 to 11, so either one alone
                    // is enough to open that block.
                    case "101020201"://一类
                        sv.Cells[8, 2].Locked = false;
                        sv.Cells[8, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[9, 2].Locked = false;
                        sv.Cells[9, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[10, 2].Locked = false;
                        sv.Cells[10, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[11, 2].Locked = false;
                        sv.Cells[11, 2].BackColor = System.Drawing.Color.White;
                        break;
                    case "101020903"://二类
                        sv.Cells[8, 2].Locked = false;
                        sv.Cells[8, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[9, 2].Locked = false;
                        sv.Cells[9, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[10, 2].Locked = false;
                        sv.Cells[10, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[11, 2].Locked = false;
                        sv.Cells[11, 2].BackColor = System.Drawing.Color.White;
                        break;
                    // The two import codes share column 3, rows 8 to 11.
                    case "101020203"://进口一类
                        sv.Cells[8, 3].Locked = false;
                        sv.Cells[8, 3].BackColor = System.Drawing.Color.White;
                        sv.Cells[9, 3].Locked = false;
                        sv.Cells[9, 3].BackColor = System.Drawing.Color.White;
                        sv.Cells[10, 3].Locked = false;
                        sv.Cells[10, 3].BackColor = System.Drawing.Color.White;
                        sv.Cells[11, 3].Locked = false;
                        sv.Cells[11, 3].BackColor = System.Drawing.Color.White;
                        break;
                    case "101020204"://进口二类
                        sv.Cells[8, 3].Locked = false;
                        sv.Cells[8, 3].BackColor = System.Drawing.Color.White;
                        sv.Cells[9, 3].Locked = false;
                        sv.Cells[9, 3].BackColor = System.Drawing.Color.White;
                        sv.Cells[10, 3].Locked = false;
                        sv.Cells[10, 3].BackColor = System.Drawing.Color.White;
                        sv.Cells[11, 3].Locked = false;
                        sv.Cells[11, 3].BackColor = System.Drawing.Color.White;
                        break;
                    // The two codes for column 4 and column 5 also open row 12, one row more than
                    // the other blocks.
                    case "101020206"://委托加工收回
                        sv.Cells[8, 4].Locked = false;
                        sv.Cells[8, 4].BackColor = System.Drawing.Color.White;
                        sv.Cells[9, 4].Locked = false;
                        sv.Cells[9, 4].BackColor = System.Drawing.Color.White;
                        sv.Cells[10, 4].Locked = false;
                        sv.Cells[10, 4].BackColor = System.Drawing.Color.White;
                        sv.Cells[11, 4].Locked = false;
                        sv.Cells[11, 4].BackColor = System.Drawing.Color.White;
                        sv.Cells[12, 4].Locked = false;
                        sv.Cells[12, 4].BackColor = System.Drawing.Color.White;
                        break;
                    case "101020207"://委托加工收回进口
                        sv.Cells[8, 5].Locked = false;
                        sv.Cells[8, 5].BackColor = System.Drawing.Color.White;
                        sv.Cells[9, 5].Locked = false;
                        sv.Cells[9, 5].BackColor = System.Drawing.Color.White;
                        sv.Cells[10, 5].Locked = false;
                        sv.Cells[10, 5].BackColor = System.Drawing.Color.White;
                        sv.Cells[11, 5].Locked = false;
                        sv.Cells[11, 5].BackColor = System.Drawing.Color.White;
                        sv.Cells[12, 5].Locked = false;
                        sv.Cells[12, 5].BackColor = System.Drawing.Color.White;
                        break;
                    // Only row 8 of column 6 is opened for this code.
                    case "101020205"://研究单位
                        sv.Cells[8, 6].Locked = false;
                        sv.Cells[8, 6].BackColor = System.Drawing.Color.White;
                        break;
                    // Opens column 7, rows 8 to 11.
                    case "101020299":
                        sv.Cells[8, 7].Locked = false;
                        sv.Cells[8, 7].BackColor = System.Drawing.Color.White;
                        sv.Cells[9, 7].Locked = false;
                        sv.Cells[9, 7].BackColor = System.Drawing.Color.White;
                        sv.Cells[10, 7].Locked = false;
                        sv.Cells[10, 7].BackColor = System.Drawing.Color.White;
                        sv.Cells[11, 7].Locked = false;
                        sv.Cells[11, 7].BackColor = System.Drawing.Color.White;
                        break;
                }
            }

        }

        /// <summary>
        /// Fills the quota tax sheet of page type 卷烟定额税额计算申报表 from one detail table, split by its
        /// BJ value into three groups that each have their own row offset.
        /// </summary>
        private void Load_JJ_DJSE(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.SB_Years) == "30")
            {
                // When the SB_Years setting equals "30", the period caption is written here before
                // the lookup and written again below, so row 1 ends with the same text either way.
                sv.Cells[1, 0].Text = GetSpanStringByPick1();
            }
            OD_BB_BSY st_bsy;

            st_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, PageType_SB.卷烟定额税额计算申报表, shuiqi);
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.SB_Years) == "30")
            {
                sv.Cells[1, 0].Text = GetSpanStringByPick1();
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            // On this sheet the taxpayer number sits at row 2, column 4.
            sv.Cells[2, 4].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (st_bsy != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(st_bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            if (st_bsy != null)
            {
                //如果报错，再次设定公式检查
                if (st_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // The BJ=0 group writes only SL into column 3, at row LC + 4.
                IList<OD_XF_JJJJ_BQZYDJSEJSB> entrys = BLLInstance.CreateOD_XF_JJJJ_BQZYDJSEJSB().GetModelList("BXH=" + st_bsy.BXH + " AND BJ=0");
                for (int i = 0; i < entrys.Count; i++)
                {
                    if (!sv.Cells[entrys[i].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 4, 3].Text = entrys[i].SL.ToString();
                    }
                }

                // In the BJ=1 group, AddLinePiJiu runs for every entry except the last two, so the
                // grid grows before later rows are written. With 5 entries, i = 0, 1 and 2 each
                // add a line, giving three added lines; two entries or fewer add none.
                IList<OD_XF_JJJJ_BQZYDJSEJSB> entrys1 = BLLInstance.CreateOD_XF_JJJJ_BQZYDJSEJSB().GetModelList("BXH=" + st_bsy.BXH + " AND BJ=1");
                for (int i = 0; i < entrys1.Count; i++)
                {
                    if (i >= 0 && i < entrys1.Count - 2)
                    {
                        AddLinePiJiu();
                    }
                    // BJ=1 rows land at LC + 6. HM, KPRQ, SL, DJ and DESL fill columns 1 through
                    // 5, and cells containing "--" are skipped.
                    if (!sv.Cells[entrys1[i].LC + 6, 1].Text.Contains("--"))
                    {
                        sv.Cells[entrys1[i].LC + 6, 1].Text = entrys1[i].HM.ToString();
                    }
                    if (!sv.Cells[entrys1[i].LC + 6, 2].Text.Contains("--"))
                    {
                        sv.Cells[entrys1[i].LC + 6, 2].Text = entrys1[i].KPRQ.ToString();
                    }
                    if (!sv.Cells[entrys1[i].LC + 6, 3].Text.Contains("--"))
                    {
                        sv.Cells[entrys1[i].LC + 6, 3].Text = entrys1[i].SL.ToString();
                    }
                    if (!sv.Cells[entrys1[i].LC + 6, 4].Text.Contains("--"))
                    {
                        sv.Cells[entrys1[i].LC + 6, 4].Text = entrys1[i].DJ.ToString();
                    }
                    if (!sv.Cells[entrys1[i].LC + 6, 5].Text.Contains("--"))
                    {
                        sv.Cells[entrys1[i].LC + 6, 5].Text = entrys1[i].DESL.ToString();
                    }
                }


                // The BJ=2 group follows the same pattern, adding a line with AddLinePuTaoJiu for
                // all but the last two entries. Its rows land at LC + 7, with the same five fields
                // in columns 1 through 5.
                IList<OD_XF_JJJJ_BQZYDJSEJSB> entrys2 = BLLInstance.CreateOD_XF_JJJJ_BQZYDJSEJSB().GetModelList("BXH=" + st_bsy.BXH + " AND BJ=2");
                for (int i = 0; i < entrys2.Count; i++)
                {
                    if (i >= 0 && i < entrys2.Count - 2)
                    {
                        AddLinePuTaoJiu();
                    }
                    if (!sv.Cells[entrys2[i].LC + 7, 1].Text.Contains("--"))
                    {
                        sv.Cells[entrys2[i].LC + 7, 1].Text = entrys2[i].HM.ToString();
                    }
                    if (!sv.Cells[entrys2[i].LC + 7, 2].Text.Contains("--"))
                    {
                        sv.Cells[entrys2[i].LC + 7, 2].Text = entrys2[i].KPRQ.ToString();
                    }
                    if (!sv.Cells[entrys2[i].LC + 7, 3].Text.Contains("--"))
                    {
                        sv.Cells[entrys2[i].LC + 7, 3].Text = entrys2[i].SL.ToString();
                    }
                    if (!sv.Cells[entrys2[i].LC + 7, 4].Text.Contains("--"))
                    {
                        sv.Cells[entrys2[i].LC + 7, 4].Text = entrys2[i].DJ.ToString();
                    }
                    if (!sv.Cells[entrys2[i].LC + 7, 5].Text.Contains("--"))
                    {
                        sv.Cells[entrys2[i].LC + 7, 5].Text = entrys2[i].DESL.ToString();
                    }
                }
                // StopCellEditing ends any cell edit still active on fpSpread1 once all three
                // groups are written; it runs only when a header was found.
                fpSpread1.StopCellEditing();
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 卷烟生产经营情况表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_JJ_SCJY(SheetView sv)
        {
            // "生产经营情况表";
            string shuiqi = GetShuiQi();
            OD_BB_BSY st_bsy;
            st_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, PageType_SB.卷烟生产经营情况表, shuiqi);

            // The caption comes from OD_SB_Date.YearSpanString rather than GetSpanStringByPick1,
            // so this sheet's period text follows that property instead.
            sv.Cells[1, 0].Text = OD_SB_Date.YearSpanString;
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 4].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (st_bsy != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(st_bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            if (st_bsy != null)
            {
                //如果报错，再次设定公式检查
                if (st_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Each detail row lands at LC + 6. LSBJ, SLBJ, PJ250, PJ220, HUANGJ and QTJ fill
                // columns 1 through 6, which is the same field set as the ledger sheet minus HJ,
                // one column further left and one row higher.
                IList<OD_XF_JJJJ_SCJYQKB> entrys = BLLInstance.CreateOD_XF_JJJJ_SCJYQKB().GetModelList("BXH=" + st_bsy.BXH);
                for (int i = 0; i < entrys.Count; i++)
                {
                    //项目行次1 一类卷烟
                    //期初库存 卷烟数量
                    if (!sv.Cells[entrys[i].LC + 6, 1].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 6, 1].Text = entrys[i].LSBJ.ToString();
                    }
                    //本期入库 卷烟数量
                    if (!sv.Cells[entrys[i].LC + 6, 2].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 6, 2].Text = entrys[i].SLBJ.ToString();
                    }
                    //本期出库 卷烟数量
                    if (!sv.Cells[entrys[i].LC + 6, 3].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 6, 3].Text = entrys[i].PJ250.ToString();
                    }
                    //期未库存 卷烟数量
                    if (!sv.Cells[entrys[i].LC + 6, 4].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 6, 4].Text = entrys[i].PJ220.ToString();
                    }
                    //委托加工收回 
                    if (!sv.Cells[entrys[i].LC + 6, 5].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 6, 5].Text = entrys[i].HUANGJ.ToString();
                    }
                    //研发生产单位
                    if (!sv.Cells[entrys[i].LC + 6, 6].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 6, 6].Text = entrys[i].QTJ.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Fills the sheet of page type 白沙集团计算表, a variable-length list with one grid row per saved
        /// entry; its heading shows the taxpayer name but no taxpayer number.
        /// </summary>
        private void Load_JJ_BJSB(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.SB_Years) == "30")
            {
                shuiqi = GetShuiQi();
            }
            OD_BB_BSY st_bsy;
            st_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, PageType_SB.白沙集团计算表, shuiqi);

            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.SB_Years) == "30")
            {
                sv.Cells[1, 0].Text = GetSpanStringByPick1();
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (st_bsy != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(st_bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            if (st_bsy != null)
            {
                //如果报错，再次设定公式检查
                if (st_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // AddLine5JJJJ runs for every entry except the last, so n entries add n − 1 lines.
                // For example, 3 entries add two lines, and a single entry adds none.
                IList<OD_XF_JJJJ_BJZBSBB> entrys = BLLInstance.CreateOD_XF_JJJJ_BJZBSBB().GetModelList("BXH=" + st_bsy.BXH);
                for (int i = 0; i < entrys.Count; i++)
                {
                    if (i >= 0 && i < entrys.Count - 1)
                    {
                        AddLine5JJJJ();
                    }
                    // Rows land at LC + 4. DWMC, PM, GG and CCJG fill columns 1 through 4, XSJG,
                    // XSSR and BZ fill columns 6 through 8, and cells containing "--" are kept.
                    if (!sv.Cells[entrys[i].LC + 4, 1].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 4, 1].Text = entrys[i].DWMC.ToString();
                    }
                    if (!sv.Cells[entrys[i].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 4, 2].Text = entrys[i].PM.ToString();
                    }
                    if (!sv.Cells[entrys[i].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 4, 3].Text = entrys[i].GG.ToString();
                    }
                    if (!sv.Cells[entrys[i].LC + 4, 4].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 4, 4].Text = entrys[i].CCJG.ToString();
                    }
                    if (!sv.Cells[entrys[i].LC + 4, 5].Text.Contains("--"))
                    {
                        // LYL is scaled by 0.01 before display, so a stored 30 shows as 0.30 and a
                        // stored 5 as 0.05.
                        sv.Cells[entrys[i].LC + 4, 5].Text = (entrys[i].LYL * 0.01M).ToString();
                    }
                    if (!sv.Cells[entrys[i].LC + 4, 6].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 4, 6].Text = entrys[i].XSJG.ToString();
                    }
                    if (!sv.Cells[entrys[i].LC + 4, 7].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 4, 7].Text = entrys[i].XSSR.ToString();
                    }
                    if (!sv.Cells[entrys[i].LC + 4, 8].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 4, 8].Text = entrys[i].BZ.ToString();
                    }
                    // Here StopCellEditing runs once per entry inside the loop, not once after it.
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
        /// Fills the self-priced tax calculation sheet of page type 卷烟自定价税额计算申报. It grows the grid
        /// with AddLine6JJJJ for every entry but the last, so n entries add n − 1 lines, and writes
        /// each entry at row LC + 3.
        /// </summary>
        private void Load_JJ_ZDJS(SheetView sv)
        {
            // "自定价税计算表";
            string shuiqi = GetShuiQi();
            if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.SB_Years) == "30")
            {
                shuiqi = GetShuiQi();
            }
            OD_BB_BSY st_bsy;

            st_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, PageType_SB.卷烟自定价税额计算申报, shuiqi);

            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.SB_Years) == "30")
            {
                sv.Cells[1, 0].Text = GetSpanStringByPick1();
            }

            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            // On this sheet the fill date goes to row 2, column 4, beside the taxpayer name, and
            // no taxpayer number is written.
            if (st_bsy != null)
                sv.Cells[2, 4].Text = string.Format("填表日期：{0}", Convert.ToDateTime(st_bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[2, 4].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            if (st_bsy != null)
            {
                //如果报错，再次设定公式检查
                if (st_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_XF_JJJJ_JSJGBJQD> entrys = BLLInstance.CreateOD_XF_JJJJ_JSJGBJQD().GetModelList("BXH=" + st_bsy.BXH);
                for (int i = 0; i < entrys.Count; i++)
                {
                    if (i >= 0 && i < entrys.Count - 1)
                    {
                        AddLine6JJJJ();
                    }
                    // PM, GG, CCJG, JSJG and BZ fill columns 1 through 5 of the entry's row, and
                    // any cell already containing "--" is left unchanged.
                    if (!sv.Cells[entrys[i].LC + 3, 1].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 3, 1].Text = entrys[i].PM.ToString();
                    }
                    if (!sv.Cells[entrys[i].LC + 3, 2].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 3, 2].Text = entrys[i].GG.ToString();
                    }
                    if (!sv.Cells[entrys[i].LC + 3, 3].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 3, 3].Text = entrys[i].CCJG.ToString();
                    }
                    if (!sv.Cells[entrys[i].LC + 3, 4].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 3, 4].Text = entrys[i].JSJG.ToString();
                    }
                    if (!sv.Cells[entrys[i].LC + 3, 5].Text.Contains("--"))
                    {
                        sv.Cells[entrys[i].LC + 3, 5].Text = entrys[i].BZ.ToString();
                    }
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        #endregion


        #region 减免税

        /// <summary>
        /// Fills the tax relief detail sheet of page type 卷烟减免税明细表. Unlike the other loaders, it
        /// places each entry by its position in the list rather than by LC, and it writes cells
        /// without checking for "--".
        /// </summary>
        private void Load_XF_JmmxbJJJJ(SheetView sv)
        {
            OD_BB_BSY st_bsy;
            string shuiqi = GetShuiQi();
            if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.SB_Years) == "30")
            {
                shuiqi = GetShuiQi();
            }
            st_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, PageType_SB.卷烟减免税明细表, shuiqi);

            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if (new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.SB_Years) == "30")
            {
                sv.Cells[1, 0].Text = GetSpanStringByPick1();
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            // The taxpayer number sits at row 2, column 5 on this sheet.
            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (st_bsy == null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(st_bsy.LRSJ).ToString("yyyy年MM月dd日"));
            // SetComLstName is applied to row 7, column 0 with the list name "xf_jjjj" before any
            // rows are filled, and it runs whether or not a header was found.
            Pelbevio.eTax.OnlineDeclare.ClassLib.FpSOperater.SetComLstName(sv, 7, 0, "xf_jjjj");
            if (st_bsy != null)
            {
                //如果报错，再次设定公式检查
                if (st_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // The loop writes nothing for i = 0 beyond the template's first row, adds a line
                // for each i strictly between 0 and n − 1, and stops at i = n − 1 before writing.
                // With 4 entries, rows 7, 8 and 9 are filled and two lines are added; with a
                // single entry, the loop stops at once and nothing is written.
                IList<OD_XF_Com_Jmmxb> entrys = BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + st_bsy.BXH);
                for (int i = 0; i < entrys.Count; i++)
                {
                    if (i > 0 && i < entrys.Count - 1)
                    {
                        AddLineJmmxbJJJJ();
                    }
                    else if (!(i < entrys.Count - 1))
                    {
                        break;
                    }
                    // Rows start at 7 and follow the loop index. Item name, relief code, relief
                    // name, item name, relief amount, SYSL_CJ, JMSL and SYSL_CL fill columns 0 and
                    // 2 through 8, and column 1 is never written.
                    sv.Cells[i + 7, 0].Text = entrys[i].YSXFPMC.ToString();
                    sv.Cells[i + 7, 2].Text = entrys[i].JmxzDM.ToString();
                    sv.Cells[i + 7, 3].Text = entrys[i].JmxzMC.ToString();
                    sv.Cells[i + 7, 4].Text = entrys[i].JmxmMC.ToString();
                    sv.Cells[i + 7, 5].Text = entrys[i].JMJE.ToString();
                    sv.Cells[i + 7, 6].Text = entrys[i].SYSL_CJ.ToString();
                    sv.Cells[i + 7, 7].Text = entrys[i].JMSL.ToString();

                    sv.Cells[i + 7, 8].Text = entrys[i].SYSL_CL.ToString();
                    // StopCellEditing runs after each written row, the same per-row pattern as the
                    // two list sheets above.
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
    }
}
