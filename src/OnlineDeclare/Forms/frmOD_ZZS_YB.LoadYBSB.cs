/*
 * Handles the form's cell-click pickers, its toolbar actions and the loading of saved declaration
 * data into the spread sheets. Cell clicks are routed by the active sheet's integer Tag and the
 * clicked row and column. Most routes open a modal picker that is given fpSpread1 and the clicked
 * cell, so the picker writes the choice back itself; the sheet tagged 117 has its cells filled
 * here instead. Saved data is found through an OD_BB_BSY header, looked up by taxpayer id, table
 * number (BDH) and the period from GetSq, whose BXH then selects the detail rows. After cells are
 * written, fpSpread1_Change is invoked by hand so the form's recalculation runs as if the user had
 * edited each cell.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using Pelbevio.eTax.OnlineDeclare;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using System.Linq;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using NPOI.HSSF.UserModel;
using NPOI.SS.Util;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.Forms.Properties;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 附表访问方法
        //附表1
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            #region 附表1双击快捷访问方式
            SheetView sv = fpSpread1.ActiveSheet;
            // Each branch unboxes sv.Tag as Int32, so every sheet must carry a boxed int Tag; a
            // null or non-int Tag throws here.
            if ((Int32)sv.Tag == 117)
                if (e.Column >= 0 && e.Column <= 2 && e.Row >= 8)
                {
                    // A red foreground on cell (0,0) acts as a lock for this sheet: while it is
                    // red, clicks in columns 0–2 open no picker.
                    if (sv.Cells[0, 0].ForeColor == Color.Red)
                        return;
                    // The picked entry fills column 0 with code and name, columns 1 and 2 with the
                    // two rates, and columns 17 and 18 with the two flags that drive the locking
                    // below.
                    frmOD_BB_DM_ZzSffxSl f = new frmOD_BB_DM_ZzSffxSl();
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        sv.Cells[e.Row, 0].Text = f.OD_BB_DM_ZzSffxSl_Rst.DM + " " + f.OD_BB_DM_ZzSffxSl_Rst.MC;
                        sv.Cells[e.Row, 1].Text = f.OD_BB_DM_ZzSffxSl_Rst.ZZ_SL.ToString();
                        sv.Cells[e.Row, 2].Text = f.OD_BB_DM_ZzSffxSl_Rst.YY_SL.ToString();
                        sv.Cells[e.Row, 17].Text = f.OD_BB_DM_ZzSffxSl_Rst.ZZ_Flag.ToString();
                        sv.Cells[e.Row, 18].Text = f.OD_BB_DM_ZzSffxSl_Rst.YY_Flag.ToString();
                        // A zero ZZ_Flag forces column 6 to "0" and locks it; any other value
                        // unlocks it so the user can type an amount.
                        if (f.OD_BB_DM_ZzSffxSl_Rst.ZZ_Flag == 0)
                        {
                            sv.Cells[e.Row, 6].Locked = true;
                            sv.Cells[e.Row, 6].Text = "0";
                        }
                        else
                        {
                            sv.Cells[e.Row, 6].Locked = false;
                        }
                        // The same rule for YY_Flag covers columns 10 and 11 together.
                        if (f.OD_BB_DM_ZzSffxSl_Rst.YY_Flag == 0)
                        {
                            sv.Cells[e.Row, 10].Locked = true;
                            sv.Cells[e.Row, 11].Locked = true;
                            sv.Cells[e.Row, 10].Text = "0";
                            sv.Cells[e.Row, 11].Text = "0";
                        }
                        else
                        {
                            sv.Cells[e.Row, 10].Locked = false;
                            sv.Cells[e.Row, 11].Locked = false;
                        }
                        // Runs for column 1, then column 2, only after the rate texts and locks
                        // are set, so the row is recalculated from the newly picked values.
                        this.SffxcsbFormula(e.Row, 1);
                        this.SffxcsbFormula(e.Row, 2);
                    }
                }
            #endregion

            #region 附表2
            // This sheet has two bands of detail rows: one from row 7 up to the row
            // GetJmmxbRg2RowStart returns, and one from six rows past that start to the end.
            if ((Int32)sv.Tag == 114)
            {
                //计算
                int jmmxbRg2Star = GetJmmxbRg2RowStart(sv);
                // Example: with the second band starting at row 9, column-0 clicks on rows 7–8
                // open the "zz_jmmxb_js" list, rows 15 onward open "zz_jmmxb_ms", and rows 9–14
                // open nothing.
                if (e.Row >= 7 && e.Row < jmmxbRg2Star && e.Column == 0)
                {
                    // Owner is set to this form before the modal ShowDialog.
                    frmOD_BB_ComLst frm = new frmOD_BB_ComLst(fpSpread1, e.Row, e.Column);
                    frm.Type = "zz_jmmxb_js";
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                //免税
                if (e.Row >= jmmxbRg2Star + 6 && e.Row < sv.RowCount && e.Column == 0)
                {
                    frmOD_BB_ComLst frm = new frmOD_BB_ComLst(fpSpread1, e.Row, e.Column);
                    frm.Type = "zz_jmmxb_ms";
                    frm.Owner = this;
                    frm.ShowDialog();
                }
            }
            #endregion

            #region 附表3
            // Only column 15, from row 10 up to but not including the last seven rows; with 30
            // rows that is rows 10–22.
            if ((Int32)sv.Tag == 119 &&
               e.Column == 15 && e.Row >= 10 && e.Row < fpSpread1.ActiveSheet.RowCount - 7)
            {

                // The column-0 text is turned into a code by OD_DM_ZSPM, and its first five
                // characters choose which list set opens; a code shorter than five characters
                // makes Substring throw, and any other prefix opens nothing.
                if (!string.IsNullOrEmpty(sv.Cells[e.Row, 0].Text) && OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[e.Row, 0].Text).Substring(0, 5) == "10109")
                {
                    frmOD_BB_ComLstset frm = new frmOD_BB_ComLstset("cjs_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                else if (!string.IsNullOrEmpty(sv.Cells[e.Row, 0].Text) && OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[e.Row, 0].Text).Substring(0, 5) == "30203")
                {
                    frmOD_BB_ComLstset frm = new frmOD_BB_ComLstset("jyffj_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                else if (!string.IsNullOrEmpty(sv.Cells[e.Row, 0].Text) && OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[e.Row, 0].Text).Substring(0, 5) == "30216")
                {
                    frmOD_BB_ComLstset frm = new frmOD_BB_ComLstset("dfjyffj_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
            }
            #endregion
            #region 小型类信息
            // Column 0 from row 8 through RowCount-3 inclusive; with 20 rows that is rows 8–17.
            if ((Int32)sv.Tag == 108
                && e.Column == 0
                && e.Row >= 8 && e.Row <= fpSpread1.ActiveSheet.RowCount - 3)
            {
                frmOD_BB_ComDXXLXX frmOD_BB_ComDXXLXX = new frmOD_BB_ComDXXLXX(fpSpread1, e.Row, e.Column);
                frmOD_BB_ComDXXLXX.Xxlname = "油品型号";
                frmOD_BB_ComDXXLXX.BDH = 108;
                frmOD_BB_ComDXXLXX.Owner = this;
                frmOD_BB_ComDXXLXX.ShowDialog();
            }
            #endregion
        }
        #endregion
        #region"其他方法"

        /// <summary>
        /// Returns the header record for the current taxpayer, the given table number and period,
        /// creating one when none exists.
        /// </summary>
        public OD_BB_BSY GetBsy(string strSQ, int BDH)
        {
            OD_BB_BSY od_bb_bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
            if (od_bb_bsy == null)
            {
                if (od_bb_bsy == null)
                {
                    od_bb_bsy = new OD_BB_BSY();
                    od_bb_bsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                    od_bb_bsy.BDH = BDH;
                    od_bb_bsy.SSSQ = strSQ;
                    // A new header starts with LRSJ set to now, empty JZSJ and QSSJ, and SFGSJY 0;
                    // the loaders below uncheck tsbFormula for any header whose SFGSJY is not 1.
                    od_bb_bsy.LRSJ = DateTime.Now;
                    od_bb_bsy.JZSJ = string.Empty;
                    od_bb_bsy.QSSJ = string.Empty;
                    od_bb_bsy.SFGSJY = 0;
                    BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(od_bb_bsy);
                    // The record is read back after Add, so the returned model comes from the
                    // store, not the one built above; it is null if that read finds nothing.
                    od_bb_bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
                }
            }

            return od_bb_bsy;
        }
        //增加行处理
        private void AddLine()
        {
            // Always works on the first sheet, whichever sheet is active, and inserts before the
            // last two rows.
            SheetView sv = fpSpread1.Sheets[0];
            sv.AddRows(sv.RowCount - 2, 1);
            // Trace with 10 rows: AddRows puts a new row at index 8 (11 rows now), CopyRange
            // copies row 9 onto row 8 with dataOnly false, then row 9's columns 0–6 are cleared
            // and its column 0 is set to 5.
            sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
            // Every pass rewrites the sequence number into column 0, so after the loop column 0
            // holds the number, not the blank written on the first pass.
            for (int index = 0; index <= 6; index++)
            {
                sv.Cells[sv.RowCount - 2, index].Text = "";
                sv.Cells[sv.RowCount - 2, 0].Text = (sv.RowCount - 6).ToString();
            }
        }
        #endregion

        #region 工具栏
        private void toolStripLabel1_Click(object sender, EventArgs e)
        {

        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

       
        //导入EXCEL数据
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Any exception from UpExcel is shown to the user as an error message instead of
            // propagating out of the click handler.
            try
            {
                UpExcel();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg(ex.Message);
            }
        }
        /// <summary>
        /// Writes the embedded workbook to a path chosen in a save dialog that proposes a default
        /// name; cancelling the dialog writes nothing.
        /// </summary>
        private void UpExcel()
        {
            #region
            #region 初始化
            SaveFileDialog openfile = new SaveFileDialog();
            openfile.Filter = "Excel 文件(*.xls)|*.xls";
            byte[] bytes = System.Text.Encoding.Default.GetBytes("汇总纳税企业增值税分配表");
            openfile.FileName = openfile.Title = "汇总纳税企业增值税分配表";
            // The bytes written to disk are the ZZ_YB_HZ resource.
            bytes=Resources.ZZ_YB_HZ;
            #endregion
            if (openfile.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create replaces any existing file at that path.
                FileStream fs = new FileStream(openfile.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(bytes, 0, bytes.Length);
                fs.Close();
                MessageEx.ShowOkMsg("下载成功！");
            }
            #endregion
        }

        private void tsbJCXX_Click(object sender, EventArgs e)
        {
            // Opens the basic-information dialog modally; its result is not read here.
            frmOD_BB_Qyjcxx myForm = new frmOD_BB_Qyjcxx();
            List<OD_XMLFileInfoEx> lst = new List<OD_XMLFileInfoEx>();
            myForm.ShowDialog();
        }
        //
        private void tsbYBSB_Click(object sender, EventArgs e)
        {
            // Only on OK: the cell being edited is committed first so its value is saved, then all
            // sheets are saved, then the declare handler runs with null arguments.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                this.Save_SB_All();
                tsbDeclare_Click(null, null);
            }
        }
        /// <summary>
        /// Same steps as frm_SaveAndDeclareDZ; the two differ only in the event-args type, which
        /// decides the events each can be attached to.
        /// </summary>
        private void frm_SaveAndDeclare(object sender, EventArgsMethod e)
        {
            fpSpread1.StopCellEditing();
            this.Save_SB_All();
        }
        private void frm_SaveAndDeclareDZ(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            this.Save_SB_All();
        }
        //获取数据库表单数据
        private void LoadYBSBExtractData()
        {
            // LoadOD_XMLFileInfo runs first; the spread is then filled from pubXMLFileLst.
            LoadOD_XMLFileInfo();

            //数据填充
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // bIsClickSheet is set before the loop so the tab and sheet-change handlers called
            // below run with it true.
            bIsClickSheet = true;
            // Every sheet is activated in turn, with the tab-click handler invoked before each
            // switch and the sheet-changed handler after it, so each sheet's per-sheet load logic
            // runs; the last sheet stays active afterwards.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                fpSpread1_SheetTabClick(null, null);
                fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                fpSpread1_ActiveSheetChanged(null, null);
            }
        }
        //增值税及附加征收表加载
        private void YBExtact()
        {
            // Each rule from the XML file names a source row (OrigionDataName), a target table,
            // row and column, and a FormulaValue saying which ZBCOLUMN to copy; only rules whose
            // OrigionBDH equals the active sheet's Tag are applied, from the header with table
            // number 1001.
            string strYBSBXMLPath = "XML_OD_YBSB_ExtractRule.xml";
            List<OD_ZZS_YBSBXml> ybsbxmlLst = new Xml_Cfg_Reader().GetYBSBModelLst(strYBSBXMLPath);
            string strSQ = GetSq();
            OD_BB_BSY bsyYBSB = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 1001, strSQ);
            if (bsyYBSB != null)
            {
                List<OD_ZZ_YBSB_ZB> bxmxbframe1Lst = BLLFactory.BLLInstance.CreateOD_ZZ_YBSB_ZB().GetModelList("BXH = " + bsyYBSB.BXH);
                if (bxmxbframe1Lst.Count > 0)
                {
                    foreach (OD_ZZS_YBSBXml ybsbxml in ybsbxmlLst)
                    {
                        // Find returns the first saved row whose HZFPBZ equals the rule's source
                        // name, or null; every rule applied to this sheet needs a matching row,
                        // since its columns are read below.
                        OD_ZZ_YBSB_ZB frame3 = bxmxbframe1Lst.Find(v => v.HZFPBZ == ybsbxml.OrigionDataName);
                        if ((Int32)fpSpread1.ActiveSheet.Tag == ybsbxml.OrigionBDH)
                        {
                            // "ZBCOLUMN10" contains "ZBCOLUMN1" as a substring, so a column-10
                            // rule is excluded here and falls through the chain to the last
                            // branch; the first branch that matches wins.
                            if (ybsbxml.FormulaValue.Contains("ZBCOLUMN1") && !ybsbxml.FormulaValue.Contains("ZBCOLUMN10"))
                            {
                                fpSpread1.ActiveSheet.Cells[ybsbxml.OrigionRow, ybsbxml.Origion_Col].Value = frame3.ZBCOLUMN1;
                            }
                            else if (ybsbxml.FormulaValue.Contains("ZBCOLUMN2"))
                            {
                                fpSpread1.ActiveSheet.Cells[ybsbxml.OrigionRow, ybsbxml.Origion_Col].Value = frame3.ZBCOLUMN2;
                            }
                            else if (ybsbxml.FormulaValue.Contains("ZBCOLUMN3"))
                            {
                                fpSpread1.ActiveSheet.Cells[ybsbxml.OrigionRow, ybsbxml.Origion_Col].Value = frame3.ZBCOLUMN3;
                            }
                            else if (ybsbxml.FormulaValue.Contains("ZBCOLUMN4"))
                            {
                                fpSpread1.ActiveSheet.Cells[ybsbxml.OrigionRow, ybsbxml.Origion_Col].Value = frame3.ZBCOLUMN4;
                            }
                            else if (ybsbxml.FormulaValue.Contains("ZBCOLUMN5"))
                            {
                                fpSpread1.ActiveSheet.Cells[ybsbxml.OrigionRow, ybsbxml.Origion_Col].Value = frame3.ZBCOLUMN5;
                            }
                            else if (ybsbxml.FormulaValue.Contains("ZBCOLUMN6"))
                            {
                                fpSpread1.ActiveSheet.Cells[ybsbxml.OrigionRow, ybsbxml.Origion_Col].Value = frame3.ZBCOLUMN6;
                            }
                            else if (ybsbxml.FormulaValue.Contains("ZBCOLUMN7"))
                            {
                                fpSpread1.ActiveSheet.Cells[ybsbxml.OrigionRow, ybsbxml.Origion_Col].Value = frame3.ZBCOLUMN7;
                            }
                            else if (ybsbxml.FormulaValue.Contains("ZBCOLUMN8"))
                            {
                                fpSpread1.ActiveSheet.Cells[ybsbxml.OrigionRow, ybsbxml.Origion_Col].Value = frame3.ZBCOLUMN8;
                            }
                            else if (ybsbxml.FormulaValue.Contains("ZBCOLUMN9"))
                            {
                                fpSpread1.ActiveSheet.Cells[ybsbxml.OrigionRow, ybsbxml.Origion_Col].Value = frame3.ZBCOLUMN9;
                            }
                            else if (ybsbxml.FormulaValue.Contains("ZBCOLUMN10"))
                            {
                                fpSpread1.ActiveSheet.Cells[ybsbxml.OrigionRow, ybsbxml.Origion_Col].Value = frame3.ZBCOLUMN10;
                            }
                            // Fires for each rule applied to this sheet, even one whose
                            // FormulaValue matched no branch, so dependent cells recalculate per
                            // cell.
                            changeEventTrigger(ybsbxml.OrigionRow, ybsbxml.Origion_Col);
                        }
                    }
                }
            }
        }

        //自动提取 后面方法
        public void changeEventTrigger(int row, int col)
        {
            // The view and sender are both null, so fpSpread1_Change must work from the row and
            // column alone.
            ChangeEventArgs arg = new ChangeEventArgs((SpreadView)null, row, col);
            fpSpread1_Change(null, arg);
        }
        //获取当前表是否可见
        private string IFCZ(int bdh)
        {
            // Returns "Y" if any entry in pubXMLFileLst with this table number is visible,
            // otherwise "N"; the whole list is scanned, so with duplicates one visible entry is
            // enough.
            string ifcz = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible)
                    {
                        ifcz = "Y";
                    }
                }
            }
            return ifcz;
        }
        #endregion

        #region 附一表及明细表加载
        /// <summary>
        /// Resets the sheet to its base shape, then either loads the saved detail rows for table
        /// 1002 or, with no saved header, turns formulas on and writes the total formulas.
        /// </summary>
        private void Load_YBSB_Jmxmb(SheetView sv)
        {
            string strSQ = GetSq();
            // Row 1 gets the period text and row 2 the taxpayer name; row 2 is overwritten with
            // the fill date when a saved header exists.
            sv.Cells[1, 0].Text = GetSpanString();      
             

            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            List<string> listSBData = new List<string>() {"0001129902", "0001129914", "0001129917", "0001129924",
                                                   "0001011604", "0001011605", "0001013602", "0001013603",
                                                   "0001013604", "0001011705", "0001011805", "0001011808",
                                                   "0001012716", "0001013605", "0001081520", "0001129932"};

            List<string> listSBData1 = new List<string>() {"0001129902", "0001129914", "0001129917", "0001129924",
                                                   "0001013602", "0001013603", "0001013604", 
                                                   "0001030302", "0001012701", "0001012706",
                                                   "0001021902", "0001024102", "0001024103",
                                                   "0001064204", "0001064015", "0001064016",
                                                   "0001083910", "0001120401", "0001121309",
                                                   "0001129901", "0001103222", "0001045301",
                                                   "0001045302", "0001042801", "0001042802",
                                                   "0001042803","0001042804"                                   
                                                   };

            // Table number 1002 is also the header Load_YBSB_YgzSffx reads.
            OD_BB_BSY bsyJmxmb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 1002, strSQ);
            //增加行数
            if ((Int32)fpSpread1.ActiveSheet.Tag == 114)
            {
                int jmmxbRg2Star = GetJmmxbRg2RowStart(sv);
                if (jmmxbRg2Star > 8)
                {
                    // Removes the row just above the second band's start, recomputing that start
                    // each pass, until it sits at row 8; a start of 11 gives three removals,
                    // leaving one first-band row (row 7).
                    for (int i = jmmxbRg2Star; i > 8; i--)
                    {
                        sv.RemoveRows(GetJmmxbRg2RowStart(sv) - 1, 1);
                    }
                }
                // Rows past the fifteenth are then dropped, so the sheet ends at 15 rows, which
                // gives the fixed offsets used below.
                if (sv.RowCount > 15)
                {
                    for (int i = sv.RowCount; i > 15; i--)
                    {
                        sv.RemoveRows(sv.RowCount - 1, 1);
                    }
                }
            }

            if (bsyJmxmb != null)
            {
                // A missing LRSJ falls back to the current time for the fill date shown in row 2.
                DateTime dtLrsj = bsyJmxmb.LRSJ.HasValue ? bsyJmxmb.LRSJ.Value : DateTime.Now;
                sv.Cells[2, 0].Text = string.Format("填表日期：{0}", dtLrsj.ToString("yyyy年MM月dd日"));
                
                // The CheckedChanged handler is called directly because setting Checked to the
                // value it already has raises no event.
                if (bsyJmxmb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                List<OD_ZZ_Com_Jmmxb> bxmxb2 = BLLFactory.BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH = " + bsyJmxmb.BXH);
                List<OD_ZZ_YBSB_Jmmxb1> bxmxb3 = BLLFactory.BLLInstance.CreateOD_ZZ_YBSB_Jmmxb1().GetModelList("BXH = " + bsyJmxmb.BXH);
                List<OD_ZZ_YBSB_Jmmxb2> bxmxb4 = BLLFactory.BLLInstance.CreateOD_ZZ_YBSB_Jmmxb2().GetModelList("BXH = " + bsyJmxmb.BXH);

                // The base shape has one first-band row, so Count-1 lines are added: 4 saved rows
                // give 3 AddLineJmmxb1 calls and rows 7–10; with no rows neither loop runs.
                for (int i = 0; i < bxmxb3.Count - 1; i++)
                {
                    AddLineJmmxb1();
                }
                

                // The second band has three base detail rows (start+4 to start+6 with the start at
                // 8), so 5 saved items add 2 lines.
                for (int i = 0; i < bxmxb4.Count - 3; i++)
                {
                    AddLineJmmxb2();
                }
                for (int i = 0; i < bxmxb3.Count; i++)
                {
                    // Cells whose text contains "--" are never overwritten by saved values.
                    if (!sv.Cells[i + 7, 0].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 0].Text = bxmxb3[i].JMXZDMJMC;
                    }
                    if (!sv.Cells[i + 7, 4].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 4].Text = bxmxb3[i].BQFSE.ToString();
                    }
                    if (!sv.Cells[i + 7, 6].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 6].Text = bxmxb3[i].BQSJDJSE.ToString();
                    }
                }              
                // Read after the lines were added, because AddLineJmmxb1 pushes the second band
                // down.
                int rg2RowStar = GetJmmxbRg2RowStart(sv);
                for (int i = 0; i < bxmxb4.Count; i++)
                {
                    // The first saved item maps to row start+4 and fills only column 3; each later
                    // item i goes to row start+4+i and fills columns 0 and 3–7.
                    if (i == 0)
                    {
                        if (!sv.Cells[i + rg2RowStar + 4, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + rg2RowStar + 4, 3].Text = bxmxb4[i].MZZSXMXSE.ToString();
                        }
                    }
                    else
                    {
                        if (i == 1)
                        {
                            // For the second item, a trimmed name over 8 characters whose first
                            // seven characters differ from the expected prefix stops loading with
                            // a warning; the length test also keeps Substring(0, 7) in range, and
                            // row start+4 is already written by then.
                            if (bxmxb4[i].JmxzMC.Trim().Length > 8 && bxmxb4[i].JmxzMC.Substring(0, 7) != "其中：跨境服务")
                            {
                                MessageEx.ShowWarnMsg("您的免税项目数据有误，没有加载。可能是升级之前保存的数据，请重新填写免税项目！");
                               
                                return;
                            }
                        }
                        if (!sv.Cells[i + rg2RowStar + 4, 0].Text.Contains("--"))
                        {
                            sv.Cells[i + rg2RowStar + 4, 0].Text = bxmxb4[i].MSXZDMJMC;
                        }
                        if (!sv.Cells[i + rg2RowStar + 4, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + rg2RowStar + 4, 3].Text = bxmxb4[i].MZZSXMXSE.ToString();
                        }
                        if (!sv.Cells[i + rg2RowStar + 4, 4].Text.Contains("--"))
                        {
                            sv.Cells[i + rg2RowStar + 4, 4].Text = bxmxb4[i].MSXSEKCXMBQSJKCJE.ToString();
                        }
                        if (!sv.Cells[i + rg2RowStar + 4, 5].Text.Contains("--"))
                        {
                            sv.Cells[i + rg2RowStar + 4, 5].Text = bxmxb4[i].KCHMSXSE.ToString();
                        }
                        if (!sv.Cells[i + rg2RowStar + 4, 6].Text.Contains("--"))
                        {
                            sv.Cells[i + rg2RowStar + 4, 6].Text = bxmxb4[i].MSXSEDYDJXSE.ToString();
                        }
                        if (!sv.Cells[i + rg2RowStar + 4, 7].Text.Contains("--"))
                        {
                            sv.Cells[i + rg2RowStar + 4, 7].Text = bxmxb4[i].MSE.ToString();
                        }
                    }
                }
            }
            else
            {
                // With no saved header, formulas are turned on and LoadSQSJ runs before the totals
                // are written.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();

                int rg2RowStar = GetJmmxbRg2RowStart(sv);
                if (rg2RowStar > 8)
                {
                    // Sum ranges are 1-based A1 rows: row 6 sums A1 rows 8 through the second
                    // band's start, i.e. 0-based rows 7 to start-1; with the start at 8 that is
                    // just row 7. Each formula is copied into the cell's Note.
                    sv.Cells[6, 3].Formula = String.Format("SUM(D{0}:D{1})", 8, rg2RowStar);
                    sv.Cells[6, 3].Note = sv.Cells[6, 3].Formula;
                    sv.Cells[6, 4].Formula = String.Format("SUM(E{0}:E{1})", 8, rg2RowStar);
                    sv.Cells[6, 4].Note = sv.Cells[6, 4].Formula;
                    sv.Cells[6, 5].Formula = String.Format("SUM(F{0}:F{1})", 8, rg2RowStar);
                    sv.Cells[6, 5].Note = sv.Cells[6, 5].Formula;
                    sv.Cells[6, 6].Formula = String.Format("SUM(G{0}:G{1})", 8, rg2RowStar);
                    sv.Cells[6, 6].Note = sv.Cells[6, 6].Formula;
                    sv.Cells[6, 7].Formula = String.Format("SUM(H{0}:H{1})", 8, rg2RowStar);
                    sv.Cells[6, 7].Note = sv.Cells[6, 7].Formula;          
                }
                if (sv.RowCount > 15)
                {
                    //增值
                    sv.Cells[rg2RowStar + 3, 3].Formula = String.Format("SUM(D{0}:D{1})", rg2RowStar + 5, sv.Rows.Count);
                    sv.Cells[rg2RowStar + 3, 3].Note = sv.Cells[rg2RowStar + 3, 3].Formula;
                    sv.Cells[rg2RowStar + 3, 4].Formula = String.Format("SUM(E{0}:E{1})", rg2RowStar + 5, sv.Rows.Count);
                    sv.Cells[rg2RowStar + 3, 4].Note = sv.Cells[rg2RowStar + 3, 4].Formula;
                    sv.Cells[rg2RowStar + 3, 5].Formula = String.Format("SUM(F{0}:F{1})", rg2RowStar + 5, sv.Rows.Count);
                    sv.Cells[rg2RowStar + 3, 5].Note = sv.Cells[rg2RowStar + 3, 5].Formula;
                    sv.Cells[rg2RowStar + 3, 6].Formula = String.Format("SUM(G{0}:G{1})", rg2RowStar + 5, sv.Rows.Count);
                    sv.Cells[rg2RowStar + 3, 6].Note = sv.Cells[rg2RowStar + 3, 6].Formula;
                    sv.Cells[rg2RowStar + 3, 7].Formula = String.Format("SUM(H{0}:H{1})", rg2RowStar + 5, sv.Rows.Count);
                    sv.Cells[rg2RowStar + 3, 7].Note = sv.Cells[rg2RowStar + 3, 7].Formula;
                }
            }
        }
        #endregion

        #region 附二表单显示
        /// <summary>
        /// Trims the sheet tagged 117 back to 9 rows (one detail row at 8), then loads the saved
        /// rows for table 1002 and reapplies the same locking rule as the click picker.
        /// </summary>
        private void Load_YBSB_YgzSffx(SheetView sv)
        {

            string strSQ = GetSq();
            OD_BB_BSY bsyYbsbYgzsffx = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 1002, strSQ);
            sv.Cells[1, 0].Text = GetSpanString();    
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            //增加行数
            if ((Int32)fpSpread1.ActiveSheet.Tag == 117)
            {
                if (sv.RowCount > 9)
                {
                    for (int i = sv.RowCount; i > 9; i--)
                    {
                        sv.RemoveRows(sv.RowCount - 1, 1);
                    }
                }
            }
            if (bsyYbsbYgzsffx != null)
            {
                if (bsyYbsbYgzsffx.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_YBSB_Ygzsffxcsmxb> bxmxb2 = BLLFactory.BLLInstance.CreateOD_ZZ_YBSB_Ygzsffxcsmxb().GetModelList("BXH = " + bsyYbsbYgzsffx.BXH);
                // Count-1 lines are added because row 8 already exists; three saved rows fill rows
                // 8–10.
                for (int i = 0; i < bxmxb2.Count - 1; i++)
                {
                    tsbAddLine_Ygzsffx();
                }
                for (int i = 0; i < bxmxb2.Count; i++)
                {
                    // Code, name and rates in columns 0–2 are written only for rows with LC above
                    // 125; other rows keep what the sheet already holds there.
                    if (bxmxb2[i].LC > 125)
                    {
                        sv.Cells[i + 8, 0].Text = bxmxb2[i].YSXMDMJMC.ToString();
                        sv.Cells[i + 8, 1].Value = bxmxb2[i].ZZSSLHZSL;
                        sv.Cells[i + 8, 2].Text = bxmxb2[i].YYSSL.ToString();
                    }
                    sv.Cells[i + 8, 3].Text = bxmxb2[i].BHSXSE.ToString();
                    sv.Cells[i + 8, 4].Text = bxmxb2[i].XXYNSE.ToString();
                    sv.Cells[i + 8, 6].Text = bxmxb2[i].FWBDCHWXZCKCXMBQSJKCJE.ToString();
                    sv.Cells[i + 8, 10].Text = bxmxb2[i].QCYE.ToString();
                    sv.Cells[i + 8, 11].Text = bxmxb2[i].BQFSE.ToString();
                    // The change handler runs for column 1 and then column 2 after the amounts are
                    // written, so the row recalculates from loaded values before editing is
                    // stopped.
                    ChangeEventArgs arg1 = new ChangeEventArgs((SpreadView)null, i + 8, 1);
                    this.fpSpread1_Change(null, arg1);
                    ChangeEventArgs arg2 = new ChangeEventArgs((SpreadView)null, i + 8, 2);
                    this.fpSpread1_Change(null, arg2);
                    fpSpread1.StopCellEditing();
                    // The code-table entry is found by the stored code and name and must exist,
                    // since its flags are read next; a zero flag locks the matching cells and sets
                    // them to "0".
                    OD_BB_DM_ZzSffxSl zzSffxSl = BLLFactory.BLLInstance.CreateOD_BB_DM_ZzSffxSl().GetModelDM(bxmxb2[i].YSXMDMJMC);
                    if (zzSffxSl.ZZ_Flag == 0)
                    {
                        sv.Cells[i + 8, 6].Locked = true;
                        sv.Cells[i + 8, 6].Text = "0";
                    }
                    else
                    {
                        sv.Cells[i + 8, 6].Locked = false;
                    }
                    if (zzSffxSl.YY_Flag == 0)
                    {
                        sv.Cells[i + 8, 10].Locked = true;
                        sv.Cells[i + 8, 11].Locked = true;
                        sv.Cells[i + 8, 10].Text = "0";
                        sv.Cells[i + 8, 11].Text = "0";
                    }
                    else
                    {
                        sv.Cells[i + 8, 10].Locked = false;
                        sv.Cells[i + 8, 11].Locked = false;
                    }
                }
            }
            else
            {
                // With no saved header, formulas are turned on and the trimmed sheet is left
                // empty.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
    }
}
