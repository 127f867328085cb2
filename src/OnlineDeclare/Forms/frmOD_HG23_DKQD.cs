/*
 * Runs a spreadsheet form in which customs payment-slip rows are typed or imported on the sheet
 * tagged 9910, checked field by field, and stored for each taxpayer and tax period. When the form
 * is first shown, LoadOD_XMLFileInfo fills pubXMLFileLst and FpSOperater builds the sheets from
 * it. A forced call to fpSpread1_ActiveSheetChanged then loads the first sheet; later sheet
 * switches reload only after a tab click sets bIsClickSheet. pubXMLFileLst is the shared state:
 * each entry carries the loaded and editing flags that editing, saving and closing read. The 9910
 * sheet keeps five header rows, detail rows from row 5 to RowCount-2 numbered in column 0, and a
 * last row whose column 5 sums the detail amounts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms.SB;
using Pelbevio.eTax.OnlineDeclare.Forms.Declaration;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using System.Xml;
using System.Linq;
using Pelbevio.eTax.Common.Interface;
using NPOI.HSSF.UserModel;
using Ionic.Zlib;
using Microsoft.VisualBasic;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 海关稽核上传
    /// </summary>
    public partial class frmOD_HG23_DKQD : Form, IFormState
    {
        /// <summary>
        /// Only builds the controls. The report list and sheet data are loaded later, in the Shown
        /// handler.
        /// </summary>
        public frmOD_HG23_DKQD()
        {
            InitializeComponent();
        }

        #region //---------------------------全局变量------------------------------

        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged. It is set by a sheet tab click or by a direct
        /// caller, and cleared at the start of each reload, so a sheet change without it does
        /// nothing.
        /// </summary>
        private bool bIsClickSheet = false;

        #endregion

        #region //------------------------加载报表清单------------------------

        /// <summary>
        /// 加载OD_XMLFileInfo
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        /// <summary>
        /// 取出本月的报表闭合关系
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Empties the shared list in place. tsbSelect_Click swaps in a new list before calling
            // this, so the list it hands to the selection dialog is a different object from the
            // previous one.
            pubXMLFileLst.Clear();

            //取出本页面的报表数据
            IList<OD_BB_BXX> li = BLLInstance.CreateOD_BB_BXX().GetModelList(991);
            // Sorting by OrderNo fixes the order of entries in pubXMLFileLst. tsbExport_Click
            // reads pubXMLFileLst[i] using the sheet index i, so it relies on this order.
            li = li.OrderBy(r => r.OrderNo).ToList();

            for (int i = 0; i < li.Count; i++)
            {
                OD_XMLFileInfoEx OD_XMLFileInfo = new OD_XMLFileInfoEx();

                OD_XMLFileInfo.OD_BB_BXX = li[i];
                // The report's XmlPath is joined onto the OnlineDeclare\BBBY folder under the
                // application start-up folder.
                OD_XMLFileInfo.PathAbsolute = Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", li[i].XmlPath);
                // IsMust equal to 1 makes a report both mandatory and visible; any other value
                // makes it neither.
                OD_XMLFileInfo.IsMust = li[i].IsMust == 1 ? true : false;
                OD_XMLFileInfo.IsVisible = li[i].IsMust == 1 ? true : false;
                // Both flags start false. Load_SB_Data throws for a report whose XML is not
                // loaded, and it sets IsLoadData on the first visit so later visits skip the data
                // step.
                OD_XMLFileInfo.IsLoadXML = false;
                OD_XMLFileInfo.IsLoadData = false;

                pubXMLFileLst.Add(OD_XMLFileInfo);
            }
        }

        #endregion
        #region //------------------------Sheet加载保存方法------------------------

        /// <summary>
        /// 顺序加载
        /// 1、先加载Sheet，然后修改Sheet。
        /// 2、根据选择报表的路径，加载条数。
        /// </summary>

        #region //1、加载表格数据

        /// <summary>
        /// 从数据表中读出数据
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // Finds the sheet whose Tag equals the report number; across this form, sheets are
            // matched to reports by that integer Tag.
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // Guard: the report's XML layout must already be loaded. Otherwise the exception
            // passes to fpSpread1_ActiveSheetChanged and then to its caller; Save_SB_All and
            // tsbExport_Click catch and log it per sheet.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (pubXMLFileLst[i].IsLoadXML == false)
                    { throw new Exception("没有有加载XML"); }
                }
            }

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // The formula-enable state is reapplied on every visit, before the loaded-data
                    // check, so a sheet gets its formula setting back even when its data step is
                    // skipped.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    //是否加载过数据
                    if (pubXMLFileLst[i].IsLoadData == true)
                    { return; }
                    else
                    { pubXMLFileLst[i].IsLoadData = true; break; }
                }
            }

            // For the 9910 sheet, the taxpayer name and identification number go into column 0 of
            // rows 2 and 3 of the active sheet. This happens only on the first visit, because
            // later visits return above.
            if (inBDH == 9910)
            {
                fpSpread1.ActiveSheet.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                fpSpread1.ActiveSheet.Cells[3, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            }
        }

        /// <summary>
        /// 载入进口海关发票稽核认证数据
        /// </summary>
        /// <param name="sv"></param>
        private void Load_WHSY_ZB(SheetView sv)
        {
            // Reads the header record for this taxpayer, report 9910 and the current period. Its
            // BXH keys the detail rows and its LRSJ supplies the fill date.
            string STRYEAR_YM = OD_SB_Date.MonthString;
            OD_BB_BSY BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 9910, STRYEAR_YM);          //表首页
            sv.Cells[3, 0].Text = OD_SB_Date.MonthSpanString;
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // With no stored header, the fill date falls back to today, formatted as year, month
            // and day.
            if (BSY != null)
                sv.Cells[3, 5].Text = string.Format("填表日期：{0}", Convert.ToDateTime(BSY.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 5].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            if (BSY != null)
            {
                IList<OD_HG_WSDKQD> List23 = BLLInstance.CreateOD_HG_WSDKQD().GetModelList("BXH = " + BSY.BXH);
                // The template already holds one detail row, so Count-1 lines are added. Three
                // stored rows give two AddLine calls and three detail rows. AddLine always works
                // on Sheets[0], not on sv.
                for (int i = 0; i < List23.Count - 1; i++)
                {
                    AddLine();
                }

                for (int i = 0; i < List23.Count; i++)
                {
                    // Each record's LC is its 1-based line number and goes to grid row LC+4, so LC
                    // 1 lands on row 5, the first detail row. A cell whose current text contains
                    // '-' is left as it is.
                    if (!sv.Cells[List23[i].LC + 4, 1].Text.Contains("-"))
                    {
                        sv.Cells[List23[i].LC + 4, 1].Text = List23[i].JKSHM.ToString();
                    }
                    if (!sv.Cells[List23[i].LC + 4, 2].Text.Contains("-"))
                    {
                        sv.Cells[List23[i].LC + 4, 2].Text = List23[i].KADM.ToString();
                    }
                    if (!sv.Cells[List23[i].LC + 4, 3].Text.Contains("-"))
                    {
                        sv.Cells[List23[i].LC + 4, 3].Text = List23[i].KAMC.ToString();
                    }
                    if (!sv.Cells[List23[i].LC + 4, 4].Text.Contains("-"))
                    {
                        sv.Cells[List23[i].LC + 4, 4].Text = List23[i].TFRQ.ToString();
                    }
                    if (!sv.Cells[List23[i].LC + 4, 5].Text.Contains("-"))
                    {
                        sv.Cells[List23[i].LC + 4, 5].Text = List23[i].SKJE.ToString();
                    }
                    if (!sv.Cells[List23[i].LC + 4, 6].Text.Contains("-"))
                    {
                        sv.Cells[List23[i].LC + 4, 6].Text = List23[i].BZ.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 增值税专用发票稽核认证
        /// </summary>
        /// <param name="sv"></param>
        private void Load_WHSY_FB(SheetView sv)
        {
            // Same pattern as Load_WHSY_ZB, but for report 311, OD_WH_FB records, and the fill
            // date in column 3.
            string STRYEAR_YM = OD_SB_Date.MonthString;
            OD_BB_BSY BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 311, STRYEAR_YM);          //表首页
            sv.Cells[3, 0].Text = OD_SB_Date.MonthSpanString;
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (BSY != null)
                sv.Cells[3, 3].Text = string.Format("填表日期：{0}", Convert.ToDateTime(BSY.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 3].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            if (BSY != null)
            {
                IList<OD_WH_FB> listFB = BLLInstance.CreateOD_WH_FB().GetModelList("BXH = " + BSY.BXH);
                for (int i = 0; i < listFB.Count; i++)
                {
                    // A line is added while i is below Count-2, so Count-2 lines in all. Five
                    // records give three AddLine calls; two records or fewer give none.
                    if (i >= 0 && i < listFB.Count - 2)
                    {
                        AddLine();
                    }
                    // Records land on row LC+4. A cell whose text contains '_' keeps its value.
                    if (!sv.Cells[listFB[i].LC + 4, 0].Text.Contains("_"))
                    {
                        sv.Cells[listFB[i].LC + 4, 0].Text = listFB[i].KPFNSRSBH;
                    }
                    if (!sv.Cells[listFB[i].LC + 4, 1].Text.Contains("_"))
                    {
                        sv.Cells[listFB[i].LC + 4, 1].Text = listFB[i].KPFDWMC;
                    }
                    if (!sv.Cells[listFB[i].LC + 4, 2].Text.Contains("_"))
                    {
                        sv.Cells[listFB[i].LC + 4, 2].Text = listFB[i].FWXMMC;
                    }
                    if (!sv.Cells[listFB[i].LC + 4, 3].Text.Contains("_"))
                    {
                        sv.Cells[listFB[i].LC + 4, 3].Text = listFB[i].PZZLMC;
                    }
                    if (!sv.Cells[listFB[i].LC + 4, 4].Text.Contains("_"))
                    {
                        sv.Cells[listFB[i].LC + 4, 4].Text = listFB[i].PZHM;
                    }
                    if (!sv.Cells[listFB[i].LC + 4, 5].Text.Contains("_"))
                    {
                        sv.Cells[listFB[i].LC + 4, 5].Text = listFB[i].JE.ToString();
                    }

                    // Commits any open cell editor after each record is written.
                    fpSpread1.StopCellEditing();
                }
            }
        }

        #endregion

        #region //3、保存

        /// <summary>
        /// 保存全部报表
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress frm = new frmProgress();
            try
            {
                //保存按钮
                frm = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
                // First pass: each sheet is activated with bIsClickSheet forced on through
                // fpSpread1_SheetTabClick. That lets fpSpread1_ActiveSheetChanged run its full
                // load and set IsLoadData. A failure on one sheet is logged and the pass goes on.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                frm.Close();

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Second pass: only sheets whose data was loaded are validated. The first
                    // failing sheet is made active and the method returns before anything is
                    // written. Check_Data validates fpSpread1.ActiveSheet through IsFitRule.
                    var temp = pubXMLFileLst.FirstOrDefault(p => p.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);

                    if (!temp.IsLoadData)
                    { continue; }

                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                //保存各sheet
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    //保存sheet
                    //还原Sheet编辑状态
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);

                    // Only the sheet tagged 9910 is written. The editing flag is cleared for every
                    // sheet first, and SaveSheet1 sets it back to true if it stops on an empty
                    // number.
                    if ((int)fpSpread1.Sheets[i].Tag == 9910)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                }
                frm.Close();
            }
            catch (Exception ex)
            {
                // Any exception from the three passes is logged and reported with one general
                // error message.
                frm.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
        }

        /// <summary>
        /// 专用缴款书录入保存
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            // Finds or creates the header record for this taxpayer, report 9910 and the period.
            // After Add it is read back, so BSY carries the BXH assigned on insert, which keys
            // every detail row.
            string STRYEAR_YM = OD_SB_Date.MonthString;
            OD_BB_BSY BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 9910, STRYEAR_YM);
            if (BSY == null)
            {
                BSY = new OD_BB_BSY();
                BSY.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                BSY.BDH = 9910;
                BSY.SSSQ = STRYEAR_YM;
                BSY.LRSJ = System.DateTime.Now;
                BSY.JZSJ = string.Empty;
                BSY.QSSJ = string.Empty;

                BLLInstance.CreateOD_BB_BSY().Add(BSY);
                BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 9910, STRYEAR_YM);
            }
            if (BSY != null)
            {
                IList<OD_HG_WSDKQD> List = BLLInstance.CreateOD_HG_WSDKQD().GetModelList("BXH = " + BSY.BXH);
                List<OD_HG_WSDKQD> EntityList = new List<OD_HG_WSDKQD>();

                //新建发票
                int newInt = 0;
                // newInt counts stored rows whose ZT is "1". If it is zero, the grid alone becomes
                // the stored set; otherwise stored rows missing from the grid are kept.
                for (int i = 0; i < List.Count; i++)
                {
                    if (List[i].ZT.ToString().Equals("1"))
                    {
                        newInt++;
                    }
                }
                if (newInt == 0)
                {
                    //全部新建
                    for (int i = 1; i <= sheet.RowCount - 6; i++)
                    {
                        // Detail rows run from grid row 5 to RowCount-2 and get LC 1 to
                        // RowCount-6. An empty slip number in column 1 stops the save with a
                        // warning and marks the sheet as still editing. Nothing is written,
                        // because DeleteAddTran is reached only after the loop ends.
                        if (sheet.Cells[i + 4, 1].Text.ToString() == "")
                        {
                            MessageEx.ShowWarnMsg("专用缴款书号码不能为空");
                            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)sheet.Tag, true);
                            return;
                        }
                        OD_HG_WSDKQD EntitySB = new OD_HG_WSDKQD();
                        EntitySB.BXH = BSY.BXH;
                        EntitySB.LC = i;
                        EntitySB.JKSHM = sheet.Cells[i + 4, 1].Text;
                        EntitySB.KADM = sheet.Cells[i + 4, 2].Text;
                        EntitySB.KAMC = sheet.Cells[i + 4, 3].Text;
                        // Date and amount are parsed from the cell text by OD_DataConvert.
                        EntitySB.TFRQ = OD_DataConvert.GetDatetimeFromCellText(sheet.Cells[i + 4, 4].Text);
                        EntitySB.SKJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 5].Text);
                        EntitySB.BZ = sheet.Cells[i + 4, 6].Text;
                        // Every row written from the grid gets ZT "1", so after one save newInt
                        // counts all of them.
                        EntitySB.ZT = "1";
                        EntitySB.NSRSBH = PublicInfo.Sys_Comp.NSRSBH.ToString();
                        EntitySB.DJXH = PublicInfo.Sys_Comp.FxDjxh.ToString();
                        fpSpread1.StopCellEditing();
                        EntityList.Add(EntitySB);
                    }
                    // The complete list for BSY.BXH is handed to DeleteAddTran in a single call.
                    BLLInstance.CreateOD_HG_WSDKQD().DeleteAddTran(BSY.BXH, EntityList);
                    MessageEx.ShowOkMsg("全部保存成功！");
                    return;
                }
                else
                {

                    //先保存新建的发票
                    for (int i = 1; i <= sheet.RowCount - 6; i++)
                    {
                        if (sheet.Cells[i + 4, 1].Text.ToString() == "")
                        {
                            MessageEx.ShowWarnMsg("专用缴款书号码不能为空");
                            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)sheet.Tag, true);
                            return;
                        }
                        OD_HG_WSDKQD EntitySB = new OD_HG_WSDKQD();
                        EntitySB.BXH = BSY.BXH;
                        EntitySB.LC = i;
                        EntitySB.JKSHM = sheet.Cells[i + 4, 1].Text;
                        EntitySB.KADM = sheet.Cells[i + 4, 2].Text;
                        EntitySB.KAMC = sheet.Cells[i + 4, 3].Text;
                        EntitySB.TFRQ = OD_DataConvert.GetDatetimeFromCellText(sheet.Cells[i + 4, 4].Text);
                        EntitySB.SKJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 5].Text);
                        EntitySB.BZ = sheet.Cells[i + 4, 6].Text;
                        EntitySB.ZT = "1";
                        EntitySB.NSRSBH = PublicInfo.Sys_Comp.NSRSBH.ToString();
                        EntitySB.DJXH = PublicInfo.Sys_Comp.FxDjxh.ToString();
                        fpSpread1.StopCellEditing();
                        EntityList.Add(EntitySB);
                    }

                    //然后再保存已上传的发票
                    for (int i = 0; i < List.Count; i++)
                    {
                        // Stored ZT "1" rows whose JKSHM matches no grid row are added after the
                        // grid rows, numbered from EntityList.Count+1. For example, grid rows A, B
                        // and stored rows A, C give A (LC 1), B (LC 2), C (LC 3).
                        if (List[i].ZT.ToString().Equals("1") && !EntityList.Any(p => p.JKSHM == List[i].JKSHM))
                        {
                            OD_HG_WSDKQD EntitySB = new OD_HG_WSDKQD();
                            EntitySB.BXH = BSY.BXH;
                            EntitySB.LC = EntityList.Count + 1;
                            EntitySB.JKSHM = List[i].JKSHM;
                            EntitySB.KADM = List[i].KADM;
                            EntitySB.KAMC = List[i].KAMC;
                            // Stored date and amount are turned back into text and run through the
                            // same parsers used for cell text.
                            EntitySB.TFRQ = OD_DataConvert.GetDatetimeFromCellText(List[i].TFRQ.ToString());
                            EntitySB.SKJE = OD_DataConvert.GetDecimalFromCellText(List[i].SKJE.ToString());
                            EntitySB.BZ = List[i].BZ;
                            EntitySB.ZT = "1";
                            EntitySB.NSRSBH = PublicInfo.Sys_Comp.NSRSBH.ToString();
                            EntitySB.DJXH = PublicInfo.Sys_Comp.FxDjxh.ToString();
                            fpSpread1.StopCellEditing();

                            EntityList.Add(EntitySB);
                        }
                    }
                    BLLInstance.CreateOD_HG_WSDKQD().DeleteAddTran(BSY.BXH, EntityList);
                    MessageEx.ShowOkMsg("全部保存成功！");
                    return;

                }
            }
        }

        /// <summary>
        /// 增值税专用发票稽核保存
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            // Same find-or-create header logic as SaveSheet1, for report 311.
            string STRYEAR_YM = OD_SB_Date.MonthString;
            OD_BB_BSY BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 311, STRYEAR_YM);
            if (BSY == null)
            {
                BSY = new OD_BB_BSY();
                BSY.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                BSY.BDH = 311;
                BSY.SSSQ = STRYEAR_YM;
                BSY.LRSJ = System.DateTime.Now;
                BSY.JZSJ = string.Empty;
                BSY.QSSJ = string.Empty;

                BLLInstance.CreateOD_BB_BSY().Add(BSY);
                BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 311, STRYEAR_YM);
            }
            if (BSY != null)
            {
                List<OD_WH_FB> EntityList = new List<OD_WH_FB>();
                // i runs from 1 to RowCount-5, reading grid rows 5 through RowCount-1 into LC 1
                // onward.
                for (int i = 1; i <= sheet.RowCount - 5; i++)
                {
                    OD_WH_FB EntitySB = new OD_WH_FB();
                    EntitySB.BXH = BSY.BXH;
                    EntitySB.LC = i;
                    EntitySB.KPFNSRSBH = sheet.Cells[i + 4, 0].Text;
                    EntitySB.KPFDWMC = sheet.Cells[i + 4, 1].Text;
                    EntitySB.FWXMMC = sheet.Cells[i + 4, 2].Text;
                    EntitySB.PZZLMC = sheet.Cells[i + 4, 3].Text;
                    // PZZLDM is derived from the type name in column 3 by
                    // OD_BB_TextToCode.OD_WHFB_PZDM, while PZZLMC keeps the text itself.
                    EntitySB.PZZLDM = OD_BB_TextToCode.OD_WHFB_PZDM(sheet.Cells[i + 4, 3].Text);
                    EntitySB.PZHM = sheet.Cells[i + 4, 4].Text;
                    EntitySB.JE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 5].Text);
                    fpSpread1.StopCellEditing();
                    EntityList.Add(EntitySB);
                }
                // The whole list is passed to DeleteAddTran under BSY.BXH, with no merge of stored
                // rows.
                BLLInstance.CreateOD_WH_FB().DeleteAddTran(BSY.BXH, EntityList);
            }
        }

        #endregion

        #endregion
        #region //------------------------其他方法------------------------

        /// <summary>
        /// 窗体加载，折叠填报说明面板
        /// </summary>
        private void frmOD_HG23_DKQD_Load(object sender, EventArgs e)
        {
            // The help text panel starts collapsed; tsbTBSM_Click toggles it.
            scTBSM.Panel2Collapsed = true;
            // Dividing first truncates: a container height of 725 gives 725/3 = 241, times 2 =
            // 482.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
        }

        /// <summary>
        /// 展示之前加载数据完成界面控件统一
        /// </summary>
        private void frmOD_HG23_DKQD_Shown(object sender, EventArgs e)
        {
            //加载OD_XMLFileInfo
            LoadOD_XMLFileInfo();

            //加载报表数据
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // Data is loaded in Shown, once the form is visible. The gate is set and the change
            // handler is called directly because building the sheets involves no tab click.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // Puts the total formula on the active sheet; AddFormula does nothing unless the
            // sheet's Tag is 9910.
            AddFormula(fpSpread1.ActiveSheet);
        }

        /// <summary>
        /// 保存当前Active报表
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            //保存退出时要求最新录入信息能回显到当前窗体
            fpSpread1.StopCellEditing();

            // Commits the editor and clears the active sheet's editing flag; no storage call is
            // made here. The Save button is wired to tsbSave_Click_1 instead.
            MessageEx.ShowOkMsg("保存成功！");

            //还原Sheet编辑状态
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
        }

        /// <summary>
        /// 上传：选择发票进行稽核认证
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Opens the upload selection dialog as a modal, topmost window. Nothing in this form
            // is changed after it closes.
            frmOD_HG_HGSCXZ frmHGSCXZ = new frmOD_HG_HGSCXZ();
            frmHGSCXZ.TopMost = true;
            frmHGSCXZ.ShowDialog();
        }

        /// <summary>
        /// 检查全选是否填满信息
        /// </summary>
        /// <returns></returns>
        private bool Check_all_fill()
        {
            // Counts empty cells in columns 1 to 5 over detail rows 5 to RowCount-2 of the active
            // sheet. One empty cell makes the result false. Column 6 is not checked.
            int iCount = 0;
            SheetView sv = fpSpread1.ActiveSheet;
            for (int i = 5; i <= sv.RowCount - 2; i++)
            {
                for (int j = 1; j <= 5; j++)
                {
                    if (sv.Cells[i, j].Text == "") iCount++;
                }
            }
            if (iCount > 0) return false;
            return true;
        }

        #endregion
        #region //------------------------报文打包发送方法------------------------

        /// <summary>
        /// 打包海关缴款凭证的文件
        /// </summary>
        /// <returns></returns>
        private XmlDocument Packhgwspzqd(SheetView sv)
        {
            // The template is loaded with XmlResolver set to null, so external resources
            // referenced by the file are not resolved.
            XmlDocument xTemp = new XmlDocument();
            xTemp.XmlResolver = null;
            xTemp.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMB\HG\HGWS.xml"));


            // NF is the four-digit year followed by the month padded to two digits, so month 3
            // becomes "03". NB builds the file name from NF and the taxpayer number.
            string NF = (OD_SB_Date.MonthDate.Year).ToString() + OD_SB_Date.MonthDate.Month.ToString().PadLeft(2, '0');
            string NB = "HGWSPZ" + NF + "_" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "_CRC.XML";
            string NSRSBH = PublicInfo.Sys_Comp.NSRSBH.ToString();
            string NSRMC = PublicInfo.Sys_Comp.NSRMC.ToString();
            string SBRQ = DateTime.Now.ToString("yyyy-MM-dd");
            // JLS, the record count, is the number of detail rows, RowCount-6.
            string JLS = (sv.RowCount - 6).ToString();

            // Attributes are filled by position, so the template's attribute order on SCHEMA and
            // on its first child must match these indices. Child attribute 4 keeps its template
            // value.
            XmlNode xmlNode_root = xTemp.GetElementsByTagName("SCHEMA").Item(0);//取得根节点
            //填表根节点属性值
            xmlNode_root.Attributes[2].InnerText = NF;
            xmlNode_root.Attributes[3].InnerText = NB;

            //填报子节点属性值
            xmlNode_root.ChildNodes[0].Attributes[0].InnerText = NSRSBH;
            xmlNode_root.ChildNodes[0].Attributes[1].InnerText = NSRMC;
            xmlNode_root.ChildNodes[0].Attributes[2].InnerText = SBRQ;
            xmlNode_root.ChildNodes[0].Attributes[3].InnerText = JLS;
            xmlNode_root.ChildNodes[0].Attributes[5].InnerText = NSRSBH;
            xmlNode_root.ChildNodes[0].Attributes[6].InnerText = NSRMC;

            //克隆填报明细行
            for (int i = 0; i < sv.RowCount - 7; i++)
            {
                // Each call appends a deep copy of the first record under Records. With one
                // template record, RowCount-7 copies give one record per detail row; RowCount 9
                // adds 2 copies for 3 rows.
                CloneNode(xTemp.GetElementsByTagName("Records").Item(0));
            }

            //按行剖析数据
            for (int i = 5; i < sv.RowCount - 1; i++)
            {
                // Grid row i fills record i-5. Attribute order is not column order: the columns
                // are taken in the order 1, 4, 5, 3, 2, 6.
                xTemp.GetElementsByTagName("Records")[0].ChildNodes[i - 5].Attributes[0].InnerText = sv.Cells[i, 1].Text;
                xTemp.GetElementsByTagName("Records")[0].ChildNodes[i - 5].Attributes[1].InnerText = sv.Cells[i, 4].Text;
                xTemp.GetElementsByTagName("Records")[0].ChildNodes[i - 5].Attributes[2].InnerText = sv.Cells[i, 5].Text;
                xTemp.GetElementsByTagName("Records")[0].ChildNodes[i - 5].Attributes[3].InnerText = sv.Cells[i, 3].Text;
                xTemp.GetElementsByTagName("Records")[0].ChildNodes[i - 5].Attributes[4].InnerText = sv.Cells[i, 2].Text;
                xTemp.GetElementsByTagName("Records")[0].ChildNodes[i - 5].Attributes[5].InnerText = sv.Cells[i, 6].Text;
            }

            return xTemp;
        }

        /// <summary>
        /// 申报
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            //判断是否进行了数据保存
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                // Declaring is refused while Get_IsEditing reports unsaved edits on any sheet.
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            frmOD_SB_Declare fDeclare = new frmOD_SB_Declare { EnumOD_SB_SZ = EnumOD_SB_SZLB.海关发票稽核认证 };
            fDeclare.ShowDialog();

            // After the dialog closes, DeclareLocked is called with the enum value as text and the
            // current period.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.海关发票稽核认证).ToString(), OD_SB_Date.MonthString);
        }

        /// <summary>
        /// 回执
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmOD_SB_Result fResult = new frmOD_SB_Result();
            fResult.ShowDialog();
        }

        #endregion
        #region //------------------------列表菜单方法------------------------
        /// <summary>
        /// 重填清空表单数据
        /// 该方法可以清空当前Sheet的内容
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string STRYEAR_YM = OD_SB_Date.MonthString;
            // On confirmation, the editor is committed first so typed text is cleared too. Then
            // FpSOperater.ClearData, not this form's ClearData, empties the active sheet.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        /// <summary>
        /// 增加行
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            // Committing the edit first keeps text still being typed in its cell before rows are
            // inserted.
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            { }
            else
                AddLine();
        }

        /// <summary>
        /// 删除行
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            { }
            else
            {
                var sv = fpSpread1.ActiveSheet;

                // DelLine removes the active detail row, and the total formula is then rebuilt for
                // the new row count.
                DelLine();
                AddFormula(sv);


                fpSpread1.StopCellEditing();

            }


        }

        /// <summary>
        /// 打印
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(this.fpSpread1);
        }

        /// <summary>
        /// 选择报表
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<OD_XMLFileInfoEx> listOld = new List<OD_XMLFileInfoEx>();

            frmOD_BB_SelEx frmSel = new frmOD_BB_SelEx(OD_SB_Date.MonthString);

            //加载OD_XMLFileInfo
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // The current list is set aside and a fresh one built for the dialog. Cancelling
            // restores the old entries along with their loaded and editing flags.
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();

            frmSel.pubXMLFileInfoLst = pubXMLFileLst;
            frmSel.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.增值税抵扣;
            if (frmSel.ShowDialog() == DialogResult.OK)
            {
                var temp = frmSel.pubXMLFileInfoLst;

                //筛选出新增报表的条目
                for (int j = 0; j < temp.Count; j++)
                {
                    if (!temp[j].IsVisible)
                    { continue; }

                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BJC == temp[j].OD_BB_BXX.BJC)
                        {
                            if (!pubXMLFileLst[j].IsVisible)
                            {
                                listOld.Add(temp[j]);
                                break;
                            }
                        }
                    }
                }

                // On OK, the dialog's list replaces the shared one and the sheets are rebuilt from
                // it, with false as the last argument where the Shown handler passes true.
                this.pubXMLFileLst = temp;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        #endregion
        #region //------------------------按钮方法------------------------

        /// <summary>
        /// 删除选择行
        /// </summary>
        private void DelLine()
        {
            fpSpread1.StopCellEditing();

            var sv = fpSpread1.ActiveSheet;

            //删除行
            if (sv.RowCount > 7 && sv.ActiveCell.Row.Index >= 5 && sv.ActiveCell.Row.Index < sv.RowCount - 1)
            {
                // A row is removed only when more than one detail row exists (RowCount above 7)
                // and the active cell is on a detail row. The five header rows, the total row and
                // the last remaining detail row always stay.
                sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
            }
            // After any removal, column 0 is renumbered: row 5 shows 1, row 6 shows 2, and so on.
            for (int i = 5; i < sv.RowCount - 1; i++)
            {
                sv.Cells[i, 0].Text = (i - 4).ToString();
            }
            fpSpread1.StopCellEditing();
        }

        /// <summary>
        /// 增加行
        /// </summary>
        private void AddLine()
        {
            // Always extends Sheets[0], whichever sheet is active.
            SheetView sv = fpSpread1.Sheets[0];
            // Inserts at RowCount-2, just before the last detail row, then copies that row (now
            // one lower) into the new one so styles and cell types carry over. Starting from 7
            // rows: insert at 5, copy row 6 into row 5, then row 6 is blanked and numbered 8-6 =
            // 2.
            sv.AddRows(sv.RowCount - 2, 1);
            sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
            // Blanks columns 0 to 6 of the new last detail row and writes its line number,
            // RowCount-6, in column 0.
            for (int j = 0; j <= 6; j++)
            {
                sv.Cells[sv.RowCount - 2, j].Text = "";
                sv.Cells[sv.RowCount - 2, 0].Text = (sv.RowCount - 6).ToString();
            }
            // The total formula is rebuilt only when the active sheet is tagged 9910.
            if ((int)fpSpread1.ActiveSheet.Tag == 9910)
            {
                AddFormula(sv);
            }
        }

        /// <summary>
        /// 清空表格
        /// </summary>
        private void ClearData()
        {
            // Clears only cells whose Tag is the string "1"; every other cell keeps its text.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                        }
                    }
                }
            }
            // Moves the active cell one row down and one column right, then back by the same
            // offset.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// 添加报表公式
        /// </summary>
        /// <param name="sv"></param>
        private void AddFormula(SheetView sv)
        {

            // The sum goes into column 5 of the last row and covers column F from spreadsheet row
            // 6 (index 5) to row RowCount-1 (index RowCount-2). With RowCount 9 it becomes
            // "F6+F7+F8"; with 7 rows or fewer, just "F6".
            if ((int)sv.Tag == 9910)
            {
                if (sv.RowCount <= 7)
                    sv.Cells[sv.RowCount - 1, 5].Formula = "F6";
                else
                {
                    string Formula = "F6";
                    for (int i = 7; i <= sv.RowCount - 1; i++)
                    {
                        Formula = Formula + ("+F" + i.ToString());
                        // Assigned again on each pass; the last assignment holds the full sum.
                        sv.Cells[sv.RowCount - 1, 5].Formula = Formula;
                    }
                }
            }

        }
        #endregion

        #region //------------------------SPREAD方法------------------------
        /// <summary>
        /// 在SheetChang中加载表闭合关系
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Ignores the event unless a tab click or a direct caller has set bIsClickSheet.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            { return; }


            #region //------------------------加载工具栏按钮方法在此------------------------

            // Toolbar by sheet: import is hidden on sheets tagged 311 and 310, add and delete line
            // are hidden on 310, and the formula toggle is always hidden.
            if ((int)fpSpread1.ActiveSheet.Tag == 311 || (int)fpSpread1.ActiveSheet.Tag == 310)
            {
                tsbExtract.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 310)
            {
                this.tsbAddLine.Visible = false;
                this.tsbDeleteLine.Visible = false;
            }
            else
            {
                this.tsbAddLine.Visible = true;
                this.tsbDeleteLine.Visible = true;
            }

            this.tsbFormula.Visible = false;

            #endregion


            // Cleared before the reload, so any later ActiveSheetChanged before the next tab click
            // returns at the guard.
            bIsClickSheet = false;

            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            //加载报表数据
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            //加载表TBSM
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            string STRYEAR_YM = OD_SB_Date.MonthString;

            // Setting Checked to true raises tsbFormula_CheckedChanged only when it was false;
            // that handler enables the sheet's formulas and records the state.
            tsbFormula.Checked = true;
            fpSpread1.ActiveSheet.AutoCalculation = true;

            // One shared DateTimeCellType, defaulting to the current time, becomes the cell type
            // of every date cell on the sheet.
            DateTimeCellType tc = new DateTimeCellType();
            tc.TimeDefault = DateTime.Now;

            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].CellType is DateTimeCellType)
                    {
                        fpSpread1.ActiveSheet.Cells[i, j].CellType = tc;
                    }
                }
            }
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Only sets the gate; the sheet-change handler that follows does the loading.
            bIsClickSheet = true;
        }

        /// <summary>
        /// 实现FpSpread回车即Tab功能
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Enter is turned into a Tab keystroke, so it moves to the next cell.
            if (e.KeyData == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// 关闭WINFORM窗口方法显示，判断是否为编辑状态
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Part of IFormState; delegates to FpSOperater.Get_IsEditing over pubXMLFileLst and
            // the grid.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any edit marks the active sheet's report as editing. tsbFormula_Click also calls
            // this, with null arguments.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {

        }

        #endregion
        #region //------------------------导出、填报说明、公式校验、打印------------------------

        /// <summary>
        /// 导出
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Before export, every sheet is activated in turn, as in Save_SB_All, so each one has
            // its data loaded.
            frmProgress frmProgress = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                #region //********保存所有数据************

                frmProgress.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percent before each sheet; with three sheets it shows 0, 33 and 66.
                    frmProgress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The caption reads pubXMLFileLst with the same index i as the sheet.
                    frmProgress.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);

                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                frmProgress.Close();

                #endregion
            }
            catch (Exception ex)
            {
                frmProgress.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                // An error in the visiting pass ends the method before export.
                return;
            }

            // Exports the whole spread, passing the form title as the name.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        /// <summary>
        /// 填报说明
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button's checked state and the panel's collapsed state are kept opposite, so
            // checked shows the help text.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            this.scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// 是否进行公式校验
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Commits the editor and flips the check, which raises tsbFormula_CheckedChanged. It
            // then marks the sheet as edited so the choice counts as an unsaved change.
            fpSpread1.StopCellEditing();
            this.tsbFormula.Checked = !this.tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// 根据active控件选中公式校验是否进行表公式检查
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            //是否启用公式
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            //写入启用公式
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, this.tsbFormula.Checked);
        }

        private void fpSpread1_LeaveCell(object sender, LeaveCellEventArgs e)
        {
            // On the sheet tagged 311, leaving a column 0 detail cell checks its text. Length 15,
            // 18 or 20 made only of digits and capital letters returns at once. Anything else,
            // empty text included, shows the notice, and the cell keeps its text.
            if ((int)fpSpread1.ActiveSheet.Tag == 311)
            {
                if (e.Row >= 5 && e.Row < fpSpread1.ActiveSheet.RowCount - 1 && e.Column == 0)
                {
                    string str = fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text;
                    switch (str.Length)
                    {
                        case 15:
                        case 18:
                        case 20:
                            if (IsAsc(str))
                            {
                                return;
                            }
                            break;
                    }
                    MessageEx.ShowInfoMsg("纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                }
            }
            // Every other cell leave, on any sheet, runs IsFitRule on the active sheet. Its result
            // is not used, because IsFitRule itself warns and clears the bad cell.
            IsFitRule();
        }


        #region //判断是否是数组和大写字母
        /// <summary>
        /// 判断字符串是否是大写字母或数字
        /// </summary>
        /// <returns></returns>
        private bool IsAsc(string str)
        {
            // Codes 48–57 are '0'–'9' and 65–90 are 'A'–'Z', and a string passes only when all its
            // characters are in these ranges. "12a" counts 2 of 3 and fails; an empty string
            // passes.
            int strLength = str.Length;
            int newInt = 0;
            for (int i = 0; i < strLength; i++)
            {
                if ((Strings.Asc(str[i]) >= 48 && Strings.Asc(str[i]) <= 57) || (Strings.Asc(str[i]) >= 65 && Strings.Asc(str[i]) <= 90))
                {
                    newInt++;
                }
            }
            if (newInt == strLength) return true;
            return false;
        }

        /// <summary>
        /// 判断字符串是否是数字
        /// </summary>
        /// <returns></returns>
        private bool IsNum(string str)
        {
            // Digits only, counted the same way; an empty string passes.
            int strLength = str.Length;
            int newInt = 0;
            for (int i = 0; i < strLength; i++)
            {
                if ((Strings.Asc(str[i]) >= 48 && Strings.Asc(str[i]) <= 57))
                {
                    newInt++;
                }
            }
            if (newInt == strLength) return true;
            return false;

        }

        #endregion


        /// <summary>
        /// 判断符合规则:1、缴款书号码长度 2、缴款书号码格式 3、无重复缴款书 4、企业进口口岸代码为四位数
        /// </summary>
        /// <returns></returns>
        private bool IsFitRule()
        {
            // Three checks on the active sheet, stopping at the first failure. Each non-empty slip
            // number in column 1 must have 19 or 22 characters and pass the format check for its
            // length. No slip number may repeat. Each non-empty code in column 2 must be exactly
            // four digits.
            int iCount = fpSpread1.ActiveSheet.RowCount;
            for (int i = 5; i <= iCount - 2; i++)
            {
                int jksLength = fpSpread1.ActiveSheet.Cells[i, 1].Text.Length;
                if (fpSpread1.ActiveSheet.Cells[i, 1].Text != "")
                {
                    // A wrong length clears the cell and returns false, so each call shows at most
                    // one message.
                    if (jksLength != 19 && jksLength != 22)
                    {
                        MessageEx.ShowWarnMsg("专用缴款书号码必须为19位或者22位.");
                        fpSpread1.ActiveSheet.Cells[i, 1].Text = "";
                        return false;
                    }
                    bool bflag = true; ;
                    string jkshmstr = fpSpread1.ActiveSheet.Cells[i, 1].Text;
                    // 22 characters go to the H2000 check and 19 to the H883 check. On failure the
                    // cell is emptied, so a rejected number never reaches a save.
                    if (jkshmstr.Length == 22)  //H2000
                    {

                        bflag = check_format_H2000(fpSpread1.ActiveSheet.Cells[i, 1]);//H2000检查
                        if (!bflag)
                        {
                            fpSpread1.ActiveSheet.Cells[i, 1].Text = "";
                            return false;
                        }
                    }
                    else if (jkshmstr.Length == 19) // H883检查
                    {
                        bflag = check_format_H883(fpSpread1.ActiveSheet.Cells[i, 1]);
                        if (!bflag)
                        {
                            fpSpread1.ActiveSheet.Cells[i, 1].Text = "";
                            return false;
                        }
                    }

                }
            }
            //验证是否有重复发票
            if (!CheckUnique()) return false;
            for (int i = 5; i <= iCount - 2; i++)
            {
                //进口口岸代码为4位数
                SheetView sv = fpSpread1.ActiveSheet;
                if (sv.Cells[i, 2].Text != "")
                {
                    // "0101" passes; "101" or "01A1" is cleared with a warning.
                    if (!this.IsNum(sv.Cells[i, 2].Text) || sv.Cells[i, 2].Text.Length != 4)
                    {
                        MessageEx.ShowWarnMsg("进口口岸代码为4位数字");
                        sv.Cells[i, 2].Text = "";
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 当海关缴款书年度2000检查缴款书年份是否符合实际要求
        /// </summary>
        /// <returns></returns>
        private bool checkjks_h2000_year(Cell jkshm, Cell tfrq)
        {
            return true;
        }
        /// <summary>
        /// 当海关缴款书z831009检查缴款书年度月份是否符合实际要求
        /// </summary>
        /// <returns></returns>
        private bool checkspread_h883_yearmonth(Cell jkshm, Cell tfrq)
        {
            return true;
        }


        /// <summary>
        /// 验证是否有重复的发票
        /// </summary>
        /// <returns></returns>
        private bool CheckUnique()
        {
            // Compares every pair of detail rows on column 1; empty cells never count as a match.
            // The later row of the first matching pair is cleared, so equal values in rows 5 and 8
            // clear row 8.
            SheetView sv = fpSpread1.ActiveSheet;
            for (int i = 5; i <= sv.RowCount - 2; i++)
            {
                for (int j = i + 1; j <= sv.RowCount - 2; j++)
                {
                    if (sv.Cells[i, 1].Text != "")
                    {
                        if (sv.Cells[i, 1].Text == sv.Cells[j, 1].Text)
                        {
                            MessageEx.ShowWarnMsg("缴款书号码不能重复！");
                            sv.Cells[j, 1].Text = "";
                            return false;
                        }
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// H883报关单海关缴款书检查是否符合规则填写
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private bool check_format_H883(Cell cell)
        {
            // Pattern, counting from 1: '(' at 1, ')' at 6, one of '-', '/', '*' at 16, 'L' at 17,
            // and digits everywhere else. Text of any other length, or empty text, returns true.
            string str = cell.Text;
            if (!string.IsNullOrEmpty(str))
            {
                if (str.Length == 19)
                {
                    if (str.Substring(0, 1) != "(")
                    {
                        MessageEx.ShowWarnMsg("第1位必须为'('。");
                        return false;
                    }
                    if (str.Substring(5, 1) != ")")
                    {
                        MessageEx.ShowWarnMsg("第6位必须为')'。");
                        return false;
                    }
                    if (str.Substring(15, 1) != "-" && str.Substring(15, 1) != "/" && str.Substring(15, 1) != "*")
                    {
                        MessageEx.ShowWarnMsg("第16位必须为 '-'、'/'、'*' 之一。");
                        return false;
                    }
                    if (str.Substring(16, 1) != "L")
                    {
                        MessageEx.ShowWarnMsg("第17位必须为L。");
                        return false;
                    }
                    // The digit scan runs before any number conversion, so Convert.ToInt32 below
                    // only ever sees digits.
                    for (int i = 1; i <= 19; i++)
                    {
                        string str_temp = str.Substring(i - 1, 1);
                        if (i != 1 && i != 6 && i != 16 && i != 17)
                        {
                            if (str_temp != "0" && str_temp != "1" && str_temp != "2" && str_temp != "3" && str_temp != "4" && str_temp != "5" && str_temp != "6" && str_temp != "7" && str_temp != "8" && str_temp != "9")
                            {
                                MessageEx.ShowWarnMsg("第" + i.ToString() + "位必须为数字。");
                                return false;
                            }
                        }
                    }
                    // Characters 2–3 are a two-digit year, widened to four digits by the invariant
                    // calendar's two-digit-year rule. A year after the current one fails.
                    DateTime time = new DateTime(System.Globalization.CultureInfo.InvariantCulture.Calendar.ToFourDigitYear(Convert.ToInt32(str.Substring(1, 2))), 1, 1);
                    if (time.Year > System.DateTime.Now.Year)
                    {
                        MessageEx.ShowWarnMsg("缴款书2-3位须按票面实际内容填写2位年份");
                        return false;
                    }
                    // Characters 4–5 are the month and may not be above 12.
                    if (Convert.ToInt32(str.Substring(3, 2)) > 12)
                    {
                        MessageEx.ShowWarnMsg("缴款书4-5位为月份，须按照票面实际内容填写。");
                        return false;
                    }
                    if (time.Month > System.DateTime.Now.Month)
                    {
                        MessageEx.ShowWarnMsg("缴款书4-5位为月份，不能超过征期的月份。");
                        return false;
                    }
                }
            }
            return true;


        }

        /// <summary>
        /// H2000报关单海关缴款书检查是否符合规则填写
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private bool check_format_H2000(Cell cell)
        {
            // Pattern, counting from 1: '1' at 9, one of '-', '/', '*' at 19, 'L' at 20, and
            // digits everywhere except positions 1, 9, 19 and 20. Other lengths pass unchecked.
            string str = cell.Text;
            if (!string.IsNullOrEmpty(str))
            {
                if (str.Length == 22)
                {
                    if (str.Substring(8, 1) != "1")
                    {
                        MessageEx.ShowWarnMsg("第9位必须为1。");
                        return false;
                    }
                    if (str.Substring(18, 1) != "-" && str.Substring(18, 1) != "/" && str.Substring(18, 1) != "*")
                    {
                        MessageEx.ShowWarnMsg("第19位必须为 '-'、'/'、'*' 之一。");
                        return false;
                    }
                    if (str.Substring(19, 1) != "L")
                    {
                        MessageEx.ShowWarnMsg("第20位必须为L。");
                        return false;
                    }
                    for (int i = 1; i <= 22; i++)
                    {
                        string str_temp = str.Substring(i - 1, 1);
                        if (i != 1 && i != 9 && i != 19 && i != 20)
                        {
                            if (str_temp != "0" && str_temp != "1" && str_temp != "2" && str_temp != "3" && str_temp != "4" && str_temp != "5" && str_temp != "6" && str_temp != "7" && str_temp != "8" && str_temp != "9")
                            {
                                MessageEx.ShowWarnMsg("第" + i.ToString() + "位必须为数字。");
                                return false;
                            }
                        }
                    }
                    // Characters 5–8 are a four-digit year, which may not be later than the
                    // current year.
                    DateTime time = new DateTime(Convert.ToInt32(str.Substring(4, 4)), 1, 1);
                    if (time.Year > System.DateTime.Now.Year)
                    {
                        MessageEx.ShowWarnMsg("5-8位须按票面实际内容填写四位年份");
                        return false;
                    }

                    // The first four characters are a port code looked up in HGDM.xml. When it is
                    // found, the next two columns of the same row get the code and its name, so a
                    // valid 22-character number fills columns 2 and 3 by itself.
                    string kadm_value = str.Substring(0, 4);
                    string hgmc_value = GetHGMC(kadm_value);
                    if (hgmc_value != "")
                    {
                        fpSpread1.ActiveSheet.Cells[cell.Row.Index, cell.Column.Index + 1].Text = kadm_value;
                        fpSpread1.ActiveSheet.Cells[cell.Row.Index, cell.Column.Index + 2].Text = hgmc_value;
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg("1-4位必须口岸代码，没有找到相应的口岸代码。");
                        return false;
                    }

                }
            }
            return true;
        }


        private string GetHGMC(string kadm)
        {

            // Reads HGDM.xml from disk on every call and scans the children of the first Records
            // element, where attribute 0 is the code and attribute 1 the name, both trimmed. No
            // match returns an empty string, which the caller treats as not found.
            string hgmc = string.Empty;
            XmlDocument xTemp = new XmlDocument();
            xTemp.XmlResolver = null;
            xTemp.Load(Application.StartupPath + @"\OnlineDeclare\HGDM.xml");
            XmlNode xmlNode_root = xTemp.GetElementsByTagName("Records").Item(0);     //返回xml指定节点对象集合  
            // An error during the scan shows a message and also returns an empty string. The file
            // load above is outside the try, so a load failure reaches the caller.
            try
            {
                for (int i = 0; i < xmlNode_root.ChildNodes.Count; i++)//循环节点对象集合  
                {
                    if (xmlNode_root.ChildNodes[i].Attributes[0].InnerText.Trim() == kadm)
                    {
                        hgmc = xmlNode_root.ChildNodes[i].Attributes[1].InnerText.Trim();
                        return hgmc;
                    }
                }
                return hgmc;
            }
            catch
            {
                MessageEx.ShowErrorMsg("提取海关代码、海关名称出错！");
                return "";
            }
        }


        /// <summary>
        /// 表页校验
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {
            // Commits the editor so typed text is in the cell, then runs IsFitRule, which reads
            // fpSpread1.ActiveSheet rather than sv.
            fpSpread1.StopCellEditing();
            return IsFitRule();
        }

        /// <summary>
        /// 克隆节点
        /// </summary>
        /// <param name="subxmlnode">克隆节点</param>
        private void CloneNode(XmlNode subxmlnode)
        {
            // Appends a deep copy of the node's first child; the node must already have at least
            // one child.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }

        #endregion

        //针对报表修改事件
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // Every cell change reruns the full validation on the active sheet; the result is not
            // used here.
            Check_Data(fpSpread1.ActiveSheet);
        }



        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // The sheet is cut back to one empty detail row before the import and again on any
            // failure, so a half-done import is not left on screen.
            ResetSpread();
            try
            {
                LoadExcel();
            }
            catch
            {
                MessageEx.ShowErrorMsg("导入Excel发生错误，请重新确认excel表中的数据格式！");
                ResetSpread();

            }
        }

        /// <summary>
        /// 重置列表
        /// </summary>
        private void ResetSpread()
        {

            while (fpSpread1.ActiveSheet.RowCount > 7)
            {
                fpSpread1.ActiveSheet.SetActiveCell(5, 0);
                DelLine();
            }
            ClearData();
            fpSpread1.Refresh();
        }
        /// <summary>
        /// EXCEL导入
        /// </summary>

        private void LoadExcel()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Only the older binary .xls format is offered, matching the NPOI HSSF reader used
            // below.
            openFileDialog.Filter = "文本文件(*.xls)|*.xls";
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FileStream file = null;
                try
                {
                    // Opening with read access can fail while another program holds the file, in
                    // which case the user is asked to close it.
                    file = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read);
                }
                catch
                {
                    MessageEx.ShowWarnMsg("当前Excel处于打开状态，请关闭后重新导入！");
                    return;
                }

                HSSFWorkbook hssfworkbook = new HSSFWorkbook(file);

                HSSFSheet sheet1 = (HSSFSheet)hssfworkbook.GetSheetAt(0);

                // Only the sheet tagged 9910 is filled; on other sheets the file is read and
                // nothing is written to the grid.
                if ((int)fpSpread1.ActiveSheet.Tag == 9910)
                {
                    //增加行
                    for (int i = 1; i <= sheet1.LastRowNum - 6; i++)
                    {
                        // LastRowNum is the zero-based index of the workbook's last row. After the
                        // reset the grid has 7 rows, and adding LastRowNum-6 makes it
                        // LastRowNum+1, one grid row per workbook row. LastRowNum 8 adds 2 rows
                        // for a 9-row grid.
                        AddLine();
                    }
                    bool bflag = false;
                    // Workbook row i is copied to grid row i, header rows included, so the file is
                    // expected to follow the grid layout. Columns 1–6 are taken, with column 4
                    // read by ToString rather than HSSFOp.GetCellString.
                    for (int i = 0; i <= sheet1.LastRowNum; i++)
                    {
                        try
                        {
                            HSSFRow row = (HSSFRow)sheet1.GetRow(i);
                            fpSpread1.ActiveSheet.Cells[i, 1].Text = HSSFOp.GetCellString(row.Cells[1]);
                            fpSpread1.ActiveSheet.Cells[i, 2].Text = HSSFOp.GetCellString(row.Cells[2]);
                            fpSpread1.ActiveSheet.Cells[i, 3].Text = HSSFOp.GetCellString(row.Cells[3]);
                            fpSpread1.ActiveSheet.Cells[i, 4].Text = row.Cells[4].ToString();
                            fpSpread1.ActiveSheet.Cells[i, 5].Text = HSSFOp.GetCellString(row.Cells[5]);
                            fpSpread1.ActiveSheet.Cells[i, 6].Text = HSSFOp.GetCellString(row.Cells[6]);
                        }
                        catch
                        {
                            // If a row cannot be read, for example a missing row or cell, bflag is
                            // set, column 3 of that grid row is blanked, and the loop goes on. The
                            // final message says whether this happened.
                            bflag = true;
                            fpSpread1.ActiveSheet.Cells[i, 3].Text = "";
                        }
                    }
                    if (bflag) MessageEx.ShowWarnMsg("导入完成！\r\n可能某些单元格由于格式问题未导入成功。");
                    else MessageEx.ShowOkMsg("导入完成！");
                    // The import is recorded in the operation log.
                    Pelbevio.eTax.Common.Public.PublicInfo PI = new Pelbevio.eTax.Common.Public.PublicInfo();
                    PI.AddOprLog("海关稽核上传-导入数据");
                }

            }
        }

        /// <summary>
        /// 全屏
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // FullScreenForm.FullUnFull gets both the form and the button and switches between
            // full screen and normal size.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// ESC退出全屏
        /// </summary>
        private void frmOD_HG23_DKQD_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape calls the same toggle as the full-screen button.
            if (e.KeyCode == Keys.Escape)
            {
                this.tsbFullScreen_Click(null, null);
            }
        }
        /// <summary>
        /// 压缩GZip
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        static string Compress(string value)
        {
            // Encodes the text as UTF-8, compresses it with GZip from Ionic.Zlib and returns
            // Base64. UnCompress undoes these steps, so UnCompress(Compress(s)) equals s.
            byte[] bytesValue = Encoding.GetEncoding("utf-8").GetBytes(value);
            byte[] zipBytes;
            using (MemoryStream ms = new MemoryStream())
            {
                // The GZip stream is disposed before ms.ToArray, so its final block and trailer
                // are already in the buffer when the bytes are read.
                using (GZipStream gzip = new GZipStream(ms, CompressionMode.Compress))
                {
                    gzip.Write(bytesValue, 0, bytesValue.Length);
                    gzip.Flush();
                }
                zipBytes = ms.ToArray();
            }
            return Convert.ToBase64String(zipBytes);
        }

        /// <summary>
        /// 解压缩
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string UnCompress(string value)
        {
            // Decodes Base64, then decompresses into a memory stream. Input that is not Base64, or
            // not GZip data, throws.
            byte[] bytes = Convert.FromBase64String(value);
            byte[] unzippedBytes;
            using (MemoryStream stream = new MemoryStream())
            {
                using (MemoryStream from = new MemoryStream(bytes))
                {
                    using (GZipStream gZip = new GZipStream(from, CompressionMode.Decompress))
                    {
                        gZip.CopyTo(stream);
                        unzippedBytes = stream.ToArray();
                    }
                }
            }
            return Encoding.GetEncoding("utf-8").GetString(unzippedBytes);
        }

        private void tsbSave_Click_1(object sender, EventArgs e)
        {
            // The Save toolbar button runs the full three-pass save in Save_SB_All.
            Save_SB_All();
        }

    }
}
