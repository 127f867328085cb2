/*
 * Fills the annual income-tax schedule sheets of this form from saved data. Each Load method takes
 * a SheetView and looks up a saved header record using the current taxpayer id, a fixed report
 * code and the period from GetShuiQi, then writes the taxpayer id and fill date into cell (1,0).
 * When a header exists, its SFGSJY flag sets the tsbFormula toggle, and its detail rows (fetched
 * by BXH) are copied into amount cells at row LC plus a per-sheet offset, skipping any cell whose
 * text contains an asterisk. With no header, the toggle is switched on instead.
 * Load_SDS_A_N_103000 also reads the SYDKJ201 field of the 40000000 header to decide which
 * column-2 rows are editable and which are locked, before and after its amount fill.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.DBUtility;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Utility;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        #region 无
        #region 纳税人自行调整金额框赋值
        /// <summary>
        /// Loads the sheet for report code 40102010: a header line plus one amount column (column
        /// 2) taken from saved detail rows. Each row's LC maps to sheet row LC + 2, so a row with
        /// LC 1 lands in sheet row 3.
        /// </summary>
        private void Load_SDS_A_N_102010(SheetView sv)
        {
            #region 表头赋值
            // The period string, the taxpayer id and the report code together select the saved
            // header, so the same period value is used for the lookup and for every detail query
            // that follows.
            string sNf = GetShuiQi();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40102010, sNf);
            // Cell (1,0) is rebuilt from scratch on every load, so loading twice does not append a
            // second fill date to the header line.
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            // A saved header supplies its own entry time LRSJ as the fill date; without one,
            // today's date is shown instead, formatted as year, month and day.
            if (bsy != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            #endregion
            #region 查数据库保存数据赋值
            if (bsy != null)
            {
                // SFGSJY equal to 1 turns the formula toggle on; any other stored value, including
                // 0, turns it off.
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    // The toggle handler is invoked directly with a null sender and null event
                    // args, so it must not depend on either; calling it here applies the formula
                    // state before any saved amounts are written into the sheet.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are fetched by the header's BXH; an empty list leaves every amount
                // cell with its template value.
                IList<OD_SD_A_N_102010> moreList = BLLInstance.CreateOD_SD_A_N_102010().GetModelList("BXH = " + bsy.BXH);
                for (int i = 0; i < moreList.Count; i++)
                {
                    // A cell whose current text contains "*" keeps that text and is never
                    // overwritten by a saved amount, so marked cells in the template survive the
                    // load.
                    if (!(sv.Cells[moreList[i].LC + 2, 2].Text.Contains("*")))          // 第二列金额
                    {
                        sv.Cells[moreList[i].LC + 2, 2].Text = moreList[i].JE.ToString();
                    }
                }
            }
            else
            {
                // With no saved header for this period, the sheet starts with the formula toggle
                // switched on.
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            #endregion

        }

        /// <summary>
        /// Same flow as the 40102010 loader but for report code 40102020, with the same LC + 2 row
        /// mapping into column 2.
        /// </summary>
        private void Load_SDS_A_N_102020(SheetView sv)
        {
            #region 表头赋值
            string sNf = GetShuiQi();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40102020, sNf);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (bsy != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            #endregion
            #region 查数据库保存数据赋值
            if (bsy != null)
            {
                // Only a stored value of exactly 1 switches formulas on; the handler call that
                // follows applies the new state.
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Each saved row's JE amount goes to column 2 of row LC + 2; for example, LC 5
                // writes to sheet row 7.
                IList<OD_SD_A_N_102020> moreList = BLLInstance.CreateOD_SD_A_N_102020().GetModelList("BXH = " + bsy.BXH);
                for (int i = 0; i < moreList.Count; i++)
                {
                    if (!(sv.Cells[moreList[i].LC + 2, 2].Text.Contains("*")))      // 第二列金额
                    {
                        sv.Cells[moreList[i].LC + 2, 2].Text = moreList[i].JE.ToString();
                    }
                }
            }
            else
            {
                // No header for this period means nothing has been saved yet, so formulas start
                // switched on.
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            #endregion

        }
        #endregion

        #region 纳税调整项目明细表赋值
        /// <summary>
        /// Loads schedule 40103000. Before the usual header and amount fill, it reads the SYDKJ201
        /// field of the 40000000 header for this period to choose which column-2 rows are open for
        /// input. After the fill, it reads that field again and locks blocks through
        /// FpSOperater.LockBlock.
        /// </summary>
        private void Load_SDS_A_N_103000(SheetView sv)
        {
            #region 表头赋值

            string sNf = GetShuiQi();
            #region 表中赋值
            #region 成本费用
            //////////20170706调整为通过SYDKJ201的特殊调整判断是否可编辑取消原来的判断已申报减免之后就不能编辑的设置
            //成本费用
            OD_BB_BSY bsy000000 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000000, sNf);
            // Stays null when no 40000000 header exists for this period; the first lock pass is
            // then skipped and every cell keeps its template lock state and colour.
            OD_SD_A_N_000000_1 model000000 = null;
            if (bsy000000 != null)
                model000000 = BLLInstance.CreateOD_SD_A_N_000000_1().GetModel(bsy000000.BXH, 1);//根据本期报表找表头的未删除的数据
            if (model000000 != null)
            {
                string SYDKJ201_0000000 = model000000.SYDKJ201;
                // SYDKJ201 must hold at least six comma-separated fields, with fields 3, 4 and 5
                // being integers; fewer fields make the index lookups throw, and non-integer text
                // makes int.Parse throw.
                string[] SYDKJ201_A_N_000000 = SYDKJ201_0000000.Split(',');
                // If field 3 or field 4 is zero or more, rows 4–8, 10–11 and 21–25 become editable
                // and white, while rows 13–19 and 27–30 are locked and grayed. Either field alone
                // is enough; for example, fields 3 and 4 equal to -1 and 0 still take this branch.
                if (int.Parse(SYDKJ201_A_N_000000[3]) >= 0 || int.Parse(SYDKJ201_A_N_000000[4]) >= 0)
                {
                    sv.Cells[4, 2].Locked = false;
                    sv.Cells[5, 2].Locked = false;
                    sv.Cells[6, 2].Locked = false;
                    sv.Cells[7, 2].Locked = false;
                    sv.Cells[8, 2].Locked = false;
                    sv.Cells[10, 2].Locked = false;
                    sv.Cells[11, 2].Locked = false;

                    sv.Cells[4, 2].BackColor = Color.White;
                    sv.Cells[5, 2].BackColor = Color.White;
                    sv.Cells[6, 2].BackColor = Color.White;
                    sv.Cells[7, 2].BackColor = Color.White;
                    sv.Cells[8, 2].BackColor = Color.White;
                    sv.Cells[10, 2].BackColor = Color.White;
                    sv.Cells[11, 2].BackColor = Color.White;
                    sv.Cells[21, 2].Locked = false;
                    sv.Cells[22, 2].Locked = false;
                    sv.Cells[23, 2].Locked = false;
                    sv.Cells[24, 2].Locked = false;
                    sv.Cells[25, 2].Locked = false;

                    sv.Cells[21, 2].BackColor = Color.White;
                    sv.Cells[22, 2].BackColor = Color.White;
                    sv.Cells[23, 2].BackColor = Color.White;
                    sv.Cells[24, 2].BackColor = Color.White;
                    sv.Cells[25, 2].BackColor = Color.White;
                    //5、锁定13-19行只能抄报，不能手工输入。
                    sv.Cells[13, 2].Locked = true;
                    sv.Cells[14, 2].Locked = true;
                    sv.Cells[15, 2].Locked = true;
                    sv.Cells[16, 2].Locked = true;
                    sv.Cells[17, 2].Locked = true;
                    sv.Cells[18, 2].Locked = true;
                    sv.Cells[19, 2].Locked = true;

                    sv.Cells[13, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色
                    sv.Cells[14, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色
                    sv.Cells[15, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色
                    sv.Cells[16, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色
                    sv.Cells[17, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色
                    sv.Cells[18, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色
                    sv.Cells[19, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色
                    //6、锁定27-30行只能抄报，不能手工输入。
                    sv.Cells[27, 2].Locked = true;
                    sv.Cells[28, 2].Locked = true;
                    sv.Cells[29, 2].Locked = true;
                    sv.Cells[30, 2].Locked = true;
                    sv.Cells[27, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色
                    sv.Cells[28, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色
                    sv.Cells[29, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色
                    sv.Cells[30, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色
                }
                // Runs after the field 3/4 check. When field 5 is also zero or more, it reverses
                // that result: rows 4–8, 10–11 and 21–25 end locked and gray, and rows 13–19 and
                // 27–30 end editable. For example, fields 3, 4 and 5 equal to 0, -1 and 0 leave
                // rows 13–19 editable.
                if (int.Parse(SYDKJ201_A_N_000000[5]) >= 0)
                {
                    sv.Cells[4, 2].Locked = true;
                    sv.Cells[5, 2].Locked = true;
                    sv.Cells[6, 2].Locked = true;
                    sv.Cells[7, 2].Locked = true;
                    sv.Cells[8, 2].Locked = true;
                    sv.Cells[10, 2].Locked = true;
                    sv.Cells[11, 2].Locked = true;

                    sv.Cells[4, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色
                    sv.Cells[5, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色
                    sv.Cells[6, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色
                    sv.Cells[7, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色
                    sv.Cells[8, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色
                    sv.Cells[10, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色
                    sv.Cells[11, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色

                    sv.Cells[21, 2].Locked = true;
                    sv.Cells[22, 2].Locked = true;
                    sv.Cells[23, 2].Locked = true;
                    sv.Cells[24, 2].Locked = true;
                    sv.Cells[25, 2].Locked = true;

                    sv.Cells[21, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色
                    sv.Cells[22, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色
                    sv.Cells[23, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色
                    sv.Cells[24, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色
                    sv.Cells[25, 2].BackColor = Color.FromArgb(238, 238, 238); //灰色
                    sv.Cells[13, 2].Locked = false;
                    sv.Cells[14, 2].Locked = false;
                    sv.Cells[15, 2].Locked = false;
                    sv.Cells[16, 2].Locked = false;
                    sv.Cells[17, 2].Locked = false;
                    sv.Cells[18, 2].Locked = false;
                    sv.Cells[19, 2].Locked = false;

                    sv.Cells[13, 2].BackColor = Color.White;
                    sv.Cells[14, 2].BackColor = Color.White;
                    sv.Cells[15, 2].BackColor = Color.White;
                    sv.Cells[16, 2].BackColor = Color.White;
                    sv.Cells[17, 2].BackColor = Color.White;
                    sv.Cells[18, 2].BackColor = Color.White;
                    sv.Cells[19, 2].BackColor = Color.White;
                    sv.Cells[27, 2].Locked = false;
                    sv.Cells[28, 2].Locked = false;
                    sv.Cells[29, 2].Locked = false;
                    sv.Cells[30, 2].Locked = false;
                    sv.Cells[27, 2].BackColor = Color.White;
                    sv.Cells[28, 2].BackColor = Color.White;
                    sv.Cells[29, 2].BackColor = Color.White;
                    sv.Cells[30, 2].BackColor = Color.White;
                }
            }
            #endregion
            #endregion
            #endregion
            // The sheet's own header (code 40103000) is read after the lock setup. The amount fill
            // below skips cells by their "*" text, not by lock state, so locked cells still
            // receive saved amounts.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40103000, sNf);

            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (bsy != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            #region 查数据库保存数据赋值
            if (bsy != null)
            {
                // Formula toggle follows the saved SFGSJY flag exactly as in the other loaders,
                // and the handler is called right after the change.
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Saved JE amounts map to column 2 of row LC + 2; for example, LC 10 fills sheet
                // row 12, whatever its lock state is.
                IList<OD_SD_A_N_103000> moreList = BLLInstance.CreateOD_SD_A_N_103000().GetModelList("BXH = " + bsy.BXH);
                for (int i = 0; i < moreList.Count; i++)
                {
                    if (!(sv.Cells[moreList[i].LC + 2, 2].Text.Contains("*")))      // 第二列金额
                    {
                        sv.Cells[moreList[i].LC + 2, 2].Text = moreList[i].JE.ToString();
                    }
                }
            }
            else
            {
                // With no 40103000 header, formulas start on; the lock states set by the first
                // pass stay in place.
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            #endregion
            //锁定与不锁生产经营
            OD_BB_BSY bsyA_N_000000 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000000, sNf);
            if (bsyA_N_000000 != null)
            {
                // This pass reads the header's detail rows through a BXH filter string rather than
                // through GetModel, as the existing note below explains.
                List<OD_SD_A_N_000000_1> LmodelA_N_000000_1 = BLLInstance.CreateOD_SD_A_N_000000_1().GetModelList("BXH=" + bsyA_N_000000.BXH);
                // Returning here ends the method, since nothing else follows; it only skips this
                // final lock pass.
                if (LmodelA_N_000000_1 == null || LmodelA_N_000000_1.Count == 0)
                    return;
                // This takes the first record; a header saved under this BXH with no detail
                // rows skips the lock pass. The earlier lookup used GetModel(BXH,
                // 1) and may return a different record from this one.
                string SYDKJ201_0000000 = LmodelA_N_000000_1[0].SYDKJ201;
                string[] SYDKJ201_A_N_000000From0000000 = SYDKJ201_0000000.Split(',');
                // Fields are compared as text here, so a field counts as set whenever it is not
                // exactly "-1". No parsing happens in this pass, so it does not throw on
                // non-numeric text, though it still needs at least six fields.
                if (SYDKJ201_A_N_000000From0000000[3] != "-1" || SYDKJ201_A_N_000000From0000000[4] != "-1")
                {
                    // When field 3 or 4 is set, LockBlock is called with bounds 12–19 and 26–30
                    // and the column pair 2, 2.
                    FpSOperater.LockBlock(sv, 12, 19, 2, 2);
                    FpSOperater.LockBlock(sv, 26, 30, 2, 2);
                }
                // When field 5 is set, bounds 3–11 and 20–25 are passed to LockBlock. This check
                // is independent of the one above, so a record with fields 3, 4 and 5 all set runs
                // all four calls.
                if (SYDKJ201_A_N_000000From0000000[5] != "-1")
                {
                    FpSOperater.LockBlock(sv, 3, 11, 2, 2);
                    FpSOperater.LockBlock(sv, 20, 25, 2, 2);
                }
            }
        }

        /// <summary>
        /// Loads schedule 40104000, where each saved row fills six amount columns (2 to 7) of sheet
        /// row LC + 4; for example, LC 1 fills row 5.
        /// </summary>
        private void Load_SDS_A_N_104000(SheetView sv)
        {
            #region 表头赋值
            string sNf = GetShuiQi();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40104000, sNf);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (bsy != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            #endregion
            #region 查数据库保存数据赋值
            if (bsy != null)
            {
                // Same formula-toggle rule: a stored 1 turns formulas on, anything else turns them
                // off, and the handler is called right away.
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Every detail row carries three pairs of values that go to columns 2–3, 4–5 and
                // 6–7 of the same sheet row.
                IList<OD_SD_A_N_104000> moreList = BLLInstance.CreateOD_SD_A_N_104000().GetModelList("BXH = " + bsy.BXH);
                for (int i = 0; i < moreList.Count; i++)
                {
                    // Each column is checked for "*" on its own, so a marked cell in one column
                    // does not stop the other columns of that row from being filled.
                    if (!(sv.Cells[moreList[i].LC + 4, 2].Text.Contains("*")))
                    {
                        sv.Cells[moreList[i].LC + 4, 2].Text = moreList[i].XSFY.ToString();
                    }
                    if (!(sv.Cells[moreList[i].LC + 4, 3].Text.Contains("*")))
                    {
                        sv.Cells[moreList[i].LC + 4, 3].Text = moreList[i].XSJW.ToString();
                    }
                    if (!(sv.Cells[moreList[i].LC + 4, 4].Text.Contains("*")))
                    {
                        sv.Cells[moreList[i].LC + 4, 4].Text = moreList[i].GLFY.ToString();
                    }
                    if (!(sv.Cells[moreList[i].LC + 4, 5].Text.Contains("*")))
                    {
                        sv.Cells[moreList[i].LC + 4, 5].Text = moreList[i].GLJW.ToString();
                    }
                    if (!(sv.Cells[moreList[i].LC + 4, 6].Text.Contains("*")))
                    {
                        sv.Cells[moreList[i].LC + 4, 6].Text = moreList[i].CWFY.ToString();
                    }
                    if (!(sv.Cells[moreList[i].LC + 4, 7].Text.Contains("*")))
                    {
                        sv.Cells[moreList[i].LC + 4, 7].Text = moreList[i].CWJW.ToString();
                    }

                }
            }
            else
            {
                // No saved header means formulas start switched on and the template values stay in
                // place.
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            #endregion

        }

        /// <summary>
        /// Loads schedule 40105000: four amount columns (2 to 5) per saved row, placed at sheet row
        /// LC + 3, so LC 2 fills row 5.
        /// </summary>
        private void Load_SDS_A_N_105000(SheetView sv)
        {
            #region 表头赋值
            string sNf = GetShuiQi();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105000, sNf);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (bsy != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            #endregion
            #region 查数据库保存数据赋值
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    // Formula state comes from the saved header's SFGSJY flag; the direct handler
                    // call applies it before the amounts are written.
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Saved rows for this header are matched by BXH; rows are processed in list order,
                // and a later row with the same LC overwrites an earlier one.
                IList<OD_SD_A_N_105000> moreList = BLLInstance.CreateOD_SD_A_N_105000().GetModelList("BXH = " + bsy.BXH);
                for (int i = 0; i < moreList.Count; i++)
                {
                    // The line number is read once and reused as the row index for all four
                    // columns of this record.
                    int lc = moreList[i].LC;
                    if (!(sv.Cells[lc + 3, 2].Text.Contains("*")))
                    {
                        sv.Cells[lc + 3, 2].Text = moreList[i].ZZJE.ToString();
                    }
                    if (!(sv.Cells[lc + 3, 3].Text.Contains("*")))
                    {
                        sv.Cells[lc + 3, 3].Text = moreList[i].SSJE.ToString();
                    }
                    if (!(sv.Cells[lc + 3, 4].Text.Contains("*")))
                    {
                        sv.Cells[lc + 3, 4].Text = moreList[i].TZJE.ToString();
                    }
                    if (!(sv.Cells[lc + 3, 5].Text.Contains("*")))
                    {
                        sv.Cells[lc + 3, 5].Text = moreList[i].TJJE.ToString();
                    }

                }
            }
            else
            {
                // No header for this period, so formulas default to on.
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            #endregion
        }

        /// <summary>
        /// Loads schedule 40105010: two amount columns (2 and 3) per saved row at sheet row LC + 3;
        /// for example, LC 4 fills row 7.
        /// </summary>
        private void Load_SDS_A_N_105010(SheetView sv)
        {
            #region 表头赋值
            string sNf = GetShuiQi();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105010, sNf);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (bsy != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            #endregion
            #region 查数据库保存数据赋值
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    // Formula toggle follows the stored flag, with the handler invoked directly
                    // after each change.
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // An empty result leaves the template untouched, while the formula state set above
                // still applies.
                IList<OD_SD_A_N_105010> moreList = BLLInstance.CreateOD_SD_A_N_105010().GetModelList("BXH = " + bsy.BXH);
                for (int i = 0; i < moreList.Count; i++)
                {
                    int lc = moreList[i].LC;
                    // Cells marked with "*" in column 2 or 3 keep their template text; the other
                    // column of the same row is still filled.
                    if (!(sv.Cells[lc + 3, 2].Text.Contains("*")))
                    {
                        sv.Cells[lc + 3, 2].Text = moreList[i].SSJE.ToString();
                    }
                    if (!(sv.Cells[lc + 3, 3].Text.Contains("*")))
                    {
                        sv.Cells[lc + 3, 3].Text = moreList[i].NSTZJE.ToString();
                    }
                }
            }
            else
            {
                // With nothing saved, formulas start on.
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            #endregion

        }

        /// <summary>
        /// Loads schedule 40105020: six amount columns (2 to 7) per saved row at sheet row LC + 5,
        /// so LC 2 fills row 7.
        /// </summary>
        private void Load_SDS_A_N_105020(SheetView sv)
        {
            #region 表头赋值
            string sNf = GetShuiQi();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105020, sNf);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (bsy != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            #endregion
            #region 查数据库保存数据赋值
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    // A stored SFGSJY of 1 enables formulas; the handler is called immediately so
                    // the sheet reflects the state before values are written.
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows come from the header's BXH; each one writes up to six cells in its
                // own sheet row.
                IList<OD_SD_A_N_105020> moreList = BLLInstance.CreateOD_SD_A_N_105020().GetModelList("BXH = " + bsy.BXH);
                for (int i = 0; i < moreList.Count; i++)
                {
                    int lc = moreList[i].LC;
                    // The "*" check is repeated for every column, so marked cells anywhere in the
                    // row are preserved individually.
                    if (!(sv.Cells[lc + 5, 2].Text.Contains("*")))
                    {
                        sv.Cells[lc + 5, 2].Text = moreList[i].HTJE.ToString();
                    }
                    if (!(sv.Cells[lc + 5, 3].Text.Contains("*")))
                    {
                        sv.Cells[lc + 5, 3].Text = moreList[i].ZZJEBN.ToString();
                    }
                    if (!(sv.Cells[lc + 5, 4].Text.Contains("*")))
                    {
                        sv.Cells[lc + 5, 4].Text = moreList[i].ZZJELJ.ToString();
                    }
                    if (!(sv.Cells[lc + 5, 5].Text.Contains("*")))
                    {
                        sv.Cells[lc + 5, 5].Text = moreList[i].SSJEBN.ToString();
                    }
                    if (!(sv.Cells[lc + 5, 6].Text.Contains("*")))
                    {
                        sv.Cells[lc + 5, 6].Text = moreList[i].SSJELJ.ToString();
                    }
                    if (!(sv.Cells[lc + 5, 7].Text.Contains("*")))
                    {
                        sv.Cells[lc + 5, 7].Text = moreList[i].NSTJJE.ToString();
                    }

                }
            }
            else
            {
                // No saved header for the period, so formulas default to on.
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            #endregion

        }

        /// <summary>
        /// Loads schedule 40105030, the widest sheet here: eleven amount columns (2 to 12) per
        /// saved row at sheet row LC + 7, so LC 1 fills row 8.
        /// </summary>
        private void Load_SDS_A_N_105030(SheetView sv)
        {
            #region 表头赋值

            string sNf = GetShuiQi();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105030, sNf);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (bsy != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            #endregion
            #region 查数据库保存数据赋值
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    // Formula toggle follows the saved flag, and the handler is called right after
                    // the change, as in every loader in this file.
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Each saved row supplies eleven values, written left to right in the order of the
                // columns below.
                IList<OD_SD_A_N_105030> moreList = BLLInstance.CreateOD_SD_A_N_105030().GetModelList("BXH = " + bsy.BXH);
                for (int i = 0; i < moreList.Count; i++)
                {
                    int lc = moreList[i].LC;
                    // As elsewhere, a cell whose text contains "*" is skipped; only unmarked cells
                    // take the saved value.
                    if (!(sv.Cells[lc + 7, 2].Text.Contains("*")))
                    {
                        sv.Cells[lc + 7, 2].Text = moreList[i].CYZZJE.ToString();
                    }
                    if (!(sv.Cells[lc + 7, 3].Text.Contains("*")))
                    {
                        sv.Cells[lc + 7, 3].Text = moreList[i].CYSSJE.ToString();
                    }
                    if (!(sv.Cells[lc + 7, 4].Text.Contains("*")))
                    {
                        sv.Cells[lc + 7, 4].Text = moreList[i].CYNSJE.ToString();
                    }
                    if (!(sv.Cells[lc + 7, 5].Text.Contains("*")))
                    {
                        sv.Cells[lc + 7, 5].Text = moreList[i].CZKJCZ.ToString();
                    }
                    if (!(sv.Cells[lc + 7, 6].Text.Contains("*")))
                    {
                        sv.Cells[lc + 7, 6].Text = moreList[i].CZSSCZ.ToString();
                    }
                    if (!(sv.Cells[lc + 7, 7].Text.Contains("*")))
                    {
                        sv.Cells[lc + 7, 7].Text = moreList[i].CZCZTZZM.ToString();
                    }
                    if (!(sv.Cells[lc + 7, 8].Text.Contains("*")))
                    {
                        sv.Cells[lc + 7, 8].Text = moreList[i].CZCZTZJS.ToString();
                    }
                    if (!(sv.Cells[lc + 7, 9].Text.Contains("*")))
                    {
                        sv.Cells[lc + 7, 9].Text = moreList[i].CZKJQR.ToString();
                    }
                    if (!(sv.Cells[lc + 7, 10].Text.Contains("*")))
                    {
                        sv.Cells[lc + 7, 10].Text = moreList[i].CZSSJS.ToString();
                    }
                    if (!(sv.Cells[lc + 7, 11].Text.Contains("*")))
                    {
                        sv.Cells[lc + 7, 11].Text = moreList[i].CZNSTZ.ToString();
                    }
                    // The last column (12) receives NSTZJE, completing the eleven values of this
                    // row.
                    if (!(sv.Cells[lc + 7, 12].Text.Contains("*")))
                    {
                        sv.Cells[lc + 7, 12].Text = moreList[i].NSTZJE.ToString();
                    }

                }
            }
            else
            {
                // When no header exists for this period, formulas start switched on and the
                // template values remain.
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            #endregion
        }
        #endregion
        #endregion
    }
}
