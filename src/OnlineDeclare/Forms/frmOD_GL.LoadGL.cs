/*
 * Fills the FarPoint sheets of the related-business filing form with data saved for the current
 * year. Each Load method looks up a header record (OD_BB_BSY) by the company's NSRSBH, a numeric
 * report code and OD_SB_Date.YearString. It then uses the header's BXH to fetch that report's
 * detail rows and write them into fixed cells of the sheet. The header's SFGSJY flag sets the
 * tsbFormula toggle, and every branch calls tsbFormula_CheckedChanged directly afterwards so the
 * handler runs against the new state. When no header exists the toggle is checked, and some
 * reports prefill cells from PublicInfo.Sys_Comp instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 描述：《关联业务申报》表单各报表
    /// </summary>
    public partial class frmOD_GL : System.Windows.Forms.Form, IFormState, IOD_SB_DeclareState
    {
        #region GL_G114030
        /// <summary>
        /// 填充单个报表
        /// </summary>
        /// <param name="sv">报表</param>
        private void LoadG114030(SheetView sv)
        {
            // Company profile of the current taxpayer; its NSRMC fills the group-name line and its
            // NSRSBH keys the header lookup.
            Sys_Comp sys_comp = PublicInfo.Sys_Comp;
            // YearString both keys the lookup and builds the fiscal-year line: a year Y gives
            // "会计年度:Y年01月01日Y年12月31日".
            string year = OD_SB_Date.YearString;
            string yearspan = OD_SB_Date.YearSpanString;
            sv.Cells[2, 0].Text = "跨国企业集团名称:" + sys_comp.NSRMC;
            sv.Cells[3, 0].Text = "会计年度:" + year + "年01月01日" + year + "年12月31日";
            // Header for report code 8020 in this year; null means nothing has been saved for this
            // report, and then only the formula toggle is changed.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8020, year);           
            if (bsy != null)
            {
                // SFGSJY equal to 1 checks tsbFormula and any other value unchecks it; the handler
                // is invoked right after with null sender and args so its logic follows the value
                // just set.
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are selected with a condition string "BXH = n" built from the
                // header's number.
                IList<OD_GL_G114030> list = BLLInstance.CreateOD_GL_G114030().GetModelList("BXH = " + bsy.BXH);
                // A null or empty list leaves the body cells untouched.
                if (list != null && list.Count != 0)
                {
                    // Entry i goes to row i + 5, column 0, so the first FJSM lands in row 5 and
                    // the third in row 7.
                    for (int i = 0; i < list.Count; i++)
                    {
                        sv.Cells[i + 5, 0].Text = list[i].FJSM;
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        #region GL_Bgb
        /// <summary>
        /// 填充单个报表
        /// </summary>
        /// <param name="sv">报表</param>
        private void LoadGL_Bgb(SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            string yearspan = OD_SB_Date.YearSpanString;
            // The period and unit lines are written to fpSpread1's active sheet rather than to sv;
            // the unit line shows the taxpayer id after "编制单位:".
            fpSpread1.ActiveSheet.Cells[2, 0].Text = yearspan;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Report code 800 selects this cover sheet's header.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 800, year);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Saved cover record keyed by BXH; column 1 takes the taxpayer fields in rows 4–8
                // and the tax-office fields in rows 10–13, with row 9 left as it is.
                OD_GL_Bgb bgb = BLLInstance.CreateOD_GL_Bgb().GetModel(bsy.BXH);
                sv.Cells[4, 1].Text = bgb.NSRMC;
                sv.Cells[5, 1].Text = bgb.NSRSBH;
                sv.Cells[6, 1].Text = bgb.FDDBR;
                sv.Cells[7, 1].Text = bgb.NSRLXDH;
                sv.Cells[8, 1].Text = bgb.NSRSBRQ.ToString();
                sv.Cells[10, 1].Text = bgb.SWJGMC;
                sv.Cells[11, 1].Text = bgb.SLSWRY;
                sv.Cells[12, 1].Text = bgb.SLDH;
                sv.Cells[13, 1].Text = bgb.SLSBRQ.ToString();
            }
            else
            {
                // With no saved record only the taxpayer half (rows 4–8) is prefilled from the
                // company profile; rows 10–13 stay as they are.
                sv.Cells[4, 1].Text = PublicInfo.Sys_Comp.NSRMC;
                sv.Cells[5, 1].Text = PublicInfo.Sys_Comp.NSRSBH;
                sv.Cells[6, 1].Text = PublicInfo.Sys_Comp.FRXM;
                // A phone value of "无" is shown as an empty cell instead of the literal text.
                sv.Cells[7, 1].Text = PublicInfo.Sys_Comp.DHHM == "无" ? string.Empty : PublicInfo.Sys_Comp.DHHM;
                // The filing date defaults to today's date in yyyy-MM-dd form.
                sv.Cells[8, 1].Text = DateTime.Now.Date.ToString("yyyy-MM-dd");
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        #region GL_DWTZ
        /// <summary>
        /// 填充单个报表
        /// </summary>
        /// <param name="sv">报表</param>
        private void LoadGL_DWTZ(SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            string yearspan=OD_SB_Date.YearSpanString;
            fpSpread1.ActiveSheet.Cells[2, 0].Text = yearspan;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Report code 810 selects this report's header.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 810, year);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The reporting company's name, id, registered address and FRXM come from the
                // company profile even when a saved header exists, filling columns 1 and 10 of
                // rows 6 and 7.
                sv.Cells[6, 1].Text = PublicInfo.Sys_Comp.NSRMC;
                sv.Cells[6, 10].Text = PublicInfo.Sys_Comp.NSRSBH;
                sv.Cells[7, 1].Text = PublicInfo.Sys_Comp.ZCDZ;
                sv.Cells[7, 10].Text = PublicInfo.Sys_Comp.FRXM;
                // The main detail record is fetched by BXH together with the header's own NSRSBH;
                // if it is null, rows 9–14 and both financial blocks below are not written.
                OD_GL_DWTZ_Xxb xxb = BLLInstance.CreateOD_GL_DWTZ_Xxb().GetModel(bsy.BXH, bsy.NSRSBH);
                if (xxb != null)
                {
                    // Rows 9–14 hold paired fields: column 1 on the left, column 10 on the right.
                    sv.Cells[9, 1].Text = xxb.QYMC;
                    sv.Cells[10, 1].Text = xxb.ZCDZ;
                    sv.Cells[11, 1].Text = xxb.ZYJYDZ;
                    sv.Cells[12, 1].Text = xxb.FDDBRDZ;
                    sv.Cells[13, 1].Text = xxb.ZYYWFW;
                    sv.Cells[14, 1].Text = xxb.NSNDQ.ToString();
                    sv.Cells[9, 10].Text = xxb.NSRSBH;
                    sv.Cells[10, 10].Text = xxb.FDDBR;
                    sv.Cells[11, 10].Text = xxb.CLSJ.ToString();
                    sv.Cells[12, 10].Text = xxb.JZBWHB;
                    sv.Cells[13, 10].Text = xxb.DRMBHL.ToString();
                    sv.Cells[14, 10].Text = xxb.NSNDZ.ToString();
                    // Stored flags of 1 show "是"; any other value shows "否".
                    sv.Cells[19, 12].Text = xxb.ISDSGJ == 1 ? "是" : "否";
                    sv.Cells[20, 12].Text = xxb.ISGLR == 1 ? "是" : "否";
                    // SYB_ fields fill column 2 from row 31 to row 45, one field per row in the
                    // order written.
                    sv.Cells[31, 2].Text = xxb.SYB_SRZE.ToString();
                    sv.Cells[32, 2].Text = xxb.SYB_CB.ToString();
                    sv.Cells[33, 2].Text = xxb.SYB_MLR.ToString();
                    sv.Cells[34, 2].Text = xxb.SYB_GXHLSR.ToString();
                    sv.Cells[35, 2].Text = xxb.SYB_LXSR.ToString();
                    sv.Cells[36, 2].Text = xxb.SYB_SYFSR.ToString();
                    sv.Cells[37, 2].Text = xxb.SYB_CZZRSY.ToString();
                    sv.Cells[38, 2].Text = xxb.SYB_QTSR.ToString();
                    sv.Cells[39, 2].Text = xxb.SYB_KJBCZC.ToString();
                    sv.Cells[40, 2].Text = xxb.SYB_SYFZZC.ToString();
                    sv.Cells[41, 2].Text = xxb.SYB_LXZC.ToString();
                    sv.Cells[42, 2].Text = xxb.SYB_ZJ.ToString();
                    sv.Cells[43, 2].Text = xxb.SYB_SJ.ToString();
                    sv.Cells[44, 2].Text = xxb.SYB_QTKC.ToString();
                    sv.Cells[45, 2].Text = xxb.SYB_NDLRZE.ToString();
                    // ZCFZ_ fields fill column 9 from row 31 to row 49, four rows further than the
                    // SYB_ block.
                    sv.Cells[31, 9].Text = xxb.ZCFZ_XJ.ToString();
                    sv.Cells[32, 9].Text = xxb.ZCFZ_YSZK.ToString();
                    sv.Cells[33, 9].Text = xxb.ZCFZ_CH.ToString();
                    sv.Cells[34, 9].Text = xxb.ZCFZ_LDZJ.ToString();
                    sv.Cells[35, 9].Text = xxb.ZCFZ_XDK.ToString();
                    sv.Cells[36, 9].Text = xxb.ZCFZ_FSTZ.ToString();
                    sv.Cells[37, 9].Text = xxb.ZCFZ_QTTZ.ToString();
                    sv.Cells[38, 9].Text = xxb.ZCFZ_ZJCC.ToString();
                    sv.Cells[39, 9].Text = xxb.ZCFZ_TD.ToString();
                    sv.Cells[40, 9].Text = xxb.ZCFZ_WXZC.ToString();
                    sv.Cells[41, 9].Text = xxb.ZCFZ_QTCC.ToString();
                    sv.Cells[42, 9].Text = xxb.ZCFZ_ZZC.ToString();
                    sv.Cells[43, 9].Text = xxb.ZCFZ_YFZK.ToString();
                    sv.Cells[44, 9].Text = xxb.ZCFZ_LDFZ.ToString();
                    sv.Cells[45, 9].Text = xxb.ZCFZ_DK.ToString();
                    sv.Cells[46, 9].Text = xxb.ZCFZ_QTFZ.ToString();
                    sv.Cells[47, 9].Text = xxb.ZCFZ_GB.ToString();
                    sv.Cells[48, 9].Text = xxb.ZCFZ_WFPLR.ToString();
                    sv.Cells[49, 9].Text = xxb.ZCFZ_ZFZ.ToString();
                }

                // The four lists below are fetched by the same BXH condition and each writes a
                // fixed sheet row: 18, 25, 28 and 53 respectively.
                IList<OD_GL_DWTZ_Gfxx> l_gfxx = BLLInstance.CreateOD_GL_DWTZ_Gfxx().GetModelList("BXH=" + bsy.BXH);
                for (int i = 0; i < l_gfxx.Count; i++)
                {
                    // Columns 0, 1, 3, 5, 7, 9, 11 and 13 of row 18 take the eight Gfxx fields in
                    // order.
                    sv.Cells[18, 0].Text = l_gfxx[i].ZGFL.ToString();
                    sv.Cells[18, 1].Text = l_gfxx[i].ZStarTime.ToString();
                    sv.Cells[18, 3].Text = l_gfxx[i].ZEndTime.ToString();
                    sv.Cells[18, 5].Text = l_gfxx[i].GFZL.ToString();
                    sv.Cells[18, 7].Text = l_gfxx[i].ZYStarTime.ToString();
                    sv.Cells[18, 9].Text = l_gfxx[i].ZYEndTime.ToString();
                    sv.Cells[18, 11].Text = l_gfxx[i].ZYNum.ToString();
                    sv.Cells[18, 13].Text = l_gfxx[i].ZGBL.ToString();
                }

                IList<OD_GL_DWTZ_Sfxx> l_sfxx = BLLInstance.CreateOD_GL_DWTZ_Sfxx().GetModelList("BXH=" + bsy.BXH);
                for (int i = 0; i < l_sfxx.Count; i++)
                {
                    // Row 25 uses columns 0, 1, 5, 8 and 11 for the five Sfxx fields.
                    sv.Cells[25, 0].Text = l_sfxx[i].YNSSDE.ToString();
                    sv.Cells[25, 1].Text = l_sfxx[i].SJNSE.ToString();
                    sv.Cells[25, 5].Text = l_sfxx[i].SHLRE.ToString();
                    sv.Cells[25, 8].Text = l_sfxx[i].SJSFBL.ToString();
                    sv.Cells[25, 11].Text = l_sfxx[i].SDSL.ToString();
                }

                IList<OD_GL_DWTZ_Gdxx> l_gdxx = BLLInstance.CreateOD_GL_DWTZ_Gdxx().GetModelList("BXH=" + bsy.BXH);
                for (int i = 0; i < l_gdxx.Count; i++)
                {
                    sv.Cells[28, 0].Text = l_gdxx[i].GDMC;
                    sv.Cells[28, 2].Text = l_gdxx[i].GJMC;
                    sv.Cells[28, 3].Text = l_gdxx[i].NSRSBH;
                    // The numeric CGZL code is turned into its label text by GetClass before
                    // display.
                    sv.Cells[28, 6].Text = GetClass(l_gdxx[i].CGZL);
                    sv.Cells[28, 9].Text = l_gdxx[i].StraTime.ToString();
                    sv.Cells[28, 11].Text = l_gdxx[i].EndTime.ToString();
                    sv.Cells[28, 13].Text = l_gdxx[i].ZGBL.ToString();
                }

                IList<OD_GL_DWTZ_Gxqk> l_gxqk = BLLInstance.CreateOD_GL_DWTZ_Gxqk().GetModelList("BXH=" + bsy.BXH);
                for (int i = 0; i < l_gxqk.Count; i++)
                {
                    // Row 53 takes BNYDGX in column 0, BNSJGX in column 6 and BL in column 10.
                    sv.Cells[53, 0].Text = l_gxqk[i].BNYDGX.ToString();
                    sv.Cells[53, 6].Text = l_gxqk[i].BNSJGX.ToString();
                    sv.Cells[53, 10].Text = l_gxqk[i].BL.ToString();
                }
            }
            else
            {
                // Without a saved header only the period and unit lines above are written, and the
                // formula toggle is checked.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        //class enum sel
        public string GetClass(int kind)
        {
            // Codes 0 to 3 map to the four share-class labels; any other value, negatives
            // included, falls through the switch to string.Empty.
            switch (kind)
            {
                case 0:
                    return "有表决权的普通股";
                case 1:
                    return "无表决权的普通股";
                case 2:
                    return "优先股";
                case 3:
                    return "他类似股份的权益性资本";
                    
            }
            return string.Empty;
        }
        #endregion

        #region GL_DWZFKXL
        /// <summary>
        /// 填充单个报表
        /// </summary>
        /// <param name="sv">报表</param>
        private void LoadGL_Dwzfkxqkb(SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            string yearspan=OD_SB_Date.YearSpanString;
            fpSpread1.ActiveSheet.Cells[2, 0].Text = yearspan;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Report code 820 selects this report's header.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 820, year);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Each saved row carries its own line number LC, which decides where it is placed.
                IList<OD_GL_Dwzfkxqkb> l = BLLInstance.CreateOD_GL_Dwzfkxqkb().GetModelList("BXH=" + bsy.BXH);

                // Reads list entries 0 to 19 by index, independent of list order on the sheet.
                for (int i = 0; i < 20; i++)
                {
                    // The target row is LC + 7, so a record with LC 1 lands in row 8 whatever its
                    // position in the list; columns 1–3 hold amounts and column 4 shows SFYH as
                    // "是" for 1, otherwise "否".
                    sv.Cells[l[i].LC + 7, 1].Text = l[i].BNZFJE.ToString();
                    sv.Cells[l[i].LC + 7, 2].Text = l[i].BNGLZFJE.ToString();
                    sv.Cells[l[i].LC + 7, 3].Text = l[i].SDSJE.ToString();
                    sv.Cells[l[i].LC + 7, 4].Text = l[i].SFYH == 1 ? "是" : "否";
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        #region GL_Gdzcb
        /// <summary>
        /// 填充单个报表
        /// </summary>
        /// <param name="sv">报表</param>
        private void LoadGL_Gdzcb(SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            string yearspan=OD_SB_Date.YearSpanString;
            fpSpread1.ActiveSheet.Cells[2, 0].Text = yearspan;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Report code 830 selects this report's header.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 830, year);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_GL_Gdzcb> l = BLLInstance.CreateOD_GL_Gdzcb().GetModelList("BXH=" + bsy.BXH);
                // Entries 0 to 14 fill rows 10 to 24 by list position, not by any stored row
                // number; columns 2–6 take the five SR fields and columns 7–11 the five CR fields,
                // so entry 3 writes row 13.
                for (int i = 0; i < 15; i++)
                {
                    sv.Cells[i + 10, 2].Text = l[i].SRZJE.ToString();
                    sv.Cells[i + 10, 3].Text = l[i].SRJWGLJE.ToString();
                    sv.Cells[i + 10, 4].Text = l[i].SRJwFGLJE.ToString();
                    sv.Cells[i + 10, 5].Text = l[i].SRJNGLJE.ToString();
                    sv.Cells[i + 10, 6].Text = l[i].SRJNFGLJE.ToString();
                    sv.Cells[i + 10, 7].Text = l[i].CRZJE.ToString();
                    sv.Cells[i + 10, 8].Text = l[i].CRJWGLJE.ToString();
                    sv.Cells[i + 10, 9].Text = l[i].CRJWFGLJE.ToString();
                    sv.Cells[i + 10, 10].Text = l[i].CRJNGLJE.ToString();
                    sv.Cells[i + 10, 11].Text = l[i].CRJNFGLJE.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        #region GL_Glgxb
        /// <summary>
        /// 填充单个报表
        /// </summary>
        /// <param name="sv">报表</param>
        private void LoadGL_Glgxb(SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            string yearspan=OD_SB_Date.YearSpanString;
            fpSpread1.ActiveSheet.Cells[2, 0].Text = yearspan;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Report code 840 selects this report's header.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 840, year);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_GL_Glgxb> l = BLLInstance.CreateOD_GL_Glgxb().GetModelList("BXH=" + bsy.BXH);
                // Entries are written from row 4 down, one row each, so entry i lands in row i +
                // 4.
                for (int i = 0; i < l.Count; i++)
                {
                    // GL_GlgxbAddRow is called once for every entry after the first, before that
                    // entry's cells are written; the first entry uses the existing row 4 without a
                    // call.
                    if (i > 0)
                    {
                        GL_GlgxbAddRow();
                    }
                    // Columns 0–5 take name, id, GJMC, DZ, FDDBR and GLGXLX in that order.
                    sv.Cells[i + 4, 0].Text = l[i].GLFMC;
                    sv.Cells[i + 4, 1].Text = l[i].NSRSBH;
                    sv.Cells[i + 4, 2].Text = l[i].GJMC;
                    sv.Cells[i + 4, 3].Text = l[i].DZ;
                    sv.Cells[i + 4, 4].Text = l[i].FDDBR;
                    sv.Cells[i + 4, 5].Text = l[i].GLGXLX;
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        #region GL_Gljyhzb
        /// <summary>
        /// 填充单个报表
        /// </summary>
        /// <param name="sv">报表</param>
        private void LoadGL_Gljyhzb(SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            string yearspan=OD_SB_Date.YearSpanString;
            fpSpread1.ActiveSheet.Cells[2, 0].Text = yearspan;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Report code 850 selects this report's header.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 850, year);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_GL_Gljyhzb> l = BLLInstance.CreateOD_GL_Gljyhzb().GetModelList("BXH=" + bsy.BXH);
                for (int i = 0; i < l.Count; i++)
                {
                    // The first three entries (rows 5–7) only show JNGLJYBL2 as a yes/no mark in
                    // column 1; from the fourth entry on, row i + 5 gets nine numeric values in
                    // columns 1–9, so entry 3 writes row 8.
                    if (i < 3)
                    {
                        // JNGLJYBL2 equal to 1 shows "是"; any other value shows "否".
                        sv.Cells[i + 5, 1].Text = l[i].JNGLJYBL2 == 1 ? "是" : "否";
                    }
                    else
                    {
                        sv.Cells[i + 5, 1].Text = l[i].JYZJE.ToString();
                        sv.Cells[i + 5, 2].Text = l[i].GLJYJE.ToString();
                        sv.Cells[i + 5, 3].Text = l[i].GLJYBL.ToString();
                        sv.Cells[i + 5, 4].Text = l[i].JWGLJYJE.ToString();
                        sv.Cells[i + 5, 5].Text = l[i].JWGLJYBL1.ToString();
                        sv.Cells[i + 5, 6].Text = l[i].JWGLJYBL2.ToString();
                        sv.Cells[i + 5, 7].Text = l[i].JNGLJYJE.ToString();
                        sv.Cells[i + 5, 8].Text = l[i].JNGLJYBL1.ToString();
                        sv.Cells[i + 5, 9].Text = l[i].JNGLJYBL2.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

      
        #region GL_GX
        /// <summary>
        /// 填充单个报表
        /// </summary>
        /// <param name="sv">报表</param>
        private void LoadGL_GX(SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            string yearspan=OD_SB_Date.YearSpanString;
            fpSpread1.ActiveSheet.Cells[2, 0].Text = yearspan;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Report code 860 selects this report's header.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 860, year);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Two sources keyed by the same BXH: a list of counterparty rows and a single
                // summary record.
                IList<OD_GL_GX_Gxdxxx> l1 = BLLInstance.CreateOD_GL_GX_Gxdxxx().GetModelList("BXH=" + bsy.BXH);
                OD_GL_GX_Gxjyb l2 = BLLInstance.CreateOD_GL_GX_Gxjyb().GetModel(bsy.BXH);
                // GR_ fields fill column 5 and XS_ fields column 15 over rows 7–13; row 16 holds
                // the LLJG_ and QT_ amounts in columns 3, 4, 12 and 14.
                sv.Cells[7, 5].Text = l2.GR_ZE.ToString();
                sv.Cells[8, 5].Text = l2.GR_JK.ToString();
                sv.Cells[9, 5].Text = l2.GR_FGLJK.ToString();
                sv.Cells[10, 5].Text = l2.GR_GLJK.ToString();
                sv.Cells[11, 5].Text = l2.GR_GNGR.ToString();
                sv.Cells[12, 5].Text = l2.GR_FGLGR.ToString();
                sv.Cells[13, 5].Text = l2.GR_GLGR.ToString();
                sv.Cells[7, 15].Text = l2.XS_ZE.ToString();
                sv.Cells[8, 15].Text = l2.XS_CK.ToString();
                sv.Cells[9, 15].Text = l2.XS_FGLCK.ToString();
                sv.Cells[10, 15].Text = l2.XS_GLCK.ToString();
                sv.Cells[11, 15].Text = l2.XS_GNXS.ToString();
                sv.Cells[12, 15].Text = l2.XS_FGLXS.ToString();
                sv.Cells[13, 15].Text = l2.XS_GLXS.ToString();
                sv.Cells[16, 3].Text = l2.LLJG_GLJE.ToString();
                sv.Cells[16, 4].Text = l2.LLJG_FGLJE.ToString();
                sv.Cells[16, 12].Text = l2.QT_GLJE.ToString();
                sv.Cells[16, 14].Text = l2.QT_FGLJE.ToString();
                for (int i = 0; i < l1.Count; i++)
                {
                    // GXLB 1 writes rows 19 or 21, any other GXLB writes rows 24 or 26; within
                    // each pair ISGL 1 picks the first row and other values the second, so GXLB 2
                    // with ISGL 0 lands in row 26.
                    if (l1[i].GXLB == 1)
                    {
                        if (l1[i].ISGL == 1)
                        {
                            // Columns 0, 6, 9 and 16 take GLFMC, GJMC, JYJE and BZ; the three
                            // other branches use the same column layout.
                            sv.Cells[19, 0].Text = l1[i].GLFMC;
                            sv.Cells[19, 6].Text = l1[i].GJMC;
                            sv.Cells[19, 9].Text = l1[i].JYJE.ToString();
                            sv.Cells[19, 16].Text = l1[i].BZ;
                        }
                        else
                        {
                            sv.Cells[21, 0].Text = l1[i].GLFMC;
                            sv.Cells[21, 6].Text = l1[i].GJMC;
                            sv.Cells[21, 9].Text = l1[i].JYJE.ToString();
                            sv.Cells[21, 16].Text = l1[i].BZ;
                        }
                    }
                    else
                    {
                        if (l1[i].ISGL == 1)
                        {
                            sv.Cells[24, 0].Text = l1[i].GLFMC;
                            sv.Cells[24, 6].Text = l1[i].GJMC;
                            sv.Cells[24, 9].Text = l1[i].JYJE.ToString();
                            sv.Cells[24, 16].Text = l1[i].BZ;
                        }
                        else
                        {
                            sv.Cells[26, 0].Text = l1[i].GLFMC;
                            sv.Cells[26, 6].Text = l1[i].GJMC;
                            sv.Cells[26, 9].Text = l1[i].JYJE.ToString();
                            sv.Cells[26, 16].Text = l1[i].BZ;
                        }
                    }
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
