/*
 * Saves the entered values of several declaration worksheets in a FarPoint Spread control to
 * storage. Five of the six methods follow one sequence. They read the sheet's Tag as BDH and get
 * the period from GetSq, then find or create the OD_BB_BSY header for the company's NSRSBH. Next
 * they stamp LRSJ and SFGSJY on the header and update it. They then build detail models from fixed
 * cell positions, pass them with the header's BXH to DeleteAddTran, and write an operation log.
 * The header must be stored and read back before any detail row is built, because every detail row
 * takes its BXH from that reloaded header.
 */
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YBYQ : System.Windows.Forms.Form, Pelbevio.eTax.Common.Interface.IFormState, Pelbevio.eTax.OnlineDeclare.ClassLib.IOD_SB_DeclareState, Pelbevio.eTax.Common.Interface.IFinalGetData
    {
        /// <summary>
        /// Saves the single data row of this sheet, row 5 with columns 0 to 6, as one OD_ZZ_DKSEJSB
        /// with LC 1, after making sure a header record exists for the sheet's BDH and the current
        /// period.
        /// </summary>
        private void Save_SB_11DKSEJSB(FarPoint.Win.Spread.SheetView sv)
        {
            // Unboxing cast: the sheet's Tag must hold a boxed int. A null Tag or any other type
            // throws here, before anything is saved.
            int BDH = (int)sv.Tag;
            string sssq = this.GetSq();
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY oD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, BDH, sssq);
            // No header yet for this taxpayer, BDH and period, so one is created with LRSJ set to
            // now, empty JZSJ and QSSJ, and SFGSJY taken from Get_FormulaEn.
            if (oD_BB_BSY == null)
            {
                oD_BB_BSY = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = sssq,
                    LRSJ = new System.DateTime?(System.DateTime.Now),
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = Pelbevio.eTax.OnlineDeclare.ClassLib.FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH)
                };
                Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(oD_BB_BSY);
                // The new object never had BXH assigned, so the stored record is read back. Its
                // BXH is the value the detail rows below are keyed on.
                oD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, BDH, sssq);
            }
            // If the header still cannot be found, the method returns quietly. No detail rows are
            // written and no log entry is made.
            if (oD_BB_BSY == null)
            {
                return;
            }
            // LRSJ and SFGSJY are refreshed and Update is called on every save, including right
            // after a fresh Add.
            oD_BB_BSY.LRSJ = new System.DateTime?(System.DateTime.Now);
            oD_BB_BSY.SFGSJY = Pelbevio.eTax.OnlineDeclare.ClassLib.FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH);
            Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(oD_BB_BSY);
            System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_DKSEJSB> list = new System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_DKSEJSB>();
            // Each ITEMn maps to column n-1 of row 5, for example ITEM7 to column 6. Every value
            // is parsed from the cell's displayed Text through GetDecimalFromCellText and then
            // wrapped as a nullable decimal.
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_DKSEJSB oD_ZZ_DKSEJSB = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_DKSEJSB
            {
                BXH = oD_BB_BSY.BXH,
                LC = 1,
                ITEM1 = new decimal?(Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 0].Text)),
                ITEM2 = new decimal?(Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 1].Text)),
                ITEM3 = new decimal?(Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 2].Text)),
                ITEM4 = new decimal?(Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 3].Text)),
                ITEM5 = new decimal?(Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 4].Text)),
                ITEM6 = new decimal?(Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 5].Text)),
                ITEM7 = new decimal?(Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 6].Text))
            };
            this.fpSpread1.StopCellEditing();
            list.Add(oD_ZZ_DKSEJSB);
            // The whole list, one row here, is passed together with the header's BXH in a single
            // DeleteAddTran call.
            Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_DKSEJSB().DeleteAddTran(oD_BB_BSY.BXH, list);
            // The log entry is written only after the detail call returns. If that call throws, no
            // log line is recorded.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-增值税运输发票抵扣清单-保存数据");
        }
        /// <summary>
        /// Saves the eight rows of this sheet as OD_ZZ_Cpxstj records, reading XSSL and XSE from
        /// each row's columns 2 and 3.
        /// </summary>
        private void Save_SB_Cpxstj(FarPoint.Win.Spread.SheetView sv)
        {
            int BDH = (int)sv.Tag;
            string sssq = this.GetSq();
            // The header lookup passes the number 113 where the other methods pass BDH. If nothing
            // is found, the new header and its read-back below use BDH.
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY oD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 113, sssq);
            if (oD_BB_BSY == null)
            {
                oD_BB_BSY = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = sssq,
                    LRSJ = new System.DateTime?(System.DateTime.Now),
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = Pelbevio.eTax.OnlineDeclare.ClassLib.FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH)
                };
                Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(oD_BB_BSY);
                oD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, BDH, sssq);
            }
            if (oD_BB_BSY == null)
            {
                return;
            }
            oD_BB_BSY.LRSJ = new System.DateTime?(System.DateTime.Now);
            oD_BB_BSY.SFGSJY = Pelbevio.eTax.OnlineDeclare.ClassLib.FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH);
            Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(oD_BB_BSY);
            System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Cpxstj> list = new System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Cpxstj>();
            // The loop count is fixed at eight. Sheet rows 4 to 11 become LC 1 to 8, so i = 0
            // reads row 4 and i = 7 reads row 11.
            for (int i = 0; i < 8; i++)
            {
                Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Cpxstj oD_ZZ_Cpxstj = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Cpxstj
                {
                    BXH = oD_BB_BSY.BXH,
                    LC = i + 1,
                    XSSL = new decimal?(Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 2].Text)),
                    XSE = new decimal?(Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 3].Text))
                };
                this.fpSpread1.StopCellEditing();
                list.Add(oD_ZZ_Cpxstj);
            }
            Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_Cpxstj().DeleteAddTran(oD_BB_BSY.BXH, list);
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-部分销售产品统计表-保存数据");
        }
        /// <summary>
        /// Saves a sheet split into two row ranges as OD_ZZ_Com_Jmmxb records. The first range gets
        /// JmType 0 and the second JmType 1. The split point comes from GetJmmxbRg2RowStart.
        /// </summary>
        private void Save_SB_Jmxmb(FarPoint.Win.Spread.SheetView sv)
        {
            // Ends any cell edit still open in the spread control before the sheet's cells are
            // read.
            this.fpSpread1.StopCellEditing();
            int BDH = (int)sv.Tag;
            string sssq = this.GetSq();
            // The header lookup passes the number 114 where the other methods pass BDH. If nothing
            // is found, the new header and its read-back below use BDH.
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY oD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 114, sssq);
            if (oD_BB_BSY == null)
            {
                oD_BB_BSY = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = sssq,
                    LRSJ = new System.DateTime?(System.DateTime.Now),
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = Pelbevio.eTax.OnlineDeclare.ClassLib.FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH)
                };
                Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(oD_BB_BSY);
                oD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, BDH, sssq);
            }
            if (oD_BB_BSY == null)
            {
                return;
            }
            oD_BB_BSY.LRSJ = new System.DateTime?(System.DateTime.Now);
            oD_BB_BSY.SFGSJY = Pelbevio.eTax.OnlineDeclare.ClassLib.FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH);
            Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(oD_BB_BSY);
            System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Jmmxb> list = new System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Jmmxb>();
            // The row index where the second range's layout starts. Both loops below derive their
            // bounds and row offsets from this one value.
            int jmmxbRg2RowStart = this.GetJmmxbRg2RowStart(sv);
            // The first range covers sheet rows 6 up to jmmxbRg2RowStart - 1. For example, a start
            // of 10 gives i = 0..3, reading rows 6 to 9 as LC 1 to 4. With a start of 6 or less
            // the loop runs zero times.
            for (int i = 0; i < jmmxbRg2RowStart - 6; i++)
            {
                Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Jmmxb rangeOneRow = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Jmmxb();
                rangeOneRow.BXH = oD_BB_BSY.BXH;
                rangeOneRow.LC = i + 1;
                rangeOneRow.JmType = 0;
                // JmxzDM and JmxzMC are both filled from the same trimmed text of column 0.
                // Columns 3 to 7 supply QCYE, BQFSE, BQYDJSE, BQSJDJSE and QMYE.
                rangeOneRow.JmxzDM = sv.Cells[i + 6, 0].Text.Trim();
                rangeOneRow.JmxzMC = sv.Cells[i + 6, 0].Text.Trim();
                rangeOneRow.QCYE = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 3].Text);
                rangeOneRow.BQFSE = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 4].Text);
                rangeOneRow.BQYDJSE = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 5].Text);
                rangeOneRow.BQSJDJSE = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 6].Text);
                rangeOneRow.QMYE = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 7].Text);
                this.fpSpread1.StopCellEditing();
                list.Add(rangeOneRow);
            }
            // The second range starts three rows below jmmxbRg2RowStart and runs to the last sheet
            // row. For example, with 20 rows and a start of 10, j = 0..6 reads rows 13 to 19. Rows
            // 10 to 12 are not read.
            for (int j = 0; j < sv.Rows.Count - jmmxbRg2RowStart - 3; j++)
            {
                Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Jmmxb rangeTwoRow = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Jmmxb();
                rangeTwoRow.BXH = oD_BB_BSY.BXH;
                // LC here continues from jmmxbRg2RowStart, not from the first range's count. With
                // a start of 10 the first range holds LC 1 to 4 and this range begins at LC 10.
                rangeTwoRow.LC = j + jmmxbRg2RowStart;
                rangeTwoRow.JmType = 1;
                rangeTwoRow.JmxzDM = sv.Cells[j + jmmxbRg2RowStart + 3, 0].Text.Trim();
                rangeTwoRow.JmxzMC = sv.Cells[j + jmmxbRg2RowStart + 3, 0].Text.Trim();
                rangeTwoRow.QCYE = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + jmmxbRg2RowStart + 3, 3].Text);
                rangeTwoRow.BQFSE = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + jmmxbRg2RowStart + 3, 4].Text);
                rangeTwoRow.BQYDJSE = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + jmmxbRg2RowStart + 3, 5].Text);
                rangeTwoRow.BQSJDJSE = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + jmmxbRg2RowStart + 3, 6].Text);
                rangeTwoRow.QMYE = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + jmmxbRg2RowStart + 3, 7].Text);
                list.Add(rangeTwoRow);
            }
            // Both ranges go into one list, so a single DeleteAddTran call receives all rows under
            // the header's BXH.
            Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_Com_Jmmxb().DeleteAddTran(oD_BB_BSY.BXH, list);
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-减免税申报明细表-保存数据");
        }
        /// <summary>
        /// Saves one data row, row 6 with columns 0 to 5, as an OD_ZZ_FLZL5Ygz with LC 1. These
        /// values are assigned as plain decimals, not wrapped as nullable.
        /// </summary>
        private void Save_FLZL5Ygz(FarPoint.Win.Spread.SheetView sv)
        {
            int BDH = (int)sv.Tag;
            string sssq = this.GetSq();
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY oD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, BDH, sssq);
            if (oD_BB_BSY == null)
            {
                oD_BB_BSY = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = sssq,
                    LRSJ = new System.DateTime?(System.DateTime.Now),
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = Pelbevio.eTax.OnlineDeclare.ClassLib.FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH)
                };
                Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(oD_BB_BSY);
                oD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, BDH, sssq);
            }
            if (oD_BB_BSY == null)
            {
                return;
            }
            oD_BB_BSY.LRSJ = new System.DateTime?(System.DateTime.Now);
            oD_BB_BSY.SFGSJY = Pelbevio.eTax.OnlineDeclare.ClassLib.FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH);
            Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(oD_BB_BSY);
            System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL5Ygz> list = new System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL5Ygz>();
            // Column order maps directly to QCDDK, BQJXZJ, BQKDK, BQZRDDK, BQZCDDK and QMDDK, in
            // that sequence.
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL5Ygz oD_ZZ_FLZL5Ygz = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL5Ygz
            {
                BXH = oD_BB_BSY.BXH,
                LC = 1,
                QCDDK = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 0].Text),
                BQJXZJ = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 1].Text),
                BQKDK = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 2].Text),
                BQZRDDK = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 3].Text),
                BQZCDDK = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 4].Text),
                QMDDK = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 5].Text)
            };
            list.Add(oD_ZZ_FLZL5Ygz);
            Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_FLZL5Ygz().DeleteAddTran(oD_BB_BSY.BXH, list);
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表5-保存数据");
        }
        private void Save_Jxjgmxb(FarPoint.Win.Spread.SheetView sv)
        {
        }
        /// <summary>
        /// Saves every row from row 7 to the end of the sheet as an OD_ZZ_Ygzsffx. Each row carries
        /// an item code, two rate values and fourteen amount columns.
        /// </summary>
        private void Save_YgzSffx(FarPoint.Win.Spread.SheetView sv)
        {
            // Ends any open cell edit first, so the values read below reflect what was typed.
            this.fpSpread1.StopCellEditing();
            int BDH = (int)sv.Tag;
            string sssq = this.GetSq();
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY oD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, BDH, sssq);
            if (oD_BB_BSY == null)
            {
                oD_BB_BSY = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = sssq,
                    LRSJ = new System.DateTime?(System.DateTime.Now),
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = Pelbevio.eTax.OnlineDeclare.ClassLib.FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH)
                };
                Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(oD_BB_BSY);
                oD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, BDH, sssq);
            }
            if (oD_BB_BSY == null)
            {
                return;
            }
            oD_BB_BSY.LRSJ = new System.DateTime?(System.DateTime.Now);
            oD_BB_BSY.SFGSJY = Pelbevio.eTax.OnlineDeclare.ClassLib.FpSOperater.Get_FormulaEn(this.pubXMLFileLst, BDH);
            Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(oD_BB_BSY);
            System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Ygzsffx> list = new System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Ygzsffx>();
            // The row count follows the sheet's current size. With a RowCount of 12, i = 0..4
            // reads rows 7 to 11 as LC 1 to 5.
            for (int i = 0; i < sv.RowCount - 7; i++)
            {
                // The first data row, i = 0, keeps its whole trimmed text as XMDM. Each later row
                // keeps only the first six characters, so those cells need at least six characters
                // after trimming.
                string xmdm = (i > 0) ? sv.Cells[i + 7, 0].Text.Trim().Substring(0, 6) : sv.Cells[i + 7, 0].Text.Trim();
                // Column 1 is read from the cell's Value, not its Text. Convert.ToString turns a
                // null Value into an empty string before parsing.
                decimal zzSlOrZsl = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(System.Convert.ToString(sv.Cells[i + 7, 1].Value));
                decimal yysSl = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 2].Text.Trim());
                Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Ygzsffx oD_ZZ_Ygzsffx = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Ygzsffx
                {
                    BXH = oD_BB_BSY.BXH,
                    LC = i + 1,
                    XMDM = xmdm,
                    XMMC = sv.Cells[i + 7, 0].Text.Trim(),
                    ZzSlOrZsl = zzSlOrZsl,
                    YysSl = yysSl,
                    ZZ_Bhsxse = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 3].Text.Trim()),
                    ZZ_Xxse = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 4].Text.Trim()),
                    ZZ_Jshj = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 5].Text.Trim()),
                    ZZ_Bqsjkcje = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 6].Text.Trim()),
                    ZZ_KchHsxse = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 7].Text.Trim()),
                    ZZ_KchXxse = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 8].Text.Trim()),
                    ZZ_Ynse = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 9].Text.Trim()),
                    YY_Qcye = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 10].Text.Trim()),
                    YY_Bqfse = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 11].Text.Trim()),
                    YY_Bqykcje = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 12].Text.Trim()),
                    YY_Bqsjkcje = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 13].Text.Trim()),
                    YY_Qmye = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 14].Text.Trim()),
                    YY_Ysyye = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 15].Text.Trim()),
                    YY_Ynse = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 16].Text.Trim())
                };
                list.Add(oD_ZZ_Ygzsffx);
            }
            // All rows collected from the sheet are passed in one DeleteAddTran call with the
            // header's BXH, then the operation log entry follows.
            Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_Ygzsffx().DeleteAddTran(oD_BB_BSY.BXH, list);
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表6-保存数据");
        }
    }
}
