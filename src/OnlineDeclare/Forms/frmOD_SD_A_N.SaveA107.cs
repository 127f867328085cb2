/*
 * Saves two corporate income tax detail sheets from spreadsheet views into the database. Each save
 * method finds or creates the report header (OD_BB_BSY) for the current taxpayer, a fixed report
 * number and the year period. It then sets the header's SFGSJY from pubXMLFileLst at the sheet
 * index stored in sv.Tag. Next it builds one detail model per sheet line from fixed cell positions
 * and passes the list, keyed by the header's BXH, to DeleteAddTran. Finally it writes an operation
 * log entry. Both methods rely on state from the rest of the partial form: pubXMLFileLst,
 * fpSpread1 and the company data in PublicInfo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.Common.DBUtility;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region Sheet[40000010-A107011-OD_SDSAN2017_A107011(2017符合条件的居民企业之间的股息、红利等权益性投资收益优惠明细表)]
        
        #region 保存Sheet[40000010-A107011-OD_SDSAN2017_A107011(2017符合条件的居民企业之间的股息、红利等权益性投资收益优惠明细表)]
        
        /// <summary>
        /// 保存Sheet[40000010-A107011-OD_SDSAN2017_A107011(2017符合条件的居民企业之间的股息、红利等权益性投资收益优惠明细表)]
        /// </summary>
        private void SaveSDSAN2017_A107011(FarPoint.Win.Spread.SheetView sv)
        {
            // sv.Tag must hold a boxed int, which selects this sheet's entry in pubXMLFileLst; a
            // null or non-int Tag throws here before anything is saved.
            int index = (int)sv.Tag;
            string SSSQ = OD_SB_Date.YearString;

            // The header is looked up by taxpayer id, report number 40000010 and the year string,
            // so each year has its own header for this sheet.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000010, SSSQ);
            if (model == null)
            {
                model = new OD_BB_BSY();
                model.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                model.BDH = 40000010;
                model.SSSQ = SSSQ;
                model.LRSJ = DateTime.Now;
                model.QSSJ = string.Empty;
                model.JZSJ = string.Empty;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, index);
                BLLInstance.CreateOD_BB_BSY().Add(model);

                // The header is read again after Add so that model carries the stored BXH, which
                // every detail row links to.
                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000010, SSSQ);
            }

            // If the header still cannot be read, nothing below runs: no details are saved and no
            // log entry is written.
            if (model != null)
            {
                // SFGSJY is set again even for a header created just above, so an existing header
                // also gets the current value before Update.
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, index);
                BLLInstance.CreateOD_BB_BSY().Update(model);
                List<OD_SDSAN2017_A107011> models = new List<OD_SDSAN2017_A107011>();
                // Rows 0–5 of the sheet are headings and the last three rows hold totals, so
                // RowCount - 9 leaves only the data rows. For example, RowCount 15 gives i = 0..5,
                // which reads sheet rows 6..11. With RowCount 9 or less, the list stays empty.
                for (int i = 0; i < sv.RowCount - 9; i++)
                {
                    // LC is the zero-based data line. Every line also copies the three totals from
                    // column 17 of the last three rows, so those values repeat on each line. An
                    // empty or unreadable date cell becomes 1900-01-01.
                    OD_SDSAN2017_A107011 model_Sub = new OD_SDSAN2017_A107011()
                    {
                        BXH = model.BXH,
                        LC = i,
                        BTZQY = sv.Cells[i + 6, 1].Text,
                        NSRSBH = sv.Cells[i + 6, 2].Text,
                        TZXZ = sv.Cells[i + 6, 3].Text,
                        TZCB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 4].Text),
                        TZBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 5].Text),
                        BTZQYZGSJ = OD_DataConvert.GetDatetimeFromCellText(sv.Cells[i + 6, 6].Text)??DateTime.Parse("1900-01-01"),
                        YGDGSYXHLSYJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 7].Text),
                        FDDBTZQYQSSYZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 8].Text),
                        BQSQYWFPLRGJBF = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 9].Text),
                        YQRDGXSD = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 10].Text),
                        BTZQYCHHJSTZQDDZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 11].Text),
                        JSTZBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 12].Text),
                        SHCSTZCB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 13].Text),
                        QDZCZCGHSTZCBDBF = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 14].Text),
                        CHHJSTZYXYWFPLRHLJYYGJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 15].Text),
                        YQRGXSD = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 16].Text),
                        HJ17LINE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 17].Text),
                        HJ2GPTZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount-3, 17].Text),
                        QZGPTZHGTHG = OD_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 2, 17].Text),
                        QZGPTZSGTHG = OD_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 1, 17].Text)
                    };

                    fpSpread1.StopCellEditing();
                    models.Add(model_Sub);
                }

                fpSpread1.StopCellEditing();
                // The header key and the full list of lines built above are handed over together
                // in one call.
                BLLInstance.CreateOD_SDSAN2017_A107011().DeleteAddTran(model.BXH, models);

                // The log entry is written only after the save call returns without throwing.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-OD_SDSAN2017_A107011-2017符合条件的居民企业之间的股息、红利等权益性投资收益优惠明细表");
            }
        }
        #endregion

        #endregion

        #region Sheet[40000011-A107012-OD_SDSAN2017_A107012(综合利用资源生产产品取得的收入优惠明细表)]
        
        #region 保存Sheet[40000011-A107012-OD_SDSAN2017_A107012(综合利用资源生产产品取得的收入优惠明细表)]
        
        /// <summary>
        /// 保存Sheet[40000011-A107012-OD_SDSAN2017_A107012(综合利用资源生产产品取得的收入优惠明细表)]
        /// </summary>
        private void SaveSDSAN2017_A107012(FarPoint.Win.Spread.SheetView sv)
        {
            int index = (int)sv.Tag;
            string SSSQ = OD_SB_Date.YearString;

            // The flow is the same as for A107011, using report number 40000011.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000011, SSSQ);
            if (model == null)
            {
                model = new OD_BB_BSY();
                model.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                model.BDH = 40000011;
                model.SSSQ = SSSQ;
                model.LRSJ = DateTime.Now;
                model.QSSJ = string.Empty;
                model.JZSJ = string.Empty;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, index);
                BLLInstance.CreateOD_BB_BSY().Add(model);

                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000011, SSSQ);
            }

            if(model!=null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, index);
                BLLInstance.CreateOD_BB_BSY().Update(model);
                List<OD_SDSAN2017_A107012> models = new List<OD_SDSAN2017_A107012>();
                for (int i = 1; i <=52; i++)
                {
                    OD_SDSAN2017_A107012 model_Sub = new OD_SDSAN2017_A107012()
                    {
                        BXH = model.BXH,
                        LC = i,
                        JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 2].Text)
                    };

                    fpSpread1.StopCellEditing();
                    models.Add(model_Sub);
                }

                fpSpread1.StopCellEditing();
                BLLInstance.CreateOD_SDSAN2017_A107012().DeleteAddTran(model.BXH, models);

                // The log text names the 2017 A107012 sheet and is written after its lines are
                // saved.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-2017A107012-综合利用资源生产产品取得的收入优惠明细表");
            }
        }
        #endregion

        #endregion
    }
}
