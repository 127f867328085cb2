using System;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region tsbExtract_Click 提取
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            string bxh;
            // The serial from GetSq is the key for ExtractData and for every GetModel lookup
            // below, so it is read before anything else.
            bxh = GetSq();//获取申请信息表流水号
            // The edit check runs only when Gz is not "1". A false result from FxIfCanEditMsg(1)
            // leaves the sheet and tq_tag untouched.
            if (Gz != "1")
                if (!OD_SB_Declare.FxIfCanEditMsg(1))
                    return;
            tq_tag = true;
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            // ExtractData fills the sheet first, so the cell reads and overwrites below act on
            // extracted values; the flag on the next line is read only after extraction.
            OD_SB_ExtractCheck.ExtractData(sheetView, bxh);
            bool bZZ_YBYZLNoSh = OD_SB_ExtractCheck.GetIsZZ_YBYZLNoSh();
            if ((int)sheetView.Tag == 100)
            {
                // When this config value is non-empty and the flag is false, row 19 columns 3 and
                // 5 are blanked. The tag-100 block below reads these same cells again after this,
                // so it sees the blanked text.
                string yzlConfig = new OD_SB_Config().GetValue(EnumOD_SB_Config.ZZS_YBYZL);
                if (!string.IsNullOrEmpty(yzlConfig) && !bZZ_YBYZLNoSh)
                {
                    this.fpSpread1.ActiveSheet.Cells[19, 3].Text = string.Empty;
                    this.fpSpread1.ActiveSheet.Cells[19, 5].Text = string.Empty;
                }
            }
            //增值税主表
            if ((int)sheetView.Tag == 100)
            {
                string EnterpriseType = new OD_SB_Config().GetValue(EnumOD_SB_Config.ODZZSYBJDSWSBQYLX);
                string GetSBZ = new OD_SB_Config().GetValue(EnumOD_SB_Config.GetSBZXSKYLJS);

                // Each lookup is by taxpayer number, attachment code and serial. A null result
                // simply skips the matching block below.
                OD_BB_BSY bsyfj1Model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 101, bxh);
                OD_BB_BSY bsyfj2Model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 102, bxh);
                OD_BB_BSY bsyfj4Model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 104, bxh);
                // Only column 3 of row 27 is cleared here. It is refilled only when attachment 104
                // exists and has rows.
                sheetView.Cells[27, 3].Text = "";
                if (bsyfj1Model != null)
                {
                    List<OD_ZZ_FLZL1> FLZL1 = BLLInstance.CreateOD_ZZ_FLZL1().GetModelList("BXH=" + bsyfj1Model.BXH);
                    if (FLZL1 != null && FLZL1.Count > 0)
                    {
                        // Each Find assumes the line number exists in the list; a missing line
                        // makes Find return null and the property access throws.
                        decimal DC8HJ_XSE = Convert.ToDecimal(FLZL1.Find(o => o.LC == 8).HJ_XSE);
                        decimal DC9HJ_XSE = Convert.ToDecimal(FLZL1.Find(o => o.LC == 9).HJ_XSE);
                        decimal DC10HJ_XSE = Convert.ToDecimal(FLZL1.Find(o => o.LC == 10).HJ_XSE);
                        decimal DC11HJ_XSE = Convert.ToDecimal(FLZL1.Find(o => o.LC == 11).HJ_XSE);
                        decimal DC12HJ_XSE = Convert.ToDecimal(FLZL1.Find(o => o.LC == 12).HJ_XSE);
                        decimal DC13HJ_XSE = Convert.ToDecimal(FLZL1.Find(o => o.LC == 13).HJ_XSE);
                        decimal DC14HJ_XSE = Convert.ToDecimal(FLZL1.Find(o => o.LC == 14).HJ_XSE);
                        decimal DC15HJ_XSE = Convert.ToDecimal(FLZL1.Find(o => o.LC == 15).HJ_XSE);
                        decimal DC16HJ_XSE = Convert.ToDecimal(FLZL1.Find(o => o.LC == 16).HJ_XSE);
                        decimal DC17HJ_XSE = Convert.ToDecimal(FLZL1.Find(o => o.LC == 17).HJ_XSE);
                        decimal DC18HJ_XSE = Convert.ToDecimal(FLZL1.Find(o => o.LC == 18).HJ_XSE);
                        decimal DC19HJ_XSE = Convert.ToDecimal(FLZL1.Find(o => o.LC == 19).HJ_XSE);
                        decimal DC20HJ_XSE = Convert.ToDecimal(FLZL1.Find(o => o.LC == 20).HJ_XSE);
                        decimal DC21HJ_XSE = Convert.ToDecimal(FLZL1.Find(o => o.LC == 21).HJ_XSE);
                        decimal DC22HJ_XSE = Convert.ToDecimal(FLZL1.Find(o => o.LC == 22).HJ_XSE);
                        decimal DC1 = Convert.ToDecimal(FLZL1.Find(o => o.LC == 1).NSJCTZ_YNSE);
                        decimal DC2 = Convert.ToDecimal(FLZL1.Find(o => o.LC == 2).NSJCTZ_YNSE);
                        decimal DC3 = Convert.ToDecimal(FLZL1.Find(o => o.LC == 3).NSJCTZ_YNSE);
                        decimal DC4 = Convert.ToDecimal(FLZL1.Find(o => o.LC == 4).NSJCTZ_YNSE);
                        decimal DC5 = Convert.ToDecimal(FLZL1.Find(o => o.LC == 5).NSJCTZ_YNSE);
                        //当期可抵减进项税额
                        temp1 = DC8HJ_XSE + DC9HJ_XSE + DC10HJ_XSE + DC11HJ_XSE + DC12HJ_XSE + DC13HJ_XSE + DC14HJ_XSE + DC15HJ_XSE - DC17HJ_XSE - DC18HJ_XSE; ;
                        //进项转出合计
                        temp2 = DC17HJ_XSE + DC18HJ_XSE;
                        temp3 = DC1 + DC2 + DC3 + DC4;
                    }
                }
                if (bsyfj2Model != null)
                {
                    List<OD_ZZ_FLZL2> FLZL2 = BLLInstance.CreateOD_ZZ_FLZL2().GetModelList("BXH=" + bsyfj2Model.BXH);
                    if (FLZL2.Count > 0)
                    {
                        decimal DC13SE = Convert.ToDecimal(FLZL2.Find(o => o.LC == 13).SE);
                        decimal DC14SE = Convert.ToDecimal(FLZL2.Find(o => o.LC == 14).SE);
                        decimal DC20SE = Convert.ToDecimal(FLZL2.Find(o => o.LC == 20).SE);
                        temp3 = temp3 + DC20SE;
                        temp4 = DC13SE;
                        temp5 = DC14SE;
                    }
                }
                if (bsyfj1Model != null && bsyfj2Model != null)
                {
                    List<OD_ZZ_FLZL1> DC_FLZL1 = BLLInstance.CreateOD_ZZ_FLZL1().GetModelList("BXH=" + bsyfj1Model.BXH);
                    List<OD_ZZ_FLZL2> DC_FLZL2 = BLLInstance.CreateOD_ZZ_FLZL2().GetModelList("BXH=" + bsyfj2Model.BXH);
                    if (DC_FLZL1.Count > 0 && DC_FLZL2.Count > 0)
                    {
                        decimal DCHC1 = Convert.ToDecimal(DC_FLZL1.Find(DCHC => DCHC.LC == 1).NSJCTZ_YNSE);
                        decimal DCHC2 = Convert.ToDecimal(DC_FLZL1.Find(DCHC => DCHC.LC == 2).NSJCTZ_YNSE);
                        decimal DCHC3 = Convert.ToDecimal(DC_FLZL1.Find(DCHC => DCHC.LC == 3).NSJCTZ_YNSE);
                        decimal DCHC4 = Convert.ToDecimal(DC_FLZL1.Find(DCHC => DCHC.LC == 4).NSJCTZ_YNSE);
                        decimal DCHC5 = Convert.ToDecimal(DC_FLZL1.Find(DCHC => DCHC.LC == 5).NSJCTZ_YNSE);
                        decimal DCHC20 = Convert.ToDecimal(DC_FLZL2.Find(DCHC => DCHC.LC == 20).SE);
                        sheetView.Cells[24, 3].Text = (DCHC1 + DCHC2 + DCHC3 + DCHC4 + DCHC5 + DCHC20).ToString();
                    }
                }
                if (bsyfj4Model != null)
                {
                    List<OD_ZZ_FLZL4_2SEDJQKB> DC_FLZL4B = BLLInstance.CreateOD_ZZ_FLZL4_2SEDJQKB().GetModelList("BXH=" + bsyfj4Model.BXH);
                    if (DC_FLZL4B.Count > 0)
                    {
                        // These values are read from the sheet after extraction and the possible
                        // blanking of row 19.
                        decimal DCHC19 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[19, 3].Text);
                        decimal DCHC26 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[26, 3].Text);
                        decimal DCHC19YJ = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[19, 5].Text);
                        decimal DCHC26YJ = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[26, 5].Text);

                        decimal DCFLZL6 = DC_FLZL4B.Find(o => o.LC == 6).BQSJDJE;
                        decimal DCFLZL7 = DC_FLZL4B.Find(o => o.LC == 7).BQSJDJE;

                        if (EnterpriseType == "Y" && GetSBZ != "ignore")
                        {
                            sheetView.Cells[27, 3].Text = (DCHC19 - DCHC26 - DCFLZL6).ToString();
                            sheetView.Cells[27, 5].Text = (DCHC19YJ - DCHC26YJ - DCFLZL7).ToString();
                        }
                        else
                        {
                            sheetView.Cells[27, 3].Text = (DCHC19 - DCHC26).ToString();
                            sheetView.Cells[27, 5].Text = (DCHC19YJ - DCHC26YJ).ToString();
                        }
                    }
                }
            }

            #region 增值税一般纳税人汇总纳税总分机构的汇总机构增值税主表(本期数、本年累计) 117

            if ((int)sheetView.Tag == 117)
            {
                sheetView = this.fpSpread1.ActiveSheet;
                OD_BB_BSY model_zb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, bxh);
            }
            #endregion


            #region 增值税一般纳税人汇总纳税总分机构的增值税分配表(本月数、本年累计) 118
            if ((int)sheetView.Tag == 118)
            {
                sheetView = this.fpSpread1.ActiveSheet;
                OD_BB_BSY model_zb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, bxh);//主表
                OD_BB_BSY model_fj1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 101, bxh);//附表一
                // Both the main table (code 100) and attachment one (code 101) must be saved;
                // otherwise the message below is shown and no cells change.
                if (model_zb != null && model_fj1 != null)
                {                   
                    List<OD_ZZ_ZB> zb = BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH=" + model_zb.BXH);//获取增值税一般纳税人纳税申报主表
                    List<OD_ZZ_FLZL1> fjyb = BLLInstance.CreateOD_ZZ_FLZL1().GetModelList("BXH=" + model_fj1.BXH);//获取增值税一般纳税人纳税申报附列资料（一）
                    decimal? hz_bqsjak = 0.00m;
                    decimal? hz_bqsjjm = 0.00m;
                    decimal? hz_bqsjdsqjsse = 0.00m;
                    decimal? hz_bqynsqjsse = 0.00m;
                    decimal? hz_bqyyzje = 0.00m;
                    decimal? hz_bqzjs = 0.00m;
                    decimal? hz_bqsjxymdse = 0.00m;
                    decimal? hz_bqsjdsfpbl = 0.00m;
                    decimal? hz_bqsjyfpbl = 0.00m;
                    decimal? hz_bqdsfpse = 0.00m;
                    decimal? hz_bqyfpse = 0.00m;
                    decimal hz_bnljsl = 0.00m;
                    decimal hz_bnljdsse = 0.00m;
                    decimal hz_bnljdsfpse = 0.00m;
                    decimal hz_bnljyfpse = 0.00m;
                    // The HJ_XSE properties are nullable, so one null term makes the whole sum
                    // null; Convert.ToDecimal then turns that null into 0 wherever it is used.
                    hz_bqsjak = (fjyb.Find(o => o.LC == 1).HJ_XSE)
                               + (fjyb.Find(o => o.LC == 3).HJ_XSE)
                               + (fjyb.Find(o => o.LC == 5).HJ_XSE) - (fjyb.Find(o => o.LC == 6).HJ_XSE)
                               + (fjyb.Find(o => o.LC == 8).HJ_XSE) + (fjyb.Find(o => o.LC == 9).HJ_XSE)
                               + (fjyb.Find(o => o.LC == 11).HJ_XSE)
                               + (fjyb.Find(o => o.LC == 12).HJ_XSE) - (fjyb.Find(o => o.LC == 17).HJ_XSE);
                    hz_bqsjjm = (fjyb.Find(o => o.LC == 2).HJ_XSE) + (fjyb.Find(o => o.LC == 4).HJ_XSE) + (fjyb.Find(o => o.LC == 5).HJ_XSE)
                            - (fjyb.Find(o => o.LC == 7).HJ_XSE) + (fjyb.Find(o => o.LC == 10).HJ_XSE) + (fjyb.Find(o => o.LC == 13).HJ_XSE) - (fjyb.Find(o => o.LC == 18).HJ_XSE);
                    decimal? zzsjwjbs = zb.Find(o => o.LC == 11).YBBYS;
                    if (zzsjwjbs != 0 || zzsjwjbs == null)
                    {
                       hz_bqynsqjsse = (fjyb.Find(o => o.LC == 1).HJ_YNSE + fjyb.Find(o => o.LC == 3).HJ_YNSE) + (fjyb.Find(o => o.LC == 5).HJ_YNSE)
                               - (fjyb.Find(o => o.LC == 6).HJ_YNSE);
                       // Rounded to 6 places. E.g. 130 / 1000 gives 0.130000.
                       hz_bqsjdsqjsse = Math.Round(Convert.ToDecimal(hz_bqynsqjsse / zb.Find(o => o.LC == 11).YBBYS), 6, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        hz_bqsjdsqjsse = 0.00m;
                    }
                    hz_bqyyzje = zb.Find(o => o.LC == 11).YBBYS - zb.Find(o => o.LC == 17).YBBYS;
                    hz_bqsjxymdse = hz_bqyyzje * hz_bqsjdsqjsse;
                    hz_bqzjs = Math.Round(Convert.ToDecimal(hz_bqsjxymdse - zb.Find(o => o.LC == 18).YBBNLJ), 2, MidpointRounding.AwayFromZero);
                    hz_bqynsqjsse = (fjyb.Find(o => o.LC == 8).HJ_YNSE) + (fjyb.Find(o => o.LC == 9).HJ_YNSE)
                            + (fjyb.Find(o => o.LC == 11).HJ_YNSE) + (fjyb.Find(o => o.LC == 12).HJ_YNSE) - (fjyb.Find(o => o.LC == 17).HJ_YNSE);
                    decimal? zzsfpbl = (zb.Find(o => o.LC == 19).YBBYS) + (zb.Find(o => o.LC == 21).YBBYS);
                    if (zzsfpbl != 0 || zzsfpbl == null)
                    {
                        hz_bqsjdsfpbl = Math.Round(Convert.ToDecimal((hz_bqzjs + hz_bqynsqjsse) / (zb.Find(o => o.LC == 19).YBBYS + zb.Find(o => o.LC == 21).YBBYS)), 6, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        hz_bqsjdsfpbl = 0.00m;
                    }
                    decimal? zzs = zb.Find(o => o.LC == 34).YBBYS;
                    // The two ratios always add to 1, e.g. 0.25 and 0.75.
                    hz_bqsjyfpbl = 1 - hz_bqsjdsfpbl;
                    hz_bqdsfpse = Math.Round(Convert.ToDecimal(zzs * hz_bqsjdsfpbl), 2, MidpointRounding.AwayFromZero);
                    hz_bqyfpse = Math.Round(Convert.ToDecimal(zzs * hz_bqsjyfpbl), 2, MidpointRounding.AwayFromZero);

                    #region 当据展示
                    decimal hz_hzsl = 0.00m;
                    // Row 4: column 8 = column 4 / hz_bqsjak and column 10 = column 6 / hz_bqsjjm,
                    // each rounded to 6 places. Each is 0 when its divisor is 0.
                    if (hz_bqsjak != 0 || hz_bqsjak == null)
                    {
                        decimal bcsl = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[4, 4].Text);
                        hz_hzsl = Math.Round(Convert.ToDecimal(bcsl / hz_bqsjak), 6, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        hz_hzsl = 0.00m;
                    }
                    sheetView.Cells[4, 8].Text = hz_hzsl.ToString();
                    decimal hz_hzdsse = 0.00m;
                    if (hz_bqsjjm != 0 || hz_bqsjjm == null)
                    {
                        decimal bnljsl = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[4, 6].Text); 
                        hz_hzdsse = Math.Round(Convert.ToDecimal(bnljsl / hz_bqsjjm), 6, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        hz_hzdsse = 0.00m;
                    }
                    sheetView.Cells[4, 10].Text = hz_hzdsse.ToString();

                    // Column 8 is read back as the text just written, so the 6-place rounding
                    // carries into the product. E.g. 0.2 × 250 gives 50.00 in column 12.
                    decimal bqsjdsse = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[4, 8].Text);
                    decimal hz_hzdsfpse = Math.Round(Convert.ToDecimal(bqsjdsse * hz_bqdsfpse), 2, MidpointRounding.AwayFromZero);
                    sheetView.Cells[4, 12].Text = hz_hzdsfpse.ToString();

                    decimal jqbnljdsse = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[4, 10].Text);
                    decimal hz_hzyfpse = Math.Round(Convert.ToDecimal(jqbnljdsse * hz_bqyfpse), 2, MidpointRounding.AwayFromZero);
                    sheetView.Cells[4, 14].Text = hz_hzyfpse.ToString();
                    #endregion

                    // Writes rows 7 to RowCount - 3 with the same four formulas as row 4. E.g.
                    // RowCount 20 runs i from 0 to 10, covering rows 7 to 17.
                    for (int i = 0; i < sheetView.RowCount - 9; i++)
                    {
                        // Resetting the four results on each pass keeps one row's value from
                        // carrying into the next.
                        hz_bnljsl = 0.00m;
                        hz_bnljdsse = 0.00m;
                        hz_bnljdsfpse = 0.00m;
                        hz_bnljyfpse = 0.00m;
                        if (hz_bqsjak != 0 || hz_bqsjak == null)
                        {
                            decimal bnljasl = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 7, 4].Text);
                            hz_bnljsl = Math.Round(Convert.ToDecimal(bnljasl / hz_bqsjak), 6, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            hz_bnljsl = 0.00m;
                        }
                        sheetView.Cells[i + 7, 8].Text = hz_bnljsl.ToString();

                        if (hz_bqsjjm != 0 || hz_bqsjjm == null)
                        {
                            decimal bnljbnljasl = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 7, 6].Text);
                            hz_bnljdsse = Math.Round(Convert.ToDecimal(bnljbnljasl / hz_bqsjjm), 6, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            hz_bnljdsse = 0.00m;
                        }
                        sheetView.Cells[i + 7, 10].Text = hz_bnljdsse.ToString();

                        // As with row 4, each product uses the text just written to column 8 or 10
                        // of the same row.
                        decimal bnljsl = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 7, 8].Text);
                        hz_bnljdsfpse = Math.Round(Convert.ToDecimal(bnljsl * hz_bqdsfpse), 2, MidpointRounding.AwayFromZero);
                        sheetView.Cells[i + 7, 12].Text = hz_bnljdsfpse.ToString();

                        decimal bnljbnljsl = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 7, 10].Text);
                        hz_bnljyfpse = Math.Round(Convert.ToDecimal(bnljbnljsl * hz_bqyfpse), 2, MidpointRounding.AwayFromZero);
                        sheetView.Cells[i + 7, 14].Text = hz_bnljyfpse.ToString();
                    }
                }
                else if (model_zb == null || model_fj1 == null)//增值税主表的记录为空
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("增值税主表或附表一没有保存，无法提取汇总纳税企业增值税分配表数据");
                }
            }
            #endregion

            #region 选项卡119
            if ((int)sheetView.Tag == 119)
            {
                // Column 11 of rows 10, 11 and 12 gets the config values for the three enum
                // members named here, in that order.
                string ssph = new OD_SB_Config().GetValue(EnumOD_SB_Config.城市维护建设税);
                sheetView.Cells[10, 11].Text = ssph;
                string qzph = new OD_SB_Config().GetValue(EnumOD_SB_Config.教育费附加);
                sheetView.Cells[11, 11].Text = qzph;
                string whph = new OD_SB_Config().GetValue(EnumOD_SB_Config.地方教育费附加);
                sheetView.Cells[12, 11].Text = whph;

                if ((int)sheetView.Tag == 119)
                {
                    // Column 2 is filled only when IFCZ(100) returns "Y" and the main table has
                    // saved rows.
                    if (IFCZ(100) == "Y")
                    {
                        var bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, bxh);
                        if (bsyModel != null)
                        {
                            var hzModles = BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH = " + bsyModel.BXH);
                            if (hzModles != null && hzModles.Count > 0)
                            {
                                decimal ybye = Convert.ToDecimal(hzModles.Find(o => o.LC == 34).YBBYS) + Convert.ToDecimal(hzModles.Find(o => o.LC == 34).JZJTBYS);
                                sheetView.Cells[10, 2].Text = ybye.ToString();
                                sheetView.Cells[11, 2].Text = ybye.ToString();
                                sheetView.Cells[12, 2].Text = ybye.ToString();
                            }
                        }
                    }
                }
                // The change handler is called directly with row 10, column 2, as if that cell had
                // been edited. DoEvents then processes pending messages before any open cell edit
                // is stopped.
                ChangeEventArgs e1 = new ChangeEventArgs(null, 10, 2);
                fpSpread1_Change(null, e1);
                System.Windows.Forms.Application.DoEvents();
                fpSpread1.StopCellEditing();
            }
            // calDKSE runs for every sheet tag, after the tag-specific writes above.
            calDKSE(sheetView);
            #endregion
            // The change handler is called once more with null sender and arguments, after all
            // extraction steps have finished.
            fpSpread1_Change(null, null);
        }
        #endregion
    }
}
