/*
 * Fills three sheets of the small-scale VAT return from saved data: an attached schedule, an
 * invoice-detail schedule and a reduction/exemption detail sheet. Each loader takes its period key
 * from PublicInfo.Sys_Comp.ZZ_XGMLX, where 30 picks the season string and any other value the
 * month string. It then writes the period and taxpayer-name header cells and looks up a saved
 * header record by taxpayer ID, report number and period. A found header's BXH selects the detail
 * rows and its SFGSJY flag sets the formula toggle; with no header, formulas are switched on. For
 * the exemption sheet with no saved data, LoadJmDmFromSQ seeds code rows from a local XML file
 * before the sum formulas are built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    ///   小规模（个人）月（季）纳税申报表
    /// </summary>
    public partial class frmOD_ZZS_XGM : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {



        /// <summary>
        /// 小规模(个人)月报附表二
        /// </summary>
        /// <param name="sv"></param>
        private void Load_ZZ_FB02(SheetView sv)
        {
            // The sheet's Tag carries its report number, which is the key used for the header
            // lookup below; a Tag that is not a boxed int throws here.
            int bdh = (int)sv.Tag;
            // Defaults to the month key, so any ZZ_XGMLX other than 20 or 30 still looks data up
            // by month. The period cell, however, is written only for 20 or 30.
            string dateyf = OD_SB_Date.MonthString;
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                dateyf = OD_SB_Date.MonthString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                dateyf = OD_SB_Date.SeasonString;
            }
            // 所属期间
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                sv.Cells[2, 0].Text = OD_SB_Date.MonthSpanString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                sv.Cells[2, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            // 纳税人名称 
            sv.Cells[3, 0].Text =
                string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            // Header lookup by taxpayer ID, report number and period. A null result means nothing
            // was saved for this period.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, dateyf);






            if (model != null)
            {
                #region 公式表格

                // Only SFGSJY == 1 turns formula checking on. The handler is called directly
                // because setting Checked alone does not apply the new state here.
                if (model.SFGSJY == 1)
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
                // Detail rows belong to the header through BXH. Each row's LC (line number) maps
                // to sheet row LC + 5, so LC 1 lands on row index 6.
                IList<OD_ZZ_XGM_FB02> list = BLLInstance.CreateOD_ZZ_XGM_FB02().GetModelList("BXH=" + model.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    // A cell whose current text contains "-" is left as it is, so only cells
                    // without a hyphen get the saved value.
                    if (!sv.Cells[list[i].LC + 5, 2].Text.Contains("-"))
                    {
                        sv.Cells[list[i].LC + 5, 2].Text = list[i].QCYE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 5, 3].Text.Contains("-"))
                    {
                        sv.Cells[list[i].LC + 5, 3].Text = list[i].BQFSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 5, 4].Text.Contains("-"))
                    {
                        sv.Cells[list[i].LC + 5, 4].Text = list[i].YDJSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 5, 5].Text.Contains("-"))
                    {
                        sv.Cells[list[i].LC + 5, 5].Text = list[i].SJDJSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 5, 6].Text.Contains("-"))
                    {
                        sv.Cells[list[i].LC + 5, 6].Text = list[i].QMYE.ToString();
                    }
                }
                // Commits any edit still open so the loaded values are not overwritten by a
                // pending cell editor.
                fpSpread1.StopCellEditing();
            }
            else
            {
                // With nothing saved, the sheet starts with formula checking on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 小规模(个人)附列资料附表九
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_FLZL6(SheetView sv)
        {
            string dateyf = OD_SB_Date.MonthString;
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                dateyf = OD_SB_Date.MonthString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                dateyf = OD_SB_Date.SeasonString;
            }
            // This schedule is always looked up under report number 124, not under the sheet's
            // Tag.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 124, dateyf);


            // 所属期间
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            // 填表日期
            if (model != null)
                sv.Cells[1, 4].Text =
                    string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 4].Text =
                    string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));


            // 纳税人名称 
            sv.Cells[2, 0].Text =
                string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            #region 初始化数据

            if (model != null)
            {
                #region 公式表格

                // Same rule as the other loaders: SFGSJY == 1 enables formulas, any other value
                // disables them.
                if (model.SFGSJY == 1)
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


                //在这里多行取数据

                IList<OD_ZZ_FLZL6> list = BLLInstance.CreateOD_ZZ_FLZL6().GetModelList("BXH = " + model.BXH);



                // The sheet is assumed to start with one detail row plus a final row. A line is
                // added for every record except the first and the last; for example, 4 records add
                // lines at i = 1 and i = 2, giving 3 rows before the final one.
                for (int i = 0; i < list.Count; i++)
                {
                    if (i >= 1 && i < list.Count - 1)
                    {
                        tsbAddLine_6();
                    }

                    // The last record fills only the amount column (JE); all earlier records also
                    // fill the identity and invoice columns 0–5. Rows sit at LC + 3.
                    if (i != list.Count - 1)
                    {
                        // Here the skip marker is "--" rather than the single "-" used in
                        // Load_ZZ_FB02.
                        if (!sv.Cells[list[i].LC + 3, 0].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 3, 0].Text = list[i].KPFNSRSBH.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 3, 1].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 3, 1].Text = list[i].KPFDWMC.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 3, 2].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 3, 2].Text = list[i].PZZLMC.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 3, 3].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 3, 3].Text = list[i].FPDM.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 3, 4].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 3, 4].Text = list[i].FPHM.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 3, 5].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 3, 5].Text = list[i].FWXMMC.ToString();
                        }
                    }
                    if (!sv.Cells[list[i].LC + 3, 6].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 3, 6].Text = list[i].JE.ToString();
                    }
                    // Called on every pass, so each record's edits are committed before the next
                    // line is added.
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            #endregion
        }
        /// <summary>
        /// 减免税明细表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_Jmxmb(SheetView sv)
        {
            string dateyf = OD_SB_Date.MonthString;
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                dateyf = OD_SB_Date.MonthString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                dateyf = OD_SB_Date.SeasonString;
            }

            // 所属期间
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            // 纳税人名称 
            sv.Cells[2, 0].Text =
                string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            #region 初始化数据
            // This sheet is read under report number 123. When neither lookup finds a header, the
            // sheet is set up with its defaults below.
            OD_BB_BSY model = null;
            // Fallback holder. The second lookup repeats the same key and only replaces model when
            // it returns a header.
            OD_BB_BSY modelX = null;


            model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 123, dateyf);

            if (model == null)
            {

                modelX = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 123, dateyf);
                if (modelX != null)
                    model = modelX;
            }
            if (model != null)
            {
                //在这里多行取数据
                int i = 0;
                List<OD_ZZ_Com_Jmmxb> list = BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH = " + model.BXH);


                // JmType 0 records form the first (reduction) block, ordered by LC so that list
                // index matches sheet position.
                List<OD_ZZ_Com_Jmmxb> revList1 = list.FindAll(o => o.JmType == 0).ToList().OrderBy(o => o.LC).ToList();
                //增值税发票的数据
                for (i = 0; i < revList1.Count; i++)
                {
                    // Index 0 is skipped entirely and writes no cells. Index 1 goes to row 7,
                    // which already exists; each later index adds one line first, so record i
                    // lands on row i + 6.
                    if (i == 0)
                    {
                    }
                    else
                    {
                        if (i > 1)
                        {
                            AddLineJmmxb1();
                        }

                        if (!sv.Cells[i + 6, 0].Text.Contains("--"))
                        {
                            // A name that is empty or the text "0" leaves the cell's existing text
                            // in place. Column 5 is never written in either block.
                            if (!string.IsNullOrEmpty(revList1[i].JmxzMC) && revList1[i].JmxzMC != "0")
                            {
                                sv.Cells[i + 6, 0].Text = revList1[i].JmxzMC;
                            }
                        }
                        if (!sv.Cells[i + 6, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 3].Text = revList1[i].QCYE.ToString();
                        }
                        if (!sv.Cells[i + 6, 4].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 4].Text = revList1[i].BQFSE.ToString();
                        }
                        if (!sv.Cells[i + 6, 6].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 6].Text = revList1[i].BQSJDJSE.ToString();
                        }
                        if (!sv.Cells[i + 6, 7].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 7].Text = revList1[i].QMYE.ToString();
                        }
                    }
                }

                // JmType 1 records form the second (exemption) block. Its start row is read from
                // the sheet, because lines added to the first block above move it down.
                List<OD_ZZ_Com_Jmmxb> revList2 = list.FindAll(o => o.JmType == 1).ToList().OrderBy(o => o.LC).ToList();

                int GrowStart = GetJmmxbRg2RowStart(sv);
                //其他普通发票数据
                for (i = 0; i < revList2.Count; i++)
                {
                    // The first two records carry only the opening balance (QCYE), written to rows
                    // GrowStart + 3 and GrowStart + 4.
                    if (i == 0)
                    {
                        if (!sv.Cells[i + GrowStart + 3, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + GrowStart + 3, 3].Text = revList2[i].QCYE.ToString();
                        }
                    }
                    else if (i == 1)
                    {
                        if (!sv.Cells[i + GrowStart + 3, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + GrowStart + 3, 3].Text = revList2[i].QCYE.ToString();
                        }
                    }
                    else
                    {
                        if (i == 2)
                        {
                            // The third record is checked as a format guard. A trimmed name longer
                            // than 8 characters that does not start with "其中：跨境服务" shows a warning
                            // and stops loading the rest of the block. Rows already written stay
                            // filled.
                            if (revList2[i].JmxzMC.Trim().Length > 8 && !revList2[i].JmxzMC.StartsWith("其中：跨境服务"))
                            {
                                MessageEx.ShowWarnMsg("您的免税项目数据有误，没有加载。可能是升级之前保存的数据，请重新填写免税项目！");
                                break;
                            }
                        }
                        // Records 2 and 3 use rows that already exist; from the fifth record on,
                        // each one adds a line. Record i goes to row GrowStart + 3 + i.
                        if (i > 3)
                        {
                            AddLineJmmxb2();
                        }

                        if (!sv.Cells[i + GrowStart + 3, 0].Text.Contains("--"))
                        {
                            if (!string.IsNullOrEmpty(revList2[i].JmxzMC) && revList2[i].JmxzMC != "0")
                            {
                                sv.Cells[i + GrowStart + 3, 0].Text = revList2[i].JmxzMC;
                            }
                        }
                        if (!sv.Cells[i + GrowStart + 3, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + GrowStart + 3, 3].Text = revList2[i].QCYE.ToString();
                        }
                        if (!sv.Cells[i + GrowStart + 3, 4].Text.Contains("--"))
                        {
                            sv.Cells[i + GrowStart + 3, 4].Text = revList2[i].BQFSE.ToString();
                        }
                        if (!sv.Cells[i + GrowStart + 3, 6].Text.Contains("--"))
                        {
                            sv.Cells[i + GrowStart + 3, 6].Text = revList2[i].BQSJDJSE.ToString();
                        }
                        if (!sv.Cells[i + GrowStart + 3, 7].Text.Contains("--"))
                        {
                            sv.Cells[i + GrowStart + 3, 7].Text = revList2[i].QMYE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // LoadJmDmFromSQ writes to fpSpread1.ActiveSheet, so this path relies on sv being
                // the active sheet.
                LoadJmDmFromSQ();

                // The start row is read again after LoadJmDmFromSQ, since the lines it added may
                // have moved the second block.
                int GrowStart = GetJmmxbRg2RowStart(sv);

                // Row index 6 (A1 row 7) becomes the first block's total. It sums A1 rows 8
                // through GrowStart in columns D–H; for example, GrowStart 10 gives SUM(D8:D10).
                // Each formula text is copied into the cell's Note.
                if (GrowStart > 8)
                {
                    //同一增值税发票公式
                    sv.Cells[6, 3].Formula = string.Format("SUM(D{0}:D{1})", 8, GrowStart);
                    sv.Cells[6, 3].Note = sv.Cells[6, 3].Formula;
                    sv.Cells[6, 4].Formula = string.Format("SUM(E{0}:E{1})", 8, GrowStart);
                    sv.Cells[6, 4].Note = sv.Cells[6, 4].Formula;
                    sv.Cells[6, 5].Formula = string.Format("SUM(F{0}:F{1})", 8, GrowStart);
                    sv.Cells[6, 5].Note = sv.Cells[6, 5].Formula;
                    sv.Cells[6, 6].Formula = string.Format("SUM(G{0}:G{1})", 8, GrowStart);
                    sv.Cells[6, 6].Note = sv.Cells[6, 6].Formula;
                    sv.Cells[6, 7].Formula = string.Format("SUM(H{0}:H{1})", 8, GrowStart);
                    sv.Cells[6, 7].Note = sv.Cells[6, 7].Formula;
                }
                // The second block's total cell is at index GrowStart + 3, which is A1 row
                // GrowStart + 4. It sums from A1 row GrowStart + 5 to the last row; for example,
                // GrowStart 10 with 20 rows gives SUM(D15:D20).
                if (sv.RowCount > 15)
                {
                    //同一普通发票公式
                    sv.Cells[GrowStart + 3, 3].Formula = string.Format("SUM(D{0}:D{1})", GrowStart + 5, sv.Rows.Count);
                    sv.Cells[GrowStart + 3, 3].Note = sv.Cells[GrowStart + 3, 3].Formula;
                    sv.Cells[GrowStart + 3, 4].Formula = string.Format("SUM(E{0}:E{1})", GrowStart + 5, sv.Rows.Count);
                    sv.Cells[GrowStart + 3, 4].Note = sv.Cells[GrowStart + 3, 4].Formula;
                    sv.Cells[GrowStart + 3, 5].Formula = string.Format("SUM(F{0}:F{1})", GrowStart + 5, sv.Rows.Count);
                    sv.Cells[GrowStart + 3, 5].Note = sv.Cells[GrowStart + 3, 5].Formula;
                    sv.Cells[GrowStart + 3, 6].Formula = string.Format("SUM(G{0}:G{1})", GrowStart + 5, sv.Rows.Count);
                    sv.Cells[GrowStart + 3, 6].Note = sv.Cells[GrowStart + 3, 6].Formula;
                    sv.Cells[GrowStart + 3, 7].Formula = string.Format("SUM(H{0}:H{1})", GrowStart + 5, sv.Rows.Count);
                    sv.Cells[GrowStart + 3, 7].Note = sv.Cells[GrowStart + 3, 7].Formula;
                }

                //界面操作触发完成单元格初始化，在先
                foreach (OD_XMLFileInfoEx item in pubXMLFileLst)
                {
                    // Only XML file entries whose report number matches this sheet's Tag are used.
                    // Formulas are cached only while formula checking is on, and they are cached
                    // after they have been built above.
                    if (item.OD_BB_BXX.BDH == (int)sv.Tag)
                    {
                        if (tsbFormula.Checked)
                        {
                            FpSOperater.CacheFPSFormula(sv, item);
                        }
                    }
                }
                
            }
            #endregion
        }
        /// <summary>
        ///     加载减免代码
        /// </summary>
        // ReSharper disable once InconsistentNaming
        private void LoadJmDmFromSQ()
        {
            try
            {
                List<string> reLs = new List<string>();

                XmlDocument xmldoc = new XmlDocument();
                // A null resolver stops the load from fetching external DTDs or entities
                // referenced by the file.
                xmldoc.XmlResolver = null;
                string _path = Application.StartupPath + "\\OnlineDeclare\\SQSJ\\" +
                               Report_CRC_Control_Name.ybnsrsqsj;

                // A missing file leaves reLs empty, so nothing is written to the sheet and no
                // lines are added.
                if (File.Exists(_path))
                {
                    //1.从授权文件里面读取相关内容
                    try
                    {
                        xmldoc.Load(_path);

                        // The walk expects the second top-level node to be the root, for example
                        // after an XML declaration. Below it, it looks for grandchildren whose
                        // first attribute is "7", and collects the "value" attribute of
                        // descendants named "jmxzDm".
                        foreach (XmlNode cld in xmldoc.ChildNodes[1].ChildNodes)
                        {
                            foreach (XmlNode cld1 in cld.ChildNodes)
                            {
                                if (cld1.Attributes[0].Value == "7")
                                {
                                    foreach (XmlNode cld2 in cld1.ChildNodes)
                                    {
                                        foreach (XmlNode cld3 in cld2.ChildNodes)
                                        {
                                            if (cld3.Attributes["name"].Value.ToString() == "jmxzDm")
                                            {
                                                reLs.Add(cld3.Attributes["value"].Value.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception Err)
                    {
                        // A parse error or a missing attribute ends the walk. Codes gathered
                        // before the failure are still used below.
                        Log.Error("LoadJmDmFromSQ", Err);
                    }
                }

                List<OD_BB_ComLstItem> ret = new List<OD_BB_ComLstItem>();
                foreach (string i in reLs)
                {
                    // Each code is turned into a code/name/type item; codes with no matching item
                    // are dropped.
                    OD_BB_ComLstItem reti = FpSOperater.GetComLstCodeNameItem(i);

                    if (reti != null)
                    {
                        ret.Add(reti);
                    }
                }

                ret = ret.OrderBy(o => o.Code).ToList();
                // After sorting by Code, duplicates are adjacent. Walking backward removes one
                // item of each equal pair without shifting the indices still to be checked. For
                // example, codes A, A, B become A, B.
                for (int i = ret.Count - 1; i >= 1; i--)
                {
                    if (ret[i].Code == ret[i - 1].Code)
                    {
                        ret.Remove(ret[i]);
                    }
                }

                // Types "zz_jmmxb_js" and "zz_jmmxb_ms" split the codes into the first and second
                // block. Items of any other type are ignored.
                List<OD_BB_ComLstItem> revList1 = ret.FindAll(o => o.Type == "zz_jmmxb_js");
                List<OD_BB_ComLstItem> revList2 = ret.FindAll(o => o.Type == "zz_jmmxb_ms");

                SheetView sD = fpSpread1.ActiveSheet;

                // The second block is filled first at its fixed start row 13. That row is not
                // recomputed after AddLineJmmxb1 runs, which is why this block goes before the
                // first one.
                for (int i = 0; i < revList2.Count; i++)
                {
                    if (i > 0)
                    {
                        AddLineJmmxb2();
                    }
                    sD.Cells[i + 13, 0].Text = revList2[i].Code+" "+revList2[i].Name;
                }
                for (int i = 0; i < revList1.Count; i++)
                {
                    if (i > 0)
                    {
                        AddLineJmmxb1();
                    }
                    // First-block codes start at row 7, one line added per code after the first.
                    // Each cell reads "code name".
                    sD.Cells[i + 7, 0].Text = revList1[i].Code + " " + revList1[i].Name;
                }
            }
            catch (Exception e)
            {
                // Any other failure is logged and swallowed, so the sheet may be left partly
                // filled.
                Log.Error("LoadJmDmFromSQ", e);
            }
        }
    }
}
