/*
 * Fills the form's spreadsheet with a saved return for one of three report numbers: 10121023,
 * 10121024 or 10121025. Each loader writes the taxpayer id and name into header cells of the
 * active sheet, then reads the saved data and writes it row by row. For 10121023 and 10121024 it
 * first fetches the filing record by registration key, report number and strSQ. It then sets the
 * formula-check toggle from that record and reads the detail rows by its BXH. Each record after
 * the first calls a line-adding helper first, so the sheet grows to fit the list. The 10121025
 * loader takes its rows from list_hbs_10121025, which Data_Download must fill first, and turns
 * codes into names through the XML code list under the startup folder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Interface;
using System.IO;
using System.Collections;
using System.Xml;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_CJB : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Records are spread over five sections by LB, "0" to "4", and any other LB value is
        /// skipped. Return_10121023 is called again on every pass, so each record reads the row
        /// positions as they stand after earlier insertions. The first record of a section goes to
        /// row cont[i,1]. A later one calls Add_line_10121023 with cont[i,0] and cont[i,1] and is
        /// then written at cont[i,1]+1. For example, two LB "2" records give: the first at
        /// cont[2,1], then Add_line_10121023, then the second at cont[2,1]+1.
        /// </summary>
        private void LoadTS_HBS_10121023(SheetView sv)
        {
            // The path is relative to Application.StartupPath, and XmlDocument.Load throws if the
            // file is missing or is not well-formed XML.
            string path2 = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst.xml");
            System.Xml.XmlDocument loaddoc = new System.Xml.XmlDocument();
            loaddoc.Load(path2);
            // Header cells are written through fpSpread1.ActiveSheet, while the detail rows below
            // are written through sv.
            fpSpread1.ActiveSheet.Cells[1, 8].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // ChildNodes[1] is the document's second top-level node, which is the root element
            // when an XML declaration comes first. Each child must carry Type, Code1 and Name
            // attributes, or reading .Value on the null attribute throws.
            foreach (XmlNode unit in loaddoc.ChildNodes[1].ChildNodes)
            {
                // The loop never breaks, so if several entries match the office code, the last
                // one's name ends up in the cell.
                if (unit.Attributes["Type"].Value.Trim() == "DM_GY_ZGSWJG_FJ_BM" && unit.Attributes["Code1"].Value.Trim() == PublicInfo.Sys_Comp.G3_zgswskfjDm.ToString())
                    fpSpread1.ActiveSheet.Cells[3, 9].Text = unit.Attributes["Name"].Value.Trim();
            }

            // GetModel returns null when nothing is saved for this report and period. In that case
            // only the header cells and the status display are filled.
            TS_BB_BSY tsbsy = TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121023, strSQ);
            if (tsbsy != null)
            {
                // SFGSJY equal to 1 turns the formula check on, and any other value turns it off.
                // The handler is called directly because CheckedChanged fires only when the value
                // actually changes, so the sheet could otherwise keep a stale formula state.
                if (tsbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The filter is built by string concatenation, so the detail rows are those whose
                // BXH matches this record.
                IList<TS_DSSBB_MAIN> listZBB = TaxService.BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + tsbsy.BXH);
                if (listZBB.Count > 0)
                {
                    // Only the first main-table row is used. The agent name and id are shown as
                    // Text, while jbr and jbrlxdh ride along in the cells' Tag without being
                    // displayed.
                    sv.Cells[3, 2].Text = listZBB[0].dlr;
                    sv.Cells[3, 6].Text = listZBB[0].dlrsfzh;
                    sv.Cells[3, 2].Tag = listZBB[0].jbr;
                    sv.Cells[3, 6].Tag = listZBB[0].jbrlxdh;
                }
                IList<TS_HBS_10121023> listhbs = TaxService.BLLFactory.BLLInstance.CreateTS_HBS_10121023().GetModelList("BXH=" + tsbsy.BXH);
                if (listhbs.Count > 0)
                {
                    // One counter per LB section counts the records placed so far. A counter is
                    // only tested for being above zero, which decides between filling the
                    // section's first row and adding a new one.
                    int cont1 = 0;
                    int cont2 = 0;
                    int cont3 = 0;
                    int cont4 = 0;
                    int cont5 = 0;
                    for (int loop = 0; loop <= listhbs.Count - 1; loop++)
                    {
                        // The result is cast to int[,]. Rows 0 to 4 match the LB sections, and
                        // each row holds the two numbers passed to Add_line_10121023.
                        int[,] cont = (int[,])Return_10121023();
                        if (listhbs[loop].LB == "0")
                        {
                            // From the second section-0 record on, a line is added before writing,
                            // so no earlier record is overwritten.
                            if (cont1 > 0)
                            {
                                Add_line_10121023(cont[0, 0], cont[0, 1], "0");
                                sv.Cells[cont[0, 1] + 1, 2].Text = listhbs[loop].GTFW_XH;
                                // The tax item code is kept in Tag, while the visible Text of the
                                // same cell comes from GTFW_YL1, set two lines later.
                                sv.Cells[cont[0, 1] + 1, 3].Tag = listhbs[loop].GTFW_ZSPM;
                                sv.Cells[cont[0, 1] + 1, 5].Text = listhbs[loop].GTFW_ZSZM;
                                sv.Cells[cont[0, 1] + 1, 3].Text = listhbs[loop].GTFW_YL1;
                                sv.Cells[cont[0, 1] + 1, 7].Text = listhbs[loop].GTFW_GTFWMS;
                            }
                            else
                            {
                                // The first section-0 record fills the row already present at
                                // cont[0,1], without adding a line.
                                sv.Cells[cont[0, 1], 2].Text = listhbs[loop].GTFW_XH;
                                sv.Cells[cont[0, 1], 3].Tag = listhbs[loop].GTFW_ZSPM;
                                sv.Cells[cont[0, 1], 5].Text = listhbs[loop].GTFW_ZSZM;
                                sv.Cells[cont[0, 1], 3].Text = listhbs[loop].GTFW_YL1;
                                sv.Cells[cont[0, 1], 7].Text = listhbs[loop].GTFW_GTFWMS;
                            }
                            cont1++;
                        }
                        else if (listhbs[loop].LB == "1")
                        {
                            if (cont2 > 0)
                            {
                                // Section 1 keeps the item and detail codes in the Tags of columns
                                // 5 and 6, and shows YL1 and YL2 as their Text.
                                Add_line_10121023(cont[1, 0], cont[1, 1], "0");
                                sv.Cells[cont[1, 1] + 1, 2].Text = listhbs[loop].HGZH_SSBM;
                                sv.Cells[cont[1, 1] + 1, 3].Text = listhbs[loop].HGZH_SSMC;
                                sv.Cells[cont[1, 1] + 1, 5].Tag = listhbs[loop].HGZH_ZSPM;
                                sv.Cells[cont[1, 1] + 1, 6].Tag = listhbs[loop].HGZH_ZSZM;
                                sv.Cells[cont[1, 1] + 1, 5].Text = listhbs[loop].HGZH_YL1;
                                sv.Cells[cont[1, 1] + 1, 6].Text = listhbs[loop].HGZH_YL2;
                                sv.Cells[cont[1, 1] + 1, 7].Text = listhbs[loop].HGZH_ZHLYGT;
                                sv.Cells[cont[1, 1] + 1, 8].Text = listhbs[loop].HGZH_ZHLYCW;
                                sv.Cells[cont[1, 1] + 1, 9].Text = listhbs[loop].HGZH_ZHLYFS;
                                // HGZH_ZHLYNL goes through ToString because the cell takes text.
                                sv.Cells[cont[1, 1] + 1, 10].Text = listhbs[loop].HGZH_ZHLYNL.ToString();
                            }
                            else
                            {
                                sv.Cells[cont[1, 1], 2].Text = listhbs[loop].HGZH_SSBM;
                                sv.Cells[cont[1, 1], 3].Text = listhbs[loop].HGZH_SSMC;
                                sv.Cells[cont[1, 1], 5].Tag = listhbs[loop].HGZH_ZSPM;
                                sv.Cells[cont[1, 1], 6].Tag = listhbs[loop].HGZH_ZSZM;
                                sv.Cells[cont[1, 1], 5].Text = listhbs[loop].HGZH_YL1;
                                sv.Cells[cont[1, 1], 6].Text = listhbs[loop].HGZH_YL2;
                                sv.Cells[cont[1, 1], 7].Text = listhbs[loop].HGZH_ZHLYGT;
                                sv.Cells[cont[1, 1], 8].Text = listhbs[loop].HGZH_ZHLYCW;
                                sv.Cells[cont[1, 1], 9].Text = listhbs[loop].HGZH_ZHLYFS;
                                sv.Cells[cont[1, 1], 10].Text = listhbs[loop].HGZH_ZHLYNL.ToString();
                            }
                            cont2++;
                        }
                        else if (listhbs[loop].LB == "2")
                        {
                            if (cont3 > 0)
                            {
                                // Section 2 follows the same pattern but leaves column 9
                                // unwritten.
                                Add_line_10121023(cont[2, 0], cont[2, 1], "0");
                                sv.Cells[cont[2, 1] + 1, 2].Text = listhbs[loop].HGCZ_SSBM;
                                sv.Cells[cont[2, 1] + 1, 3].Text = listhbs[loop].HGCZ_SSMC;
                                sv.Cells[cont[2, 1] + 1, 5].Tag = listhbs[loop].HGCZ_ZSPM;
                                sv.Cells[cont[2, 1] + 1, 6].Tag = listhbs[loop].HGCZ_ZSZM;
                                sv.Cells[cont[2, 1] + 1, 5].Text = listhbs[loop].HGCZ_YL1;
                                sv.Cells[cont[2, 1] + 1, 6].Text = listhbs[loop].HGCZ_YL2;
                                sv.Cells[cont[2, 1] + 1, 7].Text = listhbs[loop].HGCZ_CZGTFWLY;
                                sv.Cells[cont[2, 1] + 1, 8].Text = listhbs[loop].HGCZ_CZFS;
                                sv.Cells[cont[2, 1] + 1, 10].Text = listhbs[loop].HGCZ_CZNL.ToString();
                            }
                            else
                            {
                                sv.Cells[cont[2, 1], 2].Text = listhbs[loop].HGCZ_SSBM;
                                sv.Cells[cont[2, 1], 3].Text = listhbs[loop].HGCZ_SSMC;
                                sv.Cells[cont[2, 1], 5].Tag = listhbs[loop].HGCZ_ZSPM;
                                sv.Cells[cont[2, 1], 6].Tag = listhbs[loop].HGCZ_ZSZM;
                                sv.Cells[cont[2, 1], 5].Text = listhbs[loop].HGCZ_YL1;
                                sv.Cells[cont[2, 1], 6].Text = listhbs[loop].HGCZ_YL2;
                                sv.Cells[cont[2, 1], 7].Text = listhbs[loop].HGCZ_CZGTFWLY;
                                sv.Cells[cont[2, 1], 8].Text = listhbs[loop].HGCZ_CZFS;
                                sv.Cells[cont[2, 1], 10].Text = listhbs[loop].HGCZ_CZNL.ToString();
                            }
                            cont3++;
                        }
                        else if (listhbs[loop].LB == "3")
                        {
                            if (cont4 > 0)
                            {
                                // In section 3 the codes sit in columns 7 and 8, because column 5
                                // holds HGZC_JBQK.
                                Add_line_10121023(cont[3, 0], cont[3, 1], "0");
                                sv.Cells[cont[3, 1] + 1, 2].Text = listhbs[loop].HGZC_SSBM;
                                sv.Cells[cont[3, 1] + 1, 3].Text = listhbs[loop].HGZC_SSMC;
                                sv.Cells[cont[3, 1] + 1, 5].Text = listhbs[loop].HGZC_JBQK;
                                sv.Cells[cont[3, 1] + 1, 7].Tag = listhbs[loop].HGZC_ZSPM;
                                sv.Cells[cont[3, 1] + 1, 8].Tag = listhbs[loop].HGZC_ZSZM;
                                sv.Cells[cont[3, 1] + 1, 7].Text = listhbs[loop].HGZC_YL1;
                                sv.Cells[cont[3, 1] + 1, 8].Text = listhbs[loop].HGZC_YL2;
                                sv.Cells[cont[3, 1] + 1, 9].Text = listhbs[loop].HGZC_ZCNL.ToString();
                            }
                            else
                            {
                                sv.Cells[cont[3, 1], 2].Text = listhbs[loop].HGZC_SSBM;
                                sv.Cells[cont[3, 1], 3].Text = listhbs[loop].HGZC_SSMC;
                                sv.Cells[cont[3, 1], 5].Text = listhbs[loop].HGZC_JBQK;
                                sv.Cells[cont[3, 1], 7].Tag = listhbs[loop].HGZC_ZSPM;
                                sv.Cells[cont[3, 1], 8].Tag = listhbs[loop].HGZC_ZSZM;
                                sv.Cells[cont[3, 1], 7].Text = listhbs[loop].HGZC_YL1;
                                sv.Cells[cont[3, 1], 8].Text = listhbs[loop].HGZC_YL2;
                                sv.Cells[cont[3, 1], 9].Text = listhbs[loop].HGZC_ZCNL.ToString();
                            }
                            cont4++;
                        }
                        else if (listhbs[loop].LB == "4")
                        {
                            if (cont5 > 0)
                            {
                                // Section 4 writes all of its values as plain Text except the
                                // codes in the Tags of columns 6 and 7.
                                Add_line_10121023(cont[4, 0], cont[4, 1], "0");
                                sv.Cells[cont[4, 1] + 1, 2].Text = listhbs[loop].JSWT_XH;
                                sv.Cells[cont[4, 1] + 1, 3].Text = listhbs[loop].JSWT_LX;
                                sv.Cells[cont[4, 1] + 1, 4].Text = listhbs[loop].JSWT_WTDWMC;
                                sv.Cells[cont[4, 1] + 1, 5].Text = listhbs[loop].JSWT_NSRSBH;
                                sv.Cells[cont[4, 1] + 1, 6].Tag = listhbs[loop].JSWT_ZSPM;
                                sv.Cells[cont[4, 1] + 1, 7].Tag = listhbs[loop].JSWT_ZSZM;
                                sv.Cells[cont[4, 1] + 1, 6].Text = listhbs[loop].JSWT_YL1;
                                sv.Cells[cont[4, 1] + 1, 7].Text = listhbs[loop].JSWT_YL2;
                                sv.Cells[cont[4, 1] + 1, 8].Text = listhbs[loop].JSWT_CZFS;
                                sv.Cells[cont[4, 1] + 1, 9].Text = listhbs[loop].JSWT_ZZHFXSM;
                                sv.Cells[cont[4, 1] + 1, 10].Text = listhbs[loop].JSWT_LXDH;
                            }
                            else
                            {
                                sv.Cells[cont[4, 1], 2].Text = listhbs[loop].JSWT_XH;
                                sv.Cells[cont[4, 1], 3].Text = listhbs[loop].JSWT_LX;
                                sv.Cells[cont[4, 1], 4].Text = listhbs[loop].JSWT_WTDWMC;
                                sv.Cells[cont[4, 1], 5].Text = listhbs[loop].JSWT_NSRSBH;
                                sv.Cells[cont[4, 1], 6].Tag = listhbs[loop].JSWT_ZSPM;
                                sv.Cells[cont[4, 1], 7].Tag = listhbs[loop].JSWT_ZSZM;
                                sv.Cells[cont[4, 1], 6].Text = listhbs[loop].JSWT_YL1;
                                sv.Cells[cont[4, 1], 7].Text = listhbs[loop].JSWT_YL2;
                                sv.Cells[cont[4, 1], 8].Text = listhbs[loop].JSWT_CZFS;
                                sv.Cells[cont[4, 1], 9].Text = listhbs[loop].JSWT_ZZHFXSM;
                                sv.Cells[cont[4, 1], 10].Text = listhbs[loop].JSWT_LXDH;
                            }
                            cont5++;
                        }
                    }
                }
            }
            // This runs whether or not a saved record was found, so the status display always
            // reflects strSQ.
            FpSOperater.DisplayBBZT(fpSpread1, this.strSQ);
        }
        /// <summary>
        /// All records go into one table that starts at sheet row 4. For every record after the
        /// first, Add_line_TY is called before writing, so three records end up in rows 4, 5 and 6
        /// after two Add_line_TY calls.
        /// </summary>
        private void LoadTS_HBS_10121024(SheetView sv)
        {
            fpSpread1.ActiveSheet.Cells[1, 8].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // Like the 10121023 loader, a null result leaves only the header cells filled.
            TS_BB_BSY tsbsy = TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121024, strSQ);
            if (tsbsy != null)
            {
                // The handler is called directly because CheckedChanged fires only on a real
                // change of value.
                if (tsbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_HBS_10121024> listhbs = TaxService.BLLFactory.BLLInstance.CreateTS_HBS_10121024().GetModelList("BXH=" + tsbsy.BXH);
                if (listhbs.Count > 0)
                {
                    for (int loop = 0; loop <= listhbs.Count - 1; loop++)
                    {
                        if (loop > 0)
                        {
                            Add_line_TY();
                        }

                        // Row index loop+4 assumes that Add_line_TY has made the next row
                        // available before it is written.
                        sv.Cells[loop + 4, 0].Text = listhbs[loop].BH;
                        sv.Cells[loop + 4, 1].Text = listhbs[loop].ZSYSYBH;
                        sv.Cells[loop + 4, 2].Text = listhbs[loop].YL1;
                        // Column 2 shows YL1 but keeps ZSLB in its Tag, and column 5 does the same
                        // with YL2 and GNQLX.
                        sv.Cells[loop + 4, 2].Tag = listhbs[loop].ZSLB;
                        sv.Cells[loop + 4, 3].Text = listhbs[loop].ZSYMC;
                        sv.Cells[loop + 4, 4].Text = listhbs[loop].ZSYWZ;
                        sv.Cells[loop + 4, 5].Tag = listhbs[loop].GNQLX;
                        sv.Cells[loop + 4, 5].Text = listhbs[loop].YL2;
                        sv.Cells[loop + 4, 6].Text = listhbs[loop].SFZYCS;
                        sv.Cells[loop + 4, 7].Text = listhbs[loop].ZXBZ;
                        sv.Cells[loop + 4, 8].Text = listhbs[loop].BZXZ_ZY;
                        sv.Cells[loop + 4, 9].Text = listhbs[loop].BZXZ_YJ;
                    }
                }
            }
            FpSOperater.DisplayBBZT(fpSpread1, this.strSQ);
        }
        /// <summary>
        /// Unlike the two loaders above, this one does not look up a filing record, set the formula
        /// toggle or call DisplayBBZT. Its rows come from list_hbs_10121025, which Data_Download
        /// fills.
        /// </summary>
        private void LoadTS_HBS_10121025(SheetView sv)
        {
            fpSpread1.ActiveSheet.Cells[1, 8].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // The code list is loaded once here and scanned again for every data row in the loop
            // below.
            string path2 = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst.xml");
            System.Xml.XmlDocument loaddoc = new System.Xml.XmlDocument();
            loaddoc.Load(path2);
            // Data_Download has to fill list_hbs_10121025 before the check below. If the list is
            // still null, only the header cells are filled.
            Data_Download();

            if (list_hbs_10121025 != null)
            {
                for (int loop = 0; loop <= list_hbs_10121025.Count - 1; loop++)
                {
                    if (loop > 0)
                    {
                        Add_line_TY();
                    }

                    // The sequence number in column 0 comes from the loop index, so rows are
                    // numbered 1, 2, 3 in list order, not from a stored value.
                    sv.Cells[loop + 4, 0].Text = (loop + 1).ToString();
                    sv.Cells[loop + 4, 1].Text = list_hbs_10121025[loop].CPMC;
                    sv.Cells[loop + 4, 2].Text = list_hbs_10121025[loop].YLMC;
                    sv.Cells[loop + 4, 3].Text = list_hbs_10121025[loop].GYMC;
                    sv.Cells[loop + 4, 4].Text = list_hbs_10121025[loop].GMDJ;
                    // Columns 5 and 9 are set through Value rather than Text, so the cell type
                    // decides how those codes appear.
                    sv.Cells[loop + 4, 5].Value = list_hbs_10121025[loop].zywrwlbDm;
                    // ZSPM and ZSZM go into Tag here, and their display names are filled in by the
                    // XML scan further down.
                    sv.Cells[loop + 4, 6].Tag = list_hbs_10121025[loop].ZSPM;
                    sv.Cells[loop + 4, 7].Tag = list_hbs_10121025[loop].ZSZM;
                    sv.Cells[loop + 4, 8].Text = list_hbs_10121025[loop].JSJS;
                    sv.Cells[loop + 4, 9].Value = list_hbs_10121025[loop].WRWDW;
                    sv.Cells[loop + 4, 10].Text = list_hbs_10121025[loop].CWXS.ToString();
                    sv.Cells[loop + 4, 11].Text = list_hbs_10121025[loop].MDJSMC;
                    sv.Cells[loop + 4, 12].Text = list_hbs_10121025[loop].PWXS.ToString();
                    // Column 0 keeps PWXSUUID in its Tag, behind the generated sequence number.
                    sv.Cells[loop + 4, 0].Tag = list_hbs_10121025[loop].PWXSUUID.ToString();
                    // Column 13 gets the same fixed label on every data row.
                    sv.Cells[loop + 4, 13].Text = "修改";
                    //加载数据
                    foreach (XmlNode unit in loaddoc.ChildNodes[1].ChildNodes)
                    {
                        // Entries are matched by Type "hbs_zspm" or "hbs_zszm" and by the Code
                        // attribute against the row's code as a string. A code with no match
                        // leaves the cell's Text empty, and with several matches the last one
                        // wins.
                        if (unit.Attributes["Type"].Value.Trim() == "hbs_zspm" && unit.Attributes["Code"].Value.Trim() == list_hbs_10121025[loop].ZSPM.ToString())
                            fpSpread1.ActiveSheet.Cells[loop + 4, 6].Text = unit.Attributes["Name"].Value.Trim();
                        if (unit.Attributes["Type"].Value.Trim() == "hbs_zszm" && unit.Attributes["Code"].Value.Trim() == list_hbs_10121025[loop].ZSZM.ToString())
                            fpSpread1.ActiveSheet.Cells[loop + 4, 7].Text = unit.Attributes["Name"].Value.Trim();
                    }
                }
            }
        }

    }
}
