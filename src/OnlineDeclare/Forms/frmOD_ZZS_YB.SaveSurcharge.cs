/*
 * Saves the sheets of a FarPoint spreadsheet to storage and sets up the form when it loads. Four
 * attachment savers share one pattern. Each finds or creates the OD_BB_BSY record for the sheet's
 * Tag and the period from GetSq, then refreshes LRSJ and SFGSJY on it. It then turns each grid row
 * into a detail model and hands the whole list, keyed by that record's BXH, to DeleteAddTran. A
 * fifth saver does the same for a two-part sheet under the fixed BDH 119, with one header row and
 * many detail rows. The header record must exist before any detail is built, because every detail
 * takes its BXH.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 增值税一般纳税人申报表(试行)
    /// </summary>
    public partial class frmOD_ZZS_YB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {

        #region 纳税人申报表(试行)保存子报表

            /// <summary>
            /// Reads the sheet's grid into OD_ZZ_Hdkcsbbfj2 rows. Data starts at sheet row 5, and
            /// columns 0 to 11 map one to one onto the model's fields.
            /// </summary>
            private void Save_OD_ZZ_Hdkcsbbfj2(SheetView sv)
            {
                // The Tag must hold a boxed int. A null Tag or a Tag of another type throws here,
                // before anything is stored.
                int intbdh = (int)sv.Tag;

                // The period string is half of the lookup key together with the BDH. Saving the
                // same sheet twice in one period reuses one OD_BB_BSY record instead of adding a
                // second.
                string sq = GetSq();


                // 为 OD_BB_BSY 报表申报属性添加或更新数据
                OD_BB_BSY bybsy = 
                    BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 
                    intbdh, sq);
                // Creates the record only on the first save for this BDH and period. Later saves
                // take the existing record and just refresh it below.
                if (bybsy == null)
                {
                    bybsy = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = intbdh,
                        SSSQ = sq,
                        LRSJ = DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intbdh)
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(bybsy);
                    // Reads the record back after Add, so the detail rows below take BXH from the
                    // stored record and not from the unsaved object.
                    bybsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, intbdh, sq);
                }
                // If the read-back still finds nothing, the method stores no detail rows and
                // writes no log entry.
                if (bybsy != null)
                {
                    // This also runs for a record created just above, so a new record is written
                    // once by Add and then again by Update.
                    bybsy.LRSJ = DateTime.Now;
                    bybsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intbdh);

                    BLLInstance.CreateOD_BB_BSY().Update(bybsy);
                    // 存储临时内存数据
                    List<OD_ZZ_Hdkcsbbfj2> influenceLst = new List<OD_ZZ_Hdkcsbbfj2>();
                    // There are RowCount - 5 data rows, read from sheet row i + 4. For example,
                    // with RowCount 15, i runs from 1 to 10 and reads sheet rows 5 to 14, which is
                    // the last row. With RowCount 5 or fewer, the list stays empty and that empty
                    // list is still handed on.
                    for (int i = 1; i <= sv.RowCount - 5; i++)
                    {
                        OD_ZZ_Hdkcsbbfj2 od_ZZ_Hdkcsbbfj2 = new OD_ZZ_Hdkcsbbfj2();
                        {
                            od_ZZ_Hdkcsbbfj2.BXH = bybsy.BXH;
                            // LC numbers the data rows from 1 in grid order, not by the sheet's
                            // row index.
                            od_ZZ_Hdkcsbbfj2.LC = i;

                            // 添加附件2列c的数据存储
                            od_ZZ_Hdkcsbbfj2.XH = sv.Cells[i + 4, 0].Text;

                            od_ZZ_Hdkcsbbfj2.CPMC = sv.Cells[i + 4, 1].Text;
                            od_ZZ_Hdkcsbbfj2.HYNCPMC = sv.Cells[i + 4, 2].Text;
                            // Numeric cells go through GetDecimalFromCellText. Columns 3 to 8 are
                            // trimmed first and columns 9 to 11 are passed as they are.
                            od_ZZ_Hdkcsbbfj2.HDDXHSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 3].Text.Trim());
                            od_ZZ_Hdkcsbbfj2.QCKCNCPSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 4].Text.Trim());
                            od_ZZ_Hdkcsbbfj2.QCPJSJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 5].Text.Trim());
                            od_ZZ_Hdkcsbbfj2.DQGJNCPSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 6].Text.Trim());
                            od_ZZ_Hdkcsbbfj2.DQMJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 7].Text.Trim());
                            od_ZZ_Hdkcsbbfj2.PJGMDJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 8].Text.Trim());
                            od_ZZ_Hdkcsbbfj2.DQXSHWSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 9].Text);
                            // 添加库存率的保存
                            od_ZZ_Hdkcsbbfj2.KCL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 10].Text);
                            od_ZZ_Hdkcsbbfj2.DQYXDKNCPJXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 11].Text);
                            fpSpread1.StopCellEditing();
                        }
                        influenceLst.Add(od_ZZ_Hdkcsbbfj2);
                    }
                    // The detail list is tied to the record only through BXH. DeleteAddTran gets
                    // the whole list for that BXH in one call, not one call per row.
                    BLLInstance.CreateOD_ZZ_Hdkcsbbfj2().DeleteAddTran(bybsy.BXH, influenceLst);
                    PublicInfo pub = new PublicInfo();
                    pub.AddOprLog("增值税-一般纳税人-附件2投入产出法核定农产品增值税进项税额计算表-保存数据");
                }

         }
        //附件3数据保存
            private void Save_OD_ZZ_Hdkcsbbfj3(SheetView sv)
            {
                // Same flow as the attachment 2 saver. Here data starts one row higher, at sheet
                // row 4, and only columns 0 to 5 are read.
                int intbdh = (int)sv.Tag;

                string sq = GetSq();


                // 为 OD_BB_BSY 报表申报属性添加或更新数据
                OD_BB_BSY bybsy =
                    BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                    intbdh, sq);
                if (bybsy == null)
                {
                    bybsy = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = intbdh,
                        SSSQ = sq,
                        LRSJ = DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intbdh)
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(bybsy);
                    bybsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, intbdh, sq);
                }
                if (bybsy != null)
                {
                    bybsy.LRSJ = DateTime.Now;
                    bybsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intbdh);

                    BLLInstance.CreateOD_BB_BSY().Update(bybsy);
                    // 存储临时内存数据
                    List<OD_ZZ_Hdkcsbbfj3> influenceLst = new List<OD_ZZ_Hdkcsbbfj3>();
                    // The bound RowCount - 4 pairs with the offset i + 3. For example, with
                    // RowCount 12, i runs from 1 to 8 and reads sheet rows 4 to 11, so the last
                    // sheet row is the last one read.
                    for (int i = 1; i <= sv.RowCount - 4; i++)
                    {
                        OD_ZZ_Hdkcsbbfj3 od_ZZ_Hdkcsbbfj3 = new OD_ZZ_Hdkcsbbfj3();
                        {
                            od_ZZ_Hdkcsbbfj3.BXH = bybsy.BXH;
                            od_ZZ_Hdkcsbbfj3.LC = i;
                            od_ZZ_Hdkcsbbfj3.XH = sv.Cells[i + 3, 0].Text;
                            od_ZZ_Hdkcsbbfj3.CPMC = sv.Cells[i + 3, 1].Text;
                            // On this sheet KCL comes from column 2. On the other attachment
                            // sheets KCL sits near the right-hand end.
                            od_ZZ_Hdkcsbbfj3.KCL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 2].Text.Trim());
                            od_ZZ_Hdkcsbbfj3.DQZYYWCB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 3].Text.Trim());
                            od_ZZ_Hdkcsbbfj3.NCPHYL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 4].Text.Trim());
                            od_ZZ_Hdkcsbbfj3.DQYXDLNCPJXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 5].Text.Trim());

                            fpSpread1.StopCellEditing();

                        }
                        influenceLst.Add(od_ZZ_Hdkcsbbfj3);
                    }
                    // The header record is refreshed before this call, so LRSJ changes even if
                    // storing the detail list does not succeed.
                    BLLInstance.CreateOD_ZZ_Hdkcsbbfj3().DeleteAddTran(bybsy.BXH, influenceLst);
                    PublicInfo pub = new PublicInfo();
                    pub.AddOprLog("增值税-一般纳税人-附件3成本法核定农产品增值税进项税额计算表-保存数据");
                }

            }


        //附件4数据保存
            private void Save_OD_ZZ_Hdkcsbbfj4(SheetView sv)
            {
                // Same flow as the attachment 2 saver. Data starts at sheet row 5, and columns 0
                // to 12 are read.
                int intbdh = (int)sv.Tag;

                string sq = GetSq();


                // 为 OD_BB_BSY 报表申报属性添加或更新数据
                OD_BB_BSY bybsy =
                    BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                    intbdh, sq);
                if (bybsy == null)
                {
                    bybsy = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = intbdh,
                        SSSQ = sq,
                        LRSJ = DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intbdh)
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(bybsy);
                    bybsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, intbdh, sq);
                }
                if (bybsy != null)
                {
                    bybsy.LRSJ = DateTime.Now;
                    bybsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intbdh);

                    BLLInstance.CreateOD_BB_BSY().Update(bybsy);
                    // 存储临时内存数据
                    List<OD_ZZ_Hdkcsbbfj4> influenceLst = new List<OD_ZZ_Hdkcsbbfj4>();
                    // Uses the same bounds as attachment 2. RowCount - 5 rows are read from sheet
                    // row i + 4, so with RowCount 20 these are sheet rows 5 to 19.
                    for (int i = 1; i <= sv.RowCount - 5; i++)
                    {
                        OD_ZZ_Hdkcsbbfj4 od_ZZ_Hdkcsbbfj4 = new OD_ZZ_Hdkcsbbfj4();
                        {
                            od_ZZ_Hdkcsbbfj4.BXH = bybsy.BXH;
                            od_ZZ_Hdkcsbbfj4.LC = i;
                            od_ZZ_Hdkcsbbfj4.XH = sv.Cells[i + 4, 0].Text;
                            od_ZZ_Hdkcsbbfj4.CPMC = sv.Cells[i + 4, 1].Text;
                            // Columns 2 to 8 are trimmed before parsing. Columns 9 to 12 are
                            // parsed as they stand.
                            od_ZZ_Hdkcsbbfj4.DQXSNCPSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 2].Text.Trim()); 
                            od_ZZ_Hdkcsbbfj4.SHSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 3].Text.Trim()); 
                            od_ZZ_Hdkcsbbfj4.NCPGJSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 4].Text.Trim()); 
                            od_ZZ_Hdkcsbbfj4.SHL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 5].Text.Trim()); 
                            od_ZZ_Hdkcsbbfj4.QCKCNCPSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 6].Text.Trim()); 
                            od_ZZ_Hdkcsbbfj4.QCPJMJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 7].Text.Trim()); 
                            od_ZZ_Hdkcsbbfj4.DQGJNCPSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 8].Text.Trim()); 
                            od_ZZ_Hdkcsbbfj4.DQMJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 9].Text);
                            od_ZZ_Hdkcsbbfj4.NCPPJGMDJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 10].Text);
                            od_ZZ_Hdkcsbbfj4.KCL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 11].Text);
                            od_ZZ_Hdkcsbbfj4.DQYXDKNCPJXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 12].Text);

                            fpSpread1.StopCellEditing();
                        }
                        influenceLst.Add(od_ZZ_Hdkcsbbfj4);
                    }
                    BLLInstance.CreateOD_ZZ_Hdkcsbbfj4().DeleteAddTran(bybsy.BXH, influenceLst);
                    PublicInfo pub = new PublicInfo();
                    pub.AddOprLog("增值税-一般纳税人-附件4购进农产品直接销售核定农产品增值税进项税额计算表-保存数据");
                }

         }
        //附件5数据保存
            private void Save_OD_ZZ_Hdkcsbbfj5(SheetView sv)
            {
                // Same flow as the attachment 2 saver. Data starts at sheet row 5, and columns 0
                // to 10 are read.
                int intbdh = (int)sv.Tag;

                string sq = GetSq();


                // 为 OD_BB_BSY 报表申报属性添加或更新数据
                OD_BB_BSY bybsy =
                    BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                    intbdh, sq);
                if (bybsy == null)
                {
                    bybsy = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = intbdh,
                        SSSQ = sq,
                        LRSJ = DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intbdh)
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(bybsy);
                    bybsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, intbdh, sq);
                }
                if (bybsy != null)
                {
                    bybsy.LRSJ = DateTime.Now;
                    bybsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intbdh);

                    BLLInstance.CreateOD_BB_BSY().Update(bybsy);
                    // 存储临时内存数据
                    List<OD_ZZ_Hdkcsbbfj5> influenceLst = new List<OD_ZZ_Hdkcsbbfj5>();
                    // Uses the same bounds as attachments 2 and 4: sheet rows 5 to RowCount - 1.
                    for (int i = 1; i <= sv.RowCount - 5; i++)
                    {
                        OD_ZZ_Hdkcsbbfj5 od_ZZ_Hdkcsbbfj5 = new OD_ZZ_Hdkcsbbfj5();
                        {
                            od_ZZ_Hdkcsbbfj5.BXH = bybsy.BXH;
                            od_ZZ_Hdkcsbbfj5.LC = i;
                            od_ZZ_Hdkcsbbfj5.XH = sv.Cells[i + 4, 0].Text;
                            od_ZZ_Hdkcsbbfj5.CPMC = sv.Cells[i + 4, 1].Text;
                            // Text columns 0 to 2 are stored as shown, with no trimming. Only
                            // numeric columns 3 to 8 are trimmed.
                            od_ZZ_Hdkcsbbfj5.HYNCPMC = sv.Cells[i + 4, 2].Text;
                            od_ZZ_Hdkcsbbfj5.DQHYNCPSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 3].Text.Trim()); 
                            od_ZZ_Hdkcsbbfj5.QCKCNCPSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 4].Text.Trim()); 
                            od_ZZ_Hdkcsbbfj5.QCPJMJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 5].Text.Trim()); 
                            od_ZZ_Hdkcsbbfj5.DQGJNCPSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 6].Text.Trim()); 
                            od_ZZ_Hdkcsbbfj5.DQMJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 7].Text.Trim()); 
                            od_ZZ_Hdkcsbbfj5.NCPPJGMDJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 8].Text.Trim()); 
                            od_ZZ_Hdkcsbbfj5.KCL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 9].Text);
                            od_ZZ_Hdkcsbbfj5.DQYXDKNCPJXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 10].Text);

                            fpSpread1.StopCellEditing();
                        }
                        influenceLst.Add(od_ZZ_Hdkcsbbfj5);
                    }
                    BLLInstance.CreateOD_ZZ_Hdkcsbbfj5().DeleteAddTran(bybsy.BXH, influenceLst);
                    PublicInfo pub = new PublicInfo();
                    pub.AddOprLog("增值税-一般纳税人-附件5购进农产品用于生产经营且不构成货物实体核定农产品增值税进项税额计算表-保存数据");
                }

         }

        #endregion

        /// <summary>
        /// Saves a sheet with two parts. One OD_ZZ_Com_Fjsfb_1 row comes from fixed header and
        /// footer cells. The OD_ZZ_Com_Fjsfb_2 rows come from sheet rows 10 to RowCount - 7. Both
        /// lists are keyed by the BXH of one OD_BB_BSY record.
        /// </summary>
        private void SaveOD_ZZ_YB_Com_Fjsfb(SheetView sv)
        {
            // The sheet's Tag is used only to compute SFGSJY. The record itself is looked up and
            // created under BDH 119, whatever the Tag holds.
            int intbdh = (int)sv.Tag;
            string sq = GetSq();
            // Follows the same find, create and read-back steps as the attachment savers, but
            // keyed on 119 and the period.
            OD_BB_BSY bybsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                119, sq);
            if (bybsy == null)
            {
                bybsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 119,
                    SSSQ = sq,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intbdh)
                };

                BLLInstance.CreateOD_BB_BSY().Add(bybsy);
                bybsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 119, sq);
            }

            if (bybsy != null)
            {
                // Unlike the attachment savers, LRSJ is not refreshed here. Only SFGSJY is
                // recomputed before the Update.
                bybsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intbdh);
                BLLInstance.CreateOD_BB_BSY().Update(bybsy);

                List<OD_ZZ_Com_Fjsfb_1> OD_ZZ_Com_Fjsfb_1_NewLst = new List<OD_ZZ_Com_Fjsfb_1>();
                List<OD_ZZ_Com_Fjsfb_2> OD_ZZ_Com_Fjsfb_2_NewLst = new List<OD_ZZ_Com_Fjsfb_2>();
                OD_ZZ_Com_Fjsfb_1 od_ZZ_Com_Fjsfb_1 = new OD_ZZ_Com_Fjsfb_1();

                od_ZZ_Com_Fjsfb_1.BXH = bybsy.BXH;
                // The header row's LC is tied to the sheet's height. For example, with RowCount
                // 20, LC is 15.
                od_ZZ_Com_Fjsfb_1.LC = sv.RowCount - 5;
                // Header fields come from fixed cells in sheet rows 3 to 5. Moving those cells on
                // the sheet layout means changing these indexes too.
                od_ZZ_Com_Fjsfb_1.MC = sv.Cells[3, 6].Text;
                //------------------------------------------------------
                //--附表三“登记类别”由“下拉框选项”修改为“4个单选按钮”
                //--绑定节点类型DJLB类型修改为int类型,为避免数据类型解释出错捕获异常
                //--绑定类型类型为int,其值范围为【1\2\3\4】，当没选任何单选按钮时为【-1】
                if (sv.Cells[3, 17].Value != null)
                {
                    try
                    {
                        if ((sv.Cells[3, 17].Value).ToString() != "-1")
                        {
                            // The unboxing cast succeeds only if Value is a boxed int. A string
                            // such as "2", or a boxed long or decimal, throws and falls through to
                            // the catch, which stores -1.
                            od_ZZ_Com_Fjsfb_1.DJLB = (int)sv.Cells[3, 17].Value;
                        }
                        else
                        {
                            od_ZZ_Com_Fjsfb_1.DJLB = -1;
                        }
                    }
                    catch
                    {
                        od_ZZ_Com_Fjsfb_1.DJLB = -1;
                    }
                }
                else
                {
                    od_ZZ_Com_Fjsfb_1.DJLB = -1;
                }
                //----------------------------------------------------------------------------------
                od_ZZ_Com_Fjsfb_1.DJZCLXDM = ((string)sv.Cells[4, 6].Text).Trim();
                od_ZZ_Com_Fjsfb_1.SSHYDM = ((string)sv.Cells[4, 14].Text).Trim();
                od_ZZ_Com_Fjsfb_1.SFZJLXDM = ((string)sv.Cells[4, 18].Text).Trim();
                od_ZZ_Com_Fjsfb_1.SFZJHM = ((string)sv.Cells[5, 6].Text).Trim();
                od_ZZ_Com_Fjsfb_1.LXFS = ((string)sv.Cells[5, 15].Text).Trim();
                // The three footer fields come from a row counted up from the bottom, RowCount -
                // 3. Adding rows at the end of the sheet shifts which row is read.
                od_ZZ_Com_Fjsfb_1.NSRQZ = (sv.Cells[sv.RowCount - 3, 1].Text).Trim();//纳税人签章
                od_ZZ_Com_Fjsfb_1.DLRQZ = (sv.Cells[sv.RowCount - 3, 6].Text).Trim();
                od_ZZ_Com_Fjsfb_1.DLRSFZH = (sv.Cells[sv.RowCount - 3, 16].Text).Trim();
                fpSpread1.StopCellEditing();
                OD_ZZ_Com_Fjsfb_1_NewLst.Add(od_ZZ_Com_Fjsfb_1);

                // Detail rows run from sheet row 10 to RowCount - 7. For example, with RowCount
                // 20, j is 10 to 13. With RowCount 16 or fewer, no detail rows are built, but an
                // empty list is still handed on below.
                for (int j = 10; j <= sv.RowCount - 7; j++)
                {
                    OD_ZZ_Com_Fjsfb_2 od_ZZ_Com_Fjsfb_2 = new OD_ZZ_Com_Fjsfb_2();
                    od_ZZ_Com_Fjsfb_2.BXH = bybsy.BXH;
                    // LC is the one-based sheet row: j = 10 gives LC 11.
                    od_ZZ_Com_Fjsfb_2.LC = j + 1;
                    // Column 0's text is used twice. It is mapped to a code by OD_DM_ZSPM for
                    // SFZLX, and it is kept as shown in SFZMC.
                    od_ZZ_Com_Fjsfb_2.SFZLX =OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[j, 0].Text);
                    od_ZZ_Com_Fjsfb_2.SFZMC = sv.Cells[j, 0].Text;
                    od_ZZ_Com_Fjsfb_2.YBZZS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j, 2].Text);
                    od_ZZ_Com_Fjsfb_2.MDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j, 3].Text);
                    od_ZZ_Com_Fjsfb_2.XFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j, 4].Text);
                    od_ZZ_Com_Fjsfb_2.YYSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j, 7].Text);
                    od_ZZ_Com_Fjsfb_2.HJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j, 8].Text);
                    // Column 11's value is divided by 100 and rounded to six places, with halves
                    // rounded away from zero. For example, 7 becomes 0.07, and 3.1234567 becomes
                    // 0.031234567, which rounds to 0.031235.
                    od_ZZ_Com_Fjsfb_2.SLHZSL = Math.Round((OD_DataConvert.GetDecimalFromCellText(sv.Cells[j, 11].Text) / 100), 6, MidpointRounding.AwayFromZero);
                    od_ZZ_Com_Fjsfb_2.BQYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j, 14].Text);
                    od_ZZ_Com_Fjsfb_2.JMXZMC = sv.Cells[j, 15].Text;
                    // JMXZMC and JMXZDM both receive column 15's text as shown, so the two fields
                    // hold the same string.
                    od_ZZ_Com_Fjsfb_2.JMXZDM = sv.Cells[j, 15].Text;
                    od_ZZ_Com_Fjsfb_2.JME = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j, 18].Text);
                    // BY1 to BY4 are read from fixed cells in sheet row 14, not from row j. So
                    // every detail row built in this loop carries the same BY1 to BY4 values. BY1
                    // falls back to "-1" in the same ways as DJLB above.
                    if (sv.Cells[14, 9].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[14, 9].Value.ToString() != "-1")
                            {
                                od_ZZ_Com_Fjsfb_2.BY1 = sv.Cells[14, 9].Value.ToString();
                            }
                            else
                            {
                                od_ZZ_Com_Fjsfb_2.BY1 = "-1";
                            }
                        }
                        catch
                        {
                            od_ZZ_Com_Fjsfb_2.BY1 = "-1";
                        }
                    }
                    else
                    {
                        od_ZZ_Com_Fjsfb_2.BY1 = "-1";
                    }
                    // Thousands separators are removed before storing. For example, "1,234.50" is
                    // stored as "1234.50", and text with no comma is stored trimmed.
                    if (sv.Cells[14, 14].Text.Trim().Contains(","))
                    {
                        od_ZZ_Com_Fjsfb_2.BY2 = sv.Cells[14, 14].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        od_ZZ_Com_Fjsfb_2.BY2 = sv.Cells[14, 14].Text.Trim();
                    }
                    if (sv.Cells[14, 18].Text.Trim().Contains(","))
                    {
                        od_ZZ_Com_Fjsfb_2.BY3 = sv.Cells[14, 18].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        od_ZZ_Com_Fjsfb_2.BY3 = sv.Cells[14, 18].Text.Trim();
                    }
                    if (sv.Cells[14, 22].Text.Trim().Contains(","))
                    {
                        od_ZZ_Com_Fjsfb_2.BY4 = sv.Cells[14, 22].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        od_ZZ_Com_Fjsfb_2.BY4 = sv.Cells[14, 22].Text.Trim();
                    }
                    // Only BY5 comes from the current row j, through the same comma stripping.
                    if (sv.Cells[j, 20].Text.Trim().Contains(","))
                    {
                        od_ZZ_Com_Fjsfb_2.BY5 = sv.Cells[j, 20].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        od_ZZ_Com_Fjsfb_2.BY5 = sv.Cells[j, 20].Text.Trim();
                    }
                    od_ZZ_Com_Fjsfb_2.BQYJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j, 21].Text);
                    od_ZZ_Com_Fjsfb_2.BQYBTSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j, 22].Text);
                    fpSpread1.StopCellEditing();
                    OD_ZZ_Com_Fjsfb_2_NewLst.Add(od_ZZ_Com_Fjsfb_2);
                }
                // The header list, which always has exactly one element, is stored before the
                // detail list. Each is stored in its own call under the same BXH.
                BLLInstance.CreateOD_ZZ_Com_Fjsfb_1().DeleteAddTran(bybsy.BXH, OD_ZZ_Com_Fjsfb_1_NewLst);
                BLLInstance.CreateOD_ZZ_Com_Fjsfb_2().DeleteAddTran(bybsy.BXH, OD_ZZ_Com_Fjsfb_2_NewLst);
            }

            // This log entry sits outside the null check, so it is written even when no OD_BB_BSY
            // record could be found or created.
            PublicInfo pub = new PublicInfo();
            pub.AddOprLog("增值税一般—城建税、教育费附加、地方教育附加税（费）申报表-保存数据");
        }

        #region 初始化界面

        /// <summary>
        /// 控制各按钮的显示与隐藏
        /// </summary>
        private void frmOD_ZZS_YB_Load(object sender, EventArgs e)
        {
            // Runs once when the form is shown. It hides the toolbar buttons this form does not
            // use and hooks the save-and-declare event of the frm instance.
            this.Text = "增值税一般纳税人";
            tsbExtrSvr.Visible = false;
            tsbJmXZDMXZ.Visible = false;
            tsbJmHelp.Visible = false;
            // With AutoGenerateColumns off, both grids show only the columns defined on them and
            // do not add one for each property of the bound data.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
            tsbYBSB.Enabled = true;
            // The splitter's second panel starts collapsed.
            scTBSM.Panel2Collapsed = true;
            // The splitter is placed at two thirds of the height using integer division, so a
            // height of 600 gives 400 and a height of 100 gives 66.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
           
            tsbGetData.Visible = false;
            //增值税一般纳税人申报表
            frm.IsClickSave += new frmOD_YBSB_ZZ_ZHCS.SaveAndDeclare(frm_SaveAndDeclareDZ);
        }
        #endregion

    }
}
