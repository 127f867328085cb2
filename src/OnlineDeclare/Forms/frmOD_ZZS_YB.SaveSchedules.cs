/*
 * Saves VAT general-taxpayer appendix sheets 2, 3 and 4 from spread sheets into stored records,
 * with each save method paired with a _1610 variant. Every method follows the same path. It takes
 * the form id from the sheet Tag and the period from GetSq, then finds or creates the OD_BB_BSY
 * header for that taxpayer, form and period, stamps LRSJ and SFGSJY, and updates the header. It
 * then turns fixed cell positions into detail rows keyed by the header's BXH and a line number LC,
 * passes them to DeleteAddTran to replace the stored rows for that BXH, and writes an operation
 * log entry. The header must be stored and read back before any row is built, because BXH comes
 * only from the stored record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.TaxService.Model;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 申报正表的窗口
    /// </summary>
    public partial class frmOD_ZZS_YB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// 保存附表2的数据 (20100801 附表1修改后重新设计)
        /// </summary>
        /// <param name="sv"></param>
        private void Save_SB_3FLZL2(SheetView sv)
        {
            // The sheet's Tag must hold a boxed int form id; any other value makes the cast throw
            // before anything is saved.
            int spid = (int)sv.Tag;
            // The period string is part of the lookup key, so a save in a different period creates
            // a separate record.
            string ssqj = GetSq();


            // One report record exists per taxpayer, form id and period; it is looked up first so
            // a repeat save updates it instead of adding another.
            OD_BB_BSY _bb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, spid, ssqj);

            // A null result means no header exists yet for this taxpayer, form and period, so one
            // is built and added here.
            if (_bb == null)
            {
                _bb = new OD_BB_BSY();
                _bb.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                // BDH takes the form id from the sheet Tag, so the header is tied to whichever
                // sheet was passed in.
                _bb.BDH = spid;
                // SSSQ holds the period string from GetSq, the third part of the lookup key.
                _bb.SSSQ = ssqj;
                // The LRSJ set here is overwritten by the refresh below once the read-back finds
                // the record.
                _bb.LRSJ = DateTime.Now;
                // JZSJ and QSSJ start as empty strings and are not changed by this save.
                _bb.JZSJ = string.Empty;
                _bb.QSSJ = string.Empty;
                // SFGSJY is computed from pubXMLFileLst for this form id; the same call runs again
                // in the refresh below, so a new header gets the value computed twice.
                _bb.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, spid);

                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(_bb);

                // The new object never has BXH set here, so the record is read back by taxpayer,
                // form id and period to pick up the BXH the stored record carries. Every child row
                // below is keyed on that BXH.
                _bb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, spid, ssqj);

            }

            // If the read-back still finds nothing, no rows are saved and no log entry is written.
            if (_bb != null) //保存修正的BXH
            {
                // This runs for new and existing records alike, so LRSJ and SFGSJY are refreshed
                // on every save, including right after Add.
                _bb.LRSJ = DateTime.Now;
                _bb.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, spid);

                // Update runs before any cell is read, so the header's timestamp changes even if
                // reading the cells afterwards throws.
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(_bb);

                // Ends up holding 37 rows, LC 1 to 37 in ascending order, built in four runs that
                // each use a different row offset.
                List<OD_ZZ_FLZL2> lst = new List<OD_ZZ_FLZL2>();


                //有视图数据的行
                for (int ii = 1; ii <= 13; ii++)
                {
                    OD_ZZ_FLZL2 oo = new OD_ZZ_FLZL2();
                    // BXH comes from the read-back header, so every row in the list shares it.
                    oo.BXH = _bb.BXH;
                    oo.LC = ii;
                    // The sheet row is LC + 5: LC 1 reads sheet row 6 and LC 13 reads row 18, with
                    // columns 5, 6 and 7 giving FS, JE and SE.
                    oo.FS = OD_DataConvert.GetInt32FromCellText(sv.Cells[ii + 5, 5].Text);
                    oo.JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 5, 6].Text);
                    oo.SE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 5, 7].Text);
                    // Runs once per row, after that row's cells have been read.
                    fpSpread1.StopCellEditing();
                    lst.Add(oo);
                }

                //无视图数据的行  如果覆盖了不可输入的值 可以将数据设置为0
                for (int ii = 14; ii <= 24; ii++)
                {
                    OD_ZZ_FLZL2 oo = new OD_ZZ_FLZL2();
                    oo.BXH = _bb.BXH;
                    // LC 14 to 24 read sheet rows 21 to 31 (offset 7), so sheet rows 19 and 20 are
                    // not read.
                    oo.LC = ii;
                    oo.FS = 0;
                    oo.JE = 0;
                    // Only column 5 is read here and it is stored as SE; FS and JE are fixed at 0
                    // for these LC values whatever the sheet shows.
                    oo.SE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 7, 5].Text);
                    fpSpread1.StopCellEditing();
                    // List order follows LC, because the four runs are appended one after another.
                    lst.Add(oo);
                }

                //有视图数据的行
                for (int ii = 25; ii <= 35; ii++)
                {
                    OD_ZZ_FLZL2 oo = new OD_ZZ_FLZL2();
                    oo.BXH = _bb.BXH;
                    // Offset 9: LC 25 reads sheet row 34 and LC 35 reads row 44, so rows 32 and 33
                    // are not read.
                    oo.LC = ii;
                    oo.FS = OD_DataConvert.GetInt32FromCellText(sv.Cells[ii + 9, 5].Text);
                    oo.JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 9, 6].Text);
                    oo.SE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 9, 7].Text);
                    fpSpread1.StopCellEditing();
                    lst.Add(oo);
                }

                //有视图数据的行
                for (int ii = 36; ii <= 37; ii++)
                {
                    OD_ZZ_FLZL2 oo = new OD_ZZ_FLZL2();
                    oo.BXH = _bb.BXH;
                    // Offset 11: LC 36 reads sheet row 47 and LC 37 reads row 48, so rows 45 and
                    // 46 are not read.
                    oo.LC = ii;
                    oo.FS = OD_DataConvert.GetInt32FromCellText(sv.Cells[ii + 11, 5].Text);
                    oo.JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 11, 6].Text);
                    oo.SE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 11, 7].Text);
                    fpSpread1.StopCellEditing();
                    lst.Add(oo);
                }


                // Deletes the stored rows for this BXH and inserts the list as the full
                // replacement for the schedule, so the list must hold every LC.
                BLLFactory.BLLInstance.CreateOD_ZZ_FLZL2().DeleteAddTran(_bb.BXH, lst);

                // The log entry is written only after the rows have been replaced.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表2-保存数据");
            }
        }

        /// <summary>
        /// 附表2的数据 用于有反算特殊栏次的表格(20160101)
        /// </summary>
        /// <param name="sv"></param>
        private void Save_SB_3FLZL2_1610(SheetView sv)
        {
            // Runs the same header steps as Save_SB_3FLZL2, and the rows and log text it writes
            // below match that method.
            int spid = (int)sv.Tag;
            string ssqj = GetSq();

            OD_BB_BSY _bb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, spid, ssqj);

            if (_bb == null)
            {
                // Built with the same fields as in Save_SB_3FLZL2, so both methods create the same
                // header for the same taxpayer, form and period.
                _bb = new OD_BB_BSY();
                _bb.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                _bb.BDH = spid;
                _bb.SSSQ = ssqj;
                _bb.LRSJ = DateTime.Now;
                _bb.JZSJ = string.Empty;
                _bb.QSSJ = string.Empty;
                // this.pubXMLFileLst is the same field that the other methods use without this.
                _bb.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, spid);

                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(_bb);

                // The read-back supplies the BXH that every row below is keyed on.
                _bb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, spid, ssqj);

            }

            if (_bb != null) //保存修正的BXH
            {
                _bb.LRSJ = DateTime.Now;
                _bb.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, spid);

                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(_bb);

                List<OD_ZZ_FLZL2> lst = new List<OD_ZZ_FLZL2>();


                //有视图数据的行
                for (int ii = 1; ii <= 13; ii++)
                {
                    OD_ZZ_FLZL2 oo = new OD_ZZ_FLZL2();
                    oo.BXH = _bb.BXH;
                    oo.LC = ii;
                    // Cell layout is the same as in Save_SB_3FLZL2: LC 1 to 13 come from sheet
                    // rows 6 to 18, columns 5 to 7.
                    oo.FS = OD_DataConvert.GetInt32FromCellText(sv.Cells[ii + 5, 5].Text);
                    oo.JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 5, 6].Text);
                    oo.SE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 5, 7].Text);
                    fpSpread1.StopCellEditing();
                    lst.Add(oo);
                }

                //无视图数据的行  如果覆盖了不可输入的值 可以将数据设置为0
                for (int ii = 14; ii <= 24; ii++)
                {
                    OD_ZZ_FLZL2 oo = new OD_ZZ_FLZL2();
                    oo.BXH = _bb.BXH;
                    oo.LC = ii;
                    // For LC 14 to 24, FS and JE are fixed at 0 and SE comes from column 5 of
                    // sheet rows 21 to 31.
                    oo.FS = 0;
                    oo.JE = 0;
                    oo.SE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 7, 5].Text);
                    fpSpread1.StopCellEditing();
                    lst.Add(oo);
                }

                //有视图数据的行
                for (int ii = 25; ii <= 35; ii++)
                {
                    OD_ZZ_FLZL2 oo = new OD_ZZ_FLZL2();
                    oo.BXH = _bb.BXH;
                    oo.LC = ii;
                    // LC 25 to 35 come from sheet rows 34 to 44.
                    oo.FS = OD_DataConvert.GetInt32FromCellText(sv.Cells[ii + 9, 5].Text);
                    oo.JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 9, 6].Text);
                    oo.SE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 9, 7].Text);
                    fpSpread1.StopCellEditing();
                    lst.Add(oo);
                }

                //有视图数据的行
                for (int ii = 36; ii <= 37; ii++)
                {
                    OD_ZZ_FLZL2 oo = new OD_ZZ_FLZL2();
                    oo.BXH = _bb.BXH;
                    oo.LC = ii;
                    // LC 36 and 37 come from sheet rows 47 and 48.
                    oo.FS = OD_DataConvert.GetInt32FromCellText(sv.Cells[ii + 11, 5].Text);
                    oo.JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 11, 6].Text);
                    oo.SE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 11, 7].Text);
                    fpSpread1.StopCellEditing();
                    lst.Add(oo);
                }


                // Replaces all stored appendix 2 rows for this BXH with the 37 rows built above.
                BLLFactory.BLLInstance.CreateOD_ZZ_FLZL2().DeleteAddTran(_bb.BXH, lst);

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表2-保存数据");
            }
        }

        /// <summary>
        /// 保存附表3的数据(20100801 附表1修改后重新设计)
        /// </summary>
        /// <param name="sv"></param>
        private void Save_SB_4FLZL3(SheetView sv)
        {
            // The form id and period key the appendix 3 header the same way they key the appendix
            // 2 header.
            int spid = (int)sv.Tag;
            string ssqj = GetSq();

            OD_BB_BSY _bb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, spid, ssqj);

            if (_bb == null)
            {
                _bb = new OD_BB_BSY();
                _bb.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                _bb.BDH = spid;
                _bb.SSSQ = ssqj;
                _bb.LRSJ = DateTime.Now;
                _bb.JZSJ = string.Empty;
                _bb.QSSJ = string.Empty;
                _bb.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, spid);

                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(_bb);

                _bb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, spid, ssqj);

            }

            // If neither lookup found the header, the row save and log entry are skipped.
            if (_bb != null) //保存修正的BXH
            {
                _bb.LRSJ = DateTime.Now;
                _bb.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, spid);

                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(_bb);

                // Holds eight rows, LC 1 to 8.
                List<OD_ZZ_FLZL3> lst = new List<OD_ZZ_FLZL3>();


                //有视图数据的行
                for (int ii = 0; ii <= 7; ii++)
                {
                    OD_ZZ_FLZL3 oo = new OD_ZZ_FLZL3();
                    oo.BXH = _bb.BXH;
                    // LC is ii + 1 and the sheet row is ii + 7: ii 0 gives LC 1 from sheet row 7,
                    // and ii 7 gives LC 8 from row 14.
                    oo.LC = ii + 1;
                    // Columns 2 to 7 map in order to MSXSE, QCYE, BQFSE, BQYKCJE, BQSJKCJE and
                    // QMYE, each converted from cell text to decimal by OD_DataConvert.
                    oo.MSXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 7, 2].Text);
                    oo.QCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 7, 3].Text);
                    oo.BQFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 7, 4].Text);
                    oo.BQYKCJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 7, 5].Text);
                    oo.BQSJKCJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 7, 6].Text);
                    oo.QMYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 7, 7].Text);
                    fpSpread1.StopCellEditing();
                    lst.Add(oo);
                }


                // Replaces the stored appendix 3 rows for this BXH with these eight rows.
                BLLFactory.BLLInstance.CreateOD_ZZ_FLZL3().DeleteAddTran(_bb.BXH, lst);

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表3-保存数据");
            }
        }

        /// <summary>
        /// 保存附表3的数据 用于存在反算的表单(20160101)
        /// </summary>
        /// <param name="sv"></param>
        private void Save_SB_4FLZL3_1610(SheetView sv)
        {
            // Runs the same steps and reads the same cell layout as Save_SB_4FLZL3.
            int spid = (int)sv.Tag;
            string ssqj = GetSq();

            OD_BB_BSY _bb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, spid, ssqj);

            if (_bb == null)
            {
                _bb = new OD_BB_BSY();
                _bb.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                _bb.BDH = spid;
                _bb.SSSQ = ssqj;
                _bb.LRSJ = DateTime.Now;
                _bb.JZSJ = string.Empty;
                _bb.QSSJ = string.Empty;
                _bb.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, spid);

                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(_bb);

                _bb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, spid, ssqj);

            }

            if (_bb != null) //保存修正的BXH
            {
                _bb.LRSJ = DateTime.Now;
                _bb.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, spid);

                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(_bb);

                List<OD_ZZ_FLZL3> lst = new List<OD_ZZ_FLZL3>();


                //有视图数据的行
                for (int ii = 0; ii <= 7; ii++)
                {
                    OD_ZZ_FLZL3 oo = new OD_ZZ_FLZL3();
                    oo.BXH = _bb.BXH;
                    // Reads sheet rows 7 to 14 again as LC 1 to 8.
                    oo.LC = ii + 1;
                    oo.MSXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 7, 2].Text);
                    oo.QCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 7, 3].Text);
                    oo.BQFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 7, 4].Text);
                    oo.BQYKCJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 7, 5].Text);
                    oo.BQSJKCJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 7, 6].Text);
                    oo.QMYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 7, 7].Text);
                    fpSpread1.StopCellEditing();
                    lst.Add(oo);
                }


                // Replaces the stored appendix 3 rows for this BXH with the eight rows built
                // above.
                BLLFactory.BLLInstance.CreateOD_ZZ_FLZL3().DeleteAddTran(_bb.BXH, lst);

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表3-保存数据");
            }
        }

        /// <summary>
        /// 保存附表4的数据(20100801 附表1修改后重新设计)
        /// </summary>
        /// <param name="sv"></param>
        private void Save_SB_5FLZL4(SheetView sv)
        {
            // Ends any edit in progress before the cells are read, so a value still being typed is
            // included in the saved rows.
            fpSpread1.StopCellEditing();
            // This variant commits the cell edit once before reading the Tag and makes no further
            // StopCellEditing call inside its loops.
            int spid = (int)sv.Tag;
            string ssqj = GetSq();

            OD_BB_BSY _bb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, spid, ssqj);

            if (_bb == null)
            {
                _bb = new OD_BB_BSY();
                _bb.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                _bb.BDH = spid;
                _bb.SSSQ = ssqj;
                _bb.LRSJ = DateTime.Now;
                _bb.JZSJ = string.Empty;
                _bb.QSSJ = string.Empty;
                _bb.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, spid);

                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(_bb);

                _bb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, spid, ssqj);

            }

            if (_bb != null) //保存修正的BXH
            {
                _bb.LRSJ = DateTime.Now;
                _bb.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, spid);

                // The header is stored before either row list is built, so both lists get the same
                // BXH.
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(_bb);

                //保存主表的数据
                List<OD_ZZ_FLZL4> lst = new List<OD_ZZ_FLZL4>();

                // Row number is LC + 6, columns 2 to 6: LC 1 is read from row 7 and LC 5 from row
                // 11.
                for (int ii = 1; ii <= 5; ii++)
                {
                    // Main-table rows use OD_ZZ_FLZL4, while the rows in the next loop use a
                    // different model type.
                    OD_ZZ_FLZL4 oo = new OD_ZZ_FLZL4();
                    oo.BXH = _bb.BXH;
                    oo.LC = ii;
                    oo.QCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 6, 2].Text);
                    oo.BQFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 6, 3].Text);
                    oo.BQYDJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 6, 4].Text);
                    oo.BQSJDJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 6, 5].Text);
                    oo.QMYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 6, 6].Text);
                    lst.Add(oo);
                }

                //保存增值税扣减减表的数据
                List<OD_ZZ_FLZL4_2SEDJQKB> lst2 = new List<OD_ZZ_FLZL4_2SEDJQKB>();

                // LC continues from the main table at 6 to 8 but the rows jump to LC + 9, so LC 6
                // is row 15 and LC 8 is row 17, read from columns 2 to 7. Rows 12 to 14 are not
                // read.
                for (int ii = 6; ii <= 8; ii++)
                {
                    // These rows go to a separate list and table, although they share BXH with the
                    // main-table rows.
                    OD_ZZ_FLZL4_2SEDJQKB oo = new OD_ZZ_FLZL4_2SEDJQKB();
                    oo.BXH = _bb.BXH;
                    oo.LC = ii;
                    oo.QCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 9, 2].Text);
                    oo.BQFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 9, 3].Text);
                    oo.BQTJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 9, 4].Text);
                    oo.BQKDJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 9, 5].Text);
                    oo.BQSJDJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 9, 6].Text);
                    oo.QMYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 9, 7].Text);
                    lst2.Add(oo);
                }


                //保存数据
                BLLFactory.BLLInstance.CreateOD_ZZ_FLZL4().DeleteAddTran(_bb.BXH, lst);
                // The deduction table is replaced by its own call after the main table, and each
                // call covers only its own rows for this BXH.
                BLLFactory.BLLInstance.CreateOD_ZZ_FLZL4_2SEDJQKB().DeleteAddTran(_bb.BXH, lst2);

                // One log entry is written for both tables.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表4-保存数据");
            }
        }

        /// <summary>
        /// 保存附表4的数据 用于存在反算的表格(20160101)
        /// </summary>
        /// <param name="sv"></param>
        private void Save_SB_5FLZL4_1610(SheetView sv)
        {
            // No StopCellEditing runs before the header steps here; the call is made inside the
            // loop after each row has been read.
            int spid = (int)sv.Tag;
            string ssqj = GetSq();

            OD_BB_BSY _bb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, spid, ssqj);

            if (_bb == null)
            {
                _bb = new OD_BB_BSY();
                _bb.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                _bb.BDH = spid;
                _bb.SSSQ = ssqj;
                _bb.LRSJ = DateTime.Now;
                _bb.JZSJ = string.Empty;
                _bb.QSSJ = string.Empty;
                _bb.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, spid);

                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(_bb);

                _bb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, spid, ssqj);

            }

            if (_bb != null) //保存修正的BXH
            {
                _bb.LRSJ = DateTime.Now;
                // SFGSJY is refreshed on every save, as in the other methods.
                _bb.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, spid);

                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(_bb);

                //保存主表的数据
                List<OD_ZZ_FLZL4> lst = new List<OD_ZZ_FLZL4>();

                // The row offset here is 5, one less than in Save_SB_5FLZL4: LC 1 reads sheet row
                // 6 and LC 5 reads row 10, from columns 2 to 6.
                for (int ii = 1; ii <= 5; ii++)
                {
                    OD_ZZ_FLZL4 oo = new OD_ZZ_FLZL4();
                    oo.BXH = _bb.BXH;
                    oo.LC = ii;
                    oo.QCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 5, 2].Text);
                    oo.BQFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 5, 3].Text);
                    oo.BQYDJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 5, 4].Text);
                    oo.BQSJDJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 5, 5].Text);
                    oo.QMYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ii + 5, 6].Text);
                    fpSpread1.StopCellEditing();

                    lst.Add(oo);
                }

                //保存数据
                BLLFactory.BLLInstance.CreateOD_ZZ_FLZL4().DeleteAddTran(_bb.BXH, lst);

                // The log text is the same as in Save_SB_5FLZL4.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表4-保存数据");
            }
        }
    }
}
