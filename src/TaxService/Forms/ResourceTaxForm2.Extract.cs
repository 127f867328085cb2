/*
 * Fills the active declaration sheet of frmTS_ZYS, when the extract button is clicked, from
 * schedule records already saved for the taxpayer key PublicInfo.Sys_Comp.G3_djxh and period
 * strSQ. The sheet's Tag picks the layout. For 20703004, rows come from the 20703002 and 20703003
 * records. For 20703001, rows come from those two, and then reduction amounts come from the
 * 20703004 records. Each source is a header found through CreateTS_BB_BSY().GetModel, whose BXH
 * selects its detail list, and each detail row is checked against TS_SFZRDXXB with a filter built
 * through EscapeSqlLiteral. Rows are added with AddLine_20703004 or AddLine_20703001, and the
 * matching Hz_ method runs at the end unless every source header was missing.
 */
#region "命名空间"
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using System.Data.SqlClient;
using Pelbevio.eTax.Common.Security;
#endregion

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_ZYS : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Click handler for the extract button. The two layout checks are separate if statements,
        /// not else-if. Each parses fpSpread1.ActiveSheet.Tag with int.Parse, so the Tag must hold
        /// an integer string or the parse throws. The local state below is shared by all the source
        /// blocks of whichever layout runs.
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // "1" once the first source (20703002) returned any detail record. It decides whether
            // the second source overwrites from the first detail row or appends after the rows
            // already written.
            string gdfbb1 = "0";
            // Counts source headers that were not found. It is compared with the number of sources
            // the layout reads, to detect that nothing at all was saved.
            int shjrhk = 0;
            // Layout 20703004: detail rows start at row 7 and one row follows the detail block in
            // the bare sheet.
            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 20703004)
            {
                // The item code of each record is searched in this string with IndexOf. A code
                // found anywhere in it makes column 6 editable and column 5 read-only; otherwise
                // the roles are swapped. Being a substring test, a code also counts as found when
                // it appears inside a longer entry.
                string xml_zspm= Get_xmlcode("zys_zspm_cj");
                #region 提取附表1
                string zsdm = "";
                string zsdm2 = "";
                // Ends any open cell edit before rows are removed and cell values are overwritten
                // below.
                fpSpread1.StopCellEditing();

                #region 如果有添加行先删除
                // The bare layout has 9 rows with one detail row at index 7, so extra rows are
                // removed from index 7. For example, 12 rows lose indexes 7 to 9, and the former
                // row 10 becomes the single detail row 7. That is why row 7 is reset next.
                if (fpSpread1.ActiveSheet.RowCount > 9)
                {
                    fpSpread1.ActiveSheet.RemoveRows(7, fpSpread1.ActiveSheet.RowCount - 9);
                }
                #endregion
                // Resets the one remaining detail row so no value from an earlier extract
                // survives. Column 0 gets number 1, the code and unit cells are cleared, and the
                // amount cells are set to "0".
                fpSpread1.ActiveSheet.Cells[7, 0].Text = "1";
                fpSpread1.ActiveSheet.Cells[7, 1].Value = "";
                fpSpread1.ActiveSheet.Cells[7, 2].Value = "";
                fpSpread1.ActiveSheet.Cells[7, 3].Text = "";
                fpSpread1.ActiveSheet.Cells[7, 4].Text = "";
                fpSpread1.ActiveSheet.Cells[7, 5].Text = "0";
                fpSpread1.ActiveSheet.Cells[7, 6].Text = "0";
                fpSpread1.ActiveSheet.Cells[7, 7].Text = "0";
                fpSpread1.ActiveSheet.Cells[7, 8].Text = "";
                fpSpread1.ActiveSheet.Cells[7, 9].Text = "0";
                fpSpread1.ActiveSheet.Cells[7, 10].Text = "0";
                // Header of source 20703002 for this taxpayer key and period. A null result means
                // nothing was saved and is counted in shjrhk instead.
                TS_BB_BSY modelbb = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703002, strSQ);
                if (modelbb != null)
                {
                    // The saved SFGSJY flag sets tsbFormula. tsbFormula_CheckedChanged is then
                    // invoked directly with null arguments, so its handling runs here on every
                    // extract. When both sources exist, the flag of the later 20703003 header is
                    // the one left in place.
                    if (modelbb.SFGSJY == 1)
                    {
                        this.tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        this.tsbFormula.Checked = false;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    // Detail rows of this header are selected by its BXH.
                    IList<TS_ZYS_20703002> listmx = BLLFactory.BLLInstance.CreateTS_ZYS_20703002().GetModelList("BXH=" + modelbb.BXH);
                    if (listmx.Count > 0)
                    {
                             // Set whenever the list has any record, even when it has only one and
                             // the loop below copies nothing.
                             gdfbb1 = "1"; 
                        // The loop stops at Count - 1, so the final record of the list is never
                        // written. For example, 4 records put indexes 0 to 2 on rows 7 to 9.
                        for (int i = 0; i < listmx.Count - 1; i++)
                        {
                           
                            fpSpread1.ActiveSheet.Cells[i + 7, 1].Value = listmx[i].zspm.ToString();
                            zsdm = listmx[i].zspm.ToString();
                            // Column 5 or column 6 is opened for input depending on whether the
                            // item code is listed in xml_zspm. Locked cells are greyed with RGB
                            // 238 and open cells are white.
                            if (xml_zspm.IndexOf(zsdm) < 0)
                            {
                                this.fpSpread1.ActiveSheet.Cells[i + 7, 6].Locked = true;
                                this.fpSpread1.ActiveSheet.Cells[i + 7, 6].BackColor = Color.FromArgb(238, 238, 238);
                                this.fpSpread1.ActiveSheet.Cells[i + 7, 5].Locked = false;
                                this.fpSpread1.ActiveSheet.Cells[i + 7, 5].BackColor = Color.FromArgb(255, 255, 255);
                            }
                            else
                            {
                                this.fpSpread1.ActiveSheet.Cells[i + 7, 6].Locked = false;
                                this.fpSpread1.ActiveSheet.Cells[i + 7, 6].BackColor = Color.FromArgb(255, 255, 255);
                                this.fpSpread1.ActiveSheet.Cells[i + 7, 5].Locked = true;
                                this.fpSpread1.ActiveSheet.Cells[i + 7, 5].BackColor = Color.FromArgb(238, 238, 238);
                            }
                            fpSpread1.ActiveSheet.Cells[i + 7, 2].Value = listmx[i].zszm.ToString();
                            zsdm2 = listmx[i].zszm.ToString();
                            // This one minor-code value overrides the xml_zspm test: column 6 is
                            // locked and column 5 opened whatever the item code.
                            if (zsdm2 == "1010732992230001")
                            {
                                this.fpSpread1.ActiveSheet.Cells[i + 7, 6].Locked = true;
                                this.fpSpread1.ActiveSheet.Cells[i + 7, 6].BackColor = Color.FromArgb(238, 238, 238);
                                this.fpSpread1.ActiveSheet.Cells[i + 7, 5].Locked = false;
                                this.fpSpread1.ActiveSheet.Cells[i + 7, 5].BackColor = Color.FromArgb(255, 255, 255);
                            }
                            fpSpread1.ActiveSheet.Cells[i + 7, 4].Value = listmx[i].jsdw.ToString();
                            // Looks up active entries (yxbz 'Y', zsdlfs_dm '0') in TS_SFZRDXXB for
                            // this taxpayer, item code and minor code. Each value is passed
                            // through EscapeSqlLiteral because it sits inside quotes in the filter
                            // text.
                            ITS_SFZRDXXB its = BLLFactory.BLLInstance.CreateTS_SFZRDXXB();
                            IList<TS_SFZRDXXB> listnodes = its.GetModelList("DJXH= '" + EscapeSqlLiteral(PublicInfo.Sys_Comp.G3_djxh) + "' and ZSPM_DM = '" + EscapeSqlLiteral(zsdm) + "' and ZSZM_DM='" + EscapeSqlLiteral(zsdm2) + "' and zsdlfs_dm='0' and yxbz='Y'");
                            if (listnodes != null)
                            {
                                // Exactly one entry means its SLHDWSE is written to column 7 and
                                // the cell is locked, so the user cannot change it.
                                if (listnodes.Count == 1)
                                {
                                    fpSpread1.ActiveSheet.Cells[i + 7, 7].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[i + 7, 7].BackColor = Color.FromArgb(238, 238, 238);
                                    fpSpread1.ActiveSheet.Cells[i + 7, 7].Text = listnodes[0].SLHDWSE.ToString();

                                }
                                else if (listnodes.Count > 1)
                                {
                                    fpSpread1.ActiveSheet.Cells[i + 7, 7].Locked = false;
                                    fpSpread1.ActiveSheet.Cells[i + 7, 7].BackColor = Color.FromArgb(255, 255, 255);
                                    fpSpread1.ActiveSheet.Cells[i + 7, 7].Text = listnodes[0].SLHDWSE.ToString();
                                }
                                else
                                {
                                    fpSpread1.ActiveSheet.Cells[i + 7, 7].Locked = false;
                                    fpSpread1.ActiveSheet.Cells[i + 7, 7].BackColor = Color.FromArgb(255, 255, 255);
                                }
                               
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[i + 7, 7].Locked = false;
                                fpSpread1.ActiveSheet.Cells[i + 7, 7].BackColor = Color.FromArgb(255, 255, 255);
                            }
                            
                            // A row is added after each copied record except the last one, index
                            // Count - 2. The next iteration writes to row i + 8, which is the row
                            // this add is expected to provide, and no empty row is left after the
                            // block.
                            if (i != listmx.Count - 2)
                            {
                                AddLine_20703004();
                            }
                        }
                       
                    }
                }
                else
                {
                    // Source 20703002 was not found.
                    shjrhk++;
                }
                #endregion
                #region 提取附表2
                // Source 20703003 uses the same header lookup, period and formula-flag handling as
                // source 20703002.
                TS_BB_BSY modelbb2 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703003, strSQ);
                if (modelbb2 != null)
                {
                    if (modelbb2.SFGSJY == 1)
                    {
                        this.tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        this.tsbFormula.Checked = false;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    IList<TS_ZYS_20703003> listmx = BLLFactory.BLLInstance.CreateTS_ZYS_20703003().GetModelList("BXH=" + modelbb2.BXH);
                    if (listmx.Count > 0)
                    {
                        // Same stop at Count - 1 as above: the last record of this list is not
                        // copied either.
                        for (int i = 0; i < listmx.Count - 1; i++)
                        {
                            // When source 20703002 wrote nothing, this source fills rows from
                            // index 7 exactly as that block does, including the add after all but
                            // the last record.
                            if (gdfbb1 == "0")
                            {
                                fpSpread1.ActiveSheet.Cells[i + 7, 1].Value = listmx[i].zspm.ToString();
                                zsdm = listmx[i].zspm.ToString();
                                if (xml_zspm.IndexOf(zsdm) < 0)
                                {
                                    this.fpSpread1.ActiveSheet.Cells[i + 7, 6].Locked = true;
                                    this.fpSpread1.ActiveSheet.Cells[i + 7, 6].BackColor = Color.FromArgb(238, 238, 238);
                                    this.fpSpread1.ActiveSheet.Cells[i + 7, 5].Locked = false;
                                    this.fpSpread1.ActiveSheet.Cells[i + 7, 5].BackColor = Color.FromArgb(255, 255, 255);
                                }
                                else
                                {
                                    this.fpSpread1.ActiveSheet.Cells[i + 7, 6].Locked = false;
                                    this.fpSpread1.ActiveSheet.Cells[i + 7, 6].BackColor = Color.FromArgb(255, 255, 255);
                                    this.fpSpread1.ActiveSheet.Cells[i + 7, 5].Locked = true;
                                    this.fpSpread1.ActiveSheet.Cells[i + 7, 5].BackColor = Color.FromArgb(238, 238, 238);
                                }
                                fpSpread1.ActiveSheet.Cells[i + 7, 2].Value = listmx[i].zszm.ToString();
                                zsdm2 = listmx[i].zszm.ToString();
                                if (zsdm2 == "1010732992230001")
                                {
                                    this.fpSpread1.ActiveSheet.Cells[i + 7, 6].Locked = true;
                                    this.fpSpread1.ActiveSheet.Cells[i + 7, 6].BackColor = Color.FromArgb(238, 238, 238);
                                    this.fpSpread1.ActiveSheet.Cells[i + 7, 5].Locked = false;
                                    this.fpSpread1.ActiveSheet.Cells[i + 7, 5].BackColor = Color.FromArgb(255, 255, 255);
                                }
                                fpSpread1.ActiveSheet.Cells[i + 7, 4].Value = listmx[i].jsdw.ToString();
                                ITS_SFZRDXXB its = BLLFactory.BLLInstance.CreateTS_SFZRDXXB();
                                // Same TS_SFZRDXXB rule for column 7: one entry locks it, several
                                // give an editable default, and none leaves it open.
                                IList<TS_SFZRDXXB> listnodes = its.GetModelList("DJXH= '" + EscapeSqlLiteral(PublicInfo.Sys_Comp.G3_djxh) + "' and ZSPM_DM = '" + EscapeSqlLiteral(zsdm) + "' and ZSZM_DM='" + EscapeSqlLiteral(zsdm2) + "' and zsdlfs_dm='0' and yxbz='Y'");
                                if (listnodes != null)
                                {
                                    if (listnodes.Count == 1)
                                    {
                                        fpSpread1.ActiveSheet.Cells[i + 7, 7].Locked = true;
                                        fpSpread1.ActiveSheet.Cells[i + 7, 7].BackColor = Color.FromArgb(238, 238, 238);
                                        fpSpread1.ActiveSheet.Cells[i + 7, 7].Text = listnodes[0].SLHDWSE.ToString();

                                    }
                                    else if (listnodes.Count > 1)
                                    {
                                        fpSpread1.ActiveSheet.Cells[i + 7, 7].Locked = false;
                                        fpSpread1.ActiveSheet.Cells[i + 7, 7].BackColor = Color.FromArgb(255, 255, 255);
                                        fpSpread1.ActiveSheet.Cells[i + 7, 7].Text = listnodes[0].SLHDWSE.ToString();
                                    }
                                    else
                                    {
                                        fpSpread1.ActiveSheet.Cells[i + 7, 7].Locked = false;
                                        fpSpread1.ActiveSheet.Cells[i + 7, 7].BackColor = Color.FromArgb(255, 255, 255);
                                    }
                               
                                }
                                else
                                {
                                    fpSpread1.ActiveSheet.Cells[i + 7, 7].Locked = false;
                                    fpSpread1.ActiveSheet.Cells[i + 7, 7].BackColor = Color.FromArgb(255, 255, 255);
                                }
                                
                                
                                if (i != listmx.Count - 2)
                                {
                                    AddLine_20703004();
                                }


                            }
                            else
                            {
                                // Appending path: a line is added first for every record, and the
                                // record goes to RowCount - 2, the second-to-last row of the
                                // sheet. For example, with rows 7 to 9 filled and RowCount 11, the
                                // add makes RowCount 12 and the record lands on row 10.
                                AddLine_20703004();
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 1].Value = listmx[i].zspm.ToString();
                                zsdm = listmx[i].zspm.ToString();
                                // Same xml_zspm and minor-code rules for columns 5 and 6, applied
                                // to the appended row.
                                if (xml_zspm.IndexOf(zsdm) < 0)
                                {
                                    this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 6].Locked = true;
                                    this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 6].BackColor = Color.FromArgb(238, 238, 238);
                                    this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 5].Locked = false;
                                    this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 5].BackColor = Color.FromArgb(255, 255, 255);
                                }
                                else
                                {
                                    this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 6].Locked = false;
                                    this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 6].BackColor = Color.FromArgb(255, 255, 255);
                                    this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 5].Locked = true;
                                    this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 5].BackColor = Color.FromArgb(238, 238, 238);
                                }
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 2].Value = listmx[i].zszm.ToString();
                                zsdm2 = listmx[i].zszm.ToString();
                                if (zsdm2 == "1010732992230001")
                                {
                                    this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 6].Locked = true;
                                    this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 6].BackColor = Color.FromArgb(238, 238, 238);
                                    this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 5].Locked = false;
                                    this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 5].BackColor = Color.FromArgb(255, 255, 255);
                                }

                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 4].Value = listmx[i].jsdw.ToString();
                                ITS_SFZRDXXB its = BLLFactory.BLLInstance.CreateTS_SFZRDXXB();
                                // Column 7 of the appended row follows the same entry-count rule.
                                IList<TS_SFZRDXXB> listnodes = its.GetModelList("DJXH= '" + EscapeSqlLiteral(PublicInfo.Sys_Comp.G3_djxh) + "' and ZSPM_DM = '" + EscapeSqlLiteral(zsdm) + "' and ZSZM_DM='" + EscapeSqlLiteral(zsdm2) + "' and zsdlfs_dm='0' and yxbz='Y'");
                                if (listnodes != null)
                                {
                                    if (listnodes.Count == 1)
                                    {
                                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 7].Locked = true;
                                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 7].BackColor = Color.FromArgb(238, 238, 238);
                                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 7].Text = listnodes[0].SLHDWSE.ToString();

                                    }
                                    else if (listnodes.Count > 1)
                                    {
                                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 7].Locked = false;
                                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 7].BackColor = Color.FromArgb(255, 255, 255);
                                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 7].Text = listnodes[0].SLHDWSE.ToString();
                                    }
                                    else
                                    {
                                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 7].Locked = false;
                                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 7].BackColor = Color.FromArgb(255, 255, 255);
                                    }
                                    
                                }
                                else
                                {
                                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 7].Locked = false;
                                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 7].BackColor = Color.FromArgb(255, 255, 255);
                                }

                            }
                        }
                    }
                }
                else
                {
                    // Source 20703003 was not found.
                    shjrhk++;
                } 
                #endregion
                // The extract stops only when both headers are missing. A header whose detail list
                // is empty still reaches Hz_20703004, with just the reset row.
                if (shjrhk == 2)
                {
                    // Warns that schedules 1 and 2 have no data, and returns before Hz_20703004 so
                    // the sheet keeps only the reset row.
                    MessageEx.ShowWarnMsg("资源税附表1和2不存在数据！");
                    return;
                }
                
				// Runs once, after the rows of both sources are placed.
				Hz_20703004();
            }

            // Layout 20703001: the bare sheet has 15 rows, with one detail row at index 8 followed
            // by six rows. RowCount - 7 is therefore the last detail row.
            if (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 20703001)
            {
                string zsdm = "";
                string zsdm2 = "";
                fpSpread1.StopCellEditing();

                #region 如果有添加行先删除
                // Keeps a single detail row at index 8. For example, 18 rows lose indexes 8 to 10.
                if (fpSpread1.ActiveSheet.RowCount > 15)
                {
                    fpSpread1.ActiveSheet.RemoveRows(8, fpSpread1.ActiveSheet.RowCount - 15);
                }
                #endregion
                // Resets row 8: the two code cells and the unit are cleared, and every amount
                // column from 2 and 4 to 11 is set to "0".
                fpSpread1.ActiveSheet.Cells[8, 0].Value = "";
                fpSpread1.ActiveSheet.Cells[8, 1].Value = "";
                fpSpread1.ActiveSheet.Cells[8, 2].Text = "0";
                fpSpread1.ActiveSheet.Cells[8, 3].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 4].Text = "0";
                fpSpread1.ActiveSheet.Cells[8, 5].Text = "0";
                fpSpread1.ActiveSheet.Cells[8, 6].Text = "0";
                fpSpread1.ActiveSheet.Cells[8, 7].Text = "0";
                fpSpread1.ActiveSheet.Cells[8, 8].Text = "0";
                fpSpread1.ActiveSheet.Cells[8, 9].Text = "0";
                fpSpread1.ActiveSheet.Cells[8, 10].Text = "0";
                fpSpread1.ActiveSheet.Cells[8, 11].Text = "0";
                // Same 20703002 header and formula-flag handling as in the other layout.
                TS_BB_BSY modelbb = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703002, strSQ);
                if (modelbb != null)
                {
                    if (modelbb.SFGSJY == 1)
                    {
                        this.tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        this.tsbFormula.Checked = false;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    IList<TS_ZYS_20703002> listmx = BLLFactory.BLLInstance.CreateTS_ZYS_20703002().GetModelList("BXH=" + modelbb.BXH);
                    if (listmx.Count > 0)
                    {
                        gdfbb1 = "1"; 
                        // Same stop at Count - 1 as in the other layout. Here columns 0 to 5 are
                        // copied straight from zspm, zszm, zsl, jsdw, xsl and xse, with no lock
                        // switching on those columns.
                        for (int i = 0; i < listmx.Count - 1; i++)
                        {
                            fpSpread1.ActiveSheet.Cells[i + 8, 0].Value = listmx[i].zspm.ToString();
                            fpSpread1.ActiveSheet.Cells[i + 8, 1].Value = listmx[i].zszm.ToString();
                            fpSpread1.ActiveSheet.Cells[i + 8, 2].Text = listmx[i].zsl.ToString();
                            fpSpread1.ActiveSheet.Cells[i + 8, 3].Value = listmx[i].jsdw.ToString();
                            fpSpread1.ActiveSheet.Cells[i + 8, 4].Text = listmx[i].xsl.ToString();
                            fpSpread1.ActiveSheet.Cells[i + 8, 5].Text = listmx[i].xse.ToString();
                            zsdm = listmx[i].zspm.ToString();
                            zsdm2 = listmx[i].zszm.ToString();
                            ITS_SFZRDXXB its = BLLFactory.BLLInstance.CreateTS_SFZRDXXB();
                            // The same TS_SFZRDXXB entry-count rule as in the other layout, but
                            // the amount and the lock go to column 6.
                            IList<TS_SFZRDXXB> listnodes = its.GetModelList("DJXH= '" + EscapeSqlLiteral(PublicInfo.Sys_Comp.G3_djxh) + "' and ZSPM_DM = '" + EscapeSqlLiteral(zsdm) + "' and ZSZM_DM='" + EscapeSqlLiteral(zsdm2) + "' and zsdlfs_dm='0' and yxbz='Y'");
                            if (listnodes != null)
                            {
                                if (listnodes.Count == 1)
                                {
                                    fpSpread1.ActiveSheet.Cells[i + 8, 6].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[i + 8, 6].BackColor = Color.FromArgb(238, 238, 238);
                                    fpSpread1.ActiveSheet.Cells[i + 8, 6].Text = listnodes[0].SLHDWSE.ToString();

                                }
                                else if (listnodes.Count > 1)
                                {
                                    fpSpread1.ActiveSheet.Cells[i + 8, 6].Locked = false;
                                    fpSpread1.ActiveSheet.Cells[i + 8, 6].BackColor = Color.FromArgb(255, 255, 255);
                                    fpSpread1.ActiveSheet.Cells[i + 8, 6].Text = listnodes[0].SLHDWSE.ToString();
                                }
                                else
                                {
                                    fpSpread1.ActiveSheet.Cells[i + 8, 6].Locked = false;
                                    fpSpread1.ActiveSheet.Cells[i + 8, 6].BackColor = Color.FromArgb(255, 255, 255);
                                }
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[i + 8, 6].Locked = false;
                                fpSpread1.ActiveSheet.Cells[i + 8, 6].BackColor = Color.FromArgb(255, 255, 255);
                            }
                            // Column 9 is (column 7 - column 8) × (cell [5, 8] / 100), read from
                            // the cells as they are now. For example, 1000 and 200 with 25 in [5,
                            // 8] give 800 × 0.25 = 200. Column 8 is filled later from source
                            // 20703004, after which column 9 is computed again for matching rows.
                            fpSpread1.ActiveSheet.Cells[i + 8, 9].Text = (((TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i + 8, 7].Text)) - (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i + 8, 8].Text))) * (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[5, 8].Text) / 100)).ToString();
                            
                            // Adds the next row for every record except the last copied one, as in
                            // the other layout.
                            if (i != listmx.Count - 2)
                            {
                                AddLine_20703001();
							}
                        }
                       
                    }

                }
                else
                {
                    // Source 20703002 was not found.
                    shjrhk++;
                }

                #region 提取附表2
                // Source 20703003 for this layout, with the same header and flag handling.
                TS_BB_BSY modelbb2 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703003, strSQ);
                if (modelbb2 != null)
                {
                    if (modelbb2.SFGSJY == 1)
                    {
                        this.tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        this.tsbFormula.Checked = false;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    IList<TS_ZYS_20703003> listmx = BLLFactory.BLLInstance.CreateTS_ZYS_20703003().GetModelList("BXH=" + modelbb2.BXH);
                    if (listmx.Count > 0)
                    {
                        for (int i = 0; i < listmx.Count - 1; i++)
                        {
                            // When source 20703002 wrote nothing, this source fills from row 8 in
                            // the same way. Otherwise each record is appended.
                            if (gdfbb1 == "0")
                            {
                                fpSpread1.ActiveSheet.Cells[i + 8, 0].Value = listmx[i].zspm.ToString();
                                fpSpread1.ActiveSheet.Cells[i + 8, 1].Value = listmx[i].zszm.ToString();
                                fpSpread1.ActiveSheet.Cells[i + 8, 2].Text = listmx[i].zsl.ToString();
                                fpSpread1.ActiveSheet.Cells[i + 8, 3].Value = listmx[i].jsdw.ToString();
                                fpSpread1.ActiveSheet.Cells[i + 8, 4].Text = listmx[i].xsl.ToString();
                                fpSpread1.ActiveSheet.Cells[i + 8, 5].Text = listmx[i].xse.ToString();
                                zsdm = listmx[i].zspm.ToString();
                                zsdm2 = listmx[i].zszm.ToString();
                                ITS_SFZRDXXB its = BLLFactory.BLLInstance.CreateTS_SFZRDXXB();
                                // Column 6 follows the same entry-count rule as in the first block
                                // of this layout.
                                IList<TS_SFZRDXXB> listnodes = its.GetModelList("DJXH= '" + EscapeSqlLiteral(PublicInfo.Sys_Comp.G3_djxh) + "' and ZSPM_DM = '" + EscapeSqlLiteral(zsdm) + "' and ZSZM_DM='" + EscapeSqlLiteral(zsdm2) + "' and zsdlfs_dm='0' and yxbz='Y'");
                                if (listnodes != null)
                                {
                                    if (listnodes.Count == 1)
                                    {
                                        fpSpread1.ActiveSheet.Cells[i + 8, 6].Locked = true;
                                        fpSpread1.ActiveSheet.Cells[i + 8, 6].BackColor = Color.FromArgb(238, 238, 238);
                                        fpSpread1.ActiveSheet.Cells[i + 8, 6].Text = listnodes[0].SLHDWSE.ToString();

                                    }
                                    else if (listnodes.Count > 1)
                                    {
                                        fpSpread1.ActiveSheet.Cells[i + 8, 6].Locked = false;
                                        fpSpread1.ActiveSheet.Cells[i + 8, 6].BackColor = Color.FromArgb(255, 255, 255);
                                        fpSpread1.ActiveSheet.Cells[i + 8, 6].Text = listnodes[0].SLHDWSE.ToString();
                                    }
                                    else
                                    {
                                        fpSpread1.ActiveSheet.Cells[i + 8, 6].Locked = false;
                                        fpSpread1.ActiveSheet.Cells[i + 8, 6].BackColor = Color.FromArgb(255, 255, 255);
                                    }
                                   
                                }
                                else
                                {
                                    fpSpread1.ActiveSheet.Cells[i + 8, 6].Locked = false;
                                    fpSpread1.ActiveSheet.Cells[i + 8, 6].BackColor = Color.FromArgb(255, 255, 255);
                                }

                                // Column 9 uses the same formula as in the first block of this
                                // layout.
                                fpSpread1.ActiveSheet.Cells[i + 8, 9].Text = (((TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i + 8, 7].Text)) - (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i + 8, 8].Text))) * (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[5, 8].Text) / 100)).ToString();
                                
                                if (i != listmx.Count - 2)
                                {
                                    AddLine_20703001();
                                }
                            }
                            else
                            {
                                // Appending path for this layout writes to RowCount - 7, the row
                                // just above the six closing rows. For example, RowCount 17
                                // becomes 18 after the add and the record lands on row 11.
                                AddLine_20703001();
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 0].Value = listmx[i].zspm.ToString();
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 1].Value = listmx[i].zszm.ToString();
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 2].Text = listmx[i].zsl.ToString();
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 3].Value = listmx[i].jsdw.ToString();
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 4].Text = listmx[i].xsl.ToString();
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 5].Text = listmx[i].xse.ToString();
                                zsdm = listmx[i].zspm.ToString();
                                zsdm2 = listmx[i].zszm.ToString();
                                ITS_SFZRDXXB its = BLLFactory.BLLInstance.CreateTS_SFZRDXXB();
                                // Column 6 of the appended row follows the same entry-count rule.
                                IList<TS_SFZRDXXB> listnodes = its.GetModelList("DJXH= '" + EscapeSqlLiteral(PublicInfo.Sys_Comp.G3_djxh) + "' and ZSPM_DM = '" + EscapeSqlLiteral(zsdm) + "' and ZSZM_DM='" + EscapeSqlLiteral(zsdm2) + "' and zsdlfs_dm='0' and yxbz='Y'");
                                if (listnodes != null)
                                {
                                    if (listnodes.Count == 1)
                                    {
                                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 6].Locked = true;
                                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 6].BackColor = Color.FromArgb(238, 238, 238);
                                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 6].Text = listnodes[0].SLHDWSE.ToString();

                                    }
                                    else if (listnodes.Count > 1)
                                    {
                                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 6].Locked = false;
                                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 6].BackColor = Color.FromArgb(255, 255, 255);
                                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 6].Text = listnodes[0].SLHDWSE.ToString();
                                    }
                                    else
                                    {
                                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 6].Locked = false;
                                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 6].BackColor = Color.FromArgb(255, 255, 255);
                                    }
                                   
                                }
                                else
                                {
                                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 6].Locked = false;
                                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 6].BackColor = Color.FromArgb(255, 255, 255);
                                }

                                // Column 9 of the appended row, computed with the same formula.
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 9].Text = (((TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 7].Text)) - (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 8].Text))) * (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[5, 8].Text) / 100)).ToString();
 
                            }
                        }
                    }
                }
                else
                {
                    // Source 20703003 was not found.
                    shjrhk++;
                }
                #endregion
                #region 提取附表3
                // Source 20703004 adds no rows. It only supplies reduction amounts (bqjmse) to
                // rows already filled from the first two sources, so it must run after them.
                TS_BB_BSY modelbb3 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703004, strSQ);
                if (modelbb3 != null)
                {
                    if (modelbb3.SFGSJY == 1)
                    {
                        this.tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        this.tsbFormula.Checked = false;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    IList<TS_ZYS_20703004> listmx = BLLFactory.BLLInstance.CreateTS_ZYS_20703004().GetModelList("BXH=" + modelbb3.BXH);
                    if (listmx.Count > 0)
                    {
                        // For every record except the last, every detail row from 8 to RowCount -
                        // 7 inclusive is scanned. Each row whose codes match receives the amount,
                        // so duplicate code pairs in the grid are all updated.
                        for (int i = 0; i < listmx.Count - 1; i++)
                        {
                            for (int j = 8; j <= fpSpread1.ActiveSheet.RowCount - 7; j++)
                            {
                                string wjzsdm;
                                string wjzsdm2;
                                // The grid's column 1 and the record's zszm are both turned into
                                // trimmed strings, with null or blank becoming "". An empty minor
                                // code on one side therefore matches an empty one on the other.
                                if ((fpSpread1.ActiveSheet.Cells[j, 1].Value == null) || ((fpSpread1.ActiveSheet.Cells[j, 1].Value).ToString().Trim() == ""))
                                {
                                    wjzsdm = "";
                                }
                                else
                                {
                                    wjzsdm = (fpSpread1.ActiveSheet.Cells[j, 1].Value).ToString().Trim();
                                }
                                if ((listmx[i].zszm == null) || (listmx[i].zszm.Trim() == ""))
                                {
                                    wjzsdm2 = "";
                                }
                                else
                                {
                                    wjzsdm2 = listmx[i].zszm.ToString().Trim();
                                }
                                // A match needs column 0's text to equal zspm and the normalised
                                // minor codes to be equal. Column 0 is compared untrimmed.
                                if (((fpSpread1.ActiveSheet.Cells[j, 0].Value).ToString() == listmx[i].zspm.ToString()) && (wjzsdm == wjzsdm2))
                                {
                                    // Writes the reduction to column 8 and recomputes column 9
                                    // with the same formula used when the row was filled.
                                    fpSpread1.ActiveSheet.Cells[j, 8].Text = listmx[i].bqjmse.ToString();
                                    fpSpread1.ActiveSheet.Cells[j, 9].Text = (((TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 7].Text)) - (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 8].Text))) * (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[5, 8].Text) / 100)).ToString();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Source 20703004 was not found.
                    shjrhk++;
                } 
                #endregion
                // All three headers missing stops the extract with a warning before Hz_20703001.
                // If any single source exists, the totals step runs.
                if (shjrhk == 3)
                {
                    MessageEx.ShowWarnMsg("资源税附表不存在数据！");
                    return;
                }
                // Called once, after rows, reductions and column 9 are in place.
                Hz_20703001();
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' literal in the filter
        /// strings above. For example, a'b becomes a''b. A null input returns null, which string
        /// concatenation then treats as an empty string.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
