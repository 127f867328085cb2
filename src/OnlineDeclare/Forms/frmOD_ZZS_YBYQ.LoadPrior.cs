/*
 * Fills the active sheet of fpSpread1 with stored figures, choosing a block of code by the integer
 * in the sheet's Tag: 100, 102, 103, 104, 114 or 115. Each block except 115 first looks for a
 * header record for the current period under the company's NSRSBH and that report number. When
 * none is found it tries an earlier period, and if neither exists the method returns. The header's
 * BXH then keys a detail-list query, and the detail items are copied into fixed cells or into rows
 * offset by their LC value. On most of the earlier-period paths SaveSQSJ is called afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;

using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;

using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;

using Ionic.Zip;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Microsoft.VisualBasic;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        private void LoadzzsYBSQSJ_DB()
        {

            // All reads and writes go to whichever sheet is active, so the sheet selected before
            // the call decides which Tag block runs.
            FarPoint.Win.Spread.SheetView st = this.fpSpread1.ActiveSheet;

            // This is the fallback period for tag 100. Tags 102 to 115 reassign it from
            // MonthMonthInt, using MonthString when that value is 1 and MonthStringLast otherwise.
            string LastMonthStr = OD_SB_Date.MonthStringLast;


            // Tag 100 block: most detail items are addressed by row LC + 8, so an item with LC 1
            // lands in sheet row 9.
            if ((int)st.Tag == 100)
            {
                OD_BB_BSY modelBSY = null;
                OD_BB_BSY modelBSYLast = null;

                List<OD_ZZ_ZB> OD_ZZ_ZBList = new List<OD_ZZ_ZB>();

                //本月数据是否存在?
                modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, OD_SB_Date.MonthStringL);

                //本月数据不存在，是否存在上月数据
                if (modelBSY == null)
                {
                    // Queried only when the current-period header is missing, so a non-null
                    // modelBSYLast always means the figures below come from the earlier period.
                    modelBSYLast = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, LastMonthStr);
                }

                //本月和上月数据都不存在
                if ((modelBSY == null) && (modelBSYLast == null))
                {
                    // Neither period has a header, so the sheet is left unchanged and nothing is
                    // saved.
                    return;
                }

                //取本月数据
                if (modelBSY != null)
                {
                    // The detail query is a filter string built from the header's BXH; for
                    // example, BXH 57 gives "BXH=57".
                    OD_ZZ_ZBList = BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH=" + modelBSY.BXH);

                    // When MonthMonthInt is 1, only columns 4 and 6 of the fixed rows 21, 33 and
                    // 44 are set, from items 19, 31 and 37, so the list needs at least 38 items.
                    if (OD_SB_Date.MonthMonthInt == 1)
                    {
                        // The body does not use i: it writes the same six cells on each pass, and
                        // writes nothing when the list is empty.
                        for (int i = 0; i < OD_ZZ_ZBList.Count; i++)
                        {
                            st.Cells[21, 4].Text = OD_ZZ_ZBList[19].YBBNLJ.ToString();
                            st.Cells[33, 4].Text = OD_ZZ_ZBList[31].YBBNLJ.ToString();
                            st.Cells[44, 4].Text = OD_ZZ_ZBList[37].YBBNLJ.ToString();

                            st.Cells[21, 6].Text = OD_ZZ_ZBList[19].JZJTBNLJ.ToString();
                            st.Cells[33, 6].Text = OD_ZZ_ZBList[31].JZJTBNLJ.ToString();
                            st.Cells[44, 6].Text = OD_ZZ_ZBList[37].JZJTBNLJ.ToString();
                        }
                    }
                    else
                    {
                        for (int i = 0; i < OD_ZZ_ZBList.Count; i++)
                        {
                            // Cells already holding "--" keep their text; every other cell in
                            // columns 3 to 6 of the item's row is overwritten.
                            if (st.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text.Contains("--") == false)
                            {
                                st.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text = OD_ZZ_ZBList[i].YBBYS.ToString();
                            }

                            if (st.Cells[OD_ZZ_ZBList[i].LC + 8, 4].Text.Contains("--") == false)
                            {
                                st.Cells[OD_ZZ_ZBList[i].LC + 8, 4].Text = OD_ZZ_ZBList[i].YBBNLJ.ToString();
                            }

                            if (st.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text.Contains("--") == false)
                            {
                                st.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text = OD_ZZ_ZBList[i].JZJTBYS.ToString();
                            }

                            if (st.Cells[OD_ZZ_ZBList[i].LC + 8, 6].Text.Contains("--") == false)
                            {
                                st.Cells[OD_ZZ_ZBList[i].LC + 8, 6].Text = OD_ZZ_ZBList[i].JZJTBNLJ.ToString();
                            }
                        }

                    }
                }
                else if (modelBSYLast != null)///取上月数据
                {
                    // Earlier-period path: the same LC + 8 rows are used, but which columns are
                    // filled depends on MonthMonthInt.
                    OD_ZZ_ZBList = BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH=" + modelBSYLast.BXH);

                    // Here columns 3 and 5 are filled per item from YBBYS and JZJTBYS, while
                    // columns 4 and 6 of rows 21, 33 and 44 come from items 19, 31 and 37 and are
                    // rewritten on each pass.
                    if (OD_SB_Date.MonthMonthInt == 1)
                    {

                        for (int i = 0; i < OD_ZZ_ZBList.Count; i++)
                        {
                            if (st.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text.Contains("--") == false)
                            {
                                st.Cells[OD_ZZ_ZBList[i].LC + 8, 3].Text = OD_ZZ_ZBList[i].YBBYS.ToString();
                            }

                            st.Cells[21, 4].Text = OD_ZZ_ZBList[19].YBBNLJ.ToString();
                            st.Cells[33, 4].Text = OD_ZZ_ZBList[31].YBBNLJ.ToString();
                            st.Cells[44, 4].Text = OD_ZZ_ZBList[37].YBBNLJ.ToString();


                            if (st.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text.Contains("--") == false)
                            {
                                st.Cells[OD_ZZ_ZBList[i].LC + 8, 5].Text = OD_ZZ_ZBList[i].JZJTBYS.ToString();
                            }

                            st.Cells[21, 6].Text = OD_ZZ_ZBList[19].JZJTBNLJ.ToString();
                            st.Cells[33, 6].Text = OD_ZZ_ZBList[31].JZJTBNLJ.ToString();
                            st.Cells[44, 6].Text = OD_ZZ_ZBList[37].JZJTBNLJ.ToString();

                        }

                    }
                    //非一月运算
                    else
                    {
                        // Otherwise only columns 4 and 6 (YBBNLJ and JZJTBNLJ) are carried over;
                        // columns 3 and 5 keep whatever the sheet held.
                        for (int i = 0; i < OD_ZZ_ZBList.Count; i++)
                        {
                            if (st.Cells[OD_ZZ_ZBList[i].LC + 8, 4].Text.Contains("--") == false)
                            {
                                st.Cells[OD_ZZ_ZBList[i].LC + 8, 4].Text = OD_ZZ_ZBList[i].YBBNLJ.ToString();
                            }

                            if (st.Cells[OD_ZZ_ZBList[i].LC + 8, 6].Text.Contains("--") == false)
                            {
                                st.Cells[OD_ZZ_ZBList[i].LC + 8, 6].Text = OD_ZZ_ZBList[i].JZJTBNLJ.ToString();
                            }
                        }

                    }
                }

                // Saving happens only when the data came from the earlier-period header, not when
                // the current period already had one.
                if (modelBSYLast != null)
                {
                    this.SaveSQSJ();
                }

            }


            // Tag 102 block: unlike tag 100, a missing earlier header returns at once inside the
            // lookup, which ends the whole method.
            if ((int)st.Tag == 102)
            {
                if (OD_SB_Date.MonthMonthInt == 1)
                {
                    LastMonthStr = OD_SB_Date.MonthString;
                }
                else
                {
                    LastMonthStr = OD_SB_Date.MonthStringLast;
                }

                OD_BB_BSY modelBSY = null;
                OD_BB_BSY modelBSYLast = null;

                IList<OD_ZZ_FLZL2> OD_ZZ_FLZL2List = new List<OD_ZZ_FLZL2>();

                modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 102, OD_SB_Date.MonthStringL);

                //本月数据不存在，是否存在上月数据
                if (modelBSY == null)
                {
                    modelBSYLast = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 102, LastMonthStr);
                    if (modelBSYLast == null)
                    {
                        return;
                    }
                }

                //取本月数据
                if (modelBSY != null)
                {
                    // Items are read by position (1, 2, 7, 19, 24 and 34), so the list must hold
                    // at least 35 items in that fixed order. Each of those rows gets only some of
                    // the FS, JE and SE columns 5 to 7.
                    OD_ZZ_FLZL2List = BLLInstance.CreateOD_ZZ_FLZL2().GetModelList("BXH = " + modelBSY.BXH);

                    st.Cells[7, 6].Text = OD_ZZ_FLZL2List[1].JE.ToString();
                    st.Cells[7, 7].Text = OD_ZZ_FLZL2List[1].SE.ToString();

                    st.Cells[8, 5].Text = OD_ZZ_FLZL2List[2].FS.ToString();
                    st.Cells[8, 6].Text = OD_ZZ_FLZL2List[2].JE.ToString();
                    st.Cells[8, 7].Text = OD_ZZ_FLZL2List[2].SE.ToString();

                    st.Cells[14, 6].Text = OD_ZZ_FLZL2List[7].JE.ToString();
                    st.Cells[14, 7].Text = OD_ZZ_FLZL2List[7].SE.ToString();

                    st.Cells[28, 5].Text = OD_ZZ_FLZL2List[19].SE.ToString();

                    st.Cells[35, 5].Text = OD_ZZ_FLZL2List[24].FS.ToString();
                    st.Cells[35, 6].Text = OD_ZZ_FLZL2List[24].JE.ToString();
                    st.Cells[35, 7].Text = OD_ZZ_FLZL2List[24].SE.ToString();

                    st.Cells[47, 6].Text = OD_ZZ_FLZL2List[34].JE.ToString();
                    st.Cells[47, 7].Text = OD_ZZ_FLZL2List[34].SE.ToString();

                }

                //取上月数据
                else if (modelBSYLast != null)
                {
                    OD_ZZ_FLZL2List = BLLInstance.CreateOD_ZZ_FLZL2().GetModelList("BXH = " + modelBSYLast.BXH);
                    // From the earlier period only item 27 is used, and only when the list holds
                    // more than 27 items; it goes into row 35, which the current-period path fills
                    // from item 24.
                    if (OD_ZZ_FLZL2List.Count > 27)
                    {
                        st.Cells[35, 5].Text = OD_ZZ_FLZL2List[27].FS.ToString();
                        st.Cells[35, 6].Text = OD_ZZ_FLZL2List[27].JE.ToString();
                        st.Cells[35, 7].Text = OD_ZZ_FLZL2List[27].SE.ToString();
                    }

                    // Called even when the guard above wrote nothing.
                    this.SaveSQSJ();
                }
            }

            // Tag 103 block: rows 7 to 14 map one to one to list items 0 to 7, so item k goes to
            // row 7 + k.
            if ((int)st.Tag == 103)
            {
                if (OD_SB_Date.MonthMonthInt == 1)
                {
                    LastMonthStr = OD_SB_Date.MonthString;
                }
                else
                {
                    LastMonthStr = OD_SB_Date.MonthStringLast;
                }

                OD_BB_BSY modelBSY = null;
                OD_BB_BSY modelBSYLast = null;

                IList<OD_ZZ_FLZL3> OD_ZZ_FLZL3List = new List<OD_ZZ_FLZL3>();

                modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 103, OD_SB_Date.MonthStringL);

                //本月数据不存在，是否存在上月数据
                if (modelBSY == null)
                {
                    modelBSYLast = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 103, LastMonthStr);

                    if (modelBSYLast == null)
                    {
                        return;
                    }
                }

                //取本月数据
                if (modelBSY != null)
                {
                    // Current period: column 3 takes each item's QCYE and column 4 its BQFSE, so
                    // eight items are required.
                    OD_ZZ_FLZL3List = BLLInstance.CreateOD_ZZ_FLZL3().GetModelList("BXH = " + modelBSY.BXH);

                    st.Cells[7, 3].Text = OD_ZZ_FLZL3List[0].QCYE.ToString();
                    st.Cells[8, 3].Text = OD_ZZ_FLZL3List[1].QCYE.ToString();
                    st.Cells[9, 3].Text = OD_ZZ_FLZL3List[2].QCYE.ToString();
                    st.Cells[10, 3].Text = OD_ZZ_FLZL3List[3].QCYE.ToString();
                    st.Cells[11, 3].Text = OD_ZZ_FLZL3List[4].QCYE.ToString();
                    st.Cells[12, 3].Text = OD_ZZ_FLZL3List[5].QCYE.ToString();
                    st.Cells[13, 3].Text = OD_ZZ_FLZL3List[6].QCYE.ToString();
                    st.Cells[14, 3].Text = OD_ZZ_FLZL3List[7].QCYE.ToString();



                    st.Cells[7, 4].Text = OD_ZZ_FLZL3List[0].BQFSE.ToString();
                    st.Cells[8, 4].Text = OD_ZZ_FLZL3List[1].BQFSE.ToString();
                    st.Cells[9, 4].Text = OD_ZZ_FLZL3List[2].BQFSE.ToString();
                    st.Cells[10, 4].Text = OD_ZZ_FLZL3List[3].BQFSE.ToString();
                    st.Cells[11, 4].Text = OD_ZZ_FLZL3List[4].BQFSE.ToString();
                    st.Cells[12, 4].Text = OD_ZZ_FLZL3List[5].BQFSE.ToString();
                    st.Cells[13, 4].Text = OD_ZZ_FLZL3List[6].BQFSE.ToString();
                    st.Cells[14, 4].Text = OD_ZZ_FLZL3List[7].BQFSE.ToString();


                }
                else if (modelBSYLast != null)///取上月数据
                {
                    // Earlier period: each item's QMYE goes into column 3, the column the
                    // current-period path fills with QCYE. Only rows 7 to 12 (items 0 to 5) are
                    // set, so six items are required, and column 4 is left untouched.
                    OD_ZZ_FLZL3List = BLLInstance.CreateOD_ZZ_FLZL3().GetModelList("BXH = " + modelBSYLast.BXH);
                    st.Cells[7, 3].Text = OD_ZZ_FLZL3List[0].QMYE.ToString();
                    st.Cells[8, 3].Text = OD_ZZ_FLZL3List[1].QMYE.ToString();
                    st.Cells[9, 3].Text = OD_ZZ_FLZL3List[2].QMYE.ToString();
                    st.Cells[10, 3].Text = OD_ZZ_FLZL3List[3].QMYE.ToString();
                    st.Cells[11, 3].Text = OD_ZZ_FLZL3List[4].QMYE.ToString();
                    st.Cells[12, 3].Text = OD_ZZ_FLZL3List[5].QMYE.ToString();

                    this.SaveSQSJ();
                }
            }

            // Tag 104 block: item rows are LC + 5 and only column 2 is written, so LC 3 lands in
            // row 8; cells holding "--" keep it.
            if ((int)st.Tag == 104)
            {
                if (OD_SB_Date.MonthMonthInt == 1)
                {
                    LastMonthStr = OD_SB_Date.MonthString;
                }
                else
                {
                    LastMonthStr = OD_SB_Date.MonthStringLast;
                }

                OD_BB_BSY modelBSY = null;
                OD_BB_BSY modelBSYLast = null;

                IList<OD_ZZ_FLZL4> OD_ZZ_FLZL4List = new List<OD_ZZ_FLZL4>();

                modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 104, OD_SB_Date.MonthStringL);

                //本月数据不存在，是否存在上月数据
                if (modelBSY == null)
                {
                    modelBSYLast = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 104, LastMonthStr);

                    if (modelBSYLast == null)
                    {
                        return;
                    }
                }

                //取本月数据
                if (modelBSY != null)
                {
                    // The current-period path copies QCYE and writes nothing for an empty list.
                    OD_ZZ_FLZL4List = BLLInstance.CreateOD_ZZ_FLZL4().GetModelList("BXH = " + modelBSY.BXH);

                    for (int i = 0; i < OD_ZZ_FLZL4List.Count; i++)
                    {
                        if (st.Cells[OD_ZZ_FLZL4List[i].LC + 5, 2].Text.Contains("--") == false)
                        {
                            st.Cells[OD_ZZ_FLZL4List[i].LC + 5, 2].Text = OD_ZZ_FLZL4List[i].QCYE.ToString();
                        }
                    }

                }
                else if (modelBSYLast != null)///取上月数据
                {
                    // The earlier-period path copies QMYE into the same column 2.
                    OD_ZZ_FLZL4List = BLLInstance.CreateOD_ZZ_FLZL4().GetModelList("BXH = " + modelBSYLast.BXH);
                    if (OD_ZZ_FLZL4List.Count > 0)
                    {
                        for (int i = 0; i < OD_ZZ_FLZL4List.Count; i++)
                        {
                            if (st.Cells[OD_ZZ_FLZL4List[i].LC + 5, 2].Text.Contains("--") == false)
                            {
                                st.Cells[OD_ZZ_FLZL4List[i].LC + 5, 2].Text = OD_ZZ_FLZL4List[i].QMYE.ToString();
                            }
                        }

                        // Unlike tags 100 to 103, saving here needs at least one detail item.
                        this.SaveSQSJ();
                    }
                }
            }


            // Tag 115 block: only the current-period header is looked up, with no earlier-period
            // fallback and no save. When it is found, item 0's QCDDK goes to row 6, column 0, so
            // the detail list must not be empty.
            if ((int)st.Tag == 115)
            {
                if (OD_SB_Date.MonthMonthInt == 1)
                {
                    LastMonthStr = OD_SB_Date.MonthString;
                }
                else
                {
                    LastMonthStr = OD_SB_Date.MonthStringLast;
                }

                OD_BB_BSY modelBSY = null;
                IList<OD_ZZ_FLZL5Ygz> OD_ZZ_FLZL5YgzList = new List<OD_ZZ_FLZL5Ygz>();

                modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 115, OD_SB_Date.MonthStringL);

                if (modelBSY != null)
                {
                    OD_ZZ_FLZL5YgzList = BLLInstance.CreateOD_ZZ_FLZL5Ygz().GetModelList("BXH = " + modelBSY.BXH);
                    st.Cells[6, 0].Text = OD_ZZ_FLZL5YgzList[0].QCDDK.ToString();
                }

            }

            // Tag 114 block: the sheet has two sections, one for detail items whose JmType is "0"
            // and one for items whose JmType is "1". The current-period path may add rows to both
            // sections before filling them.
            if ((int)st.Tag == 114)
            {
                if (OD_SB_Date.MonthMonthInt == 1)
                {
                    LastMonthStr = OD_SB_Date.MonthString;
                }
                else
                {
                    LastMonthStr = OD_SB_Date.MonthStringLast;
                }

                OD_BB_BSY modelBSY = null;
                OD_BB_BSY modelBSYLast = null;

                // curRow is the row that receives the SUM formulas for columns 3 and 4; n counts
                // the type-0 items.
                int curRow = 6;
                int n = 0;

                modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 114, OD_SB_Date.MonthStringL);

                //本月数据不存在，是否存在上月数据
                if (modelBSY == null)
                {
                    // Uses the period chosen above; returning here ends the whole method.
                    modelBSYLast = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 114, LastMonthStr);

                    if (modelBSYLast == null)
                    {
                        return;
                    }
                }

                //取本月数据
                if (modelBSY != null)
                {  

                    n = 0;
                    // The fill code below indexes this list by position, so it relies on all n
                    // type-0 items coming first and the n2 type-1 items following them.
                    IList<OD_ZZ_Com_Jmmxb> OD_ZZ_Com_Jmmxblist = BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH = " + modelBSY.BXH);
                    #region [有减免明细时]
                    if (OD_ZZ_Com_Jmmxblist.Count > 0)
                    {
                        int n2 = 0;

                        // Header for the same company and report 114 under MonthString; its
                        // absence is one of the two conditions for adding rows.
                        OD_BB_BSY BSY2Month = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 114, OD_SB_Date.MonthString);

                        // growRows is true only when that header is missing and the sheet has
                        // exactly 15 rows. Once rows are added the count exceeds 15, so a later
                        // call does not add them again.
                        bool growRows = BSY2Month == null && this.fpSpread1.ActiveSheet.RowCount == 15;
                        {
                            // 通过行数确定本月减免性质的个数
                            for (int i = 0; i < OD_ZZ_Com_Jmmxblist.Count; i++)
                            {
                                string jumtype = OD_ZZ_Com_Jmmxblist[i].JmType.ToString();
                                if (jumtype.Equals("0"))
                                {
                                    n++;
                                }
                            }
                            // The first section holds two type-0 rows without growing. Each type-0
                            // item beyond two inserts one row just above the second section's
                            // start and copies one full-width row between the two rows above it,
                            // so n 5 adds 3 rows.
                            for (int i = 0; growRows && i < n - 2; i++)
                            {
                                st.AddRows(GetJmmxbRg2RowStart(st) - 1, 1);
                                st.CopyRange(GetJmmxbRg2RowStart(st) - 1, 0, GetJmmxbRg2RowStart(st) - 2, 0, 1, st.ColumnCount, false);
                            }
                            // 通过行数确定本月减免性质的个数
                            for (int i = 0; i < OD_ZZ_Com_Jmmxblist.Count; i++)
                            {
                                string jumtype = OD_ZZ_Com_Jmmxblist[i].JmType.ToString();
                                if (jumtype.Equals("1"))
                                {
                                    n2++;
                                }
                            }
                            // Likewise, the second section holds four type-1 rows. Each type-1
                            // item beyond four inserts a row before the last sheet row and copies
                            // a full-width row between the last row and the one above it.
                            for (int i = 0; growRows && i < n2 - 4; i++)
                            {
                                st.AddRows(st.RowCount - 1, 1);
                                st.CopyRange(st.RowCount - 1, 0, st.RowCount - 2, 0, 1, st.ColumnCount, false);
                            }

                        }

                        // Only type-0 items are written in this loop, at row 6 + i where i is the
                        // list index, so the list order sets the rows.
                        for (int i = 0; i < OD_ZZ_Com_Jmmxblist.Count; i++)
                        {
                            string jumtype = OD_ZZ_Com_Jmmxblist[i].JmType.ToString();
                            if (jumtype.Equals("0"))
                            {
                                // The label name is looked up from the item's JmxzDM code through
                                // OD_BB_ComLstOpr.
                                string jmxzmc = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_ComLstOpr.GetComLstNameByCode(OD_ZZ_Com_Jmmxblist[i].JmxzDM.ToString());
                                #region [减免性质为小微企业]
                                // Index 0 writes nothing; its row 6 is curRow, which receives the
                                // SUM formulas below instead.
                                if (i == 0)
                                {
                                }
                                #endregion
                                #region [减免性质不是小微企业]
                                else
                                {
                                    // The column 0 label is the code followed by the name, and is
                                    // skipped when the code is empty or "0"; columns 2 to 7 are
                                    // always written.
                                    if (!string.IsNullOrEmpty(OD_ZZ_Com_Jmmxblist[i].JmxzDM) && OD_ZZ_Com_Jmmxblist[i].JmxzDM != "0")
                                    {
                                        st.Cells[6 + i, 0].Text = OD_ZZ_Com_Jmmxblist[i].JmxzDM.ToString() + " " + jmxzmc;
                                    }
                                    // Sequence numbers start at 2 here, since index 1 is the first
                                    // row written.
                                    st.Cells[6 + i, 2].Text = (1 + i).ToString();
                                    st.Cells[6 + i, 3].Text = OD_ZZ_Com_Jmmxblist[i].QCYE.ToString();
                                    st.Cells[6 + i, 4].Text = OD_ZZ_Com_Jmmxblist[i].BQFSE.ToString();
                                    st.Cells[6 + i, 5].Text = OD_ZZ_Com_Jmmxblist[i].BQYDJSE.ToString();
                                    st.Cells[6 + i, 6].Text = OD_ZZ_Com_Jmmxblist[i].BQSJDJSE.ToString();
                                    st.Cells[6 + i, 7].Text = OD_ZZ_Com_Jmmxblist[i].QMYE.ToString();
                                }

                                #endregion
                            }
                            else if (jumtype.Equals("1"))
                            {
                            }
                        }

                        // Row 6 is row 7 in A1 terms, so D8 is the first written row (6 + 1). The
                        // end row n + 6 is zero-based row n + 5, the last written type-0 row; for
                        // example, n 3 gives SUM(D8:D9) over rows 7 and 8.
                        st.Cells[curRow, 3].Formula = string.Format("SUM(D8:D{0})", n + curRow);
                        st.Cells[curRow, 4].Formula = string.Format("SUM(E8:E{0})", n + curRow);
                        // The second section starts one row lower when n is 1, at row 10 + n + i
                        // instead of 9 + n + i. As a result, for i 1 both n 1 and n 2 land in row
                        // 12.
                        if (n == 1)
                        {

                            // Type-1 item i is read as list item n + i. Item i 0 is skipped, i 1
                            // and 2 set only column 3 and put "--" in columns 4 to 7, and later
                            // items fill the whole row with label and sequence number 1 + i.
                            for (int i = 0; i < n2; i++)
                            {
                                if (i == 0)
                                {
                                }
                                else if (i == 1)
                                {
                                    st.Cells[10 + n + i, 3].Text = OD_ZZ_Com_Jmmxblist[n + i].QCYE.ToString();
                                    st.Cells[10 + n + i, 4].Text = "--";
                                    st.Cells[10 + n + i, 5].Text = "--";
                                    st.Cells[10 + n + i, 6].Text = "--";
                                    st.Cells[10 + n + i, 7].Text = "--";
                                }
                                else if (i == 2)
                                {
                                    st.Cells[10 + n + i, 3].Text = OD_ZZ_Com_Jmmxblist[n + i].QCYE.ToString();
                                    st.Cells[10 + n + i, 4].Text = "--";
                                    st.Cells[10 + n + i, 5].Text = "--";
                                    st.Cells[10 + n + i, 6].Text = "--";
                                    st.Cells[10 + n + i, 7].Text = "--";
                                }
                                else
                                {
                                    // The name is looked up by code, and the label is written only
                                    // when the code is non-empty and not "0".
                                    string jmxzmc = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_ComLstOpr.GetComLstNameByCode(OD_ZZ_Com_Jmmxblist[i + n].JmxzDM.ToString());
                                    if (!string.IsNullOrEmpty(OD_ZZ_Com_Jmmxblist[n + i].JmxzDM) && OD_ZZ_Com_Jmmxblist[n + i].JmxzDM != "0")
                                    {
                                        st.Cells[10 + n + i, 0].Text = OD_ZZ_Com_Jmmxblist[n + i].JmxzDM.ToString() + " " + jmxzmc;
                                    }
                                    st.Cells[10 + n + i, 2].Text = (1 + i).ToString();
                                    st.Cells[10 + n + i, 3].Text = OD_ZZ_Com_Jmmxblist[n + i].QCYE.ToString();
                                    st.Cells[10 + n + i, 4].Text = OD_ZZ_Com_Jmmxblist[n + i].BQFSE.ToString();
                                    st.Cells[10 + n + i, 5].Text = OD_ZZ_Com_Jmmxblist[n + i].BQYDJSE.ToString();
                                    st.Cells[10 + n + i, 6].Text = OD_ZZ_Com_Jmmxblist[n + i].BQSJDJSE.ToString();
                                    st.Cells[10 + n + i, 7].Text = OD_ZZ_Com_Jmmxblist[n + i].QMYE.ToString();
                                }
                            }
                        }
                        else
                        {
                            // Same pattern as above with base row 9 + n + i; for example, n 3 and
                            // i 3 gives row 15, filled from list item 6.
                            for (int i = 0; i < n2; i++)
                            {
                                if (i == 0)
                                {
                                }
                                else if (i == 1)
                                {
                                    st.Cells[9 + n + i, 3].Text = OD_ZZ_Com_Jmmxblist[n + i].QCYE.ToString();
                                    st.Cells[9 + n + i, 4].Text = "--";
                                    st.Cells[9 + n + i, 5].Text = "--";
                                    st.Cells[9 + n + i, 6].Text = "--";
                                    st.Cells[9 + n + i, 7].Text = "--";
                                }
                                else if (i == 2)
                                {
                                    st.Cells[9 + n + i, 3].Text = OD_ZZ_Com_Jmmxblist[n + i].QCYE.ToString();
                                    st.Cells[9 + n + i, 4].Text = "--";
                                    st.Cells[9 + n + i, 5].Text = "--";
                                    st.Cells[9 + n + i, 6].Text = "--";
                                    st.Cells[9 + n + i, 7].Text = "--";
                                }
                                else
                                {
                                    string jmxzmc = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_ComLstOpr.GetComLstNameByCode(OD_ZZ_Com_Jmmxblist[i + n].JmxzDM.ToString());
                                    if (!string.IsNullOrEmpty(OD_ZZ_Com_Jmmxblist[n + i].JmxzDM) && OD_ZZ_Com_Jmmxblist[n + i].JmxzDM != "0")
                                    {
                                        st.Cells[9 + n + i, 0].Text = OD_ZZ_Com_Jmmxblist[n + i].JmxzDM.ToString() + " " + jmxzmc;
                                    }
                                    st.Cells[9 + n + i, 2].Text = (1 + i).ToString();
                                    st.Cells[9 + n + i, 3].Text = OD_ZZ_Com_Jmmxblist[n + i].QCYE.ToString();
                                    st.Cells[9 + n + i, 4].Text = OD_ZZ_Com_Jmmxblist[n + i].BQFSE.ToString();
                                    st.Cells[9 + n + i, 5].Text = OD_ZZ_Com_Jmmxblist[n + i].BQYDJSE.ToString();
                                    st.Cells[9 + n + i, 6].Text = OD_ZZ_Com_Jmmxblist[n + i].BQSJDJSE.ToString();
                                    st.Cells[9 + n + i, 7].Text = OD_ZZ_Com_Jmmxblist[n + i].QMYE.ToString();
                                }
                            }

                        }
                    }
                    #endregion
                }
                else if (modelBSYLast != null)///取上月数据
                {
                    // Nothing is written to the sheet from the earlier period; a non-empty detail
                    // list only triggers SaveSQSJ.
                    IList<OD_ZZ_Com_Jmmxb> OD_ZZ_Com_Jmmxblist = BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH = " + modelBSYLast.BXH);

                    if (OD_ZZ_Com_Jmmxblist.Count > 0)
                    {
                        this.SaveSQSJ();
                    }
                }


            }








        }
        private void fpSpread1_LeaveCell(object sender, FarPoint.Win.Spread.LeaveCellEventArgs e)
        {

        }

    }
}
