/*
 * Loads saved or default data into the spreadsheet sheets of the declaration window, one loader
 * per sheet: the Hdkcsbbfj3, Hdkcsbbfj4 and Hdkcsbbfj5 sheets (form codes 127, 128, 129), relief
 * codes read from a local XML file, and the surcharge sheet (form code 119). Each sheet loader
 * looks up the filing record for the current taxpayer, form code and period from GetSq, then
 * writes header cells. When a record exists, it sets tsbFormula from the record's SFGSJY flag and
 * fills detail rows selected by the record's BXH, adding sheet lines as needed. When no record
 * exists, it switches formula checking on or writes default values. The loaders share fpSpread1,
 * tsbFormula and the company data in PublicInfo.Sys_Comp.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.Linq;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using System.Xml;
using Pelbevio.eTax.Common.Public;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 纳税申报对话窗口
    /// </summary>
    public partial class frmOD_ZZS_YB : Form, Pelbevio.eTax.Common.Interface.IFormState, IOD_SB_DeclareState, Pelbevio.eTax.Common.Interface.IFinalGetData
    {
        /// <summary>
        /// Loads the saved rows of the Hdkcsbbfj3 sheet from the record stored under form code 127,
        /// starting at sheet row 4 and using columns 0 to 5; with no saved record, only formula
        /// checking is switched on and the template rows stay as they are.
        /// </summary>
        private void Load_SB_Hdkcsbbfj3(FarPoint.Win.Spread.SheetView sv)
        {
            // The period string is combined with the taxpayer id and form code 127 to find the
            // filing record, which is null when nothing has been saved for that period.
            string SPM_szSQ = GetSq();

            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 127, SPM_szSQ);

            sv.Cells[2, 0].Text = "纳税人名称（公章）：" + PublicInfo.Sys_Comp.NSRMC;
            sv.Cells[2, 2].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            sv.Cells[2, 4].Text = GetSpanString();
            // The tool-bar check is set from the saved SFGSJY flag and its handler is called
            // directly with nulls, so formula checking matches the saved state before any cell is
            // filled.
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are selected by the record's BXH key; the list order decides which
                // record lands in which sheet row and which one is treated as the last.
                IList<OD_ZZ_Hdkcsbbfj3> bsys = BLLInstance.CreateOD_ZZ_Hdkcsbbfj3().GetModelList("BXH = " + bsy.BXH);

                for (int i = 0; i < bsys.Count; i++)
                {
                    // One line is added for every record except the last two, i.e. Count-2 lines,
                    // so the sheet is expected to hold two of these rows already. Example: 5
                    // records add lines at i=0,1,2 and fill rows 4 to 8.
                    if (i < bsys.Count - 2)
                    {
                        tsbAddLine_Hdkcsbbfj3();
                    }

                    // Every record but the last is written across all six columns; the last record
                    // supplies only column 5, so the rest of its row keeps what the sheet already
                    // shows.
                    if (i != bsys.Count - 1)
                    {
                        sv.Cells[i + 4, 0].Text = bsys[i].XH.ToString();
                        sv.Cells[i + 4, 1].Text = bsys[i].CPMC.ToString();
                        sv.Cells[i + 4, 2].Text = bsys[i].KCL.ToString();
                        sv.Cells[i + 4, 3].Text = bsys[i].DQZYYWCB.ToString();
                        sv.Cells[i + 4, 4].Text = bsys[i].NCPHYL.ToString();
                        sv.Cells[i + 4, 5].Text = bsys[i].DQYXDLNCPJXSE.ToString();
                    }
                    else
                    {
                        sv.Cells[i + 4, 5].Text = bsys[i].DQYXDLNCPJXSE.ToString();
                    }

                    // Called on each pass so any active cell edit is closed before the next line
                    // is added or written.
                    this.fpSpread1.StopCellEditing();
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Same loading steps as the form 127 loader, here for form code 128: header identity cells
        /// at columns 4 and 9, rows starting at sheet row 5, thirteen columns (0 to 12).
        /// </summary>
        private void Load_SB_Hdkcsbbfj4(FarPoint.Win.Spread.SheetView sv)
        {
            string SPM_szSQ = GetSq();

            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 128, SPM_szSQ);

            sv.Cells[2, 0].Text = "纳税人名称（公章）：" + PublicInfo.Sys_Comp.NSRMC;
            sv.Cells[2, 4].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            sv.Cells[2, 9].Text = GetSpanString();
            if (bsy != null)
            {

                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_Hdkcsbbfj4> bsys = BLLInstance.CreateOD_ZZ_Hdkcsbbfj4().GetModelList("BXH = " + bsy.BXH);

                for (int i = 0; i < bsys.Count; i++)
                {
                    // As in the 127 loader, Count-2 lines are added; with 3 records one line is
                    // added and the records land in rows 5, 6 and 7.
                    if (i < bsys.Count - 2)
                    {
                        tsbAddLine_Hdkcsbbfj4();
                    }

                    // The last record supplies only DQYXDKNCPJXSE in column 12.
                    if (i != bsys.Count - 1)
                    {
                        sv.Cells[i + 5, 0].Text = bsys[i].XH.ToString();
                        sv.Cells[i + 5, 1].Text = bsys[i].CPMC.ToString();
                        sv.Cells[i + 5, 2].Text = bsys[i].DQXSNCPSL.ToString();
                        sv.Cells[i + 5, 3].Text = bsys[i].SHSL.ToString();
                        sv.Cells[i + 5, 4].Text = bsys[i].NCPGJSL.ToString();
                        sv.Cells[i + 5, 5].Text = bsys[i].SHL.ToString();
                        sv.Cells[i + 5, 6].Text = bsys[i].QCKCNCPSL.ToString();
                        sv.Cells[i + 5, 7].Text = bsys[i].QCPJMJ.ToString();
                        sv.Cells[i + 5, 8].Text = bsys[i].DQGJNCPSL.ToString();
                        sv.Cells[i + 5, 9].Text = bsys[i].DQMJ.ToString();
                        sv.Cells[i + 5, 10].Text = bsys[i].NCPPJGMDJ.ToString();
                        sv.Cells[i + 5, 11].Text = bsys[i].KCL.ToString();
                        sv.Cells[i + 5, 12].Text = bsys[i].DQYXDKNCPJXSE.ToString();
                    }
                    else
                    {
                        sv.Cells[i + 5, 12].Text = bsys[i].DQYXDKNCPJXSE.ToString();
                    }

                    this.fpSpread1.StopCellEditing();
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Form code 129 version of the same steps: header cells at columns 4 and 7, rows from
        /// sheet row 5, eleven columns (0 to 10).
        /// </summary>
        private void Load_SB_Hdkcsbbfj5(FarPoint.Win.Spread.SheetView sv)
        {
            string SPM_szSQ = GetSq();

            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 129, SPM_szSQ);

            sv.Cells[2, 0].Text = "纳税人名称（公章）：" + PublicInfo.Sys_Comp.NSRMC;
            sv.Cells[2, 4].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            sv.Cells[2, 7].Text = GetSpanString();
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_Hdkcsbbfj5> bsys = BLLInstance.CreateOD_ZZ_Hdkcsbbfj5().GetModelList("BXH = " + bsy.BXH);

                for (int i = 0; i < bsys.Count; i++)
                {
                    // Count-2 lines are added; a single record adds none and, being the last,
                    // writes only column 10 of row 5.
                    if (i < bsys.Count - 2)
                    {
                        tsbAddLine_Hdkcsbbfj5();
                    }

                    // The last record supplies only column 10.
                    if (i != bsys.Count - 1)
                    {
                        sv.Cells[i + 5, 0].Text = bsys[i].XH.ToString();
                        sv.Cells[i + 5, 1].Text = bsys[i].CPMC.ToString();
                        sv.Cells[i + 5, 2].Text = bsys[i].HYNCPMC.ToString();
                        sv.Cells[i + 5, 3].Text = bsys[i].DQHYNCPSL.ToString();
                        sv.Cells[i + 5, 4].Text = bsys[i].QCKCNCPSL.ToString();
                        sv.Cells[i + 5, 5].Text = bsys[i].QCPJMJ.ToString();
                        sv.Cells[i + 5, 6].Text = bsys[i].DQGJNCPSL.ToString();
                        sv.Cells[i + 5, 7].Text = bsys[i].DQMJ.ToString();
                        sv.Cells[i + 5, 8].Text = bsys[i].NCPPJGMDJ.ToString();
                        sv.Cells[i + 5, 9].Text = bsys[i].KCL.ToString();
                        sv.Cells[i + 5, 10].Text = bsys[i].DQYXDKNCPJXSE.ToString();
                    }
                    else
                    {
                        sv.Cells[i + 5, 10].Text = bsys[i].DQYXDKNCPJXSE.ToString();
                    }

                    this.fpSpread1.StopCellEditing();
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 打开申请数据xml
        /// 加载减免代码
        /// </summary>
        private void LoadJmDmFromSQ()
        {
            try
            {
                List<string> jmdmlist = new List<string>();
                XmlDocument doc = new XmlDocument();
                // With XmlResolver set to null, Load does not fetch external resources referenced
                // by the file.
                doc.XmlResolver = null;
                // The file sits under the startup folder with the name held in
                // Report_CRC_Control_Name.ybnsrsqsj; when it is absent, the code list stays empty
                // and nothing is written to the sheet.
                string filepath = Application.StartupPath + @"\OnlineDeclare\SQSJ\" + Report_CRC_Control_Name.ybnsrsqsj;
                if (File.Exists(filepath))
                {
                    // Parse and walk failures are logged here, and the method goes on with
                    // whatever codes were gathered before the failure.
                    try
                    {
                        doc.Load(filepath);
                        // The walk starts from the document's second child node. Beneath its
                        // children, only nodes whose first attribute is "7" are searched two
                        // levels down. For items whose name attribute is jmxzDm, the value
                        // attribute is collected. A node without the expected attributes makes the
                        // walk throw and end through this catch.
                        foreach (XmlNode node in doc.ChildNodes[1].ChildNodes)
                        {
                            foreach (XmlNode node1 in node.ChildNodes)
                            {
                                if (node1.Attributes[0].Value == "7")
                                {
                                    foreach (XmlNode node2 in node1.ChildNodes)
                                    {
                                        foreach (XmlNode node3 in node2.ChildNodes)
                                        {
                                            if (node3.Attributes["name"].Value.ToString() == "jmxzDm")
                                            {
                                                jmdmlist.Add(node3.Attributes["value"].Value.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Log.Error("LoadJmDmFromSQ", e);
                    }
                }
                List<OD_BB_ComLstItem> lstAll = new List<OD_BB_ComLstItem>();

                // Each code is turned into a code/name item through
                // FpSOperater.GetComLstCodeNameItem; codes that come back null are dropped.
                foreach (string jmdm in jmdmlist)
                {
                    OD_BB_ComLstItem comLstItem = FpSOperater.GetComLstCodeNameItem(jmdm);
                    if (comLstItem != null)
                        lstAll.Add(comLstItem);
                }
                // Sorting by Code puts equal codes side by side so the backward pass keeps one of
                // each. Example: A, B, B, C; at i=2 the second B equals the one before and is
                // removed, leaving A, B, C. Going from the end keeps the indices still to be
                // checked valid after a removal.
                lstAll = lstAll.OrderBy(o => o.Code).ToList();
                for (int i = lstAll.Count - 1; i >= 1; i--)
                {
                    if (lstAll[i].Code == lstAll[i - 1].Code)
                    {
                        lstAll.Remove(lstAll[i]);
                    }
                }
                // Items are split by Type into two lists; items of any other type are not written.
                List<OD_BB_ComLstItem> lst1 = lstAll.FindAll(o => o.Type == "zz_jmmxb_js");
                List<OD_BB_ComLstItem> lst2 = lstAll.FindAll(o => o.Type == "zz_jmmxb_ms");
                FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;
                // The list placed from row 13 is filled before the one from row 7. Both start rows
                // are fixed numbers, so lines added for the row-7 list come after row 13 has
                // already been used.
                for (int i = 0; i < lst2.Count; i++)
                {
                    if (i > 0)
                    {
                        this.AddLineJmmxb2();
                    }
                    // The first entry uses the row already in the sheet and a line is added for
                    // each further one; the cell text is the code and name joined by a space.
                    sheet.Cells[13 + i, 0].Text = lst2[i].Code + " " + lst2[i].Name;
                }

                // Same pattern for the zz_jmmxb_js list, filling consecutive rows from row 7 and
                // adding lines through AddLineJmmxb1.
                for (int i = 0; i < lst1.Count; i++)
                {
                    if (i > 0)
                    {
                        this.AddLineJmmxb1();
                    }
                    sheet.Cells[7 + i, 0].Text = lst1[i].Code + " " + lst1[i].Name;
                }
            }
            catch (Exception ex)
            {
                // Any other failure, including one while adding lines, is logged, and the sheet
                // keeps what was written so far.
                Log.Error("LoadJmDmFromSQ", ex);

            }
        }

        private void LoadOD_ZZ_YB_Com_Fjsfb(FarPoint.Win.Spread.SheetView sv)
        {
            try
            {
                string SPM_szSQ = GetSq();

                OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 119, SPM_szSQ);

                // These header cells are filled before the record check so both branches start
                // with them; ToString is called directly on the company fields, so a null field
                // throws and is logged by the outer catch.
                sv.Cells[2, 0].Text = GetSpanString();
                sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                // The registration type is shown as its text from OD_DM_DJZCLX followed by the
                // code; the industry is looked up by HYDM and shown as name and code, or left
                // blank when no entry is found.
                sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                OD_BB_DM_HYDMMX hydm = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                if (hydm != null)
                {
                    sv.Cells[4, 14].Text = hydm.MC + " " + hydm.DM;
                }
                else
                {
                    sv.Cells[4, 14].Text = "";
                }
                sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();
                // Agent name and address sit three rows above the sheet's last row, so their
                // position follows the current row count.
                sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();
                if (bsy == null)
                {
                    sv.Cells[2, 0].Text = GetSpanString();
                    sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                    sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                    OD_BB_DM_HYDMMX hydm1 = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                    if (hydm1 != null)
                    {
                        sv.Cells[4, 14].Text = hydm.MC + " " + hydm.DM;
                    }
                    else
                    {
                        sv.Cells[4, 14].Text = "";
                    }
                    sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                    sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                    sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();
                    sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                    sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();
                    // The default levy item on row 10 comes from AnanlysisQC.Fjsf_ZSPMDM("zzs")
                    // mapped through OD_DM_ZSPM; an empty result at either step leaves the cell
                    // untouched.
                    string pzxhZrr = AnanlysisQC.Fjsf_ZSPMDM(@"zzs");
                    if (!String.IsNullOrEmpty(pzxhZrr))
                    {
                        string zspmDm = OD_BB_CodeToText.OD_DM_ZSPM(pzxhZrr);
                        if (!String.IsNullOrEmpty(zspmDm))
                        {
                            sv.Cells[10, 0].Text = zspmDm;
                        }
                    }
                    // Column 11 of rows 10, 11 and 12 receives the configured value for each of
                    // the three enum members, read through a new OD_SB_Config each time.
                    string kjkmze = new OD_SB_Config().GetValue(EnumOD_SB_Config.城市维护建设税);
                    sv.Cells[10, 11].Text = kjkmze;
                    string jyfjskmze = new OD_SB_Config().GetValue(EnumOD_SB_Config.教育费附加);
                    sv.Cells[11, 11].Text = jyfjskmze;
                    string dfjyfjskmze = new OD_SB_Config().GetValue(EnumOD_SB_Config.地方教育费附加);
                    sv.Cells[12, 11].Text = dfjyfjskmze;
                    // The sheet Tag is cast to int, so a Tag that is not an int throws into the
                    // outer catch; the base is copied only for form 119 and only when IFCZ(100)
                    // returns "Y".
                    if ((int)sv.Tag == 119)
                    {
                        if (IFCZ(100) == @"Y")
                        {
                            OD_BB_BSY bsy0119 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, SPM_szSQ);
                            if (bsy0119 != null)
                            {
                                List<OD_ZZ_ZB> zbs = BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH = " + bsy0119.BXH);
                                if (zbs != null && zbs.Count > 0)
                                {
                                    // The base is YBBYS plus JZJTBYS of the form 100 line with LC
                                    // 34. Example: 1200.50 + 300 = 1500.50, written to all three
                                    // rows. If no line has LC 34, Find returns null and the
                                    // exception goes to the outer catch, skipping the remaining
                                    // default steps.
                                    var hj = Convert.ToDecimal(zbs.Find(o => o.LC == 34).YBBYS) + Convert.ToDecimal(zbs.Find(o => o.LC == 34).JZJTBYS);

                                    sv.Cells[10, 2].Text = hj.ToString();
                                    sv.Cells[11, 2].Text = hj.ToString();
                                    sv.Cells[12, 2].Text = hj.ToString();
                                }

                            }

                        }
                    }
                    // After 否 is set, the change handler is invoked for row 10 column 2 as if that
                    // cell had been edited, so dependent cells react to the defaults; DoEvents
                    // lets pending UI messages run before editing is stopped.
                    sv.Cells[14, 9].Text = "否";
                    FarPoint.Win.Spread.ChangeEventArgs e = new FarPoint.Win.Spread.ChangeEventArgs(null, 10, 2);
                    this.fpSpread1_Change(null, e);
                    Application.DoEvents();

                    this.fpSpread1.StopCellEditing();
                }
                else if (bsy != null)
                {
                    // Formula checking follows the saved SFGSJY flag, as in the other loaders.
                    if (bsy.SFGSJY == 1)
                    {
                        this.tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        this.tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    // Both tables are read by the record's BXH; only the first _1 entry is used
                    // for the header, and each _2 entry maps to one sheet line starting at row 10.
                    IList<OD_ZZ_Com_Fjsfb_1> zzsFj1 = BLLInstance.CreateOD_ZZ_Com_Fjsfb_1().GetModelList("BXH = " + bsy.BXH);
                    IList<OD_ZZ_Com_Fjsfb_2> zzsFj2 = BLLInstance.CreateOD_ZZ_Com_Fjsfb_2().GetModelList("BXH = " + bsy.BXH);
                    if (zzsFj1.Count > 0)
                    {
                        sv.Cells[1, 1].Text = string.Format(PublicInfo.Sys_Comp.NSRSBH.ToString());
                        sv.Cells[2, 0].Text = GetSpanString();
                        sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        sv.Cells[3, 6].Text = zzsFj1[0].MC;
                        // DJLB is assigned through Value rather than Text, so the stored value is
                        // passed to the cell as it is.
                        sv.Cells[3, 17].Value = zzsFj1[0].DJLB;
                        sv.Cells[4, 6].Text = zzsFj1[0].DJZCLXDM;
                        sv.Cells[4, 14].Text = zzsFj1[0].SSHYDM;
                        sv.Cells[4, 18].Text = zzsFj1[0].SFZJLXDM;
                        sv.Cells[5, 6].Text = zzsFj1[0].SFZJHM;
                        sv.Cells[5, 15].Text = zzsFj1[0].LXFS;

                        // Signature-row cells use RowCount-3, as in the company-data fill above.
                        sv.Cells[sv.RowCount - 3, 1].Text = zzsFj1[0].NSRQZ;
                        sv.Cells[sv.RowCount - 3, 6].Text = zzsFj1[0].DLRQZ.ToString();
                        sv.Cells[sv.RowCount - 3, 16].Text = zzsFj1[0].DLRSFZH.ToString();
                    }
                    if (zzsFj2.Count > 0)
                    {
                        // Entry i goes to sheet row i+10.
                        for (int i = 0; i < zzsFj2.Count(); i++)
                        {
                            // Locking follows the tax kind of the entry's SFZLX: 增值税 opens columns
                            // 2 and 3, 营业税 only column 7, 消费税 only column 4, and any other kind
                            // leaves locking as it was. Open cells are painted white and locked
                            // ones grey.
                            if (OD_BB_CodeToText.OD_DM_ZSPM_LB(zzsFj2[i].SFZLX) == "增值税")
                            {
                                sv.Cells[i + 10, 2].Locked = false; sv.Cells[i + 10, 2].BackColor = Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 3].Locked = false; sv.Cells[i + 10, 3].BackColor = Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 4].Locked = true; sv.Cells[i + 10, 4].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 7].Locked = true; sv.Cells[i + 10, 7].BackColor = Color.FromArgb(238, 238, 238);
                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(zzsFj2[i].SFZLX) == "营业税")
                            {
                                sv.Cells[i + 10, 2].Locked = true; sv.Cells[i + 10, 2].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 3].Locked = true; sv.Cells[i + 10, 3].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 4].Locked = true; sv.Cells[i + 10, 4].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 7].Locked = false; sv.Cells[i + 10, 7].BackColor = Color.FromArgb(255, 255, 255);
                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(zzsFj2[i].SFZLX) == "消费税")
                            {
                                sv.Cells[i + 10, 2].Locked = true; sv.Cells[i + 10, 2].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 3].Locked = true; sv.Cells[i + 10, 3].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 4].Locked = false; sv.Cells[i + 10, 4].BackColor = Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 7].Locked = true; sv.Cells[i + 10, 7].BackColor = Color.FromArgb(238, 238, 238);
                            }
                            // The 合计 row (RowCount - 7, stored as line 14) keeps its label and empty
                            // bases; only its sums below are loaded.
                            if (i + 10 < sv.RowCount - 7)
                            {
                                // The raw levy code is kept in the cell Tag, while the text shows
                                // its mapped name.
                                sv.Cells[i + 10, 0].Tag = zzsFj2[i].SFZLX.ToString();
                                sv.Cells[i + 10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(zzsFj2[i].SFZLX.ToString());
                                // A cell already showing "--" is left as it is; only other cells
                                // take the stored value.
                                if (!sv.Cells[i + 10, 2].Text.Contains("--"))
                                {
                                    sv.Cells[i + 10, 2].Text = zzsFj2[i].YBZZS.ToString();
                                }
                                if (!sv.Cells[i + 10, 3].Text.Contains("--"))
                                {
                                    sv.Cells[i + 10, 3].Text = zzsFj2[i].MDSE.ToString();
                                }
                                if (!sv.Cells[i + 10, 4].Text.Contains("--"))
                                {
                                    sv.Cells[i + 10, 4].Text = zzsFj2[i].XFSE.ToString();
                                }
                                if (!sv.Cells[i + 10, 7].Text.Contains("--"))
                                {
                                    sv.Cells[i + 10, 7].Text = zzsFj2[i].YYSE.ToString();
                                }
                                if (!sv.Cells[i + 10, 8].Text.Contains("--"))
                                {
                                    sv.Cells[i + 10, 8].Text = zzsFj2[i].HJ.ToString();
                                }
                                if (!sv.Cells[i + 10, 11].Text.Contains("--"))
                                {
                                    // SLHZSL is stored as a fraction and shown as a percentage:
                                    // 0.07 becomes 7.
                                    sv.Cells[i + 10, 11].Text = (zzsFj2[i].SLHZSL*100).ToString();
                                }
                            }
                            // These columns are written for every line, the 合计 row included.
                            if (!sv.Cells[i + 10, 14].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 14].Text = zzsFj2[i].BQYNSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 15].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 15].Text = zzsFj2[i].JMXZDM.ToString();
                            }
                            if (!sv.Cells[i + 10, 18].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 18].Text = zzsFj2[i].JME.ToString();
                            }
                            // Row 14 columns 9, 14, 18 and 22 are set from the first entry's BY1
                            // to BY4 on every pass, so the result does not depend on the line
                            // count.
                            sv.Cells[14, 9].Value = zzsFj2[0].BY1;
                            sv.Cells[14, 14].Text = zzsFj2[0].BY2;
                            sv.Cells[14, 18].Text = zzsFj2[0].BY3;
                            sv.Cells[14, 22].Text = zzsFj2[0].BY4;
                            if (!sv.Cells[i + 10, 20].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 20].Text = zzsFj2[i].BY5.ToString();
                            }
                            if (!sv.Cells[i + 10, 21].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 21].Text = zzsFj2[i].BQYJSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 22].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 22].Text = zzsFj2[i].BQYBTSE.ToString();
                            }
                        }
                        // Called once with null arguments after all lines are in, so the handler
                        // runs over the fully loaded sheet.
                        this.fpSpread1_Change(null, null);
                    }
                    else
                    {
                        // With a record but no saved lines, formula checking is switched on
                        // regardless of SFGSJY.
                        this.tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                }
                // After either branch, (14,9) is set to 否 and locked, replacing any BY1 value
                // loaded above.
                sv.Cells[14, 9].Text = "否";
                FpSOperater.LockBlock(sv, 14, 14, 9, 9);
            }
            catch (Exception ex)
            {
                // Any exception in this method is logged under this label, and the sheet keeps
                // what was written before it.
                Log.Error("增值税一般附加税费表", ex);
            }
        }
    }//e_cls
}
