/*
 * Reacts to a change of the spreadsheet's active sheet once per user sheet click, and reads the
 * new sheet's int Tag to decide which toolbar buttons show and which cells can be edited. Control
 * runs in a fixed order. First the bIsClickSheet guard, then three independent button groups, then
 * the flag is cleared and FpSOperater.LoadSpreadSheetActiveEx loads the sheet with the shared
 * pubXMLFileLst. Stored data and the txtTBSM text follow, then lock and colour rules for
 * particular tags. For tag T_40103000 the rules depend on an accounting code in a
 * basic-information record for the company and declaration year. For T_40105010 they depend on the
 * company's industry detail code. Each sheet change that passes the guard, except one early
 * return, then calls DeclareLocked, applies red fonts for two tags and ends with AddFormula.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.BLLFactory;
using FarPoint.Win.Spread;
using FarPoint.Win;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 事件

        /// <summary>
        /// 切换表格
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // The handler does nothing unless bIsClickSheet is true. The flag is cleared further
            // down, so each time it is set, only one sheet change gets past this check.
            // ActiveSheet.Tag is unboxed to int throughout, so every sheet must carry an int Tag.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
                return;
            // tsbExtrSvr is hidden on every sheet change. Nothing in this method shows it again.
            tsbExtrSvr.Visible = false;
            #region 如果是 辅助表则可以从事务所提取，反之则不能

            // T_40108000 is in this list and also in the add/delete-line list, and T_40000015 is
            // also in the formula list below. The three button groups are decided independently,
            // so one sheet can show several of them.
            if ((int)fpSpread1.ActiveSheet.Tag == FormTag.T_40100000 ||
                (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40105000 || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40105080 ||
                (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40105090 ||
                (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40000009 || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40000014 ||
                (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40105060 || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40108000 ||
                (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40000015)
            {
                // The extract button is shown only for the sheet tags listed above and hidden for
                // all others.
                this.tsbExtract.Visible = true;
            }
            else
            {
                // Because this else covers every other tag, each sheet change that passes the
                // guard sets tsbExtract explicitly, so the button never keeps the state it had on
                // the previously active sheet.
                this.tsbExtract.Visible = false;
            }

            #endregion
            #region 根据要显示的表格动态 增加、删除行的连接按钮是否显示

            // Each button group is a plain chain of equality tests on the same Tag. Adding a sheet
            // to a group means adding one more comparison to that chain, and a tag that appears in
            // none of the three chains leaves the extract, line and formula buttons all hidden.
            if ((int)fpSpread1.ActiveSheet.Tag == FormTag.T_40105070
                || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40107011 || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40107012
                || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40107014 || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40108000
                || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40108010 || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40108020
                || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40108030 || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40109010
                || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40000002
                || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40000001
                || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40000018 || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40000019
                || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40000020 || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40000021
                || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40000022 || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40000023
                || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40000024 || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40000025
                || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40000026 || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40000010
                )
            {
                // The add-line and delete-line buttons are always shown or hidden together.
                this.tsbAddLine.Visible = true;
                // Both buttons are set from the same test, so there is no sheet on which only one
                // of them can appear.
                this.tsbDeleteLine.Visible = true;
            }
            else
            {
                // Hiding both here clears any visibility left over from the previous sheet, so the
                // line buttons do not linger on a sheet that is missing from the list above.
                this.tsbAddLine.Visible = false;
                this.tsbDeleteLine.Visible = false;
            }


            #endregion
            #region 根据要显示的表格动态 公式连接按钮是否显示

            // T_40000010 and T_40109010 also turn on the add/delete-line buttons above.
            if ((int)fpSpread1.ActiveSheet.Tag == FormTag.T_40000010
                || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40000011 || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40000012
                || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40000015 || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40108020
                || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40109000 || (int)fpSpread1.ActiveSheet.Tag == FormTag.T_40109010
                )
            {
                // T_40108020 is also in the add/delete-line list, so that sheet shows the formula
                // button together with the add-line and delete-line pair.
                this.tsbFormula.Visible = true;
            }
            else
            {
                // As with the other two groups, the hidden state is reapplied on every sheet
                // change that passes the guard, not only when leaving a sheet that showed the
                // button.
                this.tsbFormula.Visible = false;
            }
            #endregion
            // The flag is cleared before the sheet is loaded. Any ActiveSheetChanged raised while
            // loading therefore returns at the guard instead of running this method again.
            bIsClickSheet = false;
            // This call runs after all button states are set and before Load_SB_Data and every
            // lock, colour or clear step below. The sheet-specific settings below therefore act on
            // whatever layout and cell state this call leaves.
            FpSOperater.LoadSpreadSheetActiveEx(
                this,
                fpSpread1,
                pubXMLFileLst);

            // Data is loaded before the per-sheet lock and clear steps below. Any cell those steps
            // blank loses the value loaded here, so moving this call after them would let stored
            // values show in greyed cells.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);//加载该表格的数据

            //加载台标说明
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            #region A103000小企业基本情况表
            // Everything in this block writes only column 2 of the active sheet, in four row
            // groups: 4 to 8 with 10 and 11, then 13 to 19, then 21 to 25, then 27 to 30. Rows 9,
            // 12, 20 and 26 are left exactly as loaded.
            if ((int)fpSpread1.ActiveSheet.Tag == FormTag.T_40103000)
            {
                // nsrYear picks which year's basic-information record is used. A record saved
                // under another year is not found.
                string nsrYear = OD_SB_Date.YearString;
                // The basic-information record is looked up by the company's tax ID, form tag
                // T_40000003 and the declaration year. If there is none, the else branch greys
                // every input group of this sheet.
                OD_BB_BSY nsrbbs = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,FormTag.T_40000003,nsrYear);
                // Two lookups must both succeed before the accounting code is read: the record
                // here and a detail row found by its BXH below. Either one failing ends in the
                // same message followed by blanking and locking all four row groups.
                if(nsrbbs != null)
                {
                    // The filter is built by joining the BXH of the record found above into the
                    // query text.
                    List<OD_SDSAN2019_A000000_1>  nsrjcxxs = BLLInstance.CreateOD_SDSAN2019_A000000_1().GetModelList("BXH = "+nsrbbs.BXH);
                    // Only the first matching row is used; an empty or null list counts as no
                    // basic information.
                    OD_SDSAN2019_A000000_1 nsrjcxx = nsrjcxxs != null && nsrjcxxs.Count > 0 ? nsrjcxxs[0] : null;
                   // Worked example: a SYKJZDHKJZZMC107 of "410 xyz" splits on spaces into "410"
                   // and "xyz", and the code "410" starts with "4". A null value becomes ""
                   // through ?? and gives an empty code.
                   if(nsrjcxx != null)
                    {
                        //将会计制度中的代码部分截取出来
                        string[] huiJiZhiDus = (nsrjcxx.SYKJZDHKJZZMC107 ?? "").Split(' ');
                        // The standard code is taken as the text up to the first space of
                        // SYKJZDHKJZZMC107.
                        string huiJiZhiDuDaiMa = huiJiZhiDus[0];
                        //判断选择的会计制度
                        if (huiJiZhiDuDaiMa.Length == 0 || (huiJiZhiDuDaiMa.Substring(0, 1) != "4" && huiJiZhiDuDaiMa.Substring(0, 1) != "5"))
                        {
                            // The Length test is evaluated first, so Substring(0, 1) is never
                            // called on an empty code. A field that is null, empty or begins with
                            // a space gives an empty code and lands here, as does any code whose
                            // first character is neither 4 nor 5. The message is shown before any
                            // cell of the four groups is changed.
                            MessageEx.ShowOkMsg("系统提示", "基础信息表A000000，“110适用的会计准则或会计制度”会计制度选择错误，请重新选择与企业相符合的会计制度");
                            // This early return is the only path in the method that skips the
                            // steps after the A103000 block.
                            return;
                        }
                        //根据会计制度判断是否全部填写
                        if (huiJiZhiDuDaiMa.Substring(0, 1) == "4") //小企业会计准则
                        {
                            //填完全部内容
                            fpSpread1.ActiveSheet.Cells[4, 2].Locked = false;
                            // The first group skips row 9 (rows 4 to 8, then 10 and 11). It is set
                            // in four places: this branch, the code 5 branch and the two
                            // missing-data branches. A row added to or removed from the group has
                            // to be changed in all four places.
                            fpSpread1.ActiveSheet.Cells[5, 2].Locked = false;
                            fpSpread1.ActiveSheet.Cells[6, 2].Locked = false;
                            fpSpread1.ActiveSheet.Cells[7, 2].Locked = false;
                            fpSpread1.ActiveSheet.Cells[8, 2].Locked = false;
                            fpSpread1.ActiveSheet.Cells[10, 2].Locked = false;
                            fpSpread1.ActiveSheet.Cells[11, 2].Locked = false;

                            // White marks an editable cell and grey (238,238,238) a locked one.
                            // Keep each cell's BackColor in step with its Locked value when
                            // changing these lists.
                            fpSpread1.ActiveSheet.Cells[4, 2].BackColor = Color.White;
                            // White is set explicitly rather than left to a default. The cell
                            // therefore looks editable even if an earlier visit under another
                            // code, or a missing-data case, greyed it.
                            fpSpread1.ActiveSheet.Cells[5, 2].BackColor = Color.White;
                            fpSpread1.ActiveSheet.Cells[6, 2].BackColor = Color.White;
                            fpSpread1.ActiveSheet.Cells[7, 2].BackColor = Color.White;
                            fpSpread1.ActiveSheet.Cells[8, 2].BackColor = Color.White;
                            fpSpread1.ActiveSheet.Cells[10, 2].BackColor = Color.White;
                            fpSpread1.ActiveSheet.Cells[11, 2].BackColor = Color.White;                          
                            
                            // Rows 21 to 25 follow the same open state as rows 4 to 8 and 10 to 11
                            // in both code branches: editable for code 4, blanked and locked for
                            // code 5.
                            fpSpread1.ActiveSheet.Cells[21, 2].Locked = false;
                            fpSpread1.ActiveSheet.Cells[22, 2].Locked = false;
                            fpSpread1.ActiveSheet.Cells[23, 2].Locked = false;
                            fpSpread1.ActiveSheet.Cells[24, 2].Locked = false;
                            fpSpread1.ActiveSheet.Cells[25, 2].Locked = false;

                            // Rows 21 to 25 are unlocked and whitened here, but their text is not
                            // touched, so values loaded by Load_SB_Data stay visible.
                            fpSpread1.ActiveSheet.Cells[21, 2].BackColor = Color.White;
                            fpSpread1.ActiveSheet.Cells[22, 2].BackColor = Color.White;
                            fpSpread1.ActiveSheet.Cells[23, 2].BackColor = Color.White;
                            fpSpread1.ActiveSheet.Cells[24, 2].BackColor = Color.White;
                            fpSpread1.ActiveSheet.Cells[25, 2].BackColor = Color.White;

                            #region 小企业会计准则灰色阴影处理
                            //灰色阴影        
                            fpSpread1.ActiveSheet.Cells[13, 2].Locked = true;
                            fpSpread1.ActiveSheet.Cells[14, 2].Locked = true;
                            fpSpread1.ActiveSheet.Cells[15, 2].Locked = true;
                            fpSpread1.ActiveSheet.Cells[16, 2].Locked = true;
                            fpSpread1.ActiveSheet.Cells[17, 2].Locked = true;
                            fpSpread1.ActiveSheet.Cells[18, 2].Locked = true;
                            fpSpread1.ActiveSheet.Cells[19, 2].Locked = true;
                            // For code 4, rows 13 to 19 are the group that loses its loaded
                            // values. The opposite group, rows 4 to 8, 10 to 11 and 21 to 25,
                            // keeps them.
                            fpSpread1.ActiveSheet.Cells[13, 2].Text = "";
                            fpSpread1.ActiveSheet.Cells[14, 2].Text = "";
                            fpSpread1.ActiveSheet.Cells[15, 2].Text = "";
                            fpSpread1.ActiveSheet.Cells[16, 2].Text = "";
                            fpSpread1.ActiveSheet.Cells[17, 2].Text = "";
                            fpSpread1.ActiveSheet.Cells[18, 2].Text = "";
                            fpSpread1.ActiveSheet.Cells[19, 2].Text = "";

                            // This is the same grey used for every locked cell in this method.
                            fpSpread1.ActiveSheet.Cells[13, 2].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[14, 2].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[15, 2].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[16, 2].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[17, 2].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[18, 2].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[19, 2].BackColor = Color.FromArgb(238, 238, 238);

                            //27-30纳税人声明渲染灰化
                            fpSpread1.ActiveSheet.Cells[27, 2].Text = "";
                            fpSpread1.ActiveSheet.Cells[28, 2].Text = "";
                            fpSpread1.ActiveSheet.Cells[29, 2].Text = "";
                            fpSpread1.ActiveSheet.Cells[30, 2].Text = "";
                            fpSpread1.ActiveSheet.Cells[27, 2].Locked = true;
                            fpSpread1.ActiveSheet.Cells[28, 2].Locked = true;
                            fpSpread1.ActiveSheet.Cells[29, 2].Locked = true;
                            fpSpread1.ActiveSheet.Cells[30, 2].Locked = true;
                            // For code 4, rows 27 to 30 end up cleared, locked and grey, the same
                            // final state they reach in both missing-data branches.
                            fpSpread1.ActiveSheet.Cells[27, 2].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[28, 2].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[29, 2].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[30, 2].BackColor = Color.FromArgb(238, 238, 238);

                            #endregion

                        }
                        // This is a separate if rather than else-if, but both tests read the same
                        // first character, so at most one branch runs.
                        if (huiJiZhiDuDaiMa.Substring(0, 1) == "5")//小企业会计制度
                        {

                            #region 小企业会计制度灰色阴影处理
                            //填完部分内容
                            //灰色阴影
                            fpSpread1.ActiveSheet.Cells[4, 2].Locked = true;
                            // For code 5 the groups swap. Rows 4 to 8, 10 to 11 and 21 to 25 are
                            // locked, blanked and greyed, while rows 13 to 19 and 27 to 30 are
                            // opened.
                            fpSpread1.ActiveSheet.Cells[5, 2].Locked = true;
                            fpSpread1.ActiveSheet.Cells[6, 2].Locked = true;
                            fpSpread1.ActiveSheet.Cells[7, 2].Locked = true;
                            fpSpread1.ActiveSheet.Cells[8, 2].Locked = true;
                            fpSpread1.ActiveSheet.Cells[10, 2].Locked = true;
                            fpSpread1.ActiveSheet.Cells[11, 2].Locked = true;

                            // Clearing comes after the lock lines here. For code 5, any value
                            // Load_SB_Data put in these seven cells is removed from the sheet.
                            fpSpread1.ActiveSheet.Cells[4, 2].Text = "";
                            fpSpread1.ActiveSheet.Cells[5, 2].Text = "";
                            fpSpread1.ActiveSheet.Cells[6, 2].Text = "";
                            fpSpread1.ActiveSheet.Cells[7, 2].Text = "";
                            fpSpread1.ActiveSheet.Cells[8, 2].Text = "";
                            fpSpread1.ActiveSheet.Cells[10, 2].Text = "";
                            fpSpread1.ActiveSheet.Cells[11, 2].Text = "";

                            fpSpread1.ActiveSheet.Cells[4, 2].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[5, 2].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[6, 2].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[7, 2].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[8, 2].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[10, 2].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[11, 2].BackColor = Color.FromArgb(238, 238, 238);

                            // For code 5, rows 21 to 25 also lose any loaded values, in the same
                            // way as rows 4 to 11 above.
                            fpSpread1.ActiveSheet.Cells[21, 2].Text = "";
                            fpSpread1.ActiveSheet.Cells[22, 2].Text = "";
                            fpSpread1.ActiveSheet.Cells[23, 2].Text = "";
                            fpSpread1.ActiveSheet.Cells[24, 2].Text = "";
                            fpSpread1.ActiveSheet.Cells[25, 2].Text = "";
                            fpSpread1.ActiveSheet.Cells[21, 2].Locked = true;
                            fpSpread1.ActiveSheet.Cells[22, 2].Locked = true;
                            fpSpread1.ActiveSheet.Cells[23, 2].Locked = true;
                            fpSpread1.ActiveSheet.Cells[24, 2].Locked = true;
                            fpSpread1.ActiveSheet.Cells[25, 2].Locked = true;

                            fpSpread1.ActiveSheet.Cells[21, 2].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[22, 2].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[23, 2].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[24, 2].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[25, 2].BackColor = Color.FromArgb(238, 238, 238);
                            #endregion


                            //灰色清空
                            fpSpread1.ActiveSheet.Cells[13, 2].Locked = false;
                            // Rows 13 to 19 are unlocked without clearing their text, so values
                            // loaded for them remain visible and editable.
                            fpSpread1.ActiveSheet.Cells[14, 2].Locked = false;
                            fpSpread1.ActiveSheet.Cells[15, 2].Locked = false;
                            fpSpread1.ActiveSheet.Cells[16, 2].Locked = false;
                            fpSpread1.ActiveSheet.Cells[17, 2].Locked = false;
                            fpSpread1.ActiveSheet.Cells[18, 2].Locked = false;
                            fpSpread1.ActiveSheet.Cells[19, 2].Locked = false;

                            // White here restores the editable look for rows 13 to 19 after a code
                            // 4 visit or a missing-data visit has greyed them.
                            fpSpread1.ActiveSheet.Cells[13, 2].BackColor = Color.White;
                            fpSpread1.ActiveSheet.Cells[14, 2].BackColor = Color.White;
                            fpSpread1.ActiveSheet.Cells[15, 2].BackColor = Color.White;
                            fpSpread1.ActiveSheet.Cells[16, 2].BackColor = Color.White;
                            fpSpread1.ActiveSheet.Cells[17, 2].BackColor = Color.White;
                            fpSpread1.ActiveSheet.Cells[18, 2].BackColor = Color.White;
                            fpSpread1.ActiveSheet.Cells[19, 2].BackColor = Color.White;

                            // Rows 27–30 become editable only for the "5" code. In the "4" case
                            // and in both missing-data cases they stay locked and empty.
                            fpSpread1.ActiveSheet.Cells[27, 2].Locked = false;
                            fpSpread1.ActiveSheet.Cells[28, 2].Locked = false;
                            fpSpread1.ActiveSheet.Cells[29, 2].Locked = false;
                            fpSpread1.ActiveSheet.Cells[30, 2].Locked = false;
                         
                            // These are the last cell writes on the code 5 path. After them
                            // control leaves the T_40103000 block and continues with the
                            // T_40105010 check, which does not match this sheet's tag.
                            fpSpread1.ActiveSheet.Cells[27, 2].BackColor = Color.White;
                            fpSpread1.ActiveSheet.Cells[28, 2].BackColor = Color.White;
                            fpSpread1.ActiveSheet.Cells[29, 2].BackColor = Color.White;
                            fpSpread1.ActiveSheet.Cells[30, 2].BackColor = Color.White; 
                        }

                    }
                    else {
                        // A record exists but has no detail row. This is treated exactly like a
                        // missing record at the outer else: a message, then all four groups are
                        // blanked, locked and greyed.
                        MessageEx.ShowOkMsg("系统提示", "基础信息表A000000没有保存不能填写A103000表数据");

                        //灰色阴影
                        fpSpread1.ActiveSheet.Cells[4, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[5, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[6, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[7, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[8, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[10, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[11, 2].Text = "";
                        // No group is unlocked in this branch. After the message, every cell of
                        // the four groups is blank and read-only until a later sheet change finds
                        // a detail row with a usable code.
                        fpSpread1.ActiveSheet.Cells[4, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[5, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[6, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[7, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[8, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[10, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[11, 2].Locked = true;

                        fpSpread1.ActiveSheet.Cells[4, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[5, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[6, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[7, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[8, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[10, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[11, 2].BackColor = Color.FromArgb(238, 238, 238);

                        // Rows 21 to 25 go through the same clear, lock and grey steps as rows 4
                        // to 11 just above.
                        fpSpread1.ActiveSheet.Cells[21, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[22, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[23, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[24, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[25, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[21, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[22, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[23, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[24, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[25, 2].Locked = true;

                        fpSpread1.ActiveSheet.Cells[21, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[22, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[23, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[24, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[25, 2].BackColor = Color.FromArgb(238, 238, 238);

                        #region 小企业会计准则灰色阴影处理
                        //其余灰色阴影
                        fpSpread1.ActiveSheet.Cells[13, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[14, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[15, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[16, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[17, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[18, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[19, 2].Locked = true;

                        fpSpread1.ActiveSheet.Cells[13, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[14, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[15, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[16, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[17, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[18, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[19, 2].Text = "";

                        fpSpread1.ActiveSheet.Cells[13, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[14, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[15, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[16, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[17, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[18, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[19, 2].BackColor = Color.FromArgb(238, 238, 238);

                        //27-30纳税人声明渲染灰化
                        fpSpread1.ActiveSheet.Cells[27, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[28, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[29, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[30, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[27, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[28, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[29, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[30, 2].Text = "";


                        fpSpread1.ActiveSheet.Cells[27, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[28, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[29, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[30, 2].BackColor = Color.FromArgb(238, 238, 238);

                            #endregion

                    }
                }
                else
                {
                    // No basic-information record exists for this company and year. The handling
                    // is identical to the missing detail row above, so keep the two lists of rows
                    // in sync.
                    MessageEx.ShowOkMsg("系统提示", "基础信息表A000000没有保存不能填写A103000表数据");

                    //灰色阴影
                    fpSpread1.ActiveSheet.Cells[4, 2].Text = "";
                    // The message text is the same as in the inner else. The user sees the same
                    // wording whether the record itself or only its detail row is missing.
                    fpSpread1.ActiveSheet.Cells[5, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[6, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[7, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[10, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[11, 2].Text = "";
                    // Text is cleared first, then Locked is set, then BackColor, the same sequence
                    // the inner else uses for rows 4 to 11.
                    fpSpread1.ActiveSheet.Cells[4, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[5, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[6, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[7, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[8, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[10, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[11, 2].Locked = true;

                    fpSpread1.ActiveSheet.Cells[4, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[5, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[6, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[7, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[8, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[10, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[11, 2].BackColor = Color.FromArgb(238, 238, 238);

                    // As in the other branches, rows 21 to 25 get exactly the treatment of rows 4
                    // to 11.
                    fpSpread1.ActiveSheet.Cells[21, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[22, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[23, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[24, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[25, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[21, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[22, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[23, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[24, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[25, 2].Locked = true;

                    fpSpread1.ActiveSheet.Cells[21, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[22, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[23, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[24, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[25, 2].BackColor = Color.FromArgb(238, 238, 238);

                    #region 小企业会计准则灰色阴影处理
                    //其余灰色阴影
                    fpSpread1.ActiveSheet.Cells[13, 2].Locked = true;
                    // Together with the groups above and below, this leaves every one of the four
                    // groups locked. This matches the state at the end of the inner else.
                    fpSpread1.ActiveSheet.Cells[14, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[15, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[16, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[17, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[18, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[19, 2].Locked = true;

                    fpSpread1.ActiveSheet.Cells[13, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[14, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[15, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[16, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[17, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[18, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[19, 2].Text = "";

                    fpSpread1.ActiveSheet.Cells[13, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[14, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[15, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[16, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[17, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[18, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[19, 2].BackColor = Color.FromArgb(238, 238, 238);


                    //27-30纳税人声明渲染灰化
                    fpSpread1.ActiveSheet.Cells[27, 2].Text = "";
                    // Rows 27 to 30 are blanked here as in every non-5 path, so they never show
                    // loaded values unless the code starts with 5.
                    fpSpread1.ActiveSheet.Cells[28, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[29, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[30, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[27, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[28, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[29, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[30, 2].Locked = true;


                    fpSpread1.ActiveSheet.Cells[27, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[28, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[29, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[30, 2].BackColor = Color.FromArgb(238, 238, 238);

                    #endregion

                }
            }


            #endregion

            #region 表格5创业投资企业优惠明细表公式
            // For this sheet, rows 26–28 and 30–32 of column 2 are opened or closed as one group.
            // Row 29 is never changed here.
            if ((int)fpSpread1.ActiveSheet.Tag == FormTag.T_40105010)
            {
                // The block reads the company data from PublicInfo.Sys_Comp rather than from any
                // cell of the sheet, so it does not depend on what the user typed into the sheet.
                string nsrYear = OD_SB_Date.YearString;
                string hydm = PublicInfo.Sys_Comp.HYDM;//国民经济行业代码
                string hydmmx= PublicInfo.Sys_Comp.HYDMMX;//国民经济行业明细

                // A null HYDMMX is handled like any non-matching code: the group is blanked and
                // locked.
                if(hydmmx != null)
                {
                    // This is an exact, case-sensitive string comparison on the whole detail code.
                    // Only this one value opens the group.
                    if (hydmmx == "7010")
                    {
                        // Worked example: a detail code of "7010" unlocks and whitens the six
                        // cells. "701", "70100" or "7010 " with a trailing space do not match and
                        // take the else branch.
                        fpSpread1.ActiveSheet.Cells[26, 2].Locked = false;
                        fpSpread1.ActiveSheet.Cells[27, 2].Locked = false;
                        fpSpread1.ActiveSheet.Cells[28, 2].Locked = false;
                        fpSpread1.ActiveSheet.Cells[30, 2].Locked = false;
                        fpSpread1.ActiveSheet.Cells[31, 2].Locked = false;
                        fpSpread1.ActiveSheet.Cells[32, 2].Locked = false;

                        // Only Locked and BackColor change on the 7010 path. Text is not touched,
                        // so values loaded for the six cells stay in place.
                        fpSpread1.ActiveSheet.Cells[26, 2].BackColor = Color.White;
                        fpSpread1.ActiveSheet.Cells[27, 2].BackColor = Color.White;
                        fpSpread1.ActiveSheet.Cells[28, 2].BackColor = Color.White;
                        fpSpread1.ActiveSheet.Cells[30, 2].BackColor = Color.White;
                        fpSpread1.ActiveSheet.Cells[31, 2].BackColor = Color.White;
                        fpSpread1.ActiveSheet.Cells[32, 2].BackColor = Color.White;
                    }
                    else
                    {
                        //灰色阴影
                        fpSpread1.ActiveSheet.Cells[26, 2].Text = "";
                        // On every path other than 7010 the text is cleared, so values loaded for
                        // these six cells are removed from the sheet.
                        fpSpread1.ActiveSheet.Cells[27, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[28, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[30, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[31, 2].Text = "";
                        fpSpread1.ActiveSheet.Cells[32, 2].Text = "";

                        fpSpread1.ActiveSheet.Cells[26, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[27, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[28, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[30, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[31, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[32, 2].Locked = true;

                        // The grey is the same 238, 238, 238 used throughout this handler, so
                        // locked cells on this sheet look like locked cells on the T_40103000
                        // sheet.
                        fpSpread1.ActiveSheet.Cells[26, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[27, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[28, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[30, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[31, 2].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[32, 2].BackColor = Color.FromArgb(238, 238, 238);
                    }
                }
                else
                {
                    //灰色阴影
                    fpSpread1.ActiveSheet.Cells[26, 2].Text = "";
                    // The null branch repeats the non-matching branch step for step. A row added
                    // to this group has to be added in all three branches, including the 7010 one.
                    fpSpread1.ActiveSheet.Cells[27, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[28, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[30, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[31, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[32, 2].Text = "";

                    fpSpread1.ActiveSheet.Cells[26, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[27, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[28, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[30, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[31, 2].Locked = true;
                    fpSpread1.ActiveSheet.Cells[32, 2].Locked = true;

                    fpSpread1.ActiveSheet.Cells[26, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[27, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[28, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[30, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[31, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread1.ActiveSheet.Cells[32, 2].BackColor = Color.FromArgb(238, 238, 238);
                }
            }
            #endregion

            // The same year string is used for the lock step below as for the record lookups
            // above.
            string declareYear = OD_SB_Date.YearString;


            #region 锁定重点税源截面数表单
            // This runs for every sheet that gets past the guard and the early return, after all
            // the sheet-specific lock states above have been set.
            FpSOperater.DeclareLocked(fpSpread1,22.ToString(),declareYear);
            #endregion

            #region 行业小类别加样式
            // T_40000003 is also the form tag used for the basic-information lookup in the
            // T_40103000 block, so this styling applies to that record's own sheet.
            if ((int)fpSpread1.ActiveSheet.Tag == FormTag.T_40000003)
            {
                // Only the font colour of row 5, column 0 changes. The cell's lock state and text
                // are not touched.
                fpSpread1.ActiveSheet.Cells[5, 0].ForeColor = Color.Red;
            }
            #endregion

            #region “（特征应税机械设备）-4分之二至4分之三年限平均年度分摊抵免数（不确定性分摊抵免数）”在这个单元格字体颜色 设置为红色
            // Like the T_40000003 styling, this block applies to exactly one tag, and it only sets
            // colour. Neither block clears or locks any cell.
            if ((int)fpSpread1.ActiveSheet.Tag == FormTag.T_40106000)
            {
                // The loop covers rows 6 to 16 inclusive, which is 11 cells, all in column 12.
                int i = 6;
                // With i starting at 6 and the test i <= 16, the last pass sets row 16 and i ends
                // at 17.
                while (i <= 16)
                {
                    fpSpread1.ActiveSheet.Cells[i, 12].ForeColor = Color.Red;
                    // Only ForeColor is set in this loop, so lock states and values from the
                    // earlier steps stay unchanged on this sheet.
                    i = i + 1;
                }
            }
            #endregion

            #region 增加公式
            // This is the last step on every sheet change, so formulas are attached after the data
            // is loaded and the cells are locked or cleared.
            AddFormula(fpSpread1.ActiveSheet);
            #endregion

        }

        #endregion
    }
}
