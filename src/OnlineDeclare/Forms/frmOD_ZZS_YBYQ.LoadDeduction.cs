/*
 * Loads saved declaration data back into the FarPoint sheets of the VAT return form, and seeds
 * default rows on the relief detail sheet. Each Load_ method first finds the saved header record
 * for the current taxpayer ID, a fixed report number and the period string from GetSq(). It then
 * reads the detail records linked by that header's BXH and writes them to fixed cell positions,
 * adding grid lines first where the sheet needs more rows. If nothing is saved, the formula toggle
 * is switched on and its handler is called. LoadJmDmFromSQ works differently: it reads codes from
 * a local XML file and fills the first column of two blocks on the active sheet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.Xml;
using FarPoint.Win.Spread;
using System.IO;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 增值税一般纳税人申报表窗体
    /// </summary>
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// 报表加载三
        /// </summary>
        /// <param name="sv">报表</param>
        private void Load_SB_HZ3(SheetView sv)
        {
            // The header is looked up by taxpayer ID, report number 7006 and the GetSq() period.
            // If none is found, the else branch switches the formula toggle on, runs its handler
            // and loads data through LoadSQSJ instead.
            string df = GetSq();
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY Model = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 7006, df);
            if (Model != null)
            {
                // Detail records are tied to the header by BXH, passed as a text condition built
                // from its value.
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ3> zList = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_CDD_HZ3().GetModelList("BXH = " + Model.BXH);
                // One line is added for each record after the first, so three records add two
                // lines. With zero records the bound is -1 and nothing is added.
                for (int i = 0; i < zList.Count - 1; ++i)
                {
                    AddLineJmmxb1HZ2();
                }
                // Stays 0 if no row carries the label, so the data then starts at row 5.
                int jdnCurRow = 0;
                // The label must match exactly, including its inner non-breaking spaces, because
                // Trim only removes outer whitespace. There is no break, so the last matching row
                // wins.
                for(int i=0;i<sv.RowCount;++i)
                {
                    if(sv.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项\u00A0\u00A0\u00A0\u00A0\u00A0 税\u00A0\u00A0\u00A0\u00A0\u00A0 额")
                        jdnCurRow = i;
                }

                // Record i goes to row jdnCurRow + 5 + i, in columns 0 to 5.
                for (int i = 0; i < zList.Count; i++)
                {
                    // A cell whose text already contains "--" is skipped, so those cells keep
                    // their text and saved values never replace it.
                    if (!sv.Cells[jdnCurRow+5 + i, 0].Text.Contains("--"))
                    {
                        sv.Cells[jdnCurRow+5 + i, 0].Text = zList[i].BQFSJX.ToString();
                    }
                    if (!sv.Cells[jdnCurRow+5 + i, 1].Text.Contains("--"))
                    {
                        sv.Cells[jdnCurRow+5 + i, 1].Text = zList[i].MSHWY.ToString();
                    }
                    if (!sv.Cells[jdnCurRow+5 + i, 2].Text.Contains("--"))
                    {
                        sv.Cells[jdnCurRow+5 + i, 2].Text = zList[i].FZCSS.ToString();
                    }
                    if (!sv.Cells[jdnCurRow+5 + i, 3].Text.Contains("--"))
                    {
                        sv.Cells[jdnCurRow+5 + i, 3].Text = zList[i].QT.ToString();
                    }
                    if (!sv.Cells[jdnCurRow+5 + i, 4].Text.Contains("--"))
                    {
                        sv.Cells[jdnCurRow+5 + i, 4].Text = zList[i].XJ.ToString();
                    }
                    if (!sv.Cells[jdnCurRow+5 + i, 5].Text.Contains("--"))
                    {
                        sv.Cells[jdnCurRow+5 + i, 5].Text = zList[i].BQSJDKE.ToString();
                    }
                }
            }
            else { tsbFormula.Checked = true; tsbFormula_CheckedChanged(null, null); LoadSQSJ(); }
        }

        /// <summary>
        /// 加载报表：货物类
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_Hdkcsbbfj1(SheetView sv)
        {
            string df = GetSq();
            // Report number 125. The three header cells below are filled before the lookup result
            // is checked, so they appear even when nothing is saved.
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY Model = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 125, df);
            sv.Cells[2, 0].Text = this.GetSpanString();
            sv.Cells[3, 0].Text = string.Format("纳税人识别号：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[4, 0].Text = string.Format("纳税人名称（公章）：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC);
            if (Model != null)
            {
                // SFGSJY equal to 1 turns the formula toggle on, and any other value turns it off.
                // The handler is then called directly with null sender and arguments, so it must
                // not depend on either.
                if (Model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj1> hdkList = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_Hdkcsbbfj1().GetModelList("BXH = " + Model.BXH);
                // No lines are added on this sheet. Record i fills only columns 3 and 4 of row 6 +
                // i, and the record count is not checked against the sheet's rows.
                for (int i = 0; i < hdkList.Count; i++)
                {
                    sv.Cells[(i + 6), 3].Text = hdkList[i].DQYXDKNCPZZSJXSE.ToString();
                    sv.Cells[(i + 6), 4].Text = hdkList[i].BZ.ToString();
                    // Any cell still in edit mode is closed after each record is written.
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 加载报表：服务类
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_Hdkcsbbfj2(SheetView sv)
        {
            string df = GetSq();
            // Report number 126. Name, ID and period all go on row 2, in columns 0, 5 and 9.
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY Model = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 126, df);

            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[2, 9].Text = this.GetSpanString();
            if (Model != null)
            {
                if (Model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj2> hdkList = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_Hdkcsbbfj2().GetModelList("BXH = " + Model.BXH);
                for (int i = 0; i < hdkList.Count; i++)
                {
                    // A line is added while i < Count - 2, so Count - 2 lines are added in all.
                    // For example, 4 records add two lines on the first two passes.
                    if (i < hdkList.Count - 2)
                    {
                        tsbAddLine_Hdkcsbbfj2();
                    }
                    // Every record except the last fills columns 0 to 11 of row i + 5, while the
                    // last record supplies only column 11. With 4 records, records 0 to 2 fill
                    // rows 5 to 7 and record 3 writes only row 8, column 11. A single record
                    // writes only row 5, column 11.
                    if (i != (hdkList.Count - 1))
                    {
                        sv.Cells[(i + 5), 0].Text = hdkList[i].XH.ToString();
                        sv.Cells[(i + 5), 1].Text = hdkList[i].CPMC.ToString();
                        sv.Cells[(i + 5), 2].Text = hdkList[i].HYNCPMC.ToString();
                        sv.Cells[(i + 5), 3].Text = hdkList[i].HDDXHSL.ToString();
                        sv.Cells[(i + 5), 4].Text = hdkList[i].QCKCNCPSL.ToString();
                        sv.Cells[(i + 5), 5].Text = hdkList[i].QCPJSJ.ToString();
                        sv.Cells[(i + 5), 6].Text = hdkList[i].DQGJNCPSL.ToString();
                        sv.Cells[(i + 5), 7].Text = hdkList[i].DQMJ.ToString();
                        sv.Cells[(i + 5), 8].Text = hdkList[i].PJGMDJ.ToString();
                        sv.Cells[(i + 5), 9].Text = hdkList[i].DQXSHWSL.ToString();
                        sv.Cells[(i + 5), 10].Text = hdkList[i].KCL.ToString();
                        sv.Cells[(i + 5), 11].Text = hdkList[i].DQYXDKNCPJXSE.ToString();
                    }
                    else
                        sv.Cells[(i + 5), 11].Text = hdkList[i].DQYXDKNCPJXSE.ToString();
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 加载报表：农产品类
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_Hdkcsbbfj3(SheetView sv)
        {
            string df = GetSq();
            // Report number 127.
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY Model = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 127, df);

            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 2].Text = string.Format("纳税人识别号：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH);
            // The period text is cut from SSSQStr and SSSZStr at fixed positions: characters 0–3
            // as the year, 5–6 as the month and 8–9 as the day. Each string needs at least 10
            // characters in that layout, or Substring throws.
            sv.Cells[2, 4].Text = "税款所属期： " + SSSQStr.Substring(0, 4).ToString() + "年" + SSSQStr.Substring(5, 2).ToString() + "月" + SSSQStr.Substring(8, 2).ToString() + "日 至" + SSSZStr.Substring(0, 4).ToString() + "年" + SSSZStr.Substring(5, 2).ToString() + "月" + SSSZStr.Substring(8, 2).ToString() + "日";
            if (Model != null)
            {
                if (Model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj3> hdkList = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_Hdkcsbbfj3().GetModelList("BXH = " + Model.BXH);
                for (int i = 0; i < hdkList.Count; i++)
                {
                    // The line rule is the same as for report 126, but data rows start at row 4,
                    // so the last record lands on row Count + 3.
                    if (i < hdkList.Count - 2)
                    {
                        tsbAddLine_Hdkcsbbfj3();    
                    }
                    if (i != (hdkList.Count - 1))
                    {
                        sv.Cells[(i + 4), 0].Text = hdkList[i].XH.ToString();
                        sv.Cells[(i + 4), 1].Text = hdkList[i].CPMC.ToString();
                        sv.Cells[(i + 4), 2].Text = hdkList[i].KCL.ToString();
                        sv.Cells[(i + 4), 3].Text = hdkList[i].DQZYYWCB.ToString();
                        sv.Cells[(i + 4), 4].Text = hdkList[i].NCPHYL.ToString();
                        sv.Cells[(i + 4), 5].Text = hdkList[i].DQYXDLNCPJXSE.ToString();
                    }
                    // Column 5 is written for every record, including the last. For all other
                    // records this repeats the value already written inside the if.
                    sv.Cells[(i + 4), 5].Text = hdkList[i].DQYXDLNCPJXSE.ToString();
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 加载报表：冻禽类
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_Hdkcsbbfj4(SheetView sv)
        {
            string df = GetSq();
            // Report number 128. The period goes in column 9, and data rows start at row 5.
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY Model = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 128, df);

            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 4].Text = string.Format("纳税人识别号：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[2, 9].Text = this.GetSpanString();
            if (Model != null)
            {
                if (Model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj4> hdkList = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_Hdkcsbbfj4().GetModelList("BXH = " + Model.BXH);
                for (int i = 0; i < hdkList.Count; i++)
                {
                    if (i < hdkList.Count - 2)
                    {
                        tsbAddLine_Hdkcsbbfj4();
                    }
                    // All records but the last fill columns 0 to 12. The last record gets only
                    // column 12, which the line after the if writes for every record.
                    if (i != (hdkList.Count - 1))
                    {
                        sv.Cells[(i + 5), 0].Text = hdkList[i].XH.ToString();
                        sv.Cells[(i + 5), 1].Text = hdkList[i].CPMC.ToString();
                        sv.Cells[(i + 5), 2].Text = hdkList[i].DQXSNCPSL.ToString();
                        sv.Cells[(i + 5), 3].Text = hdkList[i].SHSL.ToString();
                        sv.Cells[(i + 5), 4].Text = hdkList[i].NCPGJSL.ToString();
                        sv.Cells[(i + 5), 5].Text = hdkList[i].SHL.ToString();
                        sv.Cells[(i + 5), 6].Text = hdkList[i].QCKCNCPSL.ToString();
                        sv.Cells[(i + 5), 7].Text = hdkList[i].QCPJMJ.ToString();
                        sv.Cells[(i + 5), 8].Text = hdkList[i].DQGJNCPSL.ToString();
                        sv.Cells[(i + 5), 9].Text = hdkList[i].DQMJ.ToString();
                        sv.Cells[(i + 5), 10].Text = hdkList[i].NCPPJGMDJ.ToString();
                        sv.Cells[(i + 5), 11].Text = hdkList[i].KCL.ToString();
                        sv.Cells[(i + 5), 12].Text = hdkList[i].DQYXDKNCPJXSE.ToString();
                    }
                    sv.Cells[(i + 5), 12].Text = hdkList[i].DQYXDKNCPJXSE.ToString();
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        ///  加载报表：销售鲜蛋类
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_Hdkcsbbfj5(SheetView sv)
        {
            string df = GetSq();
            // Report number 129. The period goes in column 7, and data rows start at row 5.
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY Model = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 129, df);

            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 4].Text = string.Format("纳税人识别号：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[2, 7].Text = this.GetSpanString();
            if (Model != null)
            {
                if (Model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj5> hdkList = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_Hdkcsbbfj5().GetModelList("BXH = " + Model.BXH);
                for (int i = 0; i < hdkList.Count; i++)
                {
                    if (i < hdkList.Count - 2)
                    {
                        tsbAddLine_Hdkcsbbfj5();
                    }
                    // All records but the last fill columns 0 to 10. The last record gets only
                    // column 10, which the line after the if writes again for every record.
                    if (i != (hdkList.Count - 1))
                    {
                        sv.Cells[(i + 5), 0].Text = hdkList[i].XH.ToString();
                        sv.Cells[(i + 5), 1].Text = hdkList[i].CPMC.ToString();
                        sv.Cells[(i + 5), 2].Text = hdkList[i].HYNCPMC.ToString();
                        sv.Cells[(i + 5), 3].Text = hdkList[i].DQHYNCPSL.ToString();
                        sv.Cells[(i + 5), 4].Text = hdkList[i].QCKCNCPSL.ToString();
                        sv.Cells[(i + 5), 5].Text = hdkList[i].QCPJMJ.ToString();
                        sv.Cells[(i + 5), 6].Text = hdkList[i].DQGJNCPSL.ToString();
                        sv.Cells[(i + 5), 7].Text = hdkList[i].DQMJ.ToString();
                        sv.Cells[(i + 5), 8].Text = hdkList[i].NCPPJGMDJ.ToString();
                        sv.Cells[(i + 5), 9].Text = hdkList[i].KCL.ToString();
                        sv.Cells[(i + 5), 10].Text = hdkList[i].DQYXDKNCPJXSE.ToString();
                    }
                    sv.Cells[(i + 5), 10].Text = hdkList[i].DQYXDKNCPJXSE.ToString();
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }


        /// <summary>
        /// 明细界面加载申请数据
        /// </summary>
        private void LoadJmDmFromSQ()
        {
            try
            {
                // Raw codes are collected in file order. Duplicates are allowed here and are
                // removed after sorting.
                List<string> jDmList = new List<string>();

                XmlDocument doc = new XmlDocument();
                // With no resolver set, external resources referenced by the file are not fetched
                // while it loads.
                doc.XmlResolver = null;
                // The file sits under OnlineDeclare\SQSJ beside the application. If it is missing,
                // jDmList stays empty and no default rows are written.
                string xmlFileFullName = Application.StartupPath + "\\OnlineDeclare\\SQSJ\\" + Report_CRC_Control_Name.ybnsrsqsj;
                if (File.Exists(xmlFileFullName))
                {
                    // Errors while loading or walking the XML are logged here. The method then
                    // continues with whatever codes were collected before the failure.
                    try
                    {
                        doc.Load(xmlFileFullName);

                        // The root is taken as the document's second child, so a leading node such
                        // as the XML declaration is expected at index 0.
                        foreach (XmlNode item1 in doc.ChildNodes[1].ChildNodes)
                        {
                            foreach (XmlNode item2 in item1.ChildNodes)
                            {
                                // Only second-level nodes whose first attribute has the value "7"
                                // are searched. A node without attributes makes this line throw,
                                // which ends the whole walk through the inner catch.
                                if (item2.Attributes[0].Value == "7")
                                {
                                    foreach (XmlNode item3 in item2.ChildNodes)
                                    {
                                        foreach (XmlNode item4 in item3.ChildNodes)
                                        {
                                            // Two levels further down, every node whose "name"
                                            // attribute is jmxzDm adds its "value" attribute to
                                            // the list.
                                            if (item4.Attributes["name"].Value.ToString() == "jmxzDm")
                                            {
                                                jDmList.Add(item4.Attributes["value"].Value.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                    catch (Exception e)
                    {
                        Pelbevio.eTax.Common.Utility.Log.Error("LoadJmDmFromSQ", e);
                    }
                }

                List<OD_BB_ComLstItem> jmComList = new List<OD_BB_ComLstItem>();
                foreach (string key in jDmList)
                {
                    // Codes that GetComLstCodeNameItem cannot match return null and are dropped.
                    OD_BB_ComLstItem item = FpSOperater.GetComLstCodeNameItem(key);
                    if (item != null)
                    {
                        jmComList.Add(item);
                    }
                }
                // Sorting by Code puts equal codes next to each other, which the pass below relies
                // on. That pass walks backwards, so a removal never shifts an item that is still
                // to be compared; codes A, A, B become A, B.
                jmComList = jmComList.OrderBy(o => o.Code).ToList();
                //除重
                for (int i = jmComList.Count - 1; i >= 1; i--)
                {
                    if (jmComList[i].Code == jmComList[i - 1].Code)
                    {
                        jmComList.Remove(jmComList[i]);
                    }
                }

                // Items are split by Type into two lists. An item whose Type is neither value is
                // not shown.
                List<OD_BB_ComLstItem> jmJS = jmComList.FindAll(o => o.Type == "zz_jmmxb_js");
                List<OD_BB_ComLstItem> jmMS = jmComList.FindAll(o => o.Type == "zz_jmmxb_ms");

                // Writes go to whichever sheet is active, so the relief detail sheet must be
                // active before this runs.
                SheetView sv = this.fpSpread1.ActiveSheet;
                //加载免税缺省
                for (int i = 0; i < jmMS.Count; i++)
                {
                    // The first item of each block uses the row already there, and each further
                    // item adds a line first. The block at row 13 is filled before any line is
                    // added to the block at row 7, so its fixed start row refers to the sheet as
                    // it was before that block grew.
                    if (i > 0)
                    {
                        AddLineJmmxb2();
                    }
                    // Cell text is the code and the name joined by a single space.
                    sv.Cells[i + 13, 0].Text = jmMS[i].Code + " " + jmMS[i].Name;
                }
                //加载减税缺省
                for (int i = 0; i < jmJS.Count; i++)
                {
                    if (i > 0)
                    {
                        AddLineJmmxb1();
                    }
                    sv.Cells[i + 7, 0].Text = jmJS[i].Code + " " + jmJS[i].Name;
                }
            }
            catch (Exception e)
            {
                // Errors outside the XML walk, such as in the code lookup or in writing cells, are
                // logged under the same name and end the load.
                Pelbevio.eTax.Common.Utility.Log.Error("LoadJmDmFromSQ", e);
            }
        }
    }
}
