/*
 * Fills FarPoint sheets for five declaration reports, one loader per report, each working on the
 * SheetView passed in. A loader looks up the OD_BB_BSY record for the current taxpayer
 * (PublicInfo.Sys_Comp.NSRSBH), the report type and the period in pubSQ. When one is found, it
 * sets tsbFormula from SFGSJY, runs tsbFormula_CheckedChanged, and copies the detail rows fetched
 * by that record's BXH into cells whose row is worked out from each row's LC. When none is found,
 * it switches tsbFormula on, and the main-sheet and branch-allocation loaders also call LoadSQSJ.
 * The main-sheet loader then locks or unlocks cells from the values it has just placed and from
 * the company's industry code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Interface;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;
using OD_SBBTypeEnum = Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_BDH;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region A_YJYQ  预缴预缴扣减会计制度
        /// <summary>
        /// Runs in a fixed order: header text, then saved values, then locking driven by cells
        /// [3,1] and [4,1], then the industry check, then the fixed row 16. Each later step can
        /// override the lock state or the text set by an earlier one.
        /// </summary>
        private void LoadOD_SD_YJA_ZB_YJNSSBB(SheetView sv)
        {
            sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // SSSQStr and SSSZStr are read as yyyy-MM-dd shaped text: year at 0-3, month at 5-6,
            // day at 8-9. A string shorter than 10 characters makes Substring throw
            // ArgumentOutOfRangeException.
            sv.Cells[1, 2].Text = "税款所属期： " + SSSQStr.Substring(0, 4).ToString()
                                  + "年" + SSSQStr.Substring(5, 2).ToString()
                                  + "月" + SSSQStr.Substring(8, 2).ToString() + "日 至"
                                  + SSSZStr.Substring(0, 4).ToString()
                                  + "年" + SSSZStr.Substring(5, 2).ToString()
                                  + "月" + SSSZStr.Substring(8, 2).ToString() + "日";
            string sq = pubSQ;
            // A null result means nothing has been saved for this taxpayer, report and period, and
            // the else branch below handles that.
            OD_BB_BSY modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)OD_SBBTypeEnum.OD_SD_YJA_ZB_YJNSSBB, sq);
            if (modelBSY != null)
            {
                // The handler is called directly with null sender and args, so its logic runs for
                // the value just set. It must therefore cope with null arguments.
                if (modelBSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The filter is built by string concatenation on the record's BXH key.
                IList<OD_SD_YJA_ZB_YJNSSBB> list = BLLInstance.CreateOD_SD_YJA_ZB_YJNSSBB().GetModelList("BXH = " + modelBSY.BXH);
                if (list.Count >  0)
                {
                     for (int i = 0; i < list.Count; i++)
                     {
                         // Only the LC 1 row carries the option and ratio fields placed around the
                         // sheet, in addition to its own amount.
                         if (list[i].LC == 1)
                         {
                             sv.Cells[3, 1].Value = list[i].YJFS.ToString();
                             sv.Cells[4, 1].Value = list[i].QYLX.ToString();
                             sv.Cells[30, 1].Value = list[i].XXWLQY.ToString();
                             sv.Cells[30, 3].Value = list[i].KJXZXQY.ToString();
                             sv.Cells[31, 1].Value = list[i].GXJSQY.ToString();
                             sv.Cells[31, 3].Value = list[i].JSRGDYNSSX.ToString();
                             sv.Cells[32, 1].Text = list[i].QMCYES.ToString();
                             sv.Cells[24, 3].Text = list[i].ZJGFTBL.ToString();
                             sv.Cells[25, 3].Text = list[i].CZJZFPBL.ToString();
                             sv.Cells[26, 3].Text = list[i].QBFZJGFTBL.ToString();
                             sv.Cells[26, 5].Text = list[i].ZJGJYZTSCJYZNBMFTBL.ToString();
                             sv.Cells[2, 3].Text = list[i].BY1.ToString();
                         }
                         // LC 1 to 15 map to rows 7 to 21 (LC 3 goes to row 9). Cells whose text
                         // contains "--" keep that marker instead of getting the amount.
                         if (list[i].LC >= 1 && list[i].LC <= 15)
                         {
                             if (!sv.Cells[list[i].LC + 6, 6].Text.Contains("--"))
                             {

                                 sv.Cells[list[i].LC + 6, 6].Text = list[i].BNLJJE.ToString();
                             }
                         }
                         // LC 16 to 21 shift by 7, not 6, so they land on rows 23 to 28 and row 22
                         // is skipped (LC 16 goes to row 23). Any LC above 21 is ignored.
                         if (list[i].LC >= 16 && list[i].LC <= 21)
                         {
                             if (!sv.Cells[list[i].LC + 7, 6].Text.Contains("--"))
                             {

                                 sv.Cells[list[i].LC + 7, 6].Text = list[i].BNLJJE.ToString();
                             }
                         }
                     }
                }
            }
            else
            {
                // With no saved record, formula checking is switched on before LoadSQSJ fills the
                // sheet.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
            // Cell [3,1] holds YJFS from the LC 1 row, or whatever LoadSQSJ put there. Null or -1
            // skips this block. A non-numeric value makes Convert.ToInt32 throw.
            object v = sv.Cells[3, 1].Value;
            #region
            if (v != null && Convert.ToInt32(v.ToString()) != -1)
            {
                if (Convert.ToInt32(v.ToString()) == 0)
                {
                    // Value 0 only unlocks rows 7-11, 15-16 and 19-20 in column 6. It locks
                    // nothing.
                    FpSOperater.UnLockBlock(sv, 7, 11, 6, 6);//7-11,6
                    FpSOperater.UnLockBlock(sv, 15, 16, 6, 6);//15-16,6
                    FpSOperater.UnLockBlock(sv, 19, 20, 6, 6);//19-20,6
                }
                if (Convert.ToInt32(v.ToString()) == 1)
                {
                    // Value 1 locks rows 7-11 and row 20 in column 6. Other rows keep whatever
                    // lock state they already had.
                    FpSOperater.LockBlock(sv, 7, 11, 6, 6);
                    FpSOperater.LockBlock(sv, 20, 20, 6, 6);
                }
                if (Convert.ToInt32(v.ToString()) == 2)
                {
                    // Value 2 locks every row from 7 through 20 in column 6.
                    FpSOperater.LockBlock(sv, 7, 20, 6, 6);
                }
                // Row 16 gets "0.25" whatever the option, overwriting any loaded amount.
                sv.Cells[16, 6].Text = "0.25";
            }
            // Cell [4,1] holds QYLX from the LC 1 row. Only the value 2 changes anything here.
            object val = sv.Cells[4, 1].Value; 
            if (val != null && Convert.ToInt32(val.ToString()) != -1)
            {
                if (Convert.ToInt32(val.ToString()) == 0) { }
                if (Convert.ToInt32(val.ToString()) == 1) { }
                if (Convert.ToInt32(val.ToString()) == 2)
                {
                    // Because this runs after the [3,1] block, value 2 relocks column-6 rows 7-21
                    // even if value 0 above had unlocked some. It also locks the ratio cells in
                    // rows 24-26.
                    FpSOperater.LockBlock(sv, 7, 21, 6, 6);
                    FpSOperater.LockBlock(sv, 24, 24, 3, 6);
                    FpSOperater.LockBlock(sv, 25, 25, 3, 3);
                    FpSOperater.LockBlock(sv, 25, 25, 5, 6);
                    FpSOperater.LockBlock(sv, 26, 26, 3, 3);
                    FpSOperater.LockBlock(sv, 26, 26, 5, 6);
                }
                sv.Cells[16, 6].Text = "0.25";
            }
            #endregion

            #region  是否是4700-7099 分类的行业
            // The company's HYDM is looked up, and hydmIsin4700to7099 tests the returned DM. The
            // result decides cells [10,6] and [20,6].
            OD_BB_DM_HYDMMX modelHydm = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
            string sHydm2 = "";
            if (modelHydm != null)
            {
                sHydm2 = modelHydm.DM;
                // In range, both cells are unlocked and shown white. This overrides any locking
                // from the option blocks above.
                if (this.hydmIsin4700to7099(sHydm2))
                {
                    //判断小型微利企业
                    sv.Cells[10, 6].Locked = false;
                    sv.Cells[10, 6].BackColor = System.Drawing.Color.White;

                    //判断高新技术企业
                    sv.Cells[20, 6].Locked = false;
                    sv.Cells[20, 6].BackColor = System.Drawing.Color.White;
                }
                else
                {
                    //判断小型微利企业
                    sv.Cells[10, 6].Locked = true;
                    // Out of range, each cell is locked, cleared and greyed with RGB 238. Clearing
                    // after the load discards any saved amount in it.
                    sv.Cells[10, 6].Text = "";
                    sv.Cells[10, 6].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                    //判断高新技术企业
                    sv.Cells[20, 6].Locked = true;
                    sv.Cells[20, 6].Text = "";
                    sv.Cells[20, 6].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                }
            }
            else
            {
                //判断小型微利企业
                sv.Cells[10, 6].Locked = true;
                sv.Cells[10, 6].Text = "";
                sv.Cells[10, 6].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                //判断高新技术企业
                sv.Cells[20, 6].Locked = true;
                sv.Cells[20, 6].Text = "";
                sv.Cells[20, 6].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            }
            #endregion

            // These lines act on fpSpread1.ActiveSheet, not on sv, so they only reach this sheet
            // while it is the active one. Row 16 is pinned to "0.25" and locked, and row 17 is
            // locked, whatever happened in the branches above.
            fpSpread1.ActiveSheet.Cells[16, 6].Text = "0.25";
            fpSpread1.ActiveSheet.Cells[16, 6].Locked = true;
            fpSpread1.ActiveSheet.Cells[17, 6].Locked = true;
            // Ends any cell edit still open after the programmatic changes above.
            fpSpread1.StopCellEditing();
        }
        #endregion

        #region A_YJA_MSJJ  减免所得税扣减会计制度
        /// <summary>
        /// 减免所得税扣减会计制度
        /// </summary>
        /// <param name="sv"></param>
        private void LoadOD_SD_YJA_MSJJSDJMYHMXB(SheetView sv)
        {
            sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // Unlike the main-sheet loader, this one writes no period header and does not call
            // LoadSQSJ when nothing is saved.
            string sq = pubSQ;
            OD_BB_BSY modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)OD_SBBTypeEnum.OD_SD_YJA_MSJJSDJMYHMXB, sq);
            if (modelBSY != null)
            {
                if (modelBSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_YJA_MSJJSDJMYHMXB> list = BLLInstance.CreateOD_SD_YJA_MSJJSDJMYHMXB().GetModelList("BXH = " + modelBSY.BXH);
                // Each saved row goes to row LC + 3, column 2 (LC 1 goes to row 4). Cells marked
                // "--" are skipped.
                for (int i = 0; i < list.Count; i++)
                {
                    if (!sv.Cells[list[i].LC + 3, 2].Text.Contains("--"))
                    {

                        sv.Cells[list[i].LC + 3, 2].Text = list[i].BNLJJE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            fpSpread1.StopCellEditing();
        }
        #endregion

        #region A_YJB_JMSDSYH  减免所得税优惠会计制度
        private void LoadOD_SD_YJA_JMSDSYHMXB(SheetView sv)
        {
            sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            string pubKey_NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
            string pubKey_SQ = pubSQ;

            // The main sheet's saved record for the same period is read here to decide whether
            // cell [5,5] can be edited. If that record or its rows are absent, [5,5] keeps its
            // current state.
            OD_BB_BSY djtp56 = BLLInstance.CreateOD_BB_BSY().GetModel(pubKey_NSRSBH, (int)OD_SBBTypeEnum.OD_SD_YJA_ZB_YJNSSBB, pubKey_SQ);
            if (djtp56 != null)
            {
                List<OD_SD_YJA_ZB_YJNSSBB> listOD_SD_YJA_ZB_YJNSSBB = BLLInstance.CreateOD_SD_YJA_ZB_YJNSSBB().GetModelList("BXH = " + djtp56.BXH);
                if (listOD_SD_YJA_ZB_YJNSSBB.Count > 0)
                {

                    // GXJSQY is taken from the main sheet's LC 1 row.
                    int? value1 = listOD_SD_YJA_ZB_YJNSSBB.Find(o =>
                        o.LC == 1).GXJSQY;
                    if (value1.HasValue)
                    {
                        // A value of 0 unlocks [5,5] and shows it white.
                        if (Convert.ToInt32(value1) == 0)
                        {
                            sv.Cells[5, 5].Locked = false;
                            sv.Cells[5, 5].BackColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            // Any other value, or no value, locks [5,5], clears it and greys it.
                            sv.Cells[5, 5].Locked = true;
                            sv.Cells[5, 5].Text = "";
                            sv.Cells[5, 5].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        }
                    }
                    else
                    {
                        sv.Cells[5, 5].Locked = true;
                        sv.Cells[5, 5].Text = "";
                        sv.Cells[5, 5].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                    }
                }
            }
            OD_BB_BSY modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)OD_SBBTypeEnum.OD_SD_YJA_JMSDSYHMXB, pubKey_SQ);
            if (modelBSY != null)
            {
                if (modelBSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Saved values are loaded after the [5,5] check, so a saved LC 2 amount (row 5,
                // column 5) is still written into that cell even when it was just cleared.
                IList<OD_SD_YJA_JMSDSYHMXB> list = BLLInstance.CreateOD_SD_YJA_JMSDSYHMXB().GetModelList("BXH = " + modelBSY.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    // The LC 29 row also fills row 32, columns 2 and 4. Its amount still goes to
                    // row 32, column 5 in the step below.
                    if (list[i].LC == 29)
                    {
                        sv.Cells[32, 2].Value = list[i].JZHMZ.ToString();
                        sv.Cells[32, 4].Text = list[i].JZFD.ToString(); 
                    }
                    // Amounts go to row LC + 3, column 5, and cells whose text contains "--" are
                    // skipped.
                    if (!sv.Cells[list[i].LC + 3, 5].Text.Contains("--"))
                    {

                        sv.Cells[list[i].LC + 3, 5].Text = list[i].BNLJJE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            fpSpread1.StopCellEditing();
        }
        #endregion

        #region A_YJC_GDZCJSZJYH  固定资产加速折旧优惠会计制度
        /// <summary>
        /// 固定资产加速折旧优惠会计制度
        /// </summary>
        /// <param name="sv"></param>
        private void LoadOD_SD_YJA_GDZCJSZJYHMXB(SheetView sv)
        {
            sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            #region 模型数据加载
            string sq = pubSQ;
            // Nothing is written for the period here. Only the taxpayer name and id header cells
            // are set above.
            OD_BB_BSY modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)OD_SBBTypeEnum.OD_SD_YJA_GDZCJSZJYHMXB, sq);
            if (modelBSY != null)
            {
                IList<OD_SD_YJA_GDZCJSZJYHMXB> list = BLLInstance.CreateOD_SD_YJA_GDZCJSZJYHMXB().GetModelList("BXH = " + modelBSY.BXH);
                #region 是否公式校验
                if (modelBSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                #endregion
                // Each saved row maps to sheet row LC + 5 (LC 1 goes to row 6). Six amount fields
                // fill columns 2 through 7.
                for (int i = 0; i < list.Count; i++)
                {
                    // Each of the six columns is checked for "--" on its own, so a row can mix
                    // skipped cells and filled cells.
                    if (!sv.Cells[list[i].LC + 5, 2].Text.Contains("--"))
                    {

                        sv.Cells[list[i].LC + 5, 2].Text = list[i].ZCYZ.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 5, 3].Text.Contains("--"))
                    {

                        sv.Cells[list[i].LC + 5, 3].Text = list[i].ZZZJJE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 5, 4].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 5, 4].Text = list[i].AZSSGDJSDYBZJJE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 5, 5].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 5, 5].Text = list[i].XSJSZJYHJSDZJJE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 5, 6].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 5, 6].Text = list[i].NSTJJE.ToString();
                    }

                    if (!sv.Cells[list[i].LC + 5, 7].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 5, 7].Text = list[i].XSJSZJYHJE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            #endregion
            fpSpread1.StopCellEditing();
        }

        #endregion

        #region   15 高新技术企业总机构会计制度
        private void LoadOD_SD_YJA_FZJG_HZNSFZJGFPB(SheetView sv)
        {
            // Only the period line is written to the header. The company name and id go to [2,1]
            // and [5,0] instead.
            sv.Cells[1, 0].Text = "税款所属期： " + SSSQStr.Substring(0, 4).ToString()
                                  + "年" + SSSQStr.Substring(5, 2).ToString()
                                  + "月" + SSSQStr.Substring(8, 2).ToString() + "日 至"
                                  + SSSZStr.Substring(0, 4).ToString()
                                  + "年" + SSSZStr.Substring(5, 2).ToString()
                                  + "月" + SSSZStr.Substring(8, 2).ToString() + "日";
            string pubKey_SQ = pubSQ;

            OD_BB_BSY modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)OD_SBBTypeEnum.OD_SD_YJA_FZJG_HZNSFZJGFPB, pubKey_SQ);
            if (modelBSY != null)
            {
                #region 是否公式校验
                if (modelBSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                #endregion
                // Two detail lists share the record's BXH: list1 fills the head-office block in
                // row 5, and list2 fills the branch rows from row 8 down.
                IList<OD_SD_YJA_FZJG_HZNSFZJGFPB1> list1 = BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB1().GetModelList("BXH = " + modelBSY.BXH);
                IList<OD_SD_YJA_FZJG_HZNSFZJGFPB2> list2 = BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB2().GetModelList("BXH = " + modelBSY.BXH);
                
                // Every list1 entry writes to the same cells, so with several entries the last
                // one's values remain.
                for (int j = 0; j < list1.Count; j++)
                {
                    sv.Cells[2, 1].Text = list1[j].ZJGMC.Trim();
                    sv.Cells[5, 0].Text = list1[j].ZJGNSRSBH.Trim();
                    sv.Cells[5, 1].Text = list1[j].YNSSDE.ToString();
                    sv.Cells[5, 3].Text = list1[j].ZJGFTSDSE.ToString();
                    sv.Cells[5, 5].Text = list1[j].ZJGCZJZFPSDSE.ToString();
                    sv.Cells[5, 7].Text = list1[j].FZJGFTSDSE.ToString();
                }
                // Count - 2 extra lines are added, so nothing is added for two or fewer entries.
                // With 4 entries, 2 lines are added and data fills rows 8 to 11.
                for (int j = 0; j < list2.Count - 2; j++)
                {
                    this.AddLineHZNSFZJGFPB();
                }
                for (int j = 0; j < list2.Count; j++)
                {
                    // The last list2 entry writes only the numeric columns 2, 3, 4, 5 and 8. Its
                    // identifier and name cells in columns 0 and 1 are left untouched.
                    if (j != list2.Count - 1)
                    {
                        sv.Cells[j + 8, 0].Text = list2[j].FZJGNSRSBH.Trim();
                        sv.Cells[j + 8, 1].Text = list2[j].FZJGMC.Trim();
                    }
                    sv.Cells[j + 8, 2].Text = list2[j].YYSR.ToString();
                    sv.Cells[j + 8, 3].Text = list2[j].ZGXC.ToString();
                    sv.Cells[j + 8, 4].Text = list2[j].ZCZE.ToString();
                    sv.Cells[j + 8, 5].Text = list2[j].FPBL.ToString();
                    sv.Cells[j + 8, 8].Text = list2[j].FPSE.ToString();
                }
            }
            else
            {
                // With no saved record, the head-office name and id default to the current company
                // before LoadSQSJ runs.
                sv.Cells[2, 1].Text = string.Format("{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[5, 0].Text = string.Format("{0}", PublicInfo.Sys_Comp.NSRSBH);
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }
        #endregion

    }
}
