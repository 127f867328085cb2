/*
 * Part of the spreadsheet-based declaration form: it saves two schedules to storage, fills a
 * drop-down cell from an XML code list, prepares the form when it opens, and handles the toolbar's
 * save, save-all and clear buttons. Each sheet's integer Tag selects how that sheet is locked,
 * saved or cleared. The save methods share one pattern: get or create a TS_BB_BSY header for the
 * sheet's form number and the period in pubSQ, refresh it, then pass detail rows keyed by its BXH
 * to DeleteAddTran. When the form is shown, LoadTS_XMLFileInfo runs before the spreadsheet loads
 * from pubXMLFileLst, and cells are then locked according to the company settings in
 * PublicInfo.Sys_Comp.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using System.Collections.Generic;
using FarPoint.PluginCalendar.WinForms;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SD_A_YJ : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Reads the fixed five-row schedule whose header uses form number 518, the same value
        /// tsbSave_Click matches against the sheet Tag.
        /// </summary>
        private void SaveTS_SD_YJA_GDZCJSZJYHMXB(SheetView sheet)
        {
            // Ends any active cell edit so the text being typed is included in the cell values
            // read below.
            this.fpSpread1.StopCellEditing();
            int iBDH = (int)sheet.Tag;
            string iSSSQ = pubSQ;
            // Looks up the header by registration number, form number and period, so the same
            // period always reuses one header.
            TS_BB_BSY dsyhdj = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 518, iSSSQ);
            if (dsyhdj == null)
            {
                dsyhdj = new TS_BB_BSY();
                dsyhdj.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                dsyhdj.BDH = 518;
                dsyhdj.SSSQ = iSSSQ;
                dsyhdj.LRSJ = DateTime.Now;
                dsyhdj.JZSJ = "";
                dsyhdj.QSSJ = "";
                dsyhdj.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);
                dsyhdj.DJXH = PublicInfo.Sys_Comp.G3_djxh;
                BLLInstance.CreateTS_BB_BSY().Add(dsyhdj);
                // Reads the header back after inserting it, so the BXH used to link the detail
                // rows comes from the stored record.
                dsyhdj = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 518, iSSSQ);
            }
            // Runs for both new and existing headers, so the entry time and formula text are
            // refreshed on every save.
            if (dsyhdj != null)
            {
                dsyhdj.LRSJ = DateTime.Now;
                dsyhdj.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);
                BLLInstance.CreateTS_BB_BSY().Update(dsyhdj);

                List<TS_SD_YJA_GDZCJSZJYHMXB> lstClass = new List<TS_SD_YJA_GDZCJSZJYHMXB>();
                for (int i = 1; i <= 5; i++)
                {
                    TS_SD_YJA_GDZCJSZJYHMXB gdzc = new TS_SD_YJA_GDZCJSZJYHMXB();
                    gdzc.BXH = dsyhdj.BXH;
                    gdzc.LC = i;
                    // A cell whose text contains "--" is left as null in the model rather than
                    // converted, so placeholder cells are stored as empty.
                    if (!sheet.Cells[i + 5, 2].Text.Trim().Contains("--"))
                    {
                        gdzc.ZCYZ = (decimal?)TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 2].Text);
                    }

                    if (!sheet.Cells[i + 5, 3].Text.Trim().Contains("--"))
                    {
                        gdzc.ZZZJJE = (decimal?)TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 3].Text);
                    }

                    if (!sheet.Cells[i + 5, 4].Text.Trim().Contains("--"))
                    {
                        gdzc.AZSSGDJSDYBZJJE = (decimal?)TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text);
                    }

                    if (!sheet.Cells[i + 5, 5].Text.Trim().Contains("--"))
                    {
                        gdzc.XSJSZJYHJSDZJJE = (decimal?)TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text);
                    }

                    if (!sheet.Cells[i + 5, 6].Text.Trim().Contains("--"))
                    {
                        gdzc.NSTJJE = (decimal?)TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 6].Text);
                    }

                    if (!sheet.Cells[i + 5, 7].Text.Trim().Contains("--"))
                    {
                        gdzc.XSJSZJYHJE = (decimal?)TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 7].Text);
                    }

                    lstClass.Add(gdzc);
                }
                // All five rows go to DeleteAddTran in one call, keyed by the header's BXH.
                BLLInstance.CreateTS_SD_YJA_GDZCJSZJYHMXB().DeleteAddTran(dsyhdj.BXH, lstClass);

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月季报A-固定资产加速折旧(扣除)优惠明细表-保存数据");
            }
        }

        /// <summary>
        /// Same header pattern as the 518 schedule, but uses form number 520 and fills two detail
        /// lists: one head-office row and a variable number of branch rows.
        /// </summary>
        private void SaveTS_SD_YJA_FZJG_HZNSFZJGFPB(SheetView sv)
        {
            int iBDH = (int)sv.Tag;
            string iSSSQ = pubSQ;
            TS_BB_BSY dsyhdj = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 520, iSSSQ);
            if (dsyhdj == null)
            {
                dsyhdj = new TS_BB_BSY();
                dsyhdj.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                dsyhdj.BDH = 520;
                dsyhdj.SSSQ = iSSSQ;
                dsyhdj.LRSJ = DateTime.Now;
                dsyhdj.QSSJ = "";
                dsyhdj.JZSJ = "";
                dsyhdj.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);
                dsyhdj.DJXH = PublicInfo.Sys_Comp.G3_djxh;
                BLLInstance.CreateTS_BB_BSY().Add(dsyhdj);
                dsyhdj = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 520, iSSSQ);
            }
            if (dsyhdj != null)
            {
                dsyhdj.LRSJ = DateTime.Now;
                dsyhdj.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);
                BLLInstance.CreateTS_BB_BSY().Update(dsyhdj);

                List<TS_SD_YJA_FZJG_HZNSFZJGFPB1> lstClass1 = new List<TS_SD_YJA_FZJG_HZNSFZJGFPB1>();
                List<TS_SD_YJA_FZJG_HZNSFZJGFPB2> lstClass2 = new List<TS_SD_YJA_FZJG_HZNSFZJGFPB2>();

                // The loop runs exactly once. The head-office name comes from row 2 and its other
                // fields from fixed columns of row 5.
                for (int i = 1; i <= 1; i++)
                {
                    TS_SD_YJA_FZJG_HZNSFZJGFPB1 mx = new TS_SD_YJA_FZJG_HZNSFZJGFPB1();
                    mx.BXH = dsyhdj.BXH;
                    mx.LC = i;
                    mx.ZJGMC = sv.Cells[2, 1].Text.Trim();
                    mx.ZJGNSRSBH = sv.Cells[5, 0].Text.Trim();
                    mx.YNSSDE = (decimal?)TS_DataConvert.GetDecimalFromCellText(sv.Cells[5, 1].Text);
                    mx.ZJGFTSDSE = (decimal?)TS_DataConvert.GetDecimalFromCellText(sv.Cells[5, 3].Text);
                    mx.ZJGCZJZFPSDSE = (decimal?)TS_DataConvert.GetDecimalFromCellText(sv.Cells[5, 5].Text);
                    mx.FZJGFTSDSE = (decimal?)TS_DataConvert.GetDecimalFromCellText(sv.Cells[5, 7].Text);

                    lstClass1.Add(mx);
                }
                // The branch row count is RowCount minus this index minus 5, and branch i is read
                // from row i + 7. For example, RowCount 15 and an index of 3 give 7 branches, read
                // from rows 8 to 14.
                int index = GetHZNSFZJGFPBIndex();
                for (int i = 1; i <= sv.RowCount - index - 5; i++)
                {
                    TS_SD_YJA_FZJG_HZNSFZJGFPB2 mx = new TS_SD_YJA_FZJG_HZNSFZJGFPB2();
                    mx.BXH = dsyhdj.BXH;
                    mx.LC = i;
                    mx.FZJGNSRSBH = sv.Cells[i + 7, 0].Text.Trim();
                    mx.FZJGMC = sv.Cells[i + 7, 1].Text.Trim();
                    mx.YYSR = (decimal?)TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 2].Text);
                    mx.ZGXC = (decimal?)TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 3].Text);
                    mx.ZCZE = (decimal?)TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 4].Text);
                    mx.FPBL = (decimal?)TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 5].Text);
                    // The share amount is read from column 8, so columns 6 and 7 of a branch row
                    // are not stored.
                    mx.FPSE = (decimal?)TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 8].Text);
                    lstClass2.Add(mx);
                }
                fpSpread1.StopCellEditing();

                // The head-office list is passed to DeleteAddTran before the branch list, each
                // under the same BXH.
                BLLInstance.CreateTS_SD_YJA_FZJG_HZNSFZJGFPB1().DeleteAddTran(dsyhdj.BXH, lstClass1);
                BLLInstance.CreateTS_SD_YJA_FZJG_HZNSFZJGFPB2().DeleteAddTran(dsyhdj.BXH, lstClass2);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月季报A-汇总纳税分支机构分配表-保存数据");
            }
        }

        //设置加减表的备注编码
        private void SetJmCode(SheetView sv, int inRow, int inCol, string inType, List<string> needCode)
        {
            // Reads the code list file from disk on every call, relative to the application's
            // startup folder.
            string pubPathFileName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"TaxService\XMLDB\XML_TS_BB_ComLst.xml");
            System.Xml.XmlDocument pubDoc = new System.Xml.XmlDocument();
            pubDoc.Load(pubPathFileName);
            List<string> jmCode = new List<string>();

            // ChildNodes[1] is the second child of the document, so the file is expected to have
            // one node (such as the XML declaration) before the list element. Every child must
            // carry Type, Code and Name attributes.
            foreach (System.Xml.XmlNode xx in pubDoc.ChildNodes[1].ChildNodes) //循环ItemList下所有子节点
            {
                if (xx.Attributes["Type"].Value.Trim() == inType.Trim())
                {
                    // Each entry is built as "Code Name" with a single space, so its first ten
                    // characters match a ten-character code.
                    jmCode.Add(xx.Attributes["Code"].Value.Trim() + " " + xx.Attributes["Name"].Value.Trim());
                }
            }

            List<string> og = new List<string>();
            // The outer loop runs over needCode, so the items follow the order of needCode and
            // then file order. A code listed twice in needCode adds its entries twice.
            for (int j = 0; j < needCode.Count; j++)
            {
                for (int i = 0; i < jmCode.Count; i++)
                {
                    // Only the first ten characters are compared. For example, a needed code
                    // "ABCDEFGHIJ" matches the entry "ABCDEFGHIJ Some name" but not "ABCDEFGHI
                    // Other".
                    if (jmCode[i].Substring(0, 10) == needCode[j])
                    {
                        og.Add(jmCode[i]);
                    }
                }
            }
            if (og != null)
            {
                // The same strings are used for ItemData and Items, so the stored value equals the
                // displayed text. Editable false limits the cell to the listed entries.
                ComboBoxCellType ct = new ComboBoxCellType();
                ct.ItemData = og.ToArray();
                ct.Items = og.ToArray();
                ct.Editable = false;
                sv.Cells[inRow, inCol].CellType = ct;
            }
        }
        private void frmTS_SD_A_YJ_Load(object sender, EventArgs e)
        {
            this.Text = "所得税A类月季报";
            scTBSM.Panel2Collapsed = true;
            // Integer division runs before the multiply, so a height of 100 gives 33 * 2 = 66
            // rather than 66.67, and a height of 600 gives 400.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;
            this.tsbFeedback.Visible = false;
            // Runs during Load, before Shown does any deadline check or spreadsheet loading.
            SubmitEnterpriseIncomeTaxReturns();
        }

        private void frmTS_SD_A_YJ_Shown(object sender, EventArgs e)
        {
            // Ordinal-style string compare. It only gives date order when both strings share the
            // same fixed-width format. With no deadline row (xqrq empty) nothing is asked.
            if (xqrq != "" && string.Compare(xqrq, dqrq) < 0)
            {
                // Closes the form only when the user does not confirm, and returns before any
                // sheet is loaded.
                if (MessageEx.ShowAskMsg("系统提示", "该税种本期申报已逾期！是否继续申报？") != DialogResult.OK)
                {
                    this.Close();
                    return;
                }
            }
            // The XML file list must be loaded first, because LoadSpreadSheetEx builds the sheets
            // from pubXMLFileLst.
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            // The flag is set before the handler is called directly, so the handler treats this
            // call like a sheet click for the first active sheet.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            MessageEx.ShowInfoMsg("请确认填报数据为本年累计金额");

            // The QYDM 23 branch locks blocks only when the active sheet is 510. The QYDM 22
            // branch below locks the active sheet whatever its Tag is.
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                if ((int)fpSpread1.ActiveSheet.Tag == 510)
                {
                    if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 1) //利润总额
                    {
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 24, 31, 3, 4);//24-31设置为不可初录入状态
                    }
                    else if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 2) //收入总额
                    {
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 7, 22, 3, 4);//7-22设置为不可初录入状态
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 31, 31, 3, 4);//31设置为不可初录入状态
                    }
                    else if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 3) //成本费用总额
                    {
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 7, 29, 3, 4);//7-29设置为不可初录入状态
                    }

                }
            }
            else if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 1 || PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 2)
                {
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 31, 31, 3, 4);
                }
                else if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 3) //成本费用总额
                {
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 7, 29, 3, 4);//7-29设置为不可初录入状态
                }
            }

            // Runs after the QYDM branches, so these locks are added to theirs. SD_SFFZJG values
            // other than 1 and 2 lock nothing here.
            if ((int)fpSpread1.ActiveSheet.Tag == 510)
            {
                if (PublicInfo.Sys_Comp.SD_SFFZJG == 1)
                {
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 37, 38, 3, 4);
                }
                if (PublicInfo.Sys_Comp.SD_SFFZJG == 2)
                {
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 7, 34, 3, 4);
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 36, 36, 3, 4);
                    // Rows 33 and 34 are reopened after the wider block lock of rows 7 to 34.
                    // Their background is copied from cell [0,0], so they look like the form's
                    // normal editable cells. Calling LockBlock after these lines would lock them
                    // again.
                    fpSpread1.ActiveSheet.Cells[33, 3].Locked = false;
                    fpSpread1.ActiveSheet.Cells[33, 4].Locked = false;
                    fpSpread1.ActiveSheet.Cells[33, 3].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    fpSpread1.ActiveSheet.Cells[33, 4].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    fpSpread1.ActiveSheet.Cells[34, 3].Locked = false;
                    fpSpread1.ActiveSheet.Cells[34, 4].Locked = false;
                    fpSpread1.ActiveSheet.Cells[34, 3].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    fpSpread1.ActiveSheet.Cells[34, 4].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                }
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();

            // Nothing is saved if validation of the active sheet fails.
            if (!Check_Data(fpSpread1.ActiveSheet)) return;
            // The checks are separate ifs on the active sheet's Tag, and the Tags are distinct, so
            // at most one save method runs.
            if ((int)fpSpread1.ActiveSheet.Tag == 510)
            {
                SaveSheet1(fpSpread1.ActiveSheet);
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 512)
            {
                SaveSheet2(fpSpread1.ActiveSheet);
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 511)
            {
                SaveSheet3(fpSpread1.ActiveSheet);
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 513)
            {
                SaveSheet4(fpSpread1.ActiveSheet);
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 5101)
            {
                SaveFB1(fpSpread1.ActiveSheet);
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 5102)
            {
                SaveFB2(fpSpread1.ActiveSheet);
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 5103)
            {
                SaveFB3(fpSpread1.ActiveSheet);
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 516)//所得税申报表
            {
                SaveTS_SD_YJA_ZB_YJNSSBB(fpSpread1.ActiveSheet);
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 517)
            {
                SaveTS_SD_YJA_MSJJSDJMYHMXB(fpSpread1.ActiveSheet);
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 519)
            {
                SaveTS_SD_YJA_JMSDSYHMXB(fpSpread1.ActiveSheet);
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 518)
            {
                SaveTS_SD_YJA_GDZCJSZJYHMXB(fpSpread1.ActiveSheet);
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 520)
            {
                SaveTS_SD_YJA_FZJG_HZNSFZJGFPB(fpSpread1.ActiveSheet);
            }
            // The success message, the editing-flag reset and the log entry run for every Tag that
            // passed validation, including a Tag that matched no save method.
            MessageEx.ShowOkMsg("保存成功！");
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-所得税月报A-保存数据");


        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Ends any active cell edit before saving all sheets, so typed text is not lost.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Stops before the confirmation prompt when editing is not allowed for this sheet and
            // period.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, pubSQ))
            {
                return;
            }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();

                if ((int)fpSpread1.ActiveSheet.Tag == 510)
                {
                    //将表单清空
                    for (int i = 1; i <= 33; i++)
                    {
                        if (i == 11 || i == 23)
                            continue;
                        for (int j = 3; j <= 4; j++)
                        {
                            // Rows whose column 1 spans more than two columns are left as they
                            // are, so merged rows are not cleared.
                            if (fpSpread1.ActiveSheet.Cells[i + 5, 1].ColumnSpan > 2) continue;
                            // Cells containing "--" keep their placeholder text, so non-input
                            // cells stay marked after clearing.
                            if (!fpSpread1.ActiveSheet.Cells[i + 5, j].Text.Contains("--"))
                            {
                                fpSpread1.ActiveSheet.Cells[i + 5, j].Text = string.Empty;
                            }
                        }
                    }
                    // After clearing, row 39 column 3 and row 35 column 1 are set to their default
                    // choices, and the change handler recalculates the sheet.
                    fpSpread1.ActiveSheet.Cells[39, 3].Text = "是";
                    //加载申报时间
                    LoadSQSJ();
                    fpSpread1.ActiveSheet.Cells[35, 1].Text = "否";
                    fpSpread1_Change(null, null);
                }
                else if ((int)fpSpread1.ActiveSheet.Tag == 516)//所得税申报表
                {
                    // Rows 7 to 21 of column 6 are cleared, except row 16 (i = 10), which is reset
                    // to "0.25" and locked further down.
                    for (int i = 1; i <= 15; i++)
                    {
                        if (i == 10) continue;
                        if (fpSpread1.ActiveSheet.Cells[i + 6, 6].ColumnSpan > 2) continue;
                        if (!fpSpread1.ActiveSheet.Cells[i + 6, 6].Text.Contains("--"))
                        {
                            fpSpread1.ActiveSheet.Cells[i + 6, 6].Text = string.Empty;
                        }
                    }

                    // The second range uses an offset of 7, so it clears rows 23 to 28 of column 6
                    // and leaves row 22 alone.
                    for (int i = 16; i <= 21; i++)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i + 7, 6].ColumnSpan > 2) continue;
                        if (!fpSpread1.ActiveSheet.Cells[i + 7, 6].Text.Contains("--"))
                        {
                            fpSpread1.ActiveSheet.Cells[i + 7, 6].Text = string.Empty;
                        }
                    }

                    // These single cells outside the column-6 ranges are cleared one by one.
                    fpSpread1.ActiveSheet.Cells[24, 3].Text = string.Empty;
                    fpSpread1.ActiveSheet.Cells[25, 3].Text = string.Empty;
                    fpSpread1.ActiveSheet.Cells[26, 3].Text = string.Empty;
                    fpSpread1.ActiveSheet.Cells[26, 5].Text = string.Empty;

                    fpSpread1.ActiveSheet.Cells[33, 1].Text = "";
                    fpSpread1.ActiveSheet.Cells[33, 5].Text = "";
                    fpSpread1.ActiveSheet.Cells[34, 1].Text = "";
                    fpSpread1.ActiveSheet.Cells[35, 5].Text = "";
                    // Row 16 is given this fixed value and locked together with row 17, so the
                    // user cannot edit them after a clear.
                    fpSpread1.ActiveSheet.Cells[16, 6].Text = "0.25";
                    fpSpread1.ActiveSheet.Cells[16, 6].Locked = true;
                    fpSpread1.ActiveSheet.Cells[17, 6].Locked = true;

                    //加载申报时间
                    LoadSQSJ();
                    fpSpread1.ActiveSheet.Cells[35, 1].Text = "否";
                    fpSpread1_Change(null, null);
                }
                else
                {
                    // Other sheets are cleared with the generic helper and do not get the default
                    // values or the change-handler call used for sheets 510 and 516.
                    FpSOperater.ClearData(fpSpread1.ActiveSheet);
                    //加载申报时间
                    LoadSQSJ();
                }

            }
        }
    }
}
