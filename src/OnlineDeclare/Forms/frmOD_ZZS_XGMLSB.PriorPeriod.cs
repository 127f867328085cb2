/*
 * Moves small-scale VAT declaration figures between a FarPoint spreadsheet and storage: it fills
 * the active sheet from the database or from a prefetched XML file, and it writes the sheet back
 * as a declaration header plus numbered line rows. The integer Tag of the active sheet chooses
 * every branch. Each database load first looks for the taxpayer's record for the current period
 * (GetSqL) and, if there is none, for the earlier one (GetSqLast). Each save finds or creates an
 * OD_BB_BSY header for the taxpayer, table number and period, then replaces all detail rows under
 * that header's BXH in one DeleteAddTran call. Toolbar handlers call StopCellEditing so a pending
 * cell edit is committed before cells are read or formula mode changes.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Data;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_XGMLSB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// 导入申请表数据
        /// </summary>
        private void LoadzzsXGMSQSJDb()
        {
            // Fills the active sheet from saved declarations for three sheet tags: 110120 (table
            // number 120), 110121 (table 121) and 110123 (reduction detail, table number 114).
            // Each branch returns early when neither the current nor the earlier period has a
            // header, which also skips the closing SaveSQSJ call.
            FpSpread spd = fpSpread1;
            FarPoint.Win.Spread.SheetView sv = spd.ActiveSheet;
            if ((Int32)fpSpread1.ActiveSheet.Tag == 110120)
            {
                int BDH = 120;
                OD_BB_BSY models1 = null;
                OD_BB_BSY models2 = null;

                List<OD_ZZ_XGM_ZB> listZb = new List<OD_ZZ_XGM_ZB>();
                //首先查出该纳税人8月的申报表表首，没有的话再根据七月的找，七月的再没有首先检查是不是增量纳税人，不是的话再按照6月、5月往下推
                models1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, GetSqL());
                // The earlier period is queried only when the current one is absent, so a
                // current-period header always wins over the earlier one.
                if (models1 == null)
                {
                    models2 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, GetSqLast());
                }
                string temOD_ID = new OD_SB_Config().GetValue(EnumOD_SB_Config.ID_ZLNSR_496);

                if (models1 == null && models2 == null)
                {
                    return;
                }
                
                //判断当前月是否有保存的数据，如果有的话直接读取，如果没有的话就读上个月的
                if(models1!=null)
                {
                    // BXH is the header key that links the detail rows to this declaration header.
                    listZb = BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH=" + models1.BXH.ToString());
                }
                else
                {
                    listZb = BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH=" + models2.BXH.ToString());
                }
                
    
                // Each entry's LC maps to sheet row LC + 5, so LC 1 lands on row 6 and LC 24 on
                // row 29, the same rows SaveSQSJ reads. Columns 4 and 5 take current-period goods
                // and services amounts, and columns 6 and 7 take the cumulative ones.
                for (int i = 0; i < listZb.Count; i++)
                {
                    // Only the entry at list index 20 has its current-period columns placed by its
                    // own LC. For the other entries, current-period columns are filled only for
                    // rows 7 and 10 below.
                    if (i == 20)
                    {
                        if (!sv.Cells[listZb[i].LC + 5, 4].Text.Contains("-"))
                            sv.Cells[listZb[i].LC + 5, 4].Text = listZb[i].BQYSHW.ToString();
                        if (!sv.Cells[listZb[i].LC + 5, 5].Text.Contains("-"))
                            sv.Cells[listZb[i].LC + 5, 5].Text = listZb[i].BQYSFW.ToString();
                    }
                    // Rows 7 and 10 take their current-period values from list positions 1 and 4.
                    // These writes repeat on every pass with the same values, and a cell whose
                    // text contains "-" keeps its placeholder.
                    if (!sv.Cells[7, 4].Text.Contains("-"))
                        sv.Cells[7, 4].Text = listZb[1].BQYSHW.ToString();
                    
                    if(!sv.Cells[7, 5].Text.Contains("-"))
                        sv.Cells[7, 5].Text = listZb[1].BQYSFW.ToString();//yzSwdkZyfpBhsXse

                    if(!sv.Cells[10, 5].Text.Contains("-"))
                        sv.Cells[10, 5].Text = listZb[4].BQYSFW.ToString();//ysgzSkPtfpBhsXse

                    // Cumulative amounts are copied for every entry, again leaving any cell that
                    // holds a "-" placeholder untouched.
                    if (!sv.Cells[listZb[i].LC + 5, 6].Text.Contains("-"))
                        sv.Cells[listZb[i].LC + 5, 6].Text = listZb[i].LJYSHW.ToString();
                    if (!sv.Cells[listZb[i].LC + 5, 7].Text.Contains("-"))
                        sv.Cells[listZb[i].LC + 5, 7].Text = listZb[i].LJYSFW.ToString();
                }
            }

            if ((Int32)fpSpread1.ActiveSheet.Tag == 110121)
            {
                int BDH = 121;
                OD_BB_BSY models1 = null;
                OD_BB_BSY models2 = null;
                List<OD_ZZ_XGM_ZB> listZb = new List<OD_ZZ_XGM_ZB>();
                //首先查出该纳税人8月的申报表表首，没有的话再根据七月的找，七月的再没有首先检查是不是增量纳税人，不是的话再按照6月、5月往下推
                models1 = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, BDH, GetSqL());
                if (models1 == null)
                {
                    models2 = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, BDH, GetSqLast());
                }
                if (models2 == null && models1 == null)
                {
                    return;
                }
                // A current-period record shows its own opening balance QCYE. When only the
                // earlier period exists, its closing balance QMYE becomes this period's opening
                // value; for example, an earlier QMYE of 1500 appears as 1500 in row 6, column 0.
                // Both cases read the FB01 row with LC 1, the single row SaveSQSJ writes for table
                // 121.
                if (models1 != null)
                {
                    OD_ZZ_XGM_FB01 mod = BLLInstance.CreateOD_ZZ_XGM_FB01().GetModel(models1.BXH,1);
                    spd.ActiveSheet.Cells[6, 0].Text = mod.QCYE.ToString();
                }
                else if (models2 != null)
                {
                    OD_ZZ_XGM_FB01 mod = BLLInstance.CreateOD_ZZ_XGM_FB01().GetModel(models2.BXH,1);
                    fpSpread1.ActiveSheet.Cells[6, 0].Text = mod.QMYE.ToString(); 
                }
                
            }
            // On the reduction-detail sheet, records with JmType "0" fill the first block, which
            // starts at row 7, and records with JmType "1" fill a second block further down.
            if ((Int32)sv.Tag == 110123)//减免性质代码
            {
                OD_BB_BSY models1 = null;
                OD_BB_BSY models2 = null;

                models1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 114, GetSqL());
                if (models1 == null)
                {
                    models2 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 114, GetSqLast());
                    if (models2 == null)
                    { return; }
                }
                // Only a current-period record lays the rows out. When there is only an earlier
                // record, the branch below just saves.
                if (models1 != null)
                {
                    IList<OD_ZZ_Com_Jmmxb> tmpmodel = BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH = " + models1.BXH);

                    if (tmpmodel.Count > 0)
                    {
                        // ZTszcout and TDszcout count the records of each JmType. They size both
                        // blocks and set the row offsets used further down.
                        int ZTszcout = 0;
                        int TDszcout = 0;
                        string cment = null;
                        for (int i = 0; i < tmpmodel.Count; i++)
                        {
                            cment = tmpmodel[i].JmType.ToString();
                            if (cment.Equals("0"))
                            {
                                ZTszcout++;
                            }                            
                        }
                        // The first block's template holds two rows, so ZTszcout - 2 rows are
                        // inserted, and each is formatted by copying across all columns (dataOnly
                        // false copies formatting as well as data). For example, five type-0
                        // records add three rows, and two or fewer add none.
                        for (int i = 0; i < ZTszcout-2; i++)
                        {
                            sv.AddRows(GetJmmxbRg2RowStart()-1, 1);
                            sv.CopyRange(GetJmmxbRg2RowStart() - 1, 0, GetJmmxbRg2RowStart() - 2, 0, 1, sv.ColumnCount, false);
                        }
                        for (int i = 0; i < tmpmodel.Count; i++)
                        {
                            cment = tmpmodel[i].JmType.ToString();
                            if (cment.Equals("1"))
                            {
                                TDszcout++;
                            }
                        }
                        // The second block's template holds four rows, and each extra type-1 row
                        // is inserted just above the last sheet row. After AddRows the old last
                        // row sits at RowCount - 1, and CopyRange copies it into the new row at
                        // RowCount - 2.
                        for (int i = 0; i < TDszcout-4; i++)
                        {
                            sv.AddRows(sv.RowCount - 1, 1);
                            sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                        }

                        // A record's position i in the whole list sets its sheet row 6 + i, so
                        // this layout relies on type-0 records coming first in the list. The
                        // record at index 0 is not written here.
                        for (int i = 0; i < tmpmodel.Count; i++)
                        {
                            cment = tmpmodel[i].JmType.ToString();
                            if (cment.Equals("0"))
                            {
                                string strText = OD_BB_ComLstOpr.GetComLstNameByCode(tmpmodel[i].JmxzDM.ToString());
                                if (i != 0)
                                {

                                    // Column 0 shows the reduction code followed by its name from
                                    // the code list, and column 2 shows the sequence number i + 1.
                                    sv.Cells[6 + i, 0].Text = tmpmodel[i].JmxzDM.ToString() + " " + strText;
                                    sv.Cells[6 + i, 2].Text = (i + 1).ToString();
                                    sv.Cells[6 + i, 3].Text = tmpmodel[i].QCYE.ToString();
                                    sv.Cells[6 + i, 4].Text = tmpmodel[i].BQFSE.ToString();
                                    sv.Cells[6 + i, 5].Text = tmpmodel[i].BQYDJSE.ToString();
                                    sv.Cells[6 + i, 6].Text = tmpmodel[i].BQSJDJSE.ToString();
                                    sv.Cells[6 + i, 7].Text = tmpmodel[i].QMYE.ToString();
                                }
                                
                            }
                            // Total row 6 sums columns D and E over the type-0 rows written above.
                            // For example, ZTszcout = 3 gives SUM(D8:D9), the 1-based rows for
                            // zero-based rows 7 and 8, which records 1 and 2 fill. These formulas
                            // and the loop below sit inside the record loop and rerun on each pass
                            // with the same result.
                            sv.Cells[6, 3].Formula = string.Format("SUM(D8:D{0})", ZTszcout + 6);
                            sv.Cells[6, 4].Formula = string.Format("SUM(E8:E{0})", ZTszcout + 6);
                            // j runs from 0 to TDszcout and reads record ZTszcout + j - 1, so
                            // type-1 records must follow the type-0 ones in the list. Positions 0
                            // and 1 are skipped.
                            for (int j = 0; j < TDszcout+1; j++)
                            {
                                if (j == 0)
                                {
                                    continue;
                                }
                                else if(j==1)
                                {
                                    continue;
                                }
                                else if (j == 2)
                                {
                                    // Positions 2 and 3 carry only the sequence number and the
                                    // opening balance, at row 8 + ZTszcout + j, and their other
                                    // amount columns get "--". For example, ZTszcout = 3 and j = 2
                                    // writes row 13 from record 4.
                                    sv.Cells[8 + ZTszcout+j, 2].Text = (j).ToString();
                                    sv.Cells[8 + ZTszcout+j, 3].Text = tmpmodel[ZTszcout+j-1].QCYE.ToString();
                                    sv.Cells[8 + ZTszcout+j, 4].Text = "--";
                                    sv.Cells[8 + ZTszcout+j, 5].Text = "--";
                                    sv.Cells[8 + ZTszcout+j, 6].Text = "--";
                                    sv.Cells[8 + ZTszcout+j, 7].Text = "--";
                                }
                                else if (j == 3)
                                {
                                    sv.Cells[8 + ZTszcout+j, 2].Text = (j).ToString();
                                    sv.Cells[8 + ZTszcout+j, 3].Text = tmpmodel[ZTszcout+j-1].QCYE.ToString();
                                    sv.Cells[8 + ZTszcout+j, 4].Text = "--";
                                    sv.Cells[8 + ZTszcout+j, 5].Text = "--";
                                    sv.Cells[8 + ZTszcout+j, 6].Text = "--";
                                    sv.Cells[8 + ZTszcout+j, 7].Text = "--";
                                }
                                else
                                {
                                    // For j ≥ 4 the code, name and amounts all come from
                                    // tmpmodel[ZTszcout + j - 1]. The rows go at
                                    // 9 + ZTszcout + j, one below the placeholder rows.
                                    string strText = OD_BB_ComLstOpr.GetComLstNameByCode(tmpmodel[ZTszcout+j-1].JmxzDM.ToString());
                                    sv.Cells[9 + ZTszcout+j, 0].Text = tmpmodel[ZTszcout+j-1].JmxzDM.ToString() + " " + strText;
                                    sv.Cells[9 + ZTszcout+j, 2].Text = (j).ToString();
                                    sv.Cells[9 + ZTszcout+j, 3].Text = tmpmodel[ZTszcout+j-1].QCYE.ToString();
                                    sv.Cells[9 + ZTszcout+j, 4].Text = tmpmodel[ZTszcout+j-1].BQFSE.ToString();
                                    sv.Cells[9 + ZTszcout + j, 5].Text = tmpmodel[ZTszcout + j - 1].BQYDJSE.ToString();
                                    sv.Cells[9 + ZTszcout + j, 6].Text = tmpmodel[ZTszcout + j - 1].BQSJDJSE.ToString();
                                    sv.Cells[9 + ZTszcout + j, 7].Text = tmpmodel[ZTszcout + j - 1].QMYE.ToString();
                                }
                                
                            }

                        }
                        
                    }
                }
                else if (models2 != null)
                {
                    // With only the earlier period's header, no rows are laid out. When that
                    // period has reduction records, SaveSQSJ runs here and runs again at the end
                    // of the method.
                    IList<OD_ZZ_Com_Jmmxb> tmpmodel = BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH = " + models2.BXH);
                    if (tmpmodel.Count > 0)
                    {
                       SaveSQSJ();
                    }
                }
            }
            // This runs after every branch that did not return early. SaveSQSJ acts only when the
            // tag is 120 or 121.
            SaveSQSJ();
        }



        /// <summary>
        /// 预先从XML文件中装载数据
        /// </summary>
        private void LoadzzsXGMSQSJXml()
        {
            // Loads prefetched figures from the xgmsqsj file under OnlineDeclare\SQSJ in the
            // application folder, and does nothing when that file is absent. Setting XmlResolver
            // to null stops Load from resolving external resources.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            string pFileName = Application.StartupPath
                               + @"\OnlineDeclare\SQSJ\" + Report_CRC_Control_Name.xgmsqsj;
            
            if (File.Exists(pFileName))
            {
                doc.Load(pFileName);
                // ChildNodes[1] is the second top-level node, which is the root element in a file
                // that opens with an XML declaration. Its children are processed in order, so a
                // later child overwrites cells an earlier one set.
                foreach (XmlNode child in doc.ChildNodes[1].ChildNodes)
                {
                    XmlNode attr;
                    if ((Int32)fpSpread1.ActiveSheet.Tag == 120)
                    {
                        // For tag 120, cells under the second child of the first element go to
                        // column 6, and cells under the fourth child go to column 7. Each cell's
                        // name attribute picks the row.
                        foreach (XmlNode tcell2 in child.ChildNodes[0].ChildNodes[1].ChildNodes)
                        {
                            attr = tcell2;
                            if (attr.Attributes["name"].Value == "yzBhsXse")
                                fpSpread1.ActiveSheet.Cells[6, 6].Text = attr.Attributes["value"].Value;
                            if (attr.Attributes["name"].Value == "yzSwdkZyfpBhsXse")
                                fpSpread1.ActiveSheet.Cells[7, 6].Text = attr.Attributes["value"].Value;
                            if (attr.Attributes["name"].Value == "yzSkPtfpBhsXse")
                                fpSpread1.ActiveSheet.Cells[8, 6].Text = attr.Attributes["value"].Value;
                            if (attr.Attributes["name"].Value == "ysgzBhsXse")
                                fpSpread1.ActiveSheet.Cells[9, 6].Text = attr.Attributes["value"].Value;
                            if (attr.Attributes["name"].Value == "ysgzSkPtfpBhsXse")
                                fpSpread1.ActiveSheet.Cells[10, 6].Text = attr.Attributes["value"].Value;
                            if (attr.Attributes["name"].Value == "msXse")
                                fpSpread1.ActiveSheet.Cells[11, 6].Text = attr.Attributes["value"].Value;
                            // Rows 15 to 18 and row 22 are filled only when that cell list has
                            // fewer than 19 entries; with 19 or more, those names are ignored.
                            if (child.ChildNodes[0].ChildNodes[1].ChildNodes.Count < 19)
                            {
                                if (attr.Attributes["name"].Value == "msSkPtfpXse")
                                    fpSpread1.ActiveSheet.Cells[15, 6].Text = attr.Attributes["value"].Value;
                                if (attr.Attributes["name"].Value == "ckmsXse")
                                    fpSpread1.ActiveSheet.Cells[16, 6].Text = attr.Attributes["value"].Value;
                                if (attr.Attributes["name"].Value == "ynSeBq")
                                    fpSpread1.ActiveSheet.Cells[17, 6].Text = attr.Attributes["value"].Value;
                                if (attr.Attributes["name"].Value == "ynSeJzeBq")
                                    fpSpread1.ActiveSheet.Cells[18, 6].Text = attr.Attributes["value"].Value;
                                if (attr.Attributes["name"].Value == "ynSeHj")
                                    fpSpread1.ActiveSheet.Cells[22, 6].Text = attr.Attributes["value"].Value;
                            }
                        }
                        // Column 7 has no entries for ysgzBhsXse or ysgzSkPtfpBhsXse, so rows 9
                        // and 10 keep their values there. The size check reuses the count of the
                        // column-6 list.
                        foreach (XmlNode tcell4 in child.ChildNodes[0].ChildNodes[3].ChildNodes)
                        {
                            attr = tcell4;
                            if (attr.Attributes["name"].Value == "yzBhsXse")
                                fpSpread1.ActiveSheet.Cells[6, 7].Text = attr.Attributes["value"].Value;
                            if (attr.Attributes["name"].Value == "yzSwdkZyfpBhsXse")
                                fpSpread1.ActiveSheet.Cells[7, 7].Text = attr.Attributes["value"].Value;
                            if (attr.Attributes["name"].Value == "yzSkPtfpBhsXse")
                                fpSpread1.ActiveSheet.Cells[8, 7].Text = attr.Attributes["value"].Value;
                            if (attr.Attributes["name"].Value == "msXse")
                                fpSpread1.ActiveSheet.Cells[11, 7].Text = attr.Attributes["value"].Value;
                            if (child.ChildNodes[0].ChildNodes[1].ChildNodes.Count < 19)
                            {
                                if (attr.Attributes["name"].Value == "msSkPtfpXse")
                                    fpSpread1.ActiveSheet.Cells[15, 7].Text = attr.Attributes["value"].Value;
                                if (attr.Attributes["name"].Value == "ckmsXse")
                                    fpSpread1.ActiveSheet.Cells[16, 7].Text = attr.Attributes["value"].Value;
                                if (attr.Attributes["name"].Value == "ynSeBq")
                                    fpSpread1.ActiveSheet.Cells[17, 7].Text = attr.Attributes["value"].Value;
                                if (attr.Attributes["name"].Value == "ynSeJzeBq")
                                    fpSpread1.ActiveSheet.Cells[18, 7].Text = attr.Attributes["value"].Value;
                                if (attr.Attributes["name"].Value == "ynSeHj")
                                    fpSpread1.ActiveSheet.Cells[22, 7].Text = attr.Attributes["value"].Value;
                            }
                        }
                    }

                    // Tag 121 takes only qmye into row 6, column 0, just as the database load puts
                    // an earlier period's closing balance there.
                    if ((Int32)fpSpread1.ActiveSheet.Tag == 121)
                    {
                        foreach (XmlNode tcell1 in child.ChildNodes[1].ChildNodes[0].ChildNodes)
                        {
                            attr = tcell1;
                            // Non-element nodes such as comments or whitespace carry no
                            // attributes, so they are skipped before Attributes is read.
                            if (attr.NodeType != XmlNodeType.Element) continue;
                            if (attr.Attributes["name"].Value == "qmye")
                                fpSpread1.ActiveSheet.Cells[6, 0].Text = attr.Attributes["value"].Value;
                        }
                       
                    }
                }
            }
        }

        /// <summary>
        /// 保存申报数据
        /// </summary>

        public void SaveSQSJ()
        {
            // Writes the active sheet to the database for tags 120 and 121. Any other tag writes
            // nothing.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            
            if ((Int32)fpSpread1.ActiveSheet.Tag == 120)
            {
                // The header is looked up by taxpayer number, table number and period.
                OD_BB_BSY temModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 120, GetSqL());
                if (temModel == null)
                {
                    // A new header for the current period starts with empty QSSJ and JZSJ, and
                    // LRSJ takes the local time of entry.
                    OD_BB_BSY modBase = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 120,
                        SSSQ = GetSqL(),
                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, 120)
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(modBase);
                    // The header is read back after Add so that temModel carries the BXH assigned
                    // when it was stored.
                    temModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 120, GetSqL());

                }
                if (temModel != null)
                {
                    // SFGSJY is refreshed from Get_FormulaEn on every save, not only when the
                    // header is created.
                    temModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, 120);
                    BLLInstance.CreateOD_BB_BSY().Update(temModel);
                    List<OD_ZZ_XGM_ZB> listModels1 = new List<OD_ZZ_XGM_ZB>();
                    // Commits any cell still in edit mode, so that the Text read below holds the
                    // typed value.
                    fpSpread1.StopCellEditing();
                    // Builds rows LC 1 to 24 from sheet rows 6 to 29, the same LC + 5 mapping the
                    // load uses. GetDecimalFromCellText turns each cell's text into a decimal.
                    for (int i = 1; i <= 24; i++)
                    {
                        OD_ZZ_XGM_ZB model = new OD_ZZ_XGM_ZB()
                        {
                            BXH = temModel.BXH,//申报基本信息编号
                            LC = i,//申报基本信息行次

                            BQYSHW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[(i + 5), 4].Text),//本期应税货物
                            BQYSFW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[(i + 5), 5].Text),//本期应税服务
                            LJYSHW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[(i + 5), 6].Text),//累计应税货物
                            LJYSFW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[(i + 5), 7].Text),//累计应税服务
                        };

                        listModels1.Add(model);
                    }
                    //删除和保存同时进行
                    BLLInstance.CreateOD_ZZ_XGM_ZB().DeleteAddTran(temModel.BXH, listModels1);

                }
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-小规模-主表基础数据-保存数据");
            }
            if ((Int32)fpSpread1.ActiveSheet.Tag == 121)
            {
                // Same find-or-create header step as for table 120, keyed by table number 121 and
                // the current period.
                OD_BB_BSY temModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 121, GetSqL());
                if (temModel == null)
                {
                    OD_BB_BSY modBase = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 121,
                        SSSQ = GetSqL(),
                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, 121)
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(modBase);
                    temModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 121, GetSqL());

                }
                if (temModel != null)
                {
                    temModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, 121);
                    BLLInstance.CreateOD_BB_BSY().Update(temModel);
                    List<OD_ZZ_XGM_FB01> listModels1 = new List<OD_ZZ_XGM_FB01>();
                    fpSpread1.StopCellEditing();
                    // This loop runs once: table 121 stores a single row, LC 1. Its only value
                    // taken from the sheet is QCYE, from row 6, column 0; every other amount is
                    // stored as zero.
                    for (int i = 1; i < 2; i++)
                    {
                        OD_ZZ_XGM_FB01 model = new OD_ZZ_XGM_FB01()
                        {
                            BXH = temModel.BXH,//申报基本信息编号
                            LC = i,//申报基本信息行次

                            QCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 0].Text),//上期留抵税额
                            BQFSE = 0,//本期发生额
                            BQKCE1 = 0,//本期抵减额
                            QMYE = 0,//期末余额
                            QBSR = 0,//全部销售额
                            BQKCE2 = 0,//本期抵减额
                            HSXSE = 0,//含税销售
                            BHSXSE = 0,//不含税销售额
                            
                        };

                        listModels1.Add(model);
                    }
                    //删除和保存同时进行
                    BLLInstance.CreateOD_ZZ_XGM_FB01().DeleteAddTran(temModel.BXH, listModels1);

                }
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-小规模-主表基础数据-保存数据");
            }
        }
        /// <summary>
        /// 为了避免下载数据之后，上表和下表的数据不一致，当从网络下载了数据之后直接保存
        /// </summary>
        public void SaveLJ()
        {
            // Same flow as the table-120 branch of SaveSQSJ, but for period GetSqP. Only
            // cumulative columns 6 and 7 are read, and current-period amounts are stored as zero.
            // Any tag other than 120 writes nothing.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((Int32)fpSpread1.ActiveSheet.Tag == 120)
            {
                OD_BB_BSY temModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 120, GetSqP());
                if (temModel == null)
                {
                    OD_BB_BSY modBase = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 120,
                        SSSQ = GetSqP(),
                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, 120)
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(modBase);
                    temModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 120, GetSqP());

                }
                if (temModel != null)
                {
                    temModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, 120);
                    BLLInstance.CreateOD_BB_BSY().Update(temModel);
                    List<OD_ZZ_XGM_ZB> listModels1 = new List<OD_ZZ_XGM_ZB>();
                    for (int i = 1; i <= 24; i++)
                    {
                        OD_ZZ_XGM_ZB model = new OD_ZZ_XGM_ZB()
                        {
                            BXH = temModel.BXH,//申报基本信息编号
                            LC = i,//申报基本信息行次

                            BQYSHW = 0,//本期应税货物
                            BQYSFW = 0,//本期应税服务
                            LJYSHW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[(i + 5), 6].Text),//累计应税货物
                            LJYSFW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[(i + 5), 7].Text),//累计应税服务
                        };

                        fpSpread1.StopCellEditing();
                        listModels1.Add(model);
                    }
                    //删除和保存同时进行
                    BLLInstance.CreateOD_ZZ_XGM_ZB().DeleteAddTran(temModel.BXH, listModels1);

                }
                // Logs the save under the same operation text as SaveSQSJ.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-小规模-主表基础数据-保存数据");
            }
        }
       
        /// <summary>
        /// 测试当前控件对应表单是否已经被编辑过
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Delegates to FpSOperater, passing both the file list and the spread control.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any edit marks the active sheet's table as edited in pubXMLFileLst, which is the
            // flag IsEditing reads back through FpSOperater.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (Int32)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 点击显示或者隐藏说明框的时候触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The explanation panel (Panel2 of the split container) is collapsed whenever the
            // button is unchecked.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Ends any cell edit before formula mode changes. Setting Checked raises
            // CheckedChanged when the value actually changes, and that handler does the work.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
        }
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the flag for the active table first, then EnableFormula applies it to the
            // spread. Red button text marks the checked state.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (Int32)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (Int32)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// 预取申请数据
        /// </summary>
        private void tqsqsj()
        {
            // Runs the change handler directly with null sender and event arguments after the XML
            // load, so fpSpread1_Change must not rely on either.
            LoadzzsXGMSQSJXml();
            fpSpread1_Change(null, null);
        }
    }
}
