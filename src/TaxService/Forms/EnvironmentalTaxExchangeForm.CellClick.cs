/*
 * Handles cell clicks on the environmental protection tax spreadsheet by dispatching on the active
 * sheet's integer Tag, which selects one of five layouts numbered 10121021 to 10121025. In each
 * layout a click on a lookup column opens a modal picker or fills a combo box. The chosen display
 * name goes into the cell's Text or Value and the chosen code into its Tag, and cancelling a
 * picker generally clears both. Cells that depend on another cell, such as a sub-item under its
 * item, are emptied whenever that cell changes. The four sheets after 10121021 first require
 * SYBH() to succeed and read form state such as list_hbs_10121021, list_hbs_10121025 and the row
 * bands returned by Return_10121023.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Xml;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_CJB : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Runs on every cell click. The sheet branches are not chained with else, but a sheet
        /// carries one Tag, so only one branch does any work. Several guards show a warning and
        /// return early, which leaves the sheet unchanged.
        /// </summary>
        void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // sheetView1 is the same object as fpSpread1.ActiveSheet, so both spellings used below
            // address the same cells.
            SheetView sheetView1 = fpSpread1.ActiveSheet;
            // The code list is read from disk and parsed on each click before any sheet check. A
            // missing or malformed file makes Load throw on every sheet, although only columns 15
            // to 18 of sheet 10121021 read the parsed document.
            String XMLDOC = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst.xml");
            XmlDocument XMLDOC1 = new XmlDocument();
            XMLDOC1.Load(XMLDOC);

            // The unboxing cast requires the sheet Tag to hold a boxed int. Any other Tag type
            // throws InvalidCastException, and so does a null Tag.
            if ((int)(this.fpSpread1.ActiveSheet.Tag) == 10121021)
            {
                // Detail rows of this sheet run from 5 to RowCount minus 5 inclusive. With
                // RowCount 20 that is rows 5 to 15, and clicks on the rows after 15 are ignored by
                // these lookups. Column 13 opens the picker with ls_bs "1", and column 14 below
                // opens it with "2".
                if (e.Column == 13 && e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 5)
                {
                    frmTS_HBS_DLZB jiupingcheliang = new frmTS_HBS_DLZB();
                    jiupingcheliang.ls_bs = "1";
                    jiupingcheliang.ShowDialog();
                    // Receipt decides the outcome. When it is false the cell is emptied, so
                    // cancelling erases an earlier choice rather than keeping it.
                    if (jiupingcheliang.Receipt)
                    {
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 13].Text = jiupingcheliang.ls_dlzb;
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 13].Tag = jiupingcheliang.ls_dlzbNum;

                    }
                    else
                    {
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 13].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 13].Tag = "";
                    }
                }

                // Same picker as column 13, opened in mode "2" and writing to column 14. The name
                // goes to Text and ls_dlzbNum to Tag.
                if (e.Column == 14 && e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 5)
                {
                    frmTS_HBS_DLZB jiupingcheliang = new frmTS_HBS_DLZB();
                    jiupingcheliang.ls_bs = "2";
                    jiupingcheliang.ShowDialog();
                    if (jiupingcheliang.Receipt)
                    {
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 14].Text = jiupingcheliang.ls_dlzb;
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 14].Tag = jiupingcheliang.ls_dlzbNum;

                    }
                    else
                    {
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 14].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 14].Tag = "";
                    }
                }

                // Row 2, column 2 is a single header cell filled from the HBS_WRLB code list. On
                // OK, ls_name goes to Text and ls_code to Tag; any other dialog result empties
                // both.
                if (e.Column == 2 && e.Row == 2)
                {
                    frmTS_HBS_ComLst kpzl = new frmTS_HBS_ComLst("HBS_WRLB");
                    if (kpzl.ShowDialog() == DialogResult.OK)
                    {
                        this.fpSpread1.ActiveSheet.Cells[2, 2].Text = kpzl.ls_name.ToString();
                        this.fpSpread1.ActiveSheet.Cells[2, 2].Tag = kpzl.ls_code.ToString();
                    }
                    else
                    {
                        this.fpSpread1.ActiveSheet.Cells[2, 2].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[2, 2].Tag = "";
                    }
                }

                // Four name and code list pairs are created empty on each click, one pair for each
                // of columns 15 to 18. Index i of a name list matches index i of its code list,
                // which becomes the combo's ItemData.
                List<string> KPHM = new List<string>();
                List<string> KPHM1 = new List<string>();
                List<string> KPLX = new List<string>();
                List<string> KPLX1 = new List<string>();
                List<string> KPRJGSSWJGMC = new List<string>();
                List<string> KPRJGSSWJGMC1 = new List<string>();
                List<string> KPSFYYZD = new List<string>();
                List<string> KPSFYYZD1 = new List<string>();

                // Clicks in the detail row range first turn the row's column 4 code into the
                // category name pfkdl, which filters the combo entries built below.
                if (e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 5)
                {
                    // 排放口大类 holds the bureau's code (A, W, N); the code list is keyed by its name, as the loader maps it
                    string pfkdl = sheetView1.Cells[e.Row, 4].Text == "A" ? "大气污染物" : sheetView1.Cells[e.Row, 4].Text == "W" ? "水污染物" : sheetView1.Cells[e.Row, 4].Text == "N" ? "噪声" : sheetView1.Cells[e.Row, 4].Text;
                    // Columns 15, 16, 17 and 18 get combo boxes from the XML entries whose Type is
                    // HBS_PFFS, HBS_PFQX, HBS_XKZGKYQ and HBS_PFKLB in that order. Each set is
                    // restricted to entries whose Code equals pfkdl, with Name as the shown item
                    // and Code1 as its data.
                    if (e.Column == 15)
                    {

                        // Walks the children of the document's second top-level node, which is
                        // index 1. Each child must carry Type, Code, Name and Code1 attributes. If
                        // one is missing, the indexer returns null and reading Value throws
                        // NullReferenceException.
                        foreach (XmlNode item in XMLDOC1.ChildNodes[1].ChildNodes)
                        {
                            if (item.Attributes["Type"].Value.Trim() == "HBS_PFFS")
                            {
                                // Entries are matched on the name of the row's 排放口大类 (column
                                // 4). If column 4 is empty, only entries whose Code is blank
                                // after trimming will match.
                                if (item.Attributes["Code"].Value.Trim() == pfkdl)
                                {
                                    KPHM.Add(item.Attributes["Name"].Value.Trim());
                                    KPHM1.Add(item.Attributes["Code1"].Value.Trim());
                                }
                            }
                            // The combo is rebuilt and assigned on each pass with the lists
                            // accumulated so far, so the assignment after the last node carries
                            // every match. If nothing matched, the cell still receives a combo,
                            // with no items.
                            ComboBoxCellType KPLX11 = new ComboBoxCellType();
                            KPLX11.Items = KPHM.ToArray();
                            KPLX11.ItemData = KPHM1.ToArray();
                            fpSpread1.ActiveSheet.Cells[e.Row, 15].CellType = KPLX11;
                        }
                    }
                    if (e.Column == 16)
                    {

                        foreach (XmlNode item in XMLDOC1.ChildNodes[1].ChildNodes)
                        {
                            if (item.Attributes["Type"].Value.Trim() == "HBS_PFQX")
                            {
                                if (item.Attributes["Code"].Value.Trim() == pfkdl)
                                {
                                    KPLX.Add(item.Attributes["Name"].Value.Trim());
                                    KPLX1.Add(item.Attributes["Code1"].Value.Trim());
                                }
                            }
                            // Same pattern as column 15; after the last node, column 16 holds the
                            // HBS_PFQX entries for this category.
                            ComboBoxCellType KPRJGSSWJGMC11 = new ComboBoxCellType();
                            KPRJGSSWJGMC11.Items = KPLX.ToArray();
                            KPRJGSSWJGMC11.ItemData = KPLX1.ToArray();
                            fpSpread1.ActiveSheet.Cells[e.Row, 16].CellType = KPRJGSSWJGMC11;
                        }
                    }
                    if (e.Column == 17)
                    {

                        foreach (XmlNode item in XMLDOC1.ChildNodes[1].ChildNodes)
                        {
                            if (item.Attributes["Type"].Value.Trim() == "HBS_XKZGKYQ")
                            {
                                if (item.Attributes["Code"].Value.Trim() == pfkdl)
                                {
                                    KPRJGSSWJGMC.Add(item.Attributes["Name"].Value.Trim());
                                    KPRJGSSWJGMC1.Add(item.Attributes["Code1"].Value.Trim());
                                }
                            }
                            // Same pattern; after the last node, column 17 holds the HBS_XKZGKYQ
                            // entries for this category.
                            ComboBoxCellType KPSFYYZD11 = new ComboBoxCellType();
                            KPSFYYZD11.Items = KPRJGSSWJGMC.ToArray();
                            KPSFYYZD11.ItemData = KPRJGSSWJGMC1.ToArray();
                            fpSpread1.ActiveSheet.Cells[e.Row, 17].CellType = KPSFYYZD11;
                        }
                    }
                    if (e.Column == 18)
                    {

                        foreach (XmlNode item in XMLDOC1.ChildNodes[1].ChildNodes)
                        {
                            if (item.Attributes["Type"].Value.Trim() == "HBS_PFKLB")
                            {
                                if (item.Attributes["Code"].Value.Trim() == pfkdl)
                                {
                                    KPSFYYZD.Add(item.Attributes["Name"].Value.Trim());
                                    KPSFYYZD1.Add(item.Attributes["Code1"].Value.Trim());
                                }
                            }
                            // Same pattern; after the last node, column 18 holds the HBS_PFKLB
                            // entries for this category.
                            ComboBoxCellType KPSJSXSOURCEENUM11 = new ComboBoxCellType();
                            KPSJSXSOURCEENUM11.Items = KPSFYYZD.ToArray();
                            KPSJSXSOURCEENUM11.ItemData = KPSFYYZD1.ToArray();
                            fpSpread1.ActiveSheet.Cells[e.Row, 18].CellType = KPSJSXSOURCEENUM11;
                        }
                    }
                    // Runs for any click in the detail row range, including columns that got no
                    // combo, and ends editing before the region and household pickers below can
                    // open.
                    fpSpread1.StopCellEditing();
                }
                //行政区划地区
                if ((e.Column == 10 || e.Column == 11) && e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 5)
                {
                    // Columns 10 and 11 share one picker. The region name and code go to column 10
                    // and the street or town name and code go to column 11, so clicking either
                    // column replaces both.
                    frmTS_HBS_XZQH hbsapply = new frmTS_HBS_XZQH();
                    hbsapply.ShowDialog();
                    // Qutes decides the outcome. When it is false, both columns lose their Text
                    // and Tag.
                    if (hbsapply.Qutes)
                    {
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 10].Text = hbsapply.ls_xzqhmc;
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 10].Tag = hbsapply.ls_xzqhdm;

                        this.fpSpread1.ActiveSheet.Cells[e.Row, 11].Text = hbsapply.ls_jdxzmc;
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 11].Tag = hbsapply.ls_jdxzdm;
                    }
                    else
                    {
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 10].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 10].Tag = "";
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 11].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 11].Tag = "";
                    }
                }
                //户籍
                if (e.Column == 19 && e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 5)
                {
                    // Column 19 uses frmTS_HBS_HJZGBM. It exposes its result through ls_xzqhmc and
                    // ls_xzqhdm like the region picker, but only column 19 is written.
                    frmTS_HBS_HJZGBM hbsapply = new frmTS_HBS_HJZGBM();
                    hbsapply.ShowDialog();
                    if (hbsapply.Qutes)
                    {
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 19].Text = hbsapply.ls_xzqhmc;
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 19].Tag = hbsapply.ls_xzqhdm;
                    }
                    else
                    {
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 19].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 19].Tag = "";
                    }
                }
            }
            if ((int)(this.fpSpread1.ActiveSheet.Tag) == 10121022)
            {

                // SYBH() gates the whole sheet. When it returns false, every click on this sheet
                // only shows the warning and returns.
                if (!SYBH())
                {
                    MessageEx.ShowWarnMsg("请维护环境保护税基础信息采集表后填报此附表！");
                    return;
                }
                //弹出来10121021的列表
                if ((e.Column == 1 || e.Column == 2 || e.Column == 3 || e.Column == 4) && e.Row >= 4 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)
                {
                    // In this sheet detail rows run from 4 to the last row. A click on any of
                    // columns 1 to 4 opens the source picker over list_hbs_10121021.
                    TaxSourceEditForm fp = new TaxSourceEditForm();
                    fp.Records = list_hbs_10121021;
                    fp.ShowDialog();
                    // Only the first selected record is used. Column 1 gets PFKDL as Value, and
                    // that category code is later compared with "A" and "W". Columns 2 to 4 get
                    // the source number, outlet number and outlet name. The Tags of columns 1 to 3
                    // keep syuuid, PWXKZBH and pfkwybm.
                    if (fp.Choice)
                    {
                        sheetView1.Cells[e.Row, 1].Value = fp.lst_10121021_Selected[0].PFKDL;
                        sheetView1.Cells[e.Row, 2].Text = fp.lst_10121021_Selected[0].SYBH.ToString();
                        sheetView1.Cells[e.Row, 3].Text = fp.lst_10121021_Selected[0].PFKBH.ToString();
                        sheetView1.Cells[e.Row, 4].Text = fp.lst_10121021_Selected[0].PFKMC.ToString();
                        sheetView1.Cells[e.Row, 1].Tag = fp.lst_10121021_Selected[0].syuuid;
                        sheetView1.Cells[e.Row, 2].Tag = fp.lst_10121021_Selected[0].PWXKZBH;
                        sheetView1.Cells[e.Row, 3].Tag = fp.lst_10121021_Selected[0].pfkwybm;
                    }
                    else
                    {

                        // Cancelling empties the four visible columns and the three Tags, so the
                        // row no longer refers to any source.
                        sheetView1.Cells[e.Row, 1].Text = "";
                        sheetView1.Cells[e.Row, 2].Text = "";
                        sheetView1.Cells[e.Row, 3].Text = "";
                        sheetView1.Cells[e.Row, 4].Text = "";
                        sheetView1.Cells[e.Row, 1].Tag = "";
                        sheetView1.Cells[e.Row, 2].Tag = "";
                        sheetView1.Cells[e.Row, 3].Tag = "";
                    }

                    // Columns 5 and 6 are cleared whether or not a source was chosen, because the
                    // taxable item and sub-item chosen earlier depend on the source's category.
                    fpSpread1.ActiveSheet.Cells[e.Row, 5].Value = "";
                    fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag = "";

                    fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = "";
                    fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag = "";
                }

                //污染物排放量计算方法未选择
                if (e.Column == 5 && e.Row >= 4 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1 && (sheetView1.Cells[e.Row, 10].Text == "" || sheetView1.Cells[e.Row, 10].Text == string.Empty))
                {
                    // Column 10 holds the emission calculation method. Column 5 cannot be chosen
                    // until it is set, and its text decides which of the two item paths below
                    // runs.
                    MessageEx.ShowWarnMsg("请选择污染物排放量计算方法！");
                    return;
                }
                //污染物排放量计算方法不是排污系数
                if (e.Column == 5 && e.Row >= 4 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1 && sheetView1.Cells[e.Row, 10].Text.ToString() != "排污系数")
                {
                    // For any method other than 排污系数, items come from the hbs_zspm list. Column 1
                    // must be non-empty, because its category code selects the filter.
                    if (fpSpread1.ActiveSheet.Cells[e.Row, 1].Text == "" || fpSpread1.ActiveSheet.Cells[e.Row, 1].Text == string.Empty)
                    {
                        MessageEx.ShowWarnMsg("请选择排放口大类！");
                        return;
                    }
                    //根据排放口大类带出对应的征收品目
                    frmTS_BB_ComLst_Only fbck = new frmTS_BB_ComLst_Only("hbs_zspm", ((( fpSpread1.ActiveSheet.Cells[e.Row, 1].Value)).ToString() == "A" ? "3" : "8"));
                    // The filter argument is "3" when column 1's Value is "A" and "8" for any
                    // other value, so a "W" row and an unexpected code both get "8".
                    if (fbck.ShowDialog() == DialogResult.OK)
                    {
                        // The same taxable item may not appear twice under one source code (column
                        // 2). Rows whose column 5 Tag was never set are read as an empty code.
                        for (int r = 4; r < fpSpread1.ActiveSheet.RowCount; r++)
                        {
                            // Example: row 6 has source 001 with item code C, and the user picks C
                            // on row 8, also source 001. The warning shows and the method returns,
                            // leaving row 8's columns 5 and 6 unchanged. Picking C on a row whose
                            // source is 002 is accepted.
                            if (r != e.Row)
                            {
                                if (Convert.ToString(fpSpread1.ActiveSheet.Cells[r, 5].Tag) == fbck.CodeName.Code.ToString().Trim() && fpSpread1.ActiveSheet.Cells[r, 2].Text == fpSpread1.ActiveSheet.Cells[e.Row, 2].Text)
                                {
                                    MessageEx.ShowWarnMsg("同一税源下已存在相同征收品目，请检查！");
                                    return;
                                }
                            }
                        }
                        // The item name is stored in Value and its code in Tag. Column 6 is
                        // cleared because its sub-item belonged to the previous item.
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].Value = fbck.CodeName.Name.ToString().Trim();
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag = fbck.CodeName.Code.ToString().Trim();
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = "";
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag = "";
                    }
                    else
                    {
                        // Cancelling the item picker empties both the item and its sub-item.
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].Value = "";
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag = "";
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = "";
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag = "";
                    }
                }
                //污染物排放量计算方法选择排污系数
                if (e.Column == 5 && e.Row >= 4 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1 && sheetView1.Cells[e.Row, 10].Text.ToString() =="排污系数")
                {
                    // With 排污系数, the item list is built from the coefficient records in
                    // list_hbs_10121025 instead of the code list. A null list stops the click with
                    // a warning.
                    if (list_hbs_10121025 == null)
                    {
                        MessageEx.ShowWarnMsg("污染物排放量计算方法选择排污系数时,请维护【产排污系数基础信息采集】附表后选择征收品目！");
                        return;
                    }
                    List<string> lstZSPM = new List<string>();
                    //按排放口大类筛选产排污系数中的征收品目
                    for (int i = 0; i <= list_hbs_10121025.Count - 1; i++)
                    {
                        // Filters on the first seven characters of ZSPM. Category "A" keeps codes
                        // starting with 1012111, and "W" keeps codes starting with neither 1012111
                        // nor 1012130. Any other category keeps none, so the picker opens with an
                        // empty list. A ZSPM shorter than seven characters makes Substring throw
                        // ArgumentOutOfRangeException, and a code that occurs in several records
                        // is added once per record.
                        if (Convert.ToString(sheetView1.Cells[e.Row, 1].Value) == "A")  //废气
                        {
                            if (list_hbs_10121025[i].ZSPM.ToString().Substring(0, 7) == "1012111") //废气
                            {
                                lstZSPM.Add(list_hbs_10121025[i].ZSPM.ToString());
                            }
                        }
                        else if (Convert.ToString(sheetView1.Cells[e.Row, 1].Value) == "W")   //污水
                        {
                            if (list_hbs_10121025[i].ZSPM.ToString().Substring(0, 7) != "1012111" && list_hbs_10121025[i].ZSPM.ToString().Substring(0, 7) != "1012130") //不是废气也不是噪声
                            {
                                lstZSPM.Add(list_hbs_10121025[i].ZSPM.ToString());
                            }
                        }
                    }
                    // The explicit list replaces the code-list name used on the other path. On OK
                    // the item goes to column 5 and column 6 is cleared, exactly as on that path.
                    frmTS_BB_ComLst_Only fbck = new frmTS_BB_ComLst_Only(lstZSPM);
                    if (fbck.ShowDialog() == DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].Value = fbck.CodeName.Name.ToString().Trim();
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag = fbck.CodeName.Code.ToString().Trim();
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = "";
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag = "";
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].Value = "";
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag = "";
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = "";
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag = "";
                    }

                }
                //子目
                if (e.Column == 6 && e.Row >= 4 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)
                {
                    // Sub-items are looked up in hbs_zszm with column 5's Tag, which is the chosen
                    // item code, so an item must be picked first.
                    if (fpSpread1.ActiveSheet.Cells[e.Row, 5].Text.ToString() == "")
                    {
                        MessageEx.ShowWarnMsg("系统提示", "选择子目前先选择品目，请品目选择！");
                        return;
                    }
                    frmTS_BB_ComLst_Only fbck = new frmTS_BB_ComLst_Only("hbs_zszm", fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag.ToString());
                    if (fbck.ShowDialog() == DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = fbck.CodeName.Name.ToString().Trim();
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag = fbck.CodeName.Code.ToString().Trim();
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = "";
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag = "";
                    }
                }

            }
            if ((int)(this.fpSpread1.ActiveSheet.Tag) == 10121023)
            {
                if (!SYBH())
                {
                    MessageEx.ShowWarnMsg("请维护环境保护税基础信息采集表后填报此附表！");
                    return;
                }

                // Return_10121023 yields a table of row bands: arrInt[k, 0] and arrInt[k, 1] are
                // the first and last row of band k, for k from 0 to 4. The cast throws
                // InvalidCastException unless the result is an int[,], and reading band 4 needs at
                // least five rows in it.
                int[,] arrInt = (int[,])Return_10121023();
                // Row 3 is a header row. Columns 2 and 5 share the region picker, which writes the
                // region to column 2 and the street or town to column 5.
                if ((e.Column == 2 || e.Column == 5) && e.Row == 3)//行政区划所属地区
                {
                    frmTS_HBS_XZQH hbsapply = new frmTS_HBS_XZQH();
                    hbsapply.ShowDialog();
                    if (hbsapply.Qutes)
                    {
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 2].Text = hbsapply.ls_xzqhmc;
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 2].Tag = hbsapply.ls_xzqhdm;

                        this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = hbsapply.ls_jdxzmc;
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag = hbsapply.ls_jdxzdm;
                    }
                    else
                    {
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 2].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 2].Tag = "";

                        this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag = "";
                    }
                }
                // Column 10 of row 3 uses the household picker, with the name in Text and the code
                // in Tag.
                if (e.Column == 10 && e.Row == 3)//户籍管理标示
                {
                    frmTS_HBS_HJZGBM hbsapply = new frmTS_HBS_HJZGBM();
                    hbsapply.ShowDialog();
                    if (hbsapply.Qutes)
                    {
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 10].Text = hbsapply.ls_xzqhmc;
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 10].Tag = hbsapply.ls_xzqhdm;
                    }
                    else
                    {
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 10].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 10].Tag = "";
                    }
                }


                // Bands are tested with else-if from 0 to 4, so a row lying in two bands is
                // handled only by the first one. A row outside every band gets no lookup here,
                // though the row 3 header pickers above still run.
                if (e.Row >= arrInt[0, 0] && e.Row <= arrInt[0, 1])
                {
                    if (e.Column == 3)
                    {
                        // Band 0 items come from hbs_zspm with filter "5". A new item clears the
                        // sub-item code in column 5.
                        frmTS_BB_ComLst_Only fbck = new frmTS_BB_ComLst_Only("hbs_zspm", "5");
                        if (fbck.ShowDialog() == DialogResult.OK)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 3].Value = fbck.CodeName.Name.ToString().Trim();
                            fpSpread1.ActiveSheet.Cells[e.Row, 3].Tag = fbck.CodeName.Code.ToString().Trim();
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].Value = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag = "";


                            // Column 7 keeps its text only when the new item code is 101213003;
                            // any other item empties it. The Tag read here was assigned just
                            // above.
                            if (fpSpread1.ActiveSheet.Cells[e.Row, 3].Tag.ToString()!= "101213003")
                            {
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "";
                             }
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 3].Value = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 3].Tag = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].Value = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag = "";
                        }
                        // DealZspm runs after both OK and cancel, once the item cells hold their
                        // new values.
                        DealZspm();

                    }
                    //子目
                    if (e.Column == 5)
                    {
                        // The band 0 sub-item layout differs from the other bands. The sub-item
                        // name goes into column 7's Value and its code into column 5's Value, not
                        // into a Tag, while column 3's Tag supplies the item code for the lookup.
                        if (fpSpread1.ActiveSheet.Cells[e.Row, 3].Text.ToString() == "")
                        {
                            MessageEx.ShowWarnMsg("系统提示", "选择子目前先选择品目，请品目选择！");
                            return;
                        }
                        frmTS_BB_ComLst_Only fbck = new frmTS_BB_ComLst_Only("hbs_zszm", fpSpread1.ActiveSheet.Cells[e.Row, 3].Tag.ToString());
                        if (fbck.ShowDialog() == DialogResult.OK)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = fbck.CodeName.Name.ToString().Trim();
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].Value = fbck.CodeName.Code.ToString().Trim();
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].Value = "";
                        }
                    }




                }
                //外环境固废
                else if (e.Row >= arrInt[1, 0] && e.Row <= arrInt[1, 1])
                {
                    if (e.Column == 5)
                    {
                        // Bands 1 and 2 take items from GetZSPM_Solid, which is passed to the
                        // picker as an explicit list. The item goes to column 5 and the sub-item
                        // in column 6 is cleared.
                        List<string> Thing_ZSPM_Solid = GetZSPM_Solid();
                        frmTS_BB_ComLst_Only fbck = new frmTS_BB_ComLst_Only(Thing_ZSPM_Solid);
                        if (fbck.ShowDialog() == DialogResult.OK)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].Value = fbck.CodeName.Name.ToString().Trim();
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag = fbck.CodeName.Code.ToString().Trim();
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag = "";
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].Value = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag = "";
                        }
                    }
                    //子目
                    if (e.Column == 6)
                    {
                        if (fpSpread1.ActiveSheet.Cells[e.Row, 5].Text.ToString() == "")
                        {
                            MessageEx.ShowWarnMsg("系统提示", "选择子目前先选择品目，请品目选择！");
                            return;
                        }
                        List<string> Thing_ZSZM_Solid = GetZSZM_Solid();
                        // The sub-item picker receives both the hbs_zszm name with column 5's item
                        // code and the GetZSZM_Solid list.
                        frmTS_BB_ComLst_Only fbck = new frmTS_BB_ComLst_Only("hbs_zszm", fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag.ToString(), Thing_ZSZM_Solid);
                        if (fbck.ShowDialog() == DialogResult.OK)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = fbck.CodeName.Name.ToString().Trim();
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag = fbck.CodeName.Code.ToString().Trim();
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag = "";
                        }
                    }

                    // Column 9 picks from the HBS_ZHLYCW list, and only band 1 offers this column.
                    if (e.Column == 9)//综合利用菜单HBS_ZHLYCW
                    {
                        //综合利用处置的基础信息采集表里面的综合利用处置污染物
                        frmTS_HBS_ComLst rpOption3 = new frmTS_HBS_ComLst("HBS_ZHLYCW");
                        if (rpOption3.ShowDialog() == DialogResult.OK)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 9].Text = rpOption3.ls_name.ToString();
                            fpSpread1.ActiveSheet.Cells[e.Row, 9].Tag = rpOption3.ls_code.ToString();
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 9].Text = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 9].Tag = "";
                        }

                    }

                }
                //其它固废
                else if (e.Row >= arrInt[2, 0] && e.Row <= arrInt[2, 1])
                {
                    if (e.Column == 5)
                    {
                        // Band 2 repeats band 1's item and sub-item handling in columns 5 and 6,
                        // without the column 9 picker.
                        List<string> Thing_ZSPM_Solid = GetZSPM_Solid();
                        frmTS_BB_ComLst_Only fbck = new frmTS_BB_ComLst_Only(Thing_ZSPM_Solid);
                        if (fbck.ShowDialog() == DialogResult.OK)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].Value = fbck.CodeName.Name.ToString().Trim();
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag = fbck.CodeName.Code.ToString().Trim();
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag = "";
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].Value = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag = "";
                        }
                    }
                    //子目
                    if (e.Column == 6)
                    {
                        if (fpSpread1.ActiveSheet.Cells[e.Row, 5].Text.ToString() == "")
                        {
                            MessageEx.ShowWarnMsg("系统提示", "选择子目前先选择品目，请品目选择！");
                            return;
                        }
                        List<string> Thing_ZSZM_Solid = GetZSZM_Solid();
                        frmTS_BB_ComLst_Only fbck = new frmTS_BB_ComLst_Only("hbs_zszm", fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag.ToString(), Thing_ZSZM_Solid);
                        if (fbck.ShowDialog() == DialogResult.OK)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = fbck.CodeName.Name.ToString().Trim();
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag = fbck.CodeName.Code.ToString().Trim();
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag = "";
                        }
                    }
                }
                //危险废物
                else if (e.Row >= arrInt[3, 0] && e.Row <= arrInt[3, 1])
                {
                    // Band 3 uses the same solid lists as bands 1 and 2, shifted two columns
                    // right: the item is in column 7 and the sub-item in column 8.
                    if (e.Column == 7)
                    {
                        List<string> Thing_ZSPM_Solid = GetZSPM_Solid();
                        frmTS_BB_ComLst_Only fbck = new frmTS_BB_ComLst_Only(Thing_ZSPM_Solid);
                        if (fbck.ShowDialog() == DialogResult.OK)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = fbck.CodeName.Name.ToString().Trim();
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Tag = fbck.CodeName.Code.ToString().Trim();
                            fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 8].Tag = "";
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Tag = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 8].Tag = "";
                        }
                    }
                    //子目
                    if (e.Column == 8)
                    {
                        if (fpSpread1.ActiveSheet.Cells[e.Row, 7].Text.ToString() == "")
                        {
                            MessageEx.ShowWarnMsg("系统提示", "选择子目前先选择品目，请品目选择！");
                            return;
                        }
                        List<string> Thing_ZSZM_Solid = GetZSZM_Solid();
                        frmTS_BB_ComLst_Only fbck = new frmTS_BB_ComLst_Only("hbs_zszm", fpSpread1.ActiveSheet.Cells[e.Row, 7].Tag.ToString(), Thing_ZSZM_Solid);
                        if (fbck.ShowDialog() == DialogResult.OK)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = fbck.CodeName.Name.ToString().Trim();
                            fpSpread1.ActiveSheet.Cells[e.Row, 8].Tag = fbck.CodeName.Code.ToString().Trim();
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 8].Tag = "";
                        }
                    }
                }
                else if (e.Row >= arrInt[4, 0] && e.Row <= arrInt[4, 1])
                {
                    // Band 4 uses band 0's item filter "5" and its DealZspm call, but keeps the
                    // item code in column 6's Tag and the sub-item name and code in column 7's
                    // Value and Tag.
                    if (e.Column == 6)
                    {
                        frmTS_BB_ComLst_Only fbck = new frmTS_BB_ComLst_Only("hbs_zspm", "5");
                        if (fbck.ShowDialog() == DialogResult.OK)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = fbck.CodeName.Name.ToString().Trim();
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag = fbck.CodeName.Code.ToString().Trim();
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Tag = "";
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Tag = "";
                        }
                        DealZspm();
                    }
                    //子目
                    if (e.Column == 7)
                    {
                        if (fpSpread1.ActiveSheet.Cells[e.Row, 6].Text.ToString() == "")
                        {
                            MessageEx.ShowWarnMsg("系统提示", "选择子目前先选择品目，请品目选择！");
                            return;
                        }
                        frmTS_BB_ComLst_Only fbck = new frmTS_BB_ComLst_Only("hbs_zszm", fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag.ToString());
                        if (fbck.ShowDialog() == DialogResult.OK)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = fbck.CodeName.Name.ToString().Trim();
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Tag = fbck.CodeName.Code.ToString().Trim();
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Tag = "";
                        }
                    }
                }
            }
            if ((int)(this.fpSpread1.ActiveSheet.Tag) == 10121024)
            {
                if (!SYBH())
                {
                    MessageEx.ShowWarnMsg("请维护环境保护税基础信息采集表后填报此附表！");
                    return;
                }
                //弹出来10121021的列表
                if ((e.Column == 1 || e.Column == 2 || e.Column == 3 || e.Column == 4) && e.Row >= 4 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)
                {
                    // The exclusion list collects the trimmed, non-empty column 1 text of every
                    // other row from row 3 on. The clicked row is skipped, so its own source stays
                    // selectable. The scan starts at row 3 while clicks are accepted from row 4,
                    // so row 3's column 1 text is also included.
                    SybhExclusionFilter sybhFilter = new SybhExclusionFilter();
                    sybhFilter.lstSYBH = new List<string>();
                    for (int r = 3; r < fpSpread1.ActiveSheet.RowCount; r++)
                    {
                        if (r != e.Row && fpSpread1.ActiveSheet.Cells[r, 1].Text.Trim().Length != 0 )
                        {
                            sybhFilter.lstSYBH.Add(fpSpread1.ActiveSheet.Cells[r, 1].Text.Trim());
                        }
                    }
                    // FindAll keeps the records of list_hbs_10121021 for which
                    // sybhFilter.IsUnlistedPending returns true, with the filter holding the
                    // numbers collected above.
                    List<TaxSourceRecord> lst = list_hbs_10121021.FindAll(sybhFilter.IsUnlistedPending);
                    if (lst.Count != 0)
                    {
                        // The selection form receives the candidates and the clicked row, and
                        // FreshNoise is handed to it as its callback. This method writes nothing
                        // to the row after the dialog closes.
                        frmTS_HBS_SYWH nosieSelect = new frmTS_HBS_SYWH(lst, e.Row);
                        nosieSelect.objFreshDelegareEvent = new FreshDelegare(FreshNoise);
                        nosieSelect.ShowDialog();
                    }
                    else
                    {
                        // When no record passes the filter, only an information message is shown
                        // and no form opens.
                        MessageEx.ShowInfoMsg("没有可选择的噪声源");
                    }

                }
            }
            if ((int)(this.fpSpread1.ActiveSheet.Tag) == 10121025)
            {
                if (!SYBH())
                {
                    MessageEx.ShowWarnMsg("请维护环境保护税基础信息采集表后填报此附表！");
                    return;
                }

                // Column 6 items depend on the pollutant category code in column 5, so the
                // category must be chosen first.
                if (e.Column == 6 && e.Row >= 4 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)
                {
                    if (fpSpread1.ActiveSheet.Cells[e.Row, 5].Text == "" || fpSpread1.ActiveSheet.Cells[e.Row, 5].Text == string.Empty)
                    {
                        MessageEx.ShowWarnMsg("请先选择应税污染物类别！");
                        return;
                    }

                    string ls_name = "";
                    string ls_code = "";
                    // diaoyong becomes true only when a picker returns OK. A category other than
                    // W, A or S opens no picker and leaves it false.
                    bool diaoyong = false;
                    // Category codes map to the hbs_zspm filter: "W" to "8", "A" to "3" and "S" to
                    // "5". These are the same mappings sheet 10121022 uses for A and W and sheet
                    // 10121023 uses for its items.
                    if (this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Value.ToString() == "W")
                    {
                        frmTS_BB_ComLst_Only ssssas = new frmTS_BB_ComLst_Only("hbs_zspm", "8");
                        if (ssssas.ShowDialog() == DialogResult.OK)
                        {
                            ls_name = ssssas.CodeName.Name.ToString().Trim();
                            ls_code = ssssas.CodeName.Code.ToString().Trim();
                            diaoyong = true;
                        }
                    }
                    if (this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Value.ToString() == "A")
                    {
                        frmTS_BB_ComLst_Only ssssas = new frmTS_BB_ComLst_Only("hbs_zspm", "3");
                        if (ssssas.ShowDialog() == DialogResult.OK)
                        {
                            ls_name = ssssas.CodeName.Name.ToString().Trim();
                            ls_code = ssssas.CodeName.Code.ToString().Trim();
                            diaoyong = true;
                        }
                    }
                    if (this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Value.ToString() == "S")
                    {
                        frmTS_BB_ComLst_Only ssssas = new frmTS_BB_ComLst_Only("hbs_zspm", "5");
                        if (ssssas.ShowDialog() == DialogResult.OK)
                        {
                            ls_name = ssssas.CodeName.Name.ToString().Trim();
                            ls_code = ssssas.CodeName.Code.ToString().Trim();
                            diaoyong = true;
                        }
                    }

                    // After a pick, column 6 gets the name and code and column 7 is cleared.
                    // Otherwise both are cleared, so cancelling also erases an earlier item.
                    if (diaoyong)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = ls_name;
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag = ls_code;

                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = "";
                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Tag = "";
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = "";
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag = "";
                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = "";
                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Tag = "";
                    }

                }
                // When column 6 is empty, the warning is shown without a return. The else branch
                // still keeps the sub-item picker closed, which has the same effect as the early
                // returns used on the other sheets.
                if (e.Column == 7 && e.Row >= 4 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)
                {
                    if (fpSpread1.ActiveSheet.Cells[e.Row, 6].Text.ToString() == "")
                    {
                        MessageEx.ShowWarnMsg("系统提示", "选择子目前先选择品目，请品目选择！");
                    }
                    else
                    {
                        // Sub-items are looked up in hbs_zszm with column 6's item code. On OK the
                        // name and code go to column 7, and on cancel both are cleared.
                        frmTS_BB_ComLst_Only fbck = new frmTS_BB_ComLst_Only("hbs_zszm", fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag.ToString());
                        if (fbck.ShowDialog() == DialogResult.OK)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = fbck.CodeName.Name.ToString().Trim();
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Tag = fbck.CodeName.Code.ToString().Trim();
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Tag = "";
                        }
                    }
                }
            }
        }

    }

}
