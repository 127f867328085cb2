/*
 * Loads application data from an XML file into the active spreadsheet and saves the active sheet's
 * cells as row models through the business-layer factories. Each method reads the integer stored
 * in the active sheet's Tag to choose which rows, columns and tables it uses. Saving follows one
 * pattern: fetch the header record by taxpayer id, tag and period; if it is absent, add it and
 * fetch it again; refresh its SFGSJY flag; then pass the detail rows keyed by its BXH to
 * DeleteAddTran. Toolbar handlers toggle panels and formula mode, extract data and rerun
 * fpSpread1_Change, and the dialog path calls Save_SB_All before tsbDeclare_Click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_XGM : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {

        #region 自定义方法

        /// <summary>
        /// 载入税控报税盘申请数据
        /// </summary>
        private void LoadzzsXGMSQSJXml()
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, Load does not fetch external resources such as DTDs or entities
            // that the file refers to.
            doc.XmlResolver = null;
            string path = Application.StartupPath + "\\OnlineDeclare\\SQSJ\\" + Report_CRC_Control_Name.xgmsqsj;
            // A missing file returns at once and leaves every cell of the sheet as it was.
            if (!File.Exists(path))
                return;

            doc.Load(path);
            // Index 1 skips the document's first top-level node, so the root element must come
            // second, for example after an XML declaration.
            foreach (XmlNode group in doc.ChildNodes[1].ChildNodes)
            {
                // The Tag is unboxed straight to int, so a sheet whose Tag is not a boxed int
                // throws here.
                if ((int)fpSpread1.ActiveSheet.Tag == 120)
                {
                    // Counts every child node of the group's first child's second child. With 18
                    // nodes the flag is true and five extra name-to-row mappings are added; with
                    // 19 or more only the base six are used.
                    bool hasDetailRows = group.ChildNodes[0].ChildNodes[1].ChildNodes.Count < 19;

                    // Maps each item's name attribute to a sheet row for the current-period
                    // column. FillColumn ignores any item whose name is not a key here.
                    Dictionary<string, int> bqRows = new Dictionary<string, int>
                    {
                        { "yzBhsXse", 6 },
                        { "yzSwdkZyfpBhsXse", 7 },
                        { "yzSkPtfpBhsXse", 8 },
                        { "ysgzBhsXse", 9 },
                        { "ysgzSkPtfpBhsXse", 10 },
                        { "msXse", 11 }
                    };
                    if (hasDetailRows)
                    {
                        bqRows.Add("msSkPtfpXse", 15);
                        bqRows.Add("ckmsXse", 16);
                        bqRows.Add("ynSeBq", 17);
                        bqRows.Add("ynSeJzeBq", 18);
                        bqRows.Add("ynSeHj", 24);
                    }
                    // Current-period values come from the second child node and go into column 6.
                    FillColumn(group.ChildNodes[0].ChildNodes[1].ChildNodes, 6, bqRows);

                    // The cumulative map has no entries for rows 9 and 10, so those rows in column
                    // 7 keep whatever they held before.
                    Dictionary<string, int> ljRows = new Dictionary<string, int>
                    {
                        { "yzBhsXse", 6 },
                        { "yzSwdkZyfpBhsXse", 7 },
                        { "yzSkPtfpBhsXse", 8 },
                        { "msXse", 11 }
                    };
                    if (hasDetailRows)
                    {
                        ljRows.Add("msSkPtfpXse", 15);
                        ljRows.Add("ckmsXse", 16);
                        ljRows.Add("ynSeBq", 17);
                        ljRows.Add("ynSeJzeBq", 18);
                        ljRows.Add("ynSeHj", 24);
                    }
                    // Cumulative values come from the fourth child node and go into column 7.
                    FillColumn(group.ChildNodes[0].ChildNodes[3].ChildNodes, 7, ljRows);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 121)
                {
                    foreach (XmlNode item in group.ChildNodes[1].ChildNodes[0].ChildNodes)
                    {
                        // The element check is needed because XmlNode.Attributes is null for text
                        // and comment nodes. If several items are named qmye, the last one wins.
                        if (item.NodeType == XmlNodeType.Element && item.Attributes["name"].Value == "qmye")
                            fpSpread1.ActiveSheet.Cells[6, 0].Text = item.Attributes["value"].Value;
                    }
                }
            }
        }

        /// <summary>
        /// 按项目名称将申请数据写入当前表格的指定列
        /// </summary>
        private void FillColumn(XmlNodeList items, int column, Dictionary<string, int> rows)
        {
            foreach (XmlNode item in items)
            {
                // For each item whose name is a key in rows, the value attribute is written to
                // that row in the given column. A later item with the same name overwrites an
                // earlier one.
                string name = item.Attributes["name"].Value;
                int row;
                if (name != null && rows.TryGetValue(name, out row))
                    fpSpread1.ActiveSheet.Cells[row, column].Text = item.Attributes["value"].Value;
            }
        }

        /// <summary>
        /// 保存税控报税盘申请数据
        /// </summary>
        public void SaveSQSJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;       
            if ((int)fpSpread1.ActiveSheet.Tag == 120)
            {
                // The header record is keyed by taxpayer id, tag 120 and the period from GetSqL.
                // The same period is used again when creating and re-fetching it.
                OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 120, GetSqL());

                if (model == null)
                {
                    OD_BB_BSY newbsymodel = new OD_BB_BSY
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 120,
                        SSSQ = GetSqL(),
                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, 120)
                    };
                    // After the insert the record is fetched again, so the BXH used for the detail
                    // rows comes from the stored record and not from newbsymodel.
                    BLLInstance.CreateOD_BB_BSY().Add(newbsymodel);
                    model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 120, GetSqL());
                }

                // If the re-fetch still finds nothing, no detail rows are written, but the
                // operation log entry below is still added.
                if (model != null)
                {
                    // An existing header also gets SFGSJY refreshed, so the stored flag follows
                    // the current formula setting for tag 120.
                    model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, 120);
                    BLLInstance.CreateOD_BB_BSY().Update(model);

                    List<OD_ZZ_XGM_ZB> lst = new List<OD_ZZ_XGM_ZB>();

                    // LC i is read from sheet row i + 5: LC 1 is row 6 and LC 24 is row 29.
                    // Columns 4 to 7 supply BQYSHW, BQYSFW, LJYSHW and LJYSFW.
                    for (int i = 1; i <= 24; i++)
                    {
                        OD_ZZ_XGM_ZB model1 = new OD_ZZ_XGM_ZB();

                        model1.BXH = model.BXH;
                        model1.LC = i;

                        // Any text that contains a hyphen is skipped and the property is not
                        // assigned. This includes a negative figure such as -12.50.
                        if (!sv.Cells[i + 5, 4].Text.Contains("-"))
                        {
                            model1.BQYSHW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text);
                        }
                        if (!sv.Cells[i + 5, 5].Text.Contains("-"))
                        {
                            model1.BQYSFW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 5].Text);
                        }
                        if (!sv.Cells[i + 5, 6].Text.Contains("-"))
                        {
                            model1.LJYSHW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 6].Text);
                        }
                        if (!sv.Cells[i + 5, 7].Text.Contains("-"))
                        {
                            model1.LJYSFW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 7].Text);
                        }

                        fpSpread1.StopCellEditing();
                        lst.Add(model1);
                    }

                    // All 24 rows go to DeleteAddTran together with the header's BXH.
                    BLLInstance.CreateOD_ZZ_XGM_ZB().DeleteAddTran(model.BXH, lst);
                }
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-小规模-主表基础数据-保存数据");
            }


            // This is a separate if rather than an else, but the Tag does not change in between,
            // so at most one branch runs per call.
            if ((int)fpSpread1.ActiveSheet.Tag == 121)
            {

                OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 121, GetSqL());

                if (model == null)
                {
                    OD_BB_BSY newbsymodel = new OD_BB_BSY
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 121,
                        SSSQ = GetSqL(),
                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, 121)
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(newbsymodel);
                    model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 121, GetSqL());
                }

                if (model != null)
                {
                    model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, 121);
                    BLLInstance.CreateOD_BB_BSY().Update(model);

                    List<OD_ZZ_XGM_FB01> lst = new List<OD_ZZ_XGM_FB01>();

                    // The loop runs only for i = 1, so exactly one row with LC 1 is saved.
                    for (int i = 1; i < 2; i++)
                    {
                        OD_ZZ_XGM_FB01 model1 = new OD_ZZ_XGM_FB01
                        {

                            BXH = model.BXH,
                            LC = i,
                            QCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 0].Text),
                            BQFSE = 0,
                            BQKCE1 = 0,
                            QMYE = 0,
                            QBSR = 0,
                            BQKCE2 = 0,
                            HSXSE = 0,
                            BHSXSE = 0
                        };

                        fpSpread1.StopCellEditing();
                        lst.Add(model1);
                    }

                    BLLInstance.CreateOD_ZZ_XGM_FB01().DeleteAddTran(model.BXH, lst);
                }
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-小规模-主表基础数据-保存数据");
            }
        }

        /// <summary>
        /// 保存历税数据
        /// </summary>
        public void SaveLJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // Only tag 120 is handled here. Other sheets save nothing and add no log entry.
            if ((int)fpSpread1.ActiveSheet.Tag == 120)
            {
                // The period comes from GetSqP, not GetSqL, so this header can be a different
                // record from the one SaveSQSJ writes.
                OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 120, GetSqP());

                if (model == null)
                {
                    OD_BB_BSY newbsymodel = new OD_BB_BSY
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 120,
                        SSSQ = GetSqP(),
                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, 120)
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(newbsymodel);
                    model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 120, GetSqP());
                }

                if (model != null)
                {
                    model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, 120);
                    BLLInstance.CreateOD_BB_BSY().Update(model);

                    List<OD_ZZ_XGM_ZB> lst = new List<OD_ZZ_XGM_ZB>();

                    for (int i = 1; i <= 24; i++)
                    {
                        // Current-period fields are zeroed and only the cumulative columns 6 and 7
                        // are kept. Unlike SaveSQSJ, no hyphen filter is applied to them.
                        OD_ZZ_XGM_ZB model1 = new OD_ZZ_XGM_ZB
                        {

                            BXH = model.BXH,
                            LC = i,
                            BQYSHW = 0,
                            BQYSFW = 0,
                            LJYSHW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 6].Text),
                            LJYSFW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 7].Text),

                            Bqxsbdcdxse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[3, 5].Text)
                        };

                        fpSpread1.StopCellEditing();
                        lst.Add(model1);
                    }

                    BLLInstance.CreateOD_ZZ_XGM_ZB().DeleteAddTran(model.BXH, lst);
                }
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-小规模-主表基础数据-保存数据");
            }
        }
        #endregion

        #region Spread事件

        /// <summary>
        /// 当前表格是否处于编辑状态
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Every change in the cell editor marks the active sheet's tag as edited in
            // pubXMLFileLst, and IsEditing reads that state back through the same list.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {

        }

        #endregion

        #region 单击事件
        /// <summary>
        /// 显示图表说明
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            // Panel2 is collapsed whenever the button is unchecked, so the panel's visibility
            // always follows the button state.
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
        /// <summary>
        /// 注释公式
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Editing is stopped first so a pending cell edit is committed before formula mode
            // changes. Toggling Checked then raises tsbFormula_CheckedChanged.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored for the active sheet's tag first, and then EnableFormula is
            // called with the same list, spread and tag.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 提取数据
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // If FxIfCanEditMsg(1) returns false, nothing is extracted.
            if (!OD_SB_Declare.FxIfCanEditMsg(1))
                return;


            SheetView sv = fpSpread1.ActiveSheet;


            // Extraction works on the active sheet for the period returned by GetSq.
            OD_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, GetSq());


            if ((int)sv.Tag == 120)
            {
                SpreadView sview = new SpreadView(fpSpread1);
                // A change event at row 6, column 5 is built by hand so that the same handler used
                // for user edits recalculates the 120 sheet.
                ChangeEventArgs ee = new ChangeEventArgs(sview, 6, 5);
                fpSpread1_Change(null, ee);

            }

            string sssq = this.GetSq();

            if ((int)sv.Tag == 130)
            {
                // The three rates read from configuration go into column 11 of rows 10, 11 and 12.
                // The local variable names do not match the enum keys they hold.
                String nsrsbh = new OD_SB_Config().GetValue(EnumOD_SB_Config.城市建设维护税税率);
                sv.Cells[10, 11].Text = nsrsbh;

                string bsrxm = new OD_SB_Config().GetValue(EnumOD_SB_Config.教育费附加税率);
                sv.Cells[11, 11].Text = bsrxm;

                string bsrzjhm = new OD_SB_Config().GetValue(EnumOD_SB_Config.地方教育附加税率);
                sv.Cells[12, 11].Text = bsrzjhm;

                decimal decBQYSHX, decBQYSFW;

                if ((int)sv.Tag == 130)
                {
                    // The 120 data is read only when IFCZ(120) returns "Y" and a header exists for
                    // the same period from GetSq.
                    if (IFCZ(120) == "Y")
                    {
                        OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 120, sssq);
                        if (model != null)
                        {
                            List<OD_ZZ_XGM_ZB> ZZS_XGM_ZB = BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH = " + model.BXH);
                            if (ZZS_XGM_ZB != null && ZZS_XGM_ZB.Count > 0)
                            {
                                // Only the row with LC 22 is used. For example, BQYSHW 1000 and
                                // BQYSFW 250 write "1250" into column 2 of rows 10 to 12.
                                decBQYSHX = Convert.ToDecimal(ZZS_XGM_ZB.Find(o => o.LC == 22).BQYSHW);
                                decBQYSFW = Convert.ToDecimal(ZZS_XGM_ZB.Find(o => o.LC == 22).BQYSFW);

                                decimal dec = decBQYSHX + decBQYSFW;

                                sv.Cells[10, 2].Text = dec.ToString();
                                sv.Cells[11, 2].Text = dec.ToString();
                                sv.Cells[12, 2].Text = dec.ToString();
                                
                            }
                        }
                    }
                }

                // The change handler is run for row 10, column 2 with a null view. DoEvents lets
                // pending messages be handled before editing is stopped.
                ChangeEventArgs ee = new ChangeEventArgs(null, 10, 2);
                fpSpread1_Change(null, ee);
                Application.DoEvents();
                fpSpread1.StopCellEditing();
            }

            if ((int)sv.Tag == 132)
            {
                // For tag 132 the recalculation is triggered at row 4, column 3.
                ChangeEventArgs ee = new ChangeEventArgs(null, 4, 3);
                fpSpread1_Change(null, ee);
                Application.DoEvents();
                fpSpread1.StopCellEditing();
            }

        }


        private void tsbYBSB_Click(object sender, EventArgs e)
        {
            // If the dialog does not return OK, nothing is saved or declared. Otherwise the sheet
            // is saved first, and the declare handler runs only after Save_SB_All returns.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                Save_SB_All();

                //触发报表主申报提交函数
                tsbDeclare_Click(null, null);
            }
        }

        /// <summary>
        /// 如果保存后并申报，这里判断如果通过则进行保存操作
        /// </summary>
        private void frm_SaveAndDeclare(object sender, EventArgsMethod e)
        {
            // Committing the open cell edit before Save_SB_All makes the save include the value
            // still in the editor.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// 单征版-如果保存后并申报，这里判断如果通过则进行保存操作
        /// </summary>
        private void frm_SaveAndDeclareDZ(object sender, EventArgs e)
        {
            // Same steps as frm_SaveAndDeclare, with the plain EventArgs signature.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }
        /// <summary>
        /// 增值税一般纳税人纳税申报表网页版-数据装载
        /// </summary>
        private void LoadYBSBExtractData()
        {
            LoadOD_XMLFileInfo();//按申报期加载前置Xml
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // bIsClickSheet is set before the loop. Each pass runs the tab-click handler,
            // activates sheet i and then runs the sheet-changed handler, so the last sheet is
            // active at the end.
            bIsClickSheet = true;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                fpSpread1_SheetTabClick(null, null);
                fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                fpSpread1_ActiveSheetChanged(null, null);
            }
        }

        private void YBExtact()
        {
            string XMLPath = "XML_OD_YBSB_ZHCS_ExtractRule.xml";

            // The rule entries are read from the named configuration file through Xml_Cfg_Reader.
            List<OD_ZZS_YBSBXml> list = new Xml_Cfg_Reader().GetYBSBModelLst(XMLPath);

            string strSsrq = this.GetSq();  //获取税款所属期
        }

        /// <summary>
        /// 单征版-新老版本-增值税一般纳税人纳税申报表网页版-数据装载第1-4 栏
        /// </summary>
        private void Load_YBSB_FB1(SheetView sv)
        {
            string sssq = GetSq();

            // The header is looked up with tag 171, not the active sheet's tag, for the period
            // from GetSq.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 171, sssq);

            //小规模 新版
            if ((int)fpSpread1.ActiveSheet.Tag == 121 && model != null)
            {
                List<OD_ZZXGM_YBSB_YSXW3ZSL> fb01_1List = BLLInstance.CreateOD_ZZXGM_YBSB_YSXW3ZSL().GetModelList("BXH = " + model.BXH);
                List<OD_ZZXGM_YBSB_YSXW5ZSL> fb01_2List = BLLInstance.CreateOD_ZZXGM_YBSB_YSXW5ZSL().GetModelList("BXH = " + model.BXH);
                // Only the first entry of each list is used. An empty list leaves its rows
                // unchanged: rows 6 and 10 for the first list, rows 14 and 18 for the second.
                if (fb01_1List.Count > 0)
                {
                    sv.Cells[6, 0].Text = fb01_1List[0].QCYE.ToString();
                    sv.Cells[6, 1].Text = fb01_1List[0].BQFSE.ToString();
                    sv.Cells[6, 2].Text = fb01_1List[0].BQKCE1.ToString();
                    sv.Cells[6, 3].Text = fb01_1List[0].QMYE.ToString();
                    sv.Cells[10, 0].Text = fb01_1List[0].QBHSSR.ToString();
                    sv.Cells[10, 1].Text = fb01_1List[0].BQKCE2.ToString();
                    sv.Cells[10, 2].Text = fb01_1List[0].HSXSE.ToString();
                    sv.Cells[10, 3].Text = fb01_1List[0].BHSXSE.ToString();
                }
                if (fb01_2List.Count > 0)
                {
                    sv.Cells[14, 0].Text = fb01_2List[0].QCYE.ToString();
                    sv.Cells[14, 1].Text = fb01_2List[0].BQFSE.ToString();
                    sv.Cells[14, 2].Text = fb01_2List[0].BQKCE1.ToString();
                    sv.Cells[14, 3].Text = fb01_2List[0].QMYE.ToString();
                    sv.Cells[18, 0].Text = fb01_2List[0].QBHSSR.ToString();
                    sv.Cells[18, 1].Text = fb01_2List[0].BQKCE2.ToString();
                    sv.Cells[18, 2].Text = fb01_2List[0].HSXSE.ToString();
                    sv.Cells[18, 3].Text = fb01_2List[0].BHSXSE.ToString();
                }
            }
        }
        #endregion

    }
}
