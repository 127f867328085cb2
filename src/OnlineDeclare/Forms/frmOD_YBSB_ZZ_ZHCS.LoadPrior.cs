/*
 * Fills the active sheet of `fpSpread1` with figures already stored for the company's tax number
 * and the current period, and checks the sheet before it is saved. `LoadzzsYBSQSJ_DB` looks up a
 * header record for each of six table codes (100, 103, 104, 114, 117), fetches that record's
 * detail rows by `BXH`, and copies their fields into fixed cells. It also inserts template rows
 * when a detail list is longer than the template allows. `JsRowStart` and `MsRowStart` find
 * section headers by their label text, so row positions stay correct after rows have been inserted
 * above them. `Check_Data` stops cell editing, then runs a chain of cross-cell rules that stops at
 * the first failure with a warning.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;


using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;

using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;


using Microsoft.VisualBasic;

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;


using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;

using Pelbevio.eTax.TaxService.Forms;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// “附列资料”内容显示界面
    /// </summary>
    public partial class frmOD_YBSB_ZZ_ZHCS : System.Windows.Forms.Form
    {
        
#region  控件初始化
     
        
        #region 数据库取初始方法


        /// <summary>
        /// Every block follows the same pattern: look up a header record for a table code, company
        /// number and period, then, only if one exists, write its detail rows into hard-coded
        /// cells. The blocks run top to bottom, and the later ones depend on the earlier ones. The
        /// relief block inserts rows that shift the table 10 header, so `msOffset` and `MsRowStart`
        /// have to account for them. The last block then rescans for that header.
        /// </summary>
        private void LoadzzsYBSQSJ_DB()
        {
            // All reads and writes in this method go to the sheet that is active at the moment of
            // the call, not to a fixed sheet.
            SheetView sv = this.fpSpread1.ActiveSheet;
            // `tbrq` holds the same period string as `OD_SB_Date.MonthStringL`, and only the table
            // 103 lookup uses it.
            String tbrq = OD_SB_Date.MonthStringL.ToString();

            //销售额情况
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY XSE_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, OD_SB_Date.MonthStringL);

            // A null header means nothing is stored for table 100 in this period, so the cells
            // keep their template values.
            if (XSE_BB_BSY != null)
            {
                // The list is read by fixed position up to index 36, so it must hold at least 37
                // entries in the stored order. Indexes 0, 4, 6, 7, 10 and others are never read.
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_ZB> XSEZB_LST = BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH=" + XSE_BB_BSY.BXH.ToString());

                // A cell whose text contains "--" is left as it is, and only other cells are
                // overwritten. Column 1 takes `YBBYS` from list indexes 3, 5, 8, 9, 12–15, 19, 21,
                // 27–29, 34 and 36 for rows 7–10 and 12–22. Rows 5, 6 and 11 are skipped in this
                // column.
                if (!sv.Cells[7, 1].Text.Contains("--"))
                {
                    sv.Cells[7, 1].Text = XSEZB_LST[3].YBBYS.ToString();
                }
                if (!sv.Cells[8, 1].Text.Contains("--"))
                {
                    sv.Cells[8, 1].Text = XSEZB_LST[5].YBBYS.ToString();
                }
                if (!sv.Cells[9, 1].Text.Contains("--"))
                {
                    sv.Cells[9, 1].Text = XSEZB_LST[8].YBBYS.ToString();
                }
                if (!sv.Cells[10, 1].Text.Contains("--"))
                {
                    sv.Cells[10, 1].Text = XSEZB_LST[9].YBBYS.ToString();
                }
                if (!sv.Cells[12, 1].Text.Contains("--"))
                {
                    sv.Cells[12, 1].Text = XSEZB_LST[12].YBBYS.ToString();
                }
                if (!sv.Cells[13, 1].Text.Contains("--"))
                {
                    sv.Cells[13, 1].Text = XSEZB_LST[13].YBBYS.ToString();
                }
                if (!sv.Cells[14, 1].Text.Contains("--"))
                {
                    sv.Cells[14, 1].Text = XSEZB_LST[14].YBBYS.ToString();
                }
                if (!sv.Cells[15, 1].Text.Contains("--"))
                {
                    sv.Cells[15, 1].Text = XSEZB_LST[15].YBBYS.ToString();
                }
                if (!sv.Cells[16, 1].Text.Contains("--"))
                {
                    sv.Cells[16, 1].Text = XSEZB_LST[19].YBBYS.ToString();
                }
                if (!sv.Cells[17, 1].Text.Contains("--"))
                {
                    sv.Cells[17, 1].Text = XSEZB_LST[21].YBBYS.ToString();
                }
                if (!sv.Cells[18, 1].Text.Contains("--"))
                {
                    sv.Cells[18, 1].Text = XSEZB_LST[27].YBBYS.ToString();
                }
                if (!sv.Cells[19, 1].Text.Contains("--"))
                {
                    sv.Cells[19, 1].Text = XSEZB_LST[28].YBBYS.ToString();
                }
                if (!sv.Cells[20, 1].Text.Contains("--"))
                {
                    sv.Cells[20, 1].Text = XSEZB_LST[29].YBBYS.ToString();
                }
                if (!sv.Cells[21, 1].Text.Contains("--"))
                {
                    sv.Cells[21, 1].Text = XSEZB_LST[34].YBBYS.ToString();
                }
                if (!sv.Cells[22, 1].Text.Contains("--"))
                {
                    sv.Cells[22, 1].Text = XSEZB_LST[36].YBBYS.ToString();
                }
                // Columns 4 and 10 take the same row-to-index map as columns 1 and 7, and they
                // also fill rows 5, 6 and 11 from indexes 1, 2 and 11. For example, cell (11, 4)
                // takes `XSEZB_LST[11].YBBNLJ`.
                if (!sv.Cells[5, 4].Text.Contains("--"))
                {
                    sv.Cells[5, 4].Text = XSEZB_LST[1].YBBNLJ.ToString();
                }
                if (!sv.Cells[6, 4].Text.Contains("--"))
                {
                    sv.Cells[6, 4].Text = XSEZB_LST[2].YBBNLJ.ToString();
                }
                if (!sv.Cells[7, 4].Text.Contains("--"))
                {
                    sv.Cells[7, 4].Text = XSEZB_LST[3].YBBNLJ.ToString();
                }
                if (!sv.Cells[8, 4].Text.Contains("--"))
                {
                    sv.Cells[8, 4].Text = XSEZB_LST[5].YBBNLJ.ToString();
                }
                if (!sv.Cells[9, 4].Text.Contains("--"))
                {
                    sv.Cells[9, 4].Text = XSEZB_LST[8].YBBNLJ.ToString();
                }
                if (!sv.Cells[10, 4].Text.Contains("--"))
                {
                    sv.Cells[10, 4].Text = XSEZB_LST[9].YBBNLJ.ToString();
                }
                if (!sv.Cells[11, 4].Text.Contains("--"))
                {
                    sv.Cells[11, 4].Text = XSEZB_LST[11].YBBNLJ.ToString();
                }
                if (!sv.Cells[12, 4].Text.Contains("--"))
                {
                    sv.Cells[12, 4].Text = XSEZB_LST[12].YBBNLJ.ToString();
                }
                if (!sv.Cells[13, 4].Text.Contains("--"))
                {
                    sv.Cells[13, 4].Text = XSEZB_LST[13].YBBNLJ.ToString();
                }
                if (!sv.Cells[14, 4].Text.Contains("--"))
                {
                    sv.Cells[14, 4].Text = XSEZB_LST[14].YBBNLJ.ToString();
                }
                if (!sv.Cells[15, 4].Text.Contains("--"))
                {
                    sv.Cells[15, 4].Text = XSEZB_LST[15].YBBNLJ.ToString();
                }
                if (!sv.Cells[16, 4].Text.Contains("--"))
                {
                    sv.Cells[16, 4].Text = XSEZB_LST[19].YBBNLJ.ToString();
                }
                if (!sv.Cells[17, 4].Text.Contains("--"))
                {
                    sv.Cells[17, 4].Text = XSEZB_LST[21].YBBNLJ.ToString();
                }
                if (!sv.Cells[18, 4].Text.Contains("--"))
                {
                    sv.Cells[18, 4].Text = XSEZB_LST[27].YBBNLJ.ToString();
                }
                if (!sv.Cells[19, 4].Text.Contains("--"))
                {
                    sv.Cells[19, 4].Text = XSEZB_LST[28].YBBNLJ.ToString();
                }
                if (!sv.Cells[20, 4].Text.Contains("--"))
                {
                    sv.Cells[20, 4].Text = XSEZB_LST[29].YBBNLJ.ToString();
                }
                if (!sv.Cells[21, 4].Text.Contains("--"))
                {
                    sv.Cells[21, 4].Text = XSEZB_LST[34].YBBNLJ.ToString();
                }
                if (!sv.Cells[22, 4].Text.Contains("--"))
                {
                    sv.Cells[22, 4].Text = XSEZB_LST[36].YBBNLJ.ToString();
                }
                // Column 7 repeats column 1's row-to-index map but reads `JZJTBYS`. For example,
                // row 16 reads index 19.
                if (!sv.Cells[7, 7].Text.Contains("--"))
                {
                    sv.Cells[7, 7].Text = XSEZB_LST[3].JZJTBYS.ToString();
                }
                if (!sv.Cells[8, 7].Text.Contains("--"))
                {
                    sv.Cells[8, 7].Text = XSEZB_LST[5].JZJTBYS.ToString();
                }
                if (!sv.Cells[9, 7].Text.Contains("--"))
                {
                    sv.Cells[9, 7].Text = XSEZB_LST[8].JZJTBYS.ToString();
                }
                if (!sv.Cells[10, 7].Text.Contains("--"))
                {
                    sv.Cells[10, 7].Text = XSEZB_LST[9].JZJTBYS.ToString();
                }
                if (!sv.Cells[12, 7].Text.Contains("--"))
                {
                    sv.Cells[12, 7].Text = XSEZB_LST[12].JZJTBYS.ToString();
                }
                if (!sv.Cells[13, 7].Text.Contains("--"))
                {
                    sv.Cells[13, 7].Text = XSEZB_LST[13].JZJTBYS.ToString();
                }
                if (!sv.Cells[14, 7].Text.Contains("--"))
                {
                    sv.Cells[14, 7].Text = XSEZB_LST[14].JZJTBYS.ToString();
                }
                if (!sv.Cells[15, 7].Text.Contains("--"))
                {
                    sv.Cells[15, 7].Text = XSEZB_LST[15].JZJTBYS.ToString();
                }
                if (!sv.Cells[16, 7].Text.Contains("--"))
                {
                    sv.Cells[16, 7].Text = XSEZB_LST[19].JZJTBYS.ToString();
                }
                if (!sv.Cells[17, 7].Text.Contains("--"))
                {
                    sv.Cells[17, 7].Text = XSEZB_LST[21].JZJTBYS.ToString();
                }
                if (!sv.Cells[18, 7].Text.Contains("--"))
                {
                    sv.Cells[18, 7].Text = XSEZB_LST[27].JZJTBYS.ToString();
                }
                if (!sv.Cells[19, 7].Text.Contains("--"))
                {
                    sv.Cells[19, 7].Text = XSEZB_LST[28].JZJTBYS.ToString();
                }
                if (!sv.Cells[20, 7].Text.Contains("--"))
                {
                    sv.Cells[20, 7].Text = XSEZB_LST[29].JZJTBYS.ToString();
                }
                if (!sv.Cells[21, 7].Text.Contains("--"))
                {
                    sv.Cells[21, 7].Text = XSEZB_LST[34].JZJTBYS.ToString();
                }
                if (!sv.Cells[22, 7].Text.Contains("--"))
                {
                    sv.Cells[22, 7].Text = XSEZB_LST[36].JZJTBYS.ToString();
                }
                // Column 10 repeats column 4's map, including rows 5, 6 and 11, but reads
                // `JZJTBNLJ`.
                if (!sv.Cells[5, 10].Text.Contains("--"))
                {
                    sv.Cells[5, 10].Text = XSEZB_LST[1].JZJTBNLJ.ToString();
                }
                if (!sv.Cells[6, 10].Text.Contains("--"))
                {
                    sv.Cells[6, 10].Text = XSEZB_LST[2].JZJTBNLJ.ToString();
                }
                if (!sv.Cells[7, 10].Text.Contains("--"))
                {
                    sv.Cells[7, 10].Text = XSEZB_LST[3].JZJTBNLJ.ToString();
                }
                if (!sv.Cells[8, 10].Text.Contains("--"))
                {
                    sv.Cells[8, 10].Text = XSEZB_LST[5].JZJTBNLJ.ToString();
                }
                if (!sv.Cells[9, 10].Text.Contains("--"))
                {
                    sv.Cells[9, 10].Text = XSEZB_LST[8].JZJTBNLJ.ToString();
                }
                if (!sv.Cells[10, 10].Text.Contains("--"))
                {
                    sv.Cells[10, 10].Text = XSEZB_LST[9].JZJTBNLJ.ToString();
                }
                if (!sv.Cells[11, 10].Text.Contains("--"))
                {
                    sv.Cells[11, 10].Text = XSEZB_LST[11].JZJTBNLJ.ToString();
                }
                if (!sv.Cells[12, 10].Text.Contains("--"))
                {
                    sv.Cells[12, 10].Text = XSEZB_LST[12].JZJTBNLJ.ToString();
                }
                if (!sv.Cells[13, 10].Text.Contains("--"))
                {
                    sv.Cells[13, 10].Text = XSEZB_LST[13].JZJTBNLJ.ToString();
                }
                if (!sv.Cells[14, 10].Text.Contains("--"))
                {
                    sv.Cells[14, 10].Text = XSEZB_LST[14].JZJTBNLJ.ToString();
                }
                if (!sv.Cells[15, 10].Text.Contains("--"))
                {
                    sv.Cells[15, 10].Text = XSEZB_LST[15].JZJTBNLJ.ToString();
                }
                if (!sv.Cells[16, 10].Text.Contains("--"))
                {
                    sv.Cells[16, 10].Text = XSEZB_LST[19].JZJTBNLJ.ToString();
                }
                if (!sv.Cells[17, 10].Text.Contains("--"))
                {
                    sv.Cells[17, 10].Text = XSEZB_LST[21].JZJTBNLJ.ToString();
                }
                if (!sv.Cells[18, 10].Text.Contains("--"))
                {
                    sv.Cells[18, 10].Text = XSEZB_LST[27].JZJTBNLJ.ToString();
                }
                if (!sv.Cells[19, 10].Text.Contains("--"))
                {
                    sv.Cells[19, 10].Text = XSEZB_LST[28].JZJTBNLJ.ToString();
                }
                if (!sv.Cells[20, 10].Text.Contains("--"))
                {
                    sv.Cells[20, 10].Text = XSEZB_LST[29].JZJTBNLJ.ToString();
                }
                if (!sv.Cells[21, 10].Text.Contains("--"))
                {
                    sv.Cells[21, 10].Text = XSEZB_LST[34].JZJTBNLJ.ToString();
                }
                if (!sv.Cells[22, 10].Text.Contains("--"))
                {
                    sv.Cells[22, 10].Text = XSEZB_LST[36].JZJTBNLJ.ToString();
                }
            }
            // Table 103 is looked up with `tbrq`, which is equal to the period string the other
            // lookups pass directly.
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY FYXSE_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 103, tbrq);

            if (FYXSE_BB_BSY != null)
            {
                // Indexes up to 7 are read, so the list needs at least eight entries. None of the
                // writes in this block checks for "--".
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL3> FYXSE_MDL = BLLInstance.CreateOD_ZZ_FLZL3().GetModelList("BXH = " + FYXSE_BB_BSY.BXH);

                sv.Cells[76,2].Text=FYXSE_MDL[0].QCYE.ToString();
                sv.Cells[77,2].Text=FYXSE_MDL[1].QCYE.ToString();
                sv.Cells[78,2].Text=FYXSE_MDL[2].QCYE.ToString();
                sv.Cells[79,2].Text=FYXSE_MDL[3].QCYE.ToString();

                sv.Cells[76, 9].Text = FYXSE_MDL[4].QCYE.ToString();
                sv.Cells[77, 9].Text = FYXSE_MDL[5].QCYE.ToString();
                sv.Cells[78, 9].Text = FYXSE_MDL[6].QCYE.ToString();
                sv.Cells[79, 9].Text = FYXSE_MDL[7].QCYE.ToString();

                // Entries 0–5 are written a second time into column 3 of rows 7–12. This runs
                // after the table 100 block and without the "--" check, so these cells always end
                // up holding `QCYE`. For example, row 11, column 3 takes `FYXSE_MDL[4].QCYE`, the
                // same value as (76, 9).
                sv.Cells[7,3].Text = FYXSE_MDL[0].QCYE.ToString();
                sv.Cells[8,3].Text = FYXSE_MDL[1].QCYE.ToString();
                sv.Cells[9,3].Text = FYXSE_MDL[2].QCYE.ToString();
                sv.Cells[10,3].Text = FYXSE_MDL[3].QCYE.ToString();
                sv.Cells[11,3].Text = FYXSE_MDL[4].QCYE.ToString();
                sv.Cells[12,3].Text = FYXSE_MDL[5].QCYE.ToString();
            }

            // 附加期末余额
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY FYQMYE_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 104, OD_SB_Date.MonthStringL);

            if (FYQMYE_BB_BSY != null)
            {
                
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL4> FYQMYE_MDL = BLLInstance.CreateOD_ZZ_FLZL4().GetModelList("BXH = " + FYQMYE_BB_BSY.BXH);

                // Indexes 0–2 of the closing-balance list fill rows 82–84 in column 1 and indexes
                // 3–4 fill rows 82–83 in column 7, so the list needs at least five elements.
                sv.Cells[82, 1].Text = FYQMYE_MDL[0].QMYE.ToString();
                sv.Cells[83, 1].Text = FYQMYE_MDL[1].QMYE.ToString();
                sv.Cells[84, 1].Text = FYQMYE_MDL[2].QMYE.ToString();

                sv.Cells[82, 7].Text = FYQMYE_MDL[3].QMYE.ToString();
                sv.Cells[83, 7].Text = FYQMYE_MDL[4].QMYE.ToString();
            }
            //减免MXB
            List<string> JM_Zz_Code = new List<string>() { "0001129902", "0001129914", "0001129917", "0001129924", "0001011604", "0001011605", "0001013602", "0001013603", "0001013604", "0001011705", "0001011805", "0001011808", "0001012716", "0001013605", "0001081520", "0001129932" };
            // Passes the sheet, start position (row 115, column 0), a key string and the code list
            // to `FpSOperater.SetJmCode`. The next call does the same for row 121 with a second
            // list and key.
            FpSOperater.SetJmCode(sv, 115, 0, "zz_jmmxb_js", JM_Zz_Code);

            List<string> XM_Zz_Code = new List<string>() { "0001129902", "0001129914", "0001129917", "0001129924", "0001013602", "0001013603", "0001013604", "0001030302", "0001012701", "0001012706", "0001021902", "0001024102", "0001024103", "0001064204", "0001064015", "0001064016", "0001083910", "0001120401", "0001121309", "0001129901", "0001103222", "0001045301", "0001045302", "0001042801", "0001042802", "0001042803", "0001042804" };
            //免税
            FpSOperater.SetDonotNeedJmCode(sv, 121, 0, "zz_jmmxb_ms", XM_Zz_Code);

            //变更减免明细表2014-09-10
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY YB_BO_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 114, OD_SB_Date.MonthStringL);
            // Table 114 holds both relief and exemption entries. `JmType` 0 counts toward the
            // relief rows and 1 toward the exemption rows.
            if (YB_BO_BSY != null)
            {
                // `list_info` is read by position below. The code takes entries 1 to `js_count -
                // 1` as relief rows and entries from `js_count` onward as exemption rows. The
                // writes are therefore right only when the `JmType` 0 entries come first in the
                // returned order.
                IList<OD_ZZ_Com_Jmmxb> list_info = BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH = " + YB_BO_BSY.BXH);
                List<OD_ZZ_Com_Jmmxb> list = BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH = " + YB_BO_BSY.BXH);
                List<OD_ZZ_Com_Jmmxb> list_js = list.FindAll(o => o.JmType == 0).ToList().OrderBy(o => o.LC).ToList();
                List<OD_ZZ_Com_Jmmxb> list_ms = list.FindAll(o => o.JmType == 1).ToList().OrderBy(o => o.LC).ToList();
                //计算行数
                int js_count = 0, ms_count = 0;
                string JmType;
                // Two passes over `list_info` count each type by comparing `JmType` as text.
                // Entries of any other type count toward neither.
                for (int i = 0; i < list_info.Count; i++)
                {
                    JmType = list_info[i].JmType.ToString();
                    if (JmType.Equals("0"))
                    {
                        js_count++;
                    }
                }
                for (int i = 0; i < list_info.Count; i++)
                {
                    JmType = list_info[i].JmType.ToString();
                    if (JmType.Equals("1"))
                    {
                        ms_count++;
                    }
                }

                // The template holds two relief rows. With more than two, one row per extra entry
                // is inserted just above the exemption header, and the row above it is copied in
                // so the new row gets its format and cell types.
                for (int k = 2; k < js_count; k++)//添加行
                {
                    // `JsRowStart` is called again after each insertion because the header it
                    // finds has moved down one row. The copy then reads from the shifted old row
                    // and writes to the new blank row.
                    sv.AddRows(JsRowStart(sv) - 1, 1);
                    sv.CopyRange(JsRowStart(sv) - 1, 0, (JsRowStart(sv) - 2), 0, 1, sv.ColumnCount, false);
                }
                // Entry 0 is skipped, so js_count - 1 entries are read, starting at list_info[1].
                // Pass i writes row 115 + i.
                for (int i = 0; i < js_count - 1; i++)
                {
                    // The cell text is the code followed by a space and the name that
                    // `GetComLstNameByCode` returns for it.
                    string mrdm = OD_BB_ComLstOpr.GetComLstNameByCode(list_info[i + 1].JmxzDM.ToString());//减免性质代码
                    sv.Cells[115 + i, 0].Text = list_info[i + 1].JmxzDM.ToString() + " " + mrdm;//减免性质代码
                    sv.Cells[115 + i, 1].Text = list_info[i + 1].BQFSE.ToString();//本期发生额
                    sv.Cells[115 + i, 4].Text = list_info[i + 1].BQSJDJSE.ToString();//本期实际抵免金额
                }
                // At most one row is inserted here, whatever the size of `ms_count`. For example,
                // counts of 5 and 8 both add exactly one row above the table 10 header, copied
                // from the row just above it.
                if (ms_count > 4)
                {
                    sv.AddRows(MsRowStart(sv) - 1, 1);
                    sv.CopyRange(MsRowStart(sv) - 1, 0, (MsRowStart(sv) - 2), 0, 1, sv.ColumnCount, false);
                }
                // The target row is 118 + i + msOffset, where msOffset is the number of relief
                // rows inserted above (one per relief entry beyond two). For example, js_count = 3
                // and i = 1 give row 120. The source is list_info[i + js_count], the i-th entry
                // after the relief entries. When i is 0 nothing is written.
                int msOffset = Math.Max(js_count - 2, 0);
                for (int i = 0; i < ms_count; i++)
                {
                    // For i of 1 and 2, only the five value columns are written, so column 0 keeps
                    // the template's text. The same "--" check as the other blocks protects each
                    // value cell.
                    if (i == 1)
                    {
                        if (!sv.Cells[118 + i + msOffset, 1].Text.Contains("--"))
                        {
                            sv.Cells[118 + i + msOffset, 1].Text = list_info[i + js_count].QCYE.ToString();//期初余额
                        }
                        if (!sv.Cells[118 + i + msOffset, 4].Text.Contains("--"))
                        {
                            sv.Cells[118 + i + msOffset, 4].Text = list_info[i + js_count].BQFSE.ToString();//本期发生额
                        }
                        if (!sv.Cells[118 + i + msOffset, 7].Text.Contains("--"))
                        {
                            sv.Cells[118 + i + msOffset, 7].Text = list_info[i + js_count].BQYDJSE.ToString();//本期应抵扣金额
                        }
                        if (!sv.Cells[118 + i + msOffset, 10].Text.Contains("--"))
                        {
                            sv.Cells[118 + i + msOffset, 10].Text = list_info[i + js_count].BQSJDJSE.ToString();//本期实际抵扣金额
                        }
                        if (!sv.Cells[118 + i + msOffset, 11].Text.Contains("--"))
                        {
                            sv.Cells[118 + i + msOffset, 11].Text = list_info[i + js_count].QMYE.ToString();//期末余额
                        }
                    }
                    else if (i == 2)
                    {
                        if (!sv.Cells[118 + i + msOffset, 1].Text.Contains("--"))
                        {
                            sv.Cells[118 + i + msOffset, 1].Text = list_info[i + js_count].QCYE.ToString();//期初余额
                        }
                        if (!sv.Cells[118 + i + msOffset, 4].Text.Contains("--"))
                        {
                            sv.Cells[118 + i + msOffset, 4].Text = list_info[i + js_count].BQFSE.ToString();//本期发生额
                        }
                        if (!sv.Cells[118 + i + msOffset, 7].Text.Contains("--"))
                        {
                            sv.Cells[118 + i + msOffset, 7].Text = list_info[i + js_count].BQYDJSE.ToString();//本期应抵扣金额
                        }
                        if (!sv.Cells[118 + i + msOffset, 10].Text.Contains("--"))
                        {
                            sv.Cells[118 + i + msOffset, 10].Text = list_info[i + js_count].BQSJDJSE.ToString();//本期实际抵扣金额
                        }
                        if (!sv.Cells[118 + i + msOffset, 11].Text.Contains("--"))
                        {
                            sv.Cells[118 + i + msOffset, 11].Text = list_info[i + js_count].QMYE.ToString();//期末余额
                        }

                    }
                    // Beyond index 2, column 0 is also written, as code plus name. This matches
                    // the relief rows, because those rows come from copied template rows that
                    // carry no label of their own.
                    if (i > 2)
                    {
                        string mrdm = OD_BB_ComLstOpr.GetComLstNameByCode(list_info[i + js_count].JmxzDM.ToString());//减免性质代码
                        sv.Cells[118 + i + msOffset, 0].Text = list_info[i + js_count].JmxzDM.ToString() + " " + mrdm;//减免性质代码
                        if (!sv.Cells[118 + i + msOffset, 1].Text.Contains("--"))
                        {
                            sv.Cells[118 + i + msOffset, 1].Text = list_info[i + js_count].QCYE.ToString();//期初余额
                        }
                        if (!sv.Cells[118 + i + msOffset, 4].Text.Contains("--"))
                        {
                            sv.Cells[118 + i + msOffset, 4].Text = list_info[i + js_count].BQFSE.ToString();//本期发生额
                        }
                        if (!sv.Cells[118 + i + msOffset, 7].Text.Contains("--"))
                        {
                            sv.Cells[118 + i + msOffset, 7].Text = list_info[i + js_count].BQYDJSE.ToString();//本期应抵扣金额
                        }
                        if (!sv.Cells[118 + i + msOffset, 10].Text.Contains("--"))
                        {
                            sv.Cells[118 + i + msOffset, 10].Text = list_info[i + js_count].BQSJDJSE.ToString();//本期实际抵扣金额
                        }
                        if (!sv.Cells[118 + i + msOffset, 11].Text.Contains("--"))
                        {
                            sv.Cells[118 + i + msOffset, 11].Text = list_info[i + js_count].QMYE.ToString();//期末余额
                        }                                              
                    }                                                           
                }                                                       
            }

            //营改增税负分析测算明细表
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY YJQB_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 117, OD_SB_Date.MonthStringL);
            // Table 117 fills the rows from four below the table 10 header onward, and grows the
            // sheet at its end when it needs room.
            if (YJQB_BB_BSY != null)
            {
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Ygzsffx> YJQB_MDL = BLLInstance.CreateOD_ZZ_Ygzsffx().GetModelList("BXH = " + YJQB_BB_BSY.BXH);

                // With fewer than three entries, nothing is inserted. Each pass inserts a row
                // before the last row and copies the old last row into it. For example, five
                // entries add three rows.
                for (int i = 0; i < YJQB_MDL.Count - 2; i++)
                {
                    sv.AddRows(sv.RowCount - 1, 1);
                    sv.CopyRange(sv.RowCount - 1, 0, (sv.RowCount - 2), 0, 1, sv.ColumnCount, false);
                }
                // Entry 0 is skipped, and entries 1..Count-1 fill rows from four below the table 10
                // header onward (row 126 in the unmodified template).
                int ygzRow = MsRowStart(sv) + 4;
                for (int i = 0; i < YJQB_MDL.Count - 1; i++)
                {

                    // Each entry's `XMDM` is looked up in the code table, and column 0 shows the
                    // result's `ToString()`.
                    Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZzSffxSl DM_MDL1 = BLLInstance.CreateOD_BB_DM_ZzSffxSl().GetModelDM(YJQB_MDL[i + 1].XMDM);
                    sv.Cells[ygzRow + i, 0].Text = DM_MDL1.ToString();//代码
                    sv.Cells[ygzRow + i, 1].Text = YJQB_MDL[i + 1].ZzSlOrZsl.ToString();//适用税率(%)
                    sv.Cells[ygzRow + i, 2].Text = YJQB_MDL[i + 1].YysSl.ToString();
                    sv.Cells[ygzRow + i, 11].Text = YJQB_MDL[i + 1].YY_Qmye.ToString();
                    // Calls `fpSpread1_Change` directly with a built event for column 1 of the row
                    // just filled, as though that cell had been edited. The sender and the view
                    // are null, so the handler must not rely on either.
                    FarPoint.Win.Spread.ChangeEventArgs args = new FarPoint.Win.Spread.ChangeEventArgs(null, ygzRow + i, 1);
                    fpSpread1_Change(null, args);
                }
            }
        }
        /// <summary>
        /// Scans column 0 from the top and returns the first row whose trimmed text equals the
        /// exemption header label. It returns 116 if no row matches. The relief block inserts rows
        /// at this index minus one, so new rows land just above the header.
        /// </summary>
        private int JsRowStart(SheetView sv)
        { 
            for(int i=0;i<sv.RowCount;i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "二、免税项目")
                    return i; 
            }
            return 116;
        }

        /// <summary>
        /// Works the same way for the table 10 header label, with a fallback of 122. The exemption
        /// and table 10 blocks place their rows relative to it, so inserts made earlier in the same
        /// load are taken into account.
        /// </summary>
        private int MsRowStart(SheetView sv)
        {
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "表10：营改增税负分析测算明细表")
                    return i;
            }
            return 122;
        }
        #endregion
        #region 操作方法
        /// <summary>
        /// 数据校验
        /// </summary>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {      
            //停止当前单元的输入
            fpSpread1.StopCellEditing();
            //整张表校验
            if ((int)sv.Tag == 1002)
            {
                // `Check_Data` runs these rules only when the sheet's `Tag` holds the boxed int
                // 1002. `StopCellEditing` runs first so that a pending edit is in the cell text
                // before any rule reads it. Here, columns 2, 3 and 5 of row 72 must each be at
                // least the same column of row 53. Any shortfall warns and fails the check.
                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[72, 2].Text) < OD_DataConvert.GetDecimalFromCellText(sv.Cells[53, 2].Text) || OD_DataConvert.GetDecimalFromCellText(sv.Cells[72, 3].Text) < OD_DataConvert.GetDecimalFromCellText(sv.Cells[53, 3].Text) || OD_DataConvert.GetDecimalFromCellText(sv.Cells[72, 5].Text) < OD_DataConvert.GetDecimalFromCellText(sv.Cells[53, 5].Text))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n一表申报表3：本期进项税额“四、其他”行次73数据（份数、金额、税额）应大于等于“一、申报抵扣的进项税额”行次54对应数据，请检查数据");
                    return false;
                }
                // `close` and `endrow` are row indexes that bound the exemption-row checks below.
                // Each loop runs up to, but not including, `endrow`. `strat` is not read further
                // on.
                int strat = GetYBSBJmmxbJsxmNo();
                int close = GetYBSBJmmxbMsxmNo();
                int endrow = GetYBSBYgzsffxcsmxbNo();
                //一表申报减免明细表免税项目扣除后免税销售额等于免征增值税项目销售额 - 免税销售额扣除项目本期实际扣除金额
                for (int i = (close + 2); i < endrow; i++)
                {
                    // Here the skip needs an exact "--" text in column 4, unlike the "--"
                    // substring check the load uses.
                    if (sv.Cells[i, 4].Text == "--")
                        continue;
                    // Column 7 must equal column 1 minus column 4 exactly. For example, 1000 and
                    // 200 require 800, and 800.01 fails.
                    decimal itemValue = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);//扣除后免税销售额
                    decimal xse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 1].Text);//免征增值税项目销售额
                    decimal sjkc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);//免税销售额扣除项目本期实际扣除金额
                    if (itemValue != xse - sjkc)
                    {
                        MessageEx.ShowWarnMsg("一表申报减免明细表免税项目“扣除后免税销售额”等于“免征增值税项目销售额” - “免税销售额扣除项目本期实际扣除金额”");
                        return false;
                    }
                }
                // Column 1 of row `close` + 3 must be at least column 1 of row `close` + 4. Equal
                // values pass.
                decimal valuekj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[close + 3, 1].Text);
                decimal valuemb = OD_DataConvert.GetDecimalFromCellText(sv.Cells[close + 4, 1].Text);
                if (valuekj < valuemb)
                {
                    MessageEx.ShowWarnMsg("一表申报免税项目跨境服务免征增值税项目销售额必须小于等于出口免税免征增值税项目销售额");
                    return false;
                }
                //一表申报减免明细表免税项目行“免税销售额对应的进项税额”必须小于等于“扣除后免税销售额”
                for (int i = close + 5; i < endrow; i++)
                {
                    // From row `close` + 5 on, column 10 may not exceed column 7 in the same row.
                    decimal mssrdydjsr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);//免税销售额对应的进税额
                    decimal kchmssr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                    if (mssrdydjsr > kchmssr)
                    {
                        MessageEx.ShowWarnMsg("一表申报减免明细表免税项目“免税销售额对应的进项税额”必须小于等于“扣除后免税销售额”");
                        return false;
                    }
                }
                //一表申报减免明细表免税项目行：(扣除后免税销售额>0)→(免税额>0 && 免税额≤(扣除后免税销售额×增值税适用税率100%-免税销售额对应的进项税额);
                for (int i = close + 5; i < endrow; i++)
                {
                    decimal kchssrje = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);//扣除后免税销售额
                    decimal mssrdydjsr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);//免税销售额对应的进税额
                    decimal mse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);//免税额
                    // The limit is column 7 times 0.16, rounded to two places away from zero,
                    // minus column 10. For example, 1000.05 gives 160.008, which rounds to 160.01,
                    // and with 10 in column 10 the limit is 150.01.
                    decimal js = Math.Round(kchssrje * 0.16m, 2, MidpointRounding.AwayFromZero) - mssrdydjsr;
                    // Both rules apply only when column 7 is positive. Then column 11 must be
                    // above zero and no more than the limit. Rows with zero or negative column 7
                    // pass unchecked.
                    if (kchssrje > 0 && mse <= 0)
                    {
                        MessageEx.ShowWarnMsg("免税项目第" + (endrow - close - 5) + "行应满足条件“扣除后免税销售额”列>0时，“免税额”列应>0，请修改数据重新保存");
                        return false;
                    }
                    if (kchssrje > 0 && mse > js)
                    {
                        MessageEx.ShowWarnMsg("免税项目第" + (endrow - close - 5) + "行应满足条件“扣除后免税销售额”列>0时，“免税额”列≤“扣除后免税销售额”列×适用税率-“免税销售额对应的进项税额”，请修改数据重新保存");
                        return false;
                    }
                }
                // This is the last rule. A true result from `SFCF` fails the check, and since the
                // call shows no warning here, any message must come from `SFCF` itself.
                if (SFCF(sv))
                    return false;
            }
            // Sheets with any other `Tag`, and sheets with tag 1002 that pass every rule, are
            // reported as valid.
            return true;
        }
        #endregion
#endregion
    }
}
