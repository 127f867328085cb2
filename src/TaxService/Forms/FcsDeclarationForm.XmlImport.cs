/*
 * Imports a tax XML file into the spreadsheet sheet tagged 21003001 and handles cell clicks and
 * edits on the sheets tagged 21001002, 21001003 and 21001004. The import first trims rows left
 * from earlier data and loads or creates the TS_BB_BSY header record for the current company and
 * period. It then turns the XML grids into two detail lists and one main record, all keyed by that
 * header's BXH, saves the three in turn and reloads the sheet from storage. The click handlers
 * open a code-list dialog that fills code and name cells and, on sheet 21001003, derives an area
 * and an amount. The edit handler keeps two cells on that sheet exclusive.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Ionic.Zip;

using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Model = Pelbevio.eTax.TaxService.Model;

using Pelbevio.eTax.Common.Public;
using Common = Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;

using Pelbevio.eTax.Common.Http4J;
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_FCS : Form, IFormState,ITS_SB_DeclareState
    {
        /// <summary>
        /// Runs the whole import for sheet 21003001 in a fixed order: pick the file, shrink the
        /// sheet, get the header record, build the detail and main rows, save, then reload. On any
        /// other active sheet it only does the sheet search below. Cancelling the file dialog
        /// returns before any row is removed or anything is saved.
        /// </summary>
        private void ImportFcsXmlAndSave()
        {
            SheetView SV = new SheetView();
            int i;
            // Finds the sheet whose Tag equals the active sheet's Tag, to be reloaded at the end.
            // If several sheets share the tag, the last one wins. If none matches, SV stays the
            // new empty SheetView.
            for (i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)fpSpread1.ActiveSheet.Tag)
                {
                    SV = fpSpread1.Sheets[i];
                }
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 21003001)
            {
                // These values are declared once and reused by both XML loops. Each is overwritten
                // before use whenever a grid node has exactly one fyxxuuid, so values from a
                // skipped node never reach a row. jsbl is only used by the first loop.
                string uri = "";
                decimal sl = 0.000M;
                string cjuuid = "";
                decimal jsbl = 0.000M;
                string fybh = "";
                string jmxzdm1 = "", jmxzdm2 = "", jmxzdm3="";
                string jmxzmc1 = "", jmxzmc2 = "", jmxzmc3 = "";
                i = 0;
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.Filter = "XML (*.xml)|*.xml";
                    if (ofd.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    uri = ofd.FileName;
                }
                // Row trimming only happens when the sheet has more than 18 rows. The second
                // removal works out its range from cj_count and cj_count1 as they stand after
                // FindExemptionSectionRow and calculateRow_21001002_1 have run again, not from the
                // values used for the first removal.
                FindExemptionSectionRow();
                if (fpSpread1.ActiveSheet.RowCount > 18)
                {
                    if (cj_count - 9 > 0)
                    {
                        // Removes cj_count - 9 rows starting at row 8; for example cj_count = 12
                        // removes 3 rows, rows 8 to 10.
                        fpSpread1.ActiveSheet.RemoveRows(8, cj_count - 9);
                    }
                    FindExemptionSectionRow();
                    calculateRow_21001002_1();
                    if (cj_count1 - (cj_count + 4) > 0)
                    {
                        // Removes rows from cj_count + 2 so that cj_count + 4 rows remain below
                        // cj_count1; for example cj_count = 9 and cj_count1 = 16 removes 3 rows
                        // starting at row 11.
                        fpSpread1.ActiveSheet.RemoveRows(cj_count + 2, cj_count1 - (cj_count + 4));
                    }
                }
                XmlDocument myXmlDoc = new XmlDocument();
                myXmlDoc.Load(uri);
                XmlNode root = myXmlDoc.DocumentElement;

                // The header is looked up by company registration number, the fixed form number
                // 21003001 and the period strSQ. Its BXH is the key used for every detail and main
                // row saved below.
                Model.TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21003001, strSQ);
                // When no header exists, one is added and then read back. The code after this uses
                // the stored record's BXH, not a field of the in-memory object.
                if (model == null)
                {
                    model = new Model.TS_BB_BSY
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 21003001,
                        SSSQ = strSQ,
                        LRSJ = System.DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        DJXH = PublicInfo.Sys_Comp.G3_djxh
                    };

                    BLLInstance.CreateTS_BB_BSY().Add(model);
                    model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21003001, strSQ);
                }

                BLLInstance.CreateTS_BB_BSY().Update(model);
                List<Model.TS_FCS_21003001_cj> modelList = new List<Model.TS_FCS_21003001_cj>();
                // GetElementsByTagName searches all descendants, so these lists gather matching
                // elements at any depth below the root or below the grid node. They are not
                // limited to direct children.
                XmlNodeList dqCJJZgrid = ((XmlElement)root).GetElementsByTagName("dqCjjzFcsyjskGridlb");
                foreach (XmlNode node in dqCJJZgrid)
                {
                    XmlNodeList jsblList = ((XmlElement)node).GetElementsByTagName("jsbl");
                    XmlNodeList slList = ((XmlElement)node).GetElementsByTagName("sl1");
                    XmlNodeList fybhList = ((XmlElement)node).GetElementsByTagName("fyxxuuid");
                    XmlNodeList ssjmxz1List = ((XmlElement)node).GetElementsByTagName("ssjmxzdm1");
                    XmlNodeList ssjmxz2List = ((XmlElement)node).GetElementsByTagName("ssjmxzdm2");
                    XmlNodeList ssjmxz3List = ((XmlElement)node).GetElementsByTagName("ssjmxzdm3");
                    XmlNodeList ssjmxzmc1List = ((XmlElement)node).GetElementsByTagName("jmsxmmc1");
                    XmlNodeList ssjmxzmc2List = ((XmlElement)node).GetElementsByTagName("jmsxmmc2");
                    XmlNodeList ssjmxzmc3List = ((XmlElement)node).GetElementsByTagName("jmsxmmc3");
                    XmlNodeList jmje1List = ((XmlElement)node).GetElementsByTagName("jmmj1");
                    XmlNodeList jmje2List = ((XmlElement)node).GetElementsByTagName("jmmj2");
                    XmlNodeList jmje3List = ((XmlElement)node).GetElementsByTagName("jmmj3");
                    XmlNodeList yjmsjeList1 = ((XmlElement)node).GetElementsByTagName("yjmsje1");
                    XmlNodeList yjmsjeList2 = ((XmlElement)node).GetElementsByTagName("yjmsje2");
                    XmlNodeList yjmsjeList3 = ((XmlElement)node).GetElementsByTagName("yjmsje3");
                    // Only nodes with exactly one fyxxuuid are imported; nodes with none or
                    // several are ignored. Every other field is then read from the first match of
                    // its tag.
                    if (fybhList.Count == 1)
                    {
                        jsbl = TS_DataConvert.GetDecimalFromCellText(jsblList[0].InnerText);
                        sl = TS_DataConvert.GetDecimalFromCellText(slList[0].InnerText);
                        cjuuid = fybhList[0].InnerText;
                        jmxzdm1 = ssjmxz1List[0].InnerText;
                        jmxzdm2 = ssjmxz2List[0].InnerText;
                        jmxzdm3 = ssjmxz3List[0].InnerText;
                        jmxzmc1 = ssjmxzmc1List[0].InnerText;
                        jmxzmc2 = ssjmxzmc2List[0].InnerText;
                        jmxzmc3 = ssjmxzmc3List[0].InnerText;
                        // Each of the three numbered slots pairs an amount (jmmj1/2/3) with a
                        // second amount (yjmsje1/2/3). The first becomes jmsfcyz and the second
                        // becomes jmse on the row for the same-numbered code.
                        decimal cjje = 0.00M;
                        cjje = TS_DataConvert.GetDecimalFromCellText(jmje1List[0].InnerText);
                        decimal cjsfcyz = 0.00M;
                        cjsfcyz = TS_DataConvert.GetDecimalFromCellText(jmje2List[0].InnerText);
                        decimal zzsje = 0.00M;
                        zzsje = TS_DataConvert.GetDecimalFromCellText(jmje3List[0].InnerText);
                        decimal cj_ssjmje = 0.00M;
                        cj_ssjmje = TS_DataConvert.GetDecimalFromCellText(yjmsjeList1[0].InnerText);
                        decimal jc_ssjmje = 0.00M;
                        jc_ssjmje = TS_DataConvert.GetDecimalFromCellText(yjmsjeList2[0].InnerText);
                        decimal kf_ssjmje = 0.00M;
                        kf_ssjmje = TS_DataConvert.GetDecimalFromCellText(yjmsjeList3[0].InnerText);
                        fybh = "";
                        // The property lookup runs only when at least one code is present. When
                        // all three codes are empty, fybh stays empty and the node is skipped by
                        // the check below.
                        if (jmxzdm1 != "" || jmxzdm2 != "" || jmxzdm3 != "")
                        {
                            // Line numbers in this loop rise across all nodes. i goes up here once
                            // per node that has a code, and again for the second and third codes.
                            // For example, a node with all three codes gives lc 1, 2, 3, and a
                            // next node with only code 1 gives lc 4. The increment comes before
                            // the lookup, so a node whose property is not found still uses up a
                            // number.
                            i++;
                            // Matches the node's fyxxuuid against the fyxxuuid of each fyxxGridlb
                            // entry and takes the fybh of the first match.
                            XmlNodeList dqFyGrid = ((XmlElement)root).GetElementsByTagName("fyxxGridlb");
                            foreach (XmlNode node2 in dqFyGrid)
                            {
                                XmlNodeList cjuuidList = ((XmlElement)node2).GetElementsByTagName("fyxxuuid");
                                XmlNodeList fybhList1 = ((XmlElement)node2).GetElementsByTagName("fybh");
                                if (cjuuidList.Count == 1)
                                {
                                    string guid = cjuuidList[0].InnerText;
                                    if (cjuuid == guid)
                                    {
                                        fybh = fybhList1[0].InnerText;
                                        break;
                                    }
                                }
                            }
                        }
                        // Nodes whose property number was not found add no rows.
                        if (fybh == "")
                        {
                            continue;
                        }

                        //生成从价计征子表
                        Model.TS_FCS_21003001_cj model_cj = new Model.TS_FCS_21003001_cj();
                        // Up to three rows are built for one property. They share fybh, jsbl, sl
                        // and the period, and differ in code, name and amounts. Each row is added
                        // only when its code is not empty.
                        if (jmxzdm1 != "")
                        {
                            model_cj = new Model.TS_FCS_21003001_cj
                            {
                                bxh = model.BXH,
                                lc = i,
                                fcbh = fybh,
                                fcyz = 0.00M,
                                sqq = periodStart,
                                sqz = periodEnd,
                                jmsfcyz = cjje,
                                jsbl = jsbl,
                                sl = sl,
                                jmxzdm = jmxzdm1,
                                jmxzmc = jmxzmc1,
                                jmse = cj_ssjmje
                            };
                            modelList.Add(model_cj);
                        }
                        if (jmxzdm2 != "")
                        {
                            i++;
                            model_cj = new Model.TS_FCS_21003001_cj
                            {
                                bxh = model.BXH,
                                lc = i,
                                fcbh = fybh,
                                fcyz = 0.00M,
                                sqq = periodStart,
                                sqz = periodEnd,
                                jmsfcyz = cjsfcyz,
                                jsbl = jsbl,
                                sl = sl,
                                jmxzdm = jmxzdm2,
                                jmxzmc = jmxzmc2,
                                jmse = jc_ssjmje
                            };
                            modelList.Add(model_cj);
                        }
                        if (jmxzdm3 != "")
                        {
                            i++;
                            model_cj = new Model.TS_FCS_21003001_cj
                            {
                                bxh = model.BXH,
                                lc = i,
                                fcbh = fybh,
                                fcyz = 0.00M,
                                sqq = periodStart,
                                sqz = periodEnd,
                                jmsfcyz = zzsje,
                                jsbl = jsbl,
                                sl = sl,
                                jmxzdm = jmxzdm3,
                                jmxzmc = jmxzmc3,
                                jmse = kf_ssjmje
                            };
                            modelList.Add(model_cj);
                        }
                    }
                }
                // The header is updated again after the first detail list is built, before the
                // second list and the main record are built.
                BLLInstance.CreateTS_BB_BSY().Update(model);

                //生成从租计征子表
                List<Model.TS_FCS_21003001_cz> modelList_cz = new List<Model.TS_FCS_21003001_cz>();
                // The rent-based lines restart numbering at 1. Unlike the first loop, i goes up
                // right before each row is built, so lc values are gap-free across the loop, for
                // example 1, 2, 3, then 4.
                i = 0;
                XmlNodeList dqCzJZgrid = ((XmlElement)root).GetElementsByTagName("dqCzjzFcsyjskGridlb");
                foreach (XmlNode node in dqCzJZgrid)
                {
                    XmlNodeList slList = ((XmlElement)node).GetElementsByTagName("sl1");
                    XmlNodeList fybhList = ((XmlElement)node).GetElementsByTagName("fyxxuuid");
                    XmlNodeList ssjmxz1List = ((XmlElement)node).GetElementsByTagName("ssjmxzdm1");
                    XmlNodeList ssjmxz2List = ((XmlElement)node).GetElementsByTagName("ssjmxzdm2");
                    XmlNodeList ssjmxz3List = ((XmlElement)node).GetElementsByTagName("ssjmxzdm3");
                    XmlNodeList ssjmxzmc1List = ((XmlElement)node).GetElementsByTagName("jmsxmmc1");
                    XmlNodeList ssjmxzmc2List = ((XmlElement)node).GetElementsByTagName("jmsxmmc2");
                    XmlNodeList ssjmxzmc3List = ((XmlElement)node).GetElementsByTagName("jmsxmmc3");
                    XmlNodeList jmje1List = ((XmlElement)node).GetElementsByTagName("jmmj1");
                    XmlNodeList jmje2List = ((XmlElement)node).GetElementsByTagName("jmmj2");
                    XmlNodeList jmje3List = ((XmlElement)node).GetElementsByTagName("jmmj3");
                    XmlNodeList yjmsjeList1 = ((XmlElement)node).GetElementsByTagName("yjmsje1");
                    XmlNodeList yjmsjeList2 = ((XmlElement)node).GetElementsByTagName("yjmsje2");
                    XmlNodeList yjmsjeList3 = ((XmlElement)node).GetElementsByTagName("yjmsje3");
                    if (fybhList.Count == 1)
                    {
                        sl = TS_DataConvert.GetDecimalFromCellText(slList[0].InnerText);
                        cjuuid = fybhList[0].InnerText;
                        jmxzdm1 = ssjmxz1List[0].InnerText;
                        jmxzdm2 = ssjmxz2List[0].InnerText;
                        jmxzdm3 = ssjmxz3List[0].InnerText;
                        jmxzmc1 = ssjmxzmc1List[0].InnerText;
                        jmxzmc2 = ssjmxzmc2List[0].InnerText;
                        jmxzmc3 = ssjmxzmc3List[0].InnerText;
                        decimal cjje = 0.00M;
                        cjje = TS_DataConvert.GetDecimalFromCellText(jmje1List[0].InnerText);
                        decimal cjsfcyz = 0.00M;
                        cjsfcyz = TS_DataConvert.GetDecimalFromCellText(jmje2List[0].InnerText);
                        decimal zzsje = 0.00M;
                        zzsje = TS_DataConvert.GetDecimalFromCellText(jmje3List[0].InnerText);
                        decimal cj_ssjmje = 0.00M;
                        cj_ssjmje = TS_DataConvert.GetDecimalFromCellText(yjmsjeList1[0].InnerText);
                        decimal jc_ssjmje = 0.00M;
                        jc_ssjmje = TS_DataConvert.GetDecimalFromCellText(yjmsjeList2[0].InnerText);
                        decimal kf_ssjmje = 0.00M;
                        kf_ssjmje = TS_DataConvert.GetDecimalFromCellText(yjmsjeList3[0].InnerText);
                        // Here the property lookup runs for every qualifying node, even one with
                        // no codes. Such a node matches but adds no rows.
                        fybh = "";
                        XmlNodeList dqFyGrid = ((XmlElement)root).GetElementsByTagName("fyxxGridlb");
                        foreach (XmlNode node2 in dqFyGrid)
                        {
                            XmlNodeList cjuuidList = ((XmlElement)node2).GetElementsByTagName("fyxxuuid");
                            XmlNodeList fybhList1 = ((XmlElement)node2).GetElementsByTagName("fybh");
                            if (cjuuidList.Count == 1)
                            {
                                string guid = cjuuidList[0].InnerText;
                                if (cjuuid == guid)
                                {
                                    fybh = fybhList1[0].InnerText;
                                    break;
                                }
                            }
                        }
                        if (fybh == "")
                        {
                            continue;
                        }
                        Model.TS_FCS_21003001_cz model_cz = new Model.TS_FCS_21003001_cz();
                        // The same slot pairing as above applies, but the first amount goes into
                        // jmszjsr, and no rate base or period is set on these rows.
                        if (jmxzdm1 != "")
                        {
                            i++;
                            model_cz = new Model.TS_FCS_21003001_cz
                            {
                                bxh = model.BXH,
                                lc = i,
                                fcbh = fybh,
                                jmszjsr = cjje,
                                sl = sl,
                                jmxzdm = jmxzdm1,
                                jmxzmc = jmxzmc1,
                                jmse = cj_ssjmje
                            };
                            modelList_cz.Add(model_cz);
                        }
                        if (jmxzdm2 != "")
                        {
                            i++;
                            model_cz = new Model.TS_FCS_21003001_cz
                            {
                                bxh = model.BXH,
                                lc = i,
                                fcbh = fybh,
                                jmszjsr = cjsfcyz,
                                sl = sl,
                                jmxzdm = jmxzdm2,
                                jmxzmc = jmxzmc2,
                                jmse = jc_ssjmje
                            };
                            modelList_cz.Add(model_cz);
                        }
                        if (jmxzdm3 != "")
                        {
                            i++;
                            model_cz = new Model.TS_FCS_21003001_cz
                            {
                                bxh = model.BXH,
                                lc = i,
                                fcbh = fybh,
                                jmszjsr = zzsje,
                                sl = sl,
                                jmxzdm = jmxzdm3,
                                jmxzmc = jmxzmc3,
                                jmse = kf_ssjmje
                            };
                            modelList_cz.Add(model_cz);
                        }
                    }
                }
                //生成主表信息
                List<Model.TS_DSSBB_MAIN> mainList = new List<Model.TS_DSSBB_MAIN>();
                Model.TS_DSSBB_MAIN mainmodel = new Model.TS_DSSBB_MAIN();
                mainmodel = new Model.TS_DSSBB_MAIN
                {
                    bxh = model.BXH,
                    lc = 1,
                    bdh = 21003001,
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = periodStart,
                    sqz = periodEnd,
                    tbrq = System.DateTime.Now.ToString("yyyyMMdd"),
                    nsrlb = PublicInfo.Sys_Comp.NSRLB.ToString(),
                    zclx = PublicInfo.Sys_Comp.G3_djzclxDm,
                    hy = PublicInfo.Sys_Comp.HYDM,
                    sfzjlx = PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm.ToString(),
                    sfzjmc = "",
                    sfzjhm = "",
                    lxr = "",
                    lxfs = "",
                    nsrdz = "",
                    xmdz = "",
                    yzbm = "",
                    khyh = "",
                    yhzh = "",
                    zgbm = "",
                    sfqswp = "",
                    ksmj = 0.00M,
                    zyczmj = 0.00M,
                    ysmj = 0.00M,
                    ptysmj = 0.00M,
                    fptysmj = 0.00M,
                    qtysmj = 0.00M,
                    sbclsl = 0,
                    sbcbsl = 0,
                    sgsl = 0.00M,
                    sgjk = 0.00M,
                    qccjlx = 0.00M,
                    yslxzj = 0.00M,
                    bsqr = "",
                    sqr = "",
                    bsqrdz = "",
                    smr = "",
                    bsry = "",
                    cwfzr = "",
                    fddbr = "",
                    fddbrlxdh = "",
                    dlr = "",
                    dlrsfzh = "",
                    dlrdz = "",
                    jbr = "",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = "",
                    slrq = "",
                    sljg = "",
                    bz = ""
                };
                // Ends any cell edit in progress on the spreadsheet before the saves and the
                // reload that follow.
                fpSpread1.StopCellEditing();

                // The three saves run in order: first the value-based list, then the rent-based
                // list, then the main record. Each receives the same BXH and its complete list,
                // including an empty list when the XML gave no qualifying nodes.
                mainList.Add(mainmodel);
                //保存明细及主表数据
                BLLInstance.CreateTS_FCS_TS_FCS21003001_cj().DeleteAddTran(model.BXH, modelList);
                // After the saves, the sheet found at the start is reloaded from storage, so the
                // imported rows are shown from what was saved.
                BLLInstance.CreateTS_FCS_TS_FCS21003001_cz().DeleteAddTran(model.BXH, modelList_cz);
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, mainList);
                //加载基表显示
                LoadFCS21003001(SV);
            }
        }
        /// <summary>
        /// Locks the declaration on the spreadsheet for the period type set in CW_YJNBZ: 1 is
        /// month, 2 is season and 3 is year.
        /// </summary>
        public void UpdateSBState()
        {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.MonthString); break;
                case 2: FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.SeasonString); break;
                case 3: FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.YearString); break;
                // Any other value, including 0, falls back to the monthly period.
                default:
                    FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.MonthString);
                    break;
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // On sheet 21001002, every click anywhere on the sheet resets the type of cell row 7,
            // column 3 to a new multi-option cell type.
            if ((int)fpSpread1.ActiveSheet.Tag == 21001002)
            {
                fpSpread1.ActiveSheet.Cells[7, 3].CellType = InitMultiOptionCellType();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 21001003)
            {
                // Reacts only to column 2 clicks on rows 18 through RowCount - 6 inclusive; with
                // 30 rows that is rows 18 to 24.
                if(e.Column==2&&(e.Row>=18&&e.Row<=fpSpread1.ActiveSheet.RowCount-6)){
                    // The dialog is modal, so the code below runs after it closes. A null CodeName
                    // leaves every cell unchanged.
                    frmTS_BB_ComLst frm = new frmTS_BB_ComLst("fcs_jmxzdm");
                    frm.Owner=this;
                    frm.ShowDialog();

                    if(frm.CodeName!=null){
                        decimal js = 0.00M, rs = 0.00M, bl = 0.00M, zl = 0.00M;
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = frm.CodeName.Code.ToString();
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 2].Text = frm.CodeName.Name.ToString();
                        
                        //加载免税面积
                        IList<Model.TS_DM_JMGS> list = new BLL.TS_DM_JMGS().GetModelList("jmdm='"+frm.CodeName.Code.ToString().Replace("'", "''")+"'");
                        // When the code is not found in TS_DM_JMGS, only the code and name cells
                        // change; the area in column e.Column + 7 and the amount in column
                        // e.Column + 8 keep their old values.
                        if(list.Count>0){
                            // When jmmjbs is "1", the area is derived and locked: cell (15,2)
                            // minus cell (15,7), for example 1500 - 300 = 1200. Otherwise the
                            // user's own value in that column is used and the cell is unlocked for
                            // editing.
                            if(list[0].jmmjbs.ToString()=="1"){
                                 js = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[15, 2].Text);
                                 rs = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[15, 7].Text);
                                 bl= js -rs;
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 7].Value = bl;
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 7].Locked=true;
                            }
                            else{
                                bl= TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 7].Text);
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 7].Locked=false;
                            }
                        // When bz is "1", the amount is the area times 0.7, times 0.012, divided
                        // by 12. For example, 1200 gives 840, then 10.08, then 0.84. Any other bz
                        // writes 0.
                        if(list[0].bz.ToString()=="1"){
                            zl=bl *0.7M *0.012M *1 /12;
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 8].Value = zl;
                        }
                        else{
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 8].Value =0;
                        }
                        }
                    }
                }
            }
            // On sheet 21001004 only the single cell at row 13, column 2 opens the dialog. It
            // fills the code and name cells and does no lookup or calculation.
            if ((int)fpSpread1.ActiveSheet.Tag == 21001004)
            {
                if (e.Column == 2 && e.Row == 13)
                {
                     frmTS_BB_ComLst frm = new frmTS_BB_ComLst("fcs_jmxzdm");
                    frm.Owner=this;
                    frm.ShowDialog();
                    

                    if(frm.CodeName!=null){
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = frm.CodeName.Code.ToString();
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 2].Text = frm.CodeName.Name.ToString();
                    }
                }
            }
        }

        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// On sheet 21001003, keeps cells (12,6) and (13,6) exclusive when either is about to be
        /// edited. The edited cell keeps its integer value and the other is set to -1. Any
        /// exception, for example from a null Value or text that int.Parse rejects, is swallowed
        /// before either cell changes, and editing proceeds.
        /// </summary>
        private void fpSpread1_EditModeStarting(object sender, EditModeStartingEventArgs e)
        {
            try
            {
                if ((int)fpSpread1.ActiveSheet.Tag == 21001003)
                {
                    // Lets pending window messages run before the active cell position is read.
                    Application.DoEvents();
                    int x = 0;
                    int y = 0;
                    int k = -1;
                    x = fpSpread1.ActiveSheet.ActiveRowIndex;
                    y = fpSpread1.ActiveSheet.ActiveColumnIndex;
                    // Because && binds tighter than ||, this matches exactly (row 12, column 6) or
                    // (row 13, column 6).
                    if (x == 12 && y == 6 || x == 13 && y == 6)
                    {
                        string cellText = fpSpread1.ActiveSheet.Cells[x, y].Value.ToString();
                         if (cellText != null)
                         {
                            k = int.Parse(fpSpread1.ActiveSheet.Cells[x, y].Value.ToString());
                         }
                        // Both cells are set to -1 first, then the active one gets its own value
                        // back. For example, with (12,6) = 1 and editing (13,6) = 0, the result is
                        // (12,6) = -1 and (13,6) = 0.
                        fpSpread1.ActiveSheet.Cells[12, 6].Value = -1;
                        fpSpread1.ActiveSheet.Cells[13, 6].Value = -1;
                        fpSpread1.ActiveSheet.Cells[x, y].Value = k;
                    }
                }
            }
            catch { }
        }

        private void fpSpread1_DragEnter(object sender, DragEventArgs e)
        {

        }

    }
}
