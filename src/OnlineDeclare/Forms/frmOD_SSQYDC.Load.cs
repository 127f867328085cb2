/*
 * Fills the sheets of a three-part survey workbook held in fpSpread1 from stored records, and
 * offers small checks on the current or filing month. LoadOD_XMLFileInfo rebuilds pubXMLFileLst
 * for group 7000. Load_SB_Data then takes one sheet code at a time, requires that entry's
 * IsLoadXML flag to be set already, applies formulas, and fills the sheet only on its first
 * successful visit. The 70002 and 70003 loaders need a saved 70001 record and stop with a warning
 * without it. Each loader sets tsbFormula from the saved SFGSJY flag, or calls LoadSQSJ when no
 * record exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Interface;
using System.IO;
using System.Collections;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SSQYDC : Form, IFormState,IOD_SB_DeclareState
    {
        /// <summary>
        /// 当前系统月份是否是季初月
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYNowMonthjb()
        {
            try
            {
                // Returns true only in January, April, July and October, so May, for example,
                // gives false. Any exception is logged and reported as false.
                if (DateTime.Now.Month == 1
                    || DateTime.Now.Month == 4
                    || DateTime.Now.Month == 7
                    || DateTime.Now.Month == 10)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// 当前系统月份是否是季末月
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYNowMonthYF()
        {
            try
            {
                // True for March, June, September and December; any exception is logged and yields
                // false.
                if (DateTime.Now.Month == 3
                    || DateTime.Now.Month == 6
                    || DateTime.Now.Month == 9
                    || DateTime.Now.Month == 12)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// 当前系统月份是否是季末月（除了12月）
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYNowMonthYF258()
        {
            try
            {
                // Same test as GetZDSYNowMonthYF with December left out, so December returns false
                // here.
                if (DateTime.Now.Month == 3
                    || DateTime.Now.Month == 6
                    || DateTime.Now.Month == 9
                   )
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// 当前系统月份是否是年末月
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYNowMonthYF11()
        {
            try
            {
                // Only December returns true; every other month, and any exception, returns false.
                if (DateTime.Now.Month == 12)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// 当前系统月份是否是季末月（除了3月、12月）
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYNowMonth6and9()
        {
            try
            {
                // Only June and September pass, so March and December return false here, unlike in
                // GetZDSYNowMonthYF.
                if (DateTime.Now.Month == 6 || DateTime.Now.Month == 9)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// 当前系统月份是否是1月
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYNowMonth1()
        {
            try
            {
                // Only January returns true; an exception is logged and gives false.
                if (DateTime.Now.Month == 1 )
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// 当前系统月份是否是2月
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYNowMonth2()
        {
            try
            {
                // Only February returns true; an exception is logged and gives false.
                if (DateTime.Now.Month == 2 )
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// 所属期月份字符串第5位是否为“1”
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYSSSQ1Month()
        {
            try
            {
                // Tests the fifth character of OD_SB_Date.MonthString. For "201911" it is "1" and
                // the length is 6, so the result is true. "201905" gives false, and any value
                // longer than six characters gives false. Substring runs before the length test,
                // so a value shorter than five characters, or a null one, raises an exception that
                // the catch logs and turns into false.
                if (OD_SB_Date.MonthString.Substring(4,1) == "1" && OD_SB_Date.MonthString.Length <= 6)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// 当前系统月份是否是2月或3月
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYNowMonth2and3()
        {
            try
            {
                // True in February or March only; January and April return false.
                if (DateTime.Now.Month == 2 || DateTime.Now.Month == 3)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// 加载基本信息表
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Clearing first lets the method run again without duplicate entries. Every rebuilt
            // entry starts with IsLoadXML and IsLoadData false, so earlier load state is
            // discarded.
            pubXMLFileLst.Clear();
            List<OD_BB_BXX> xmlModels = BLLInstance.CreateOD_BB_BXX().GetModelList(7000);
            // Sorting by OrderNo fixes the order of the entries in pubXMLFileLst.
            xmlModels = xmlModels.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < xmlModels.Count; i++)
            {
                // Each definition becomes one entry whose file path lies under the application's
                // OnlineDeclare\BBBY folder; Path.Combine returns XmlPath alone if it is rooted.
                // Visibility starts equal to IsMust, so only mandatory tables are visible before
                // the selection pass below.
                OD_XMLFileInfoEx ofi = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = xmlModels[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", xmlModels[i].XmlPath),
                    IsMust = xmlModels[i].IsMust == 1 ? true : false,
                    IsVisible = xmlModels[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false,
                };
                pubXMLFileLst.Add(ofi);
            }
            //在明细里面一一做匹配。
            List<OD_BB_BXXSel> bblist = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 7000, GetSq());
            for (int i = 0; i < bblist.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // Matching is by BDH and stops at the first entry with that code. A selection
                    // with no matching definition is ignored.
                    if (bblist[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }

            }
        }
        /// <summary>
        /// 加载申报数据
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {
            // The new SheetView stays in use if no sheet's Tag equals inBDH, and when several
            // sheets match, the last one wins. Each Tag is unboxed to int, so every sheet in
            // fpSpread1 needs an int Tag or the cast throws.
            SheetView sheetViewCurrent = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sheetViewCurrent = fpSpread1.Sheets[i];
                }
            }
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                // The sheet's XML layout must be loaded before its data. If the matching entry's
                // IsLoadXML is false, the method throws and nothing below runs.
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            //没有加载过
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // Formulas are applied on every call, even when the data was filled on an
                    // earlier visit, because this runs before the IsLoadData check returns.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData) return;
                    // The flag is set before filling, so later visits return early. The 70002 and
                    // 70003 branches set it back to false when the 70001 record is missing, so the
                    // next visit tries again.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            // Only codes 70001, 70002 and 70003 are filled here. Any other matching code gets just
            // its formulas and the loaded flag.
            if (inBDH == 70001)
            {
                LoadOD_SSQYDC_XXB(sheetViewCurrent);
            }
            if (inBDH == 70002)
            {
                string ssqq = GetSq();
                // A saved 70001 record for this taxpayer and period is required before the 70002
                // sheet can be filled.
                OD_BB_BSY model_70001 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 70001, ssqq);

                if (model_70001 == null)
                {
                    MessageEx.ShowWarnMsg("全国税收调查表(信息表)，没有保存，请保存后在填写“全国税收调查表(企业表)”");
                    // Resets the flag on every entry with this code, not only the first one, so
                    // reopening the sheet reruns the fill.
                    foreach (var f in pubXMLFileLst) { if (f.OD_BB_BXX.BDH == inBDH) f.IsLoadData = false; }
                    // Moves the view to the first sheet and returns, leaving the 70002 sheet
                    // unfilled.
                    fpSpread1.ActiveSheet = fpSpread1.Sheets[0];
                    return;
                }
                LoadOD_SSQYDC_QYB(sheetViewCurrent);
            }
            if (inBDH == 70003)
            {
                string ssqq = GetSq();
                // Same precondition as for 70002, written with else instead of an early return;
                // the outcome matches because nothing follows the branch.
                OD_BB_BSY model_70001 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 70001, ssqq);

                if (model_70001 == null)
                {
                    MessageEx.ShowWarnMsg("全国税收调查表(信息表)，没有保存，请保存后在填写“全国税收调查表(货物劳务服务表)”");
                    foreach (var f in pubXMLFileLst) { if (f.OD_BB_BXX.BDH == inBDH) f.IsLoadData = false; }
                    fpSpread1.ActiveSheet = fpSpread1.Sheets[0];
                }
                else
                {
                    LoadOD_SSQYDC_HWLWFWB(sheetViewCurrent);
                }
            }
        }
        private void LoadOD_SSQYDC_XXB(SheetView sv)
        {
            string ssqq = GetSq();
            // Header rows 2 and 3 get the taxpayer ID and name with a label prefix, while cells
            // (4,3), (5,3) and (6,3) get the raw values.
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[4, 3].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            sv.Cells[5, 3].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            sv.Cells[6, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Cell (7,3) shows the industry code, a space and the industry name, or an empty
            // string when the taxpayer's HYDM has no entry.
            OD_BB_DM_HYDMMX model2 = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
            if (model2 != null)
            {
                sv.Cells[7, 3].Text = string.Format("{0}{1}{2}", model2.DM, " ", model2.MC); 
            }
            else
            {
                sv.Cells[7, 3].Text = string.Format("{0}", string.Empty);
            }
            // With a saved record, the formula toggle follows its SFGSJY flag and the detail rows
            // are restored. Without one, formulas are switched on and LoadSQSJ supplies the
            // starting values.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 70001, ssqq);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    // The handler is invoked explicitly in both branches, so formula handling
                    // always follows the state just chosen.
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    
                        tsbFormula.Checked = false;//某些情况下，tsbFormula_CheckedChanged会被check==true那儿调用过，所以这儿不能去掉
                        //因此当check为false的时候要调用下以处理公式。
                        tsbFormula_CheckedChanged(null, null);
                    
                }
               // Details are fetched by the record's BXH through a filter string. The loop starts
               // at index 4, so entries 0 to 3 are never written to the sheet.
               IList<OD_SSQYDC_XXB> models = BLLInstance.CreateOD_SSQYDC_XXB().GetModelList("BXH=" + model.BXH);
               for (int i = 4; i < models.Count; i++)
               {
                   // Entries whose LC is 12, 31, 32, 35 or 38 are placed by LC, because those rows
                   // hold several fields or a date. Any other entry is placed by position, entry i
                   // going to row i+4 column 3; entry 6, for example, lands on row 10.
                   if (models[i].LC == 12)
                   {
                       sv.Cells[12, 4].Text = models[i].SSQYMC_SSGS;
                       sv.Cells[12, 6].Text = models[i].GPDM_SSGS;
                   }
                   else if (models[i].LC == 31)
                   {
                       // A date is written only if its text does not contain "1900"; otherwise the
                       // cell keeps whatever it already holds. Rows 35 and 38 use the same rule.
                       if(!models[i].KYCLSJ1.ToString().Contains("1900"))
                            sv.Cells[31, 3].Text = models[i].KYCLSJ1.ToString();
                   }
                   else if (models[i].LC == 32)
                   {
                       sv.Cells[32, 4].Text = models[i].QH_NSRTBRLXFS;
                       sv.Cells[32, 6].Text = models[i].DH_NSRTBRLXFS;
                       sv.Cells[32, 8].Text = models[i].SJH_NSRTBRLXFS;
                   }
                   else if (models[i].LC == 35)
                   {
                       sv.Cells[35, 3].Text = models[i].PWXKZBH;
                       if (!models[i].QFRQ_PWXKZ1.ToString().Contains("1900"))
                            sv.Cells[35, 6].Text = models[i].QFRQ_PWXKZ1.ToString();
                   }
                   else if (models[i].LC == 38)
                   {
                       sv.Cells[38, 1].Text = models[i].DWFZR;
                       sv.Cells[38, 3].Text = models[i].DWFZR;
                       sv.Cells[38, 5].Text = models[i].TBR;
                       if (!models[i].BCRQ1.ToString().Contains("1900"))
                            sv.Cells[38, 7].Text = models[i].BCRQ1.ToString();
                   }
                   else
                   {
                       sv.Cells[i+4, 3].Text = models[i].MC;
                   }
               }
            }
            else
            {
                // No saved 70001 record: formulas are switched on, then LoadSQSJ fills the sheet.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }

        private void LoadOD_SSQYDC_QYB(SheetView sv)
        {

            // Fills the 70002 sheet, then locks and clears blocks of it according to the answers
            // stored in the 70001 details.
            string ssqq = GetSq();
            try
            {
                sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
                sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 70002, ssqq);
                if (model != null)
                {
                    // The toggle follows the saved 70002 record's SFGSJY flag, and the handler
                    // runs in both branches.
                    if (model.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    IList<OD_SSQYDC_QYB> models = BLLInstance.CreateOD_SSQYDC_QYB().GetModelList("BXH=" + model.BXH);

                    // Entry i of the saved details goes to row i+5 column 5, so entry 0 lands on
                    // row 5; only QNLJSHQCQMS is restored.
                    for (int i = 0; i < models.Count; i++)
                    {
                        sv.Cells[i + 5, 5].Text = models[i].QNLJSHQCQMS.ToString();
                    }
                }
                else
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                    LoadSQSJ();
                }
                // The 70001 record is read here because the locking below depends on its answers.
                // Without it, the user is warned and sent to the first sheet after the 70002
                // values above have already been set.
                OD_BB_BSY model_70001 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 70001, ssqq);
                
                if (model_70001 == null)
                {
                    MessageEx.ShowWarnMsg("全国税收调查表(信息表)，没有保存，请保存后在填写“全国税收调查表(企业表)”");
                    fpSpread1.ActiveSheet = fpSpread1.Sheets[0];
                    return;
                }
                else if(model_70001 != null)
                {
                    List<OD_SSQYDC_XXB> models_70001 = BLLInstance.CreateOD_SSQYDC_XXB().GetModelList("BXH=" + model_70001.BXH);
                    // Each answer is the MC text of the 70001 detail with the given LC. Find
                    // returns null when no detail has that LC, and reading MC then throws, which
                    // the catch passes on. All twelve LC rows (14, 15, 17, 19, 22, 23, 24, 26, 27,
                    // 28, 29, 30) must therefore exist.
                    string mc = models_70001.Find(o=>o.LC==14).MC;
                    string qylx = "";
                    string mc1 = models_70001.Find(o => o.LC == 15).MC;
                    string gdqk = "";
                    string mc2 = models_70001.Find(o => o.LC == 17).MC;
                    string kcbl = "";
                    string mc3 = models_70001.Find(o => o.LC == 19).MC;
                    string gjbj = "";
                    string mc5 = models_70001.Find(o => o.LC == 23).MC;
                    string tzqk = "";
                    string mc6 = models_70001.Find(o => o.LC == 24).MC;
                    string qywz = "";
                    string mc8 = models_70001.Find(o => o.LC == 26).MC;
                    string sjgk = "";
                    string mc9 = models_70001.Find(o => o.LC == 27).MC;
                    string fzcy = "";
                    string mc10 = models_70001.Find(o => o.LC == 28).MC;
                    string fzcz = "";
                    string mc11 = models_70001.Find(o => o.LC == 29).MC;
                    string ywsfqy = "";
                    string mc12 = models_70001.Find(o => o.LC == 22).MC;
                    string hylb = "";
                    string mc13 = models_70001.Find(o => o.LC == 30).MC;
                    string ysqyczb = "";  
                    
                    if (!string.IsNullOrEmpty(mc))       
                    {   
                        // Only the text before the first space counts as the answer code. For an
                        // MC of "2 x" the code is "2", and an MC that starts with a space gives an
                        // empty code that matches no test.
                        string[] strs = mc.Split(' ');  
                        qylx = strs[0];                 
                        // Code "0" locks the whole range 5 to 47. Code "2" locks only the pairs 5
                        // to 5, 6 to 7 and 11 to 28. Any other code locks nothing here.
                        if(qylx=="0")                    

                        { 
                            FpSOperater.LockandClearBlock(sv, 5, 47, LockDataType.遍历清空再锁定sv);  
                        }
                        else if (qylx == "2")
                        {
                            FpSOperater.LockandClearBlock(sv, 5, 5, LockDataType.遍历清空再锁定sv); 
                            FpSOperater.LockandClearBlock(sv, 6, 7, LockDataType.遍历清空再锁定sv); 
                            FpSOperater.LockandClearBlock(sv, 11, 28, LockDataType.遍历清空再锁定sv); 
                        }
                    }
                    if (!string.IsNullOrEmpty(mc1))       //15
                    {   
                        string[] strs = mc1.Split(' ');  
                        gdqk = strs[0];                 
                        // Only code "100" locks anything here, the pair 7 to 8. This can overlap
                        // ranges already handled by the first answer, which are then cleared
                        // again.
                        if(gdqk=="100")
                        {
                            FpSOperater.LockandClearBlock(sv, 7, 8, LockDataType.遍历清空再锁定sv); 
                        }
                    }
                    if (!string.IsNullOrEmpty(mc2))       //17
                    {   
                        string[] strs = mc2.Split(' ');  
                        kcbl = strs[0];
                        // The answers from here on follow one rule, except the one for LC 26 and
                        // the one for LC 22: code "0" locks and clears one fixed range, and any
                        // other code leaves that range editable.
                        if (kcbl == "0")                    
                        { 
                            FpSOperater.LockandClearBlock(sv, 66, 74, LockDataType.遍历清空再锁定sv);  
                        }
                    }
                    if (!string.IsNullOrEmpty(mc3))       //19
                    {   
                        string[] strs = mc3.Split(' ');  
                        gjbj = strs[0];                 
                        if(gjbj=="0")                    
                            {                           
                                FpSOperater.LockandClearBlock(sv, 80, 99, LockDataType.遍历清空再锁定sv);  
                            }
                    }
                    if (!string.IsNullOrEmpty(mc5))       //23
                    {   
                        string[] strs = mc5.Split(' ');  
                        tzqk = strs[0];                   
                        if(tzqk=="0")

                            {
                                FpSOperater.LockandClearBlock(sv, 101, 112, LockDataType.遍历清空再锁定sv); 
                            }
                    }
                    if (!string.IsNullOrEmpty(mc6))       //24
                    {   
                        string[] strs = mc6.Split(' ');  
                        qywz = strs[0];
                        if (qywz == "0")                    
                        { 
                            FpSOperater.LockandClearBlock(sv, 113, 117, LockDataType.遍历清空再锁定sv);     
                        }
                    }
                    if (!string.IsNullOrEmpty(mc8))       //26
                    {   
                        string[] strs = mc8.Split(' ');  
                        sjgk = strs[0];                 
                        // This answer has three outcomes: "0" locks 118 to 126, "1" locks only
                        // 126, and "2" locks only 125. The next answer's range 126 to 145 also
                        // covers 126, so 126 can be locked by either test.
                        if(sjgk=="0")                   
                        {
                            FpSOperater.LockandClearBlock(sv, 118, 126, LockDataType.遍历清空再锁定sv);
                        }
                        else if(sjgk=="1")
                        {
                            FpSOperater.LockandClearBlock(sv, 126, 126, LockDataType.遍历清空再锁定sv);  
                          
                        }
                        else if(sjgk=="2")
                        {
                            FpSOperater.LockandClearBlock(sv, 125, 125, LockDataType.遍历清空再锁定sv);       
                        }

                    }
                    if (!string.IsNullOrEmpty(mc9))       //27
                    {   
                        string[] strs = mc9.Split(' ');  
                        fzcy = strs[0];                  
                        if(fzcy=="0")                    
                        { 
                            FpSOperater.LockandClearBlock(sv, 126, 145, LockDataType.遍历清空再锁定sv);    
                        }
                    }
                    if (!string.IsNullOrEmpty(mc10))       //28
                    {   
                        string[] strs = mc10.Split(' ');  
                        fzcz = strs[0];                  
                        if(fzcz=="0")                    
                        { 
                            FpSOperater.LockandClearBlock(sv, 146, 155, LockDataType.遍历清空再锁定sv);    
                        }
                    }
                    if (!string.IsNullOrEmpty(mc11))       //29
                    {   
                        string[] strs = mc11.Split(' ');  
                        ywsfqy = strs[0];                 
                        if(ywsfqy=="0")                    
                        { 
                            FpSOperater.LockandClearBlock(sv, 157, 161, LockDataType.遍历清空再锁定sv);       
                        }
                    }
                    if (!string.IsNullOrEmpty(mc12))       //22
                    {   
                        string[] strs = mc12.Split(' ');  
                        hylb = strs[0];                 
                        // The industry code decides which ranges stay open. Code "1" keeps 198 to
                        // 242 but locks 243 to 256, plus 264 to 273 and 277 to 279. Code "4" keeps
                        // 198 to 242 and locks 243 to 256. Code "2" keeps only 243 to 253, and "3"
                        // keeps only 254 to 256. Any other code locks all of 198 to 256.
                        if(hylb!="1" && hylb != "4")                    
                        { 
                            FpSOperater.LockandClearBlock(sv, 198, 242, LockDataType.遍历清空再锁定sv); 
                            
                        }
                        if(hylb!="2")                    
                        { 
                            FpSOperater.LockandClearBlock(sv, 243, 253, LockDataType.遍历清空再锁定sv); 
                            
                        }
                        if(hylb!="3")                    
                        { 
                            FpSOperater.LockandClearBlock(sv, 254, 256, LockDataType.遍历清空再锁定sv); 
                            
                        }

                        if (hylb == "1")
                        {
                            FpSOperater.LockandClearBlock(sv, 264, 273, LockDataType.遍历清空再锁定sv); 
                            FpSOperater.LockandClearBlock(sv, 277, 279, LockDataType.遍历清空再锁定sv); 
                        }
                    }
                    if (!string.IsNullOrEmpty(mc13))       //30
                    {   
                        string[] strs = mc13.Split(' ');  
                        ysqyczb = strs[0];                 
                        // Code "0" locks and clears 320 to 331, the last range this method
                        // touches.
                        if(ysqyczb=="0")                    
                        { 
                            FpSOperater.LockandClearBlock(sv, 320, 331, LockDataType.遍历清空再锁定sv);   
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // Any failure, including a missing LC row, goes to Load_SB_Data's caller. By then
                // IsLoadData is already true, and the sheet may be partly filled and locked.
                throw ex;
            }
        }
        private void LoadOD_SSQYDC_HWLWFWB(SheetView sv)
        {
            // Fills the 70003 sheet, whose number of detail lines varies, either from the saved
            // record or from LoadSQSJ.
            string ssqq = GetSq();
            try
            {
                sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
                sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 70003, ssqq);
                if (model != null)
                {
                    // The toggle follows the saved 70003 record's SFGSJY flag, and the handler
                    // runs in both branches.
                    if (model.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    IList<OD_SSQYDC_HWLWFWB> models = BLLInstance.CreateOD_SSQYDC_HWLWFWB().GetModelList("BXH=" + model.BXH);
                    int index= GetindexOD_SSQYDC_HWLWFWB1();
                    // Before filling, the sheet gains Count-2 lines, so 5 saved entries add 3
                    // lines. With 0 to 2 entries the loop adds none. Entry i is then written to
                    // row i+8.
                    for (int i = 0; i < models.Count-2; i++) { tsbAddLineOD_SSQYDC_HWLWFWB(); }
                    for (int i = 0; i < models.Count ; i++)
                    {
                        // The last entry's name in column 0 is not written, while its other
                        // columns are. With 4 entries, row 11 keeps its existing column-0 text.
                        if(!(i==models.Count-1))
                        {
                            sv.Cells[i + 8, 0].Text = models[i].HWLWFWMC.ToString();
                        }
                        // Every field is turned into text with ToString, so a null reference-typed
                        // field throws, and the exception is passed to the caller.
                        sv.Cells[i + 8, 1].Text = models[i].JLDW.ToString();
                        sv.Cells[i + 8, 2].Text = models[i].NCCPKCL1.ToString();
                        sv.Cells[i + 8, 3].Text = models[i].BNCPCL2.ToString();
                        sv.Cells[i + 8, 4].Text = models[i].BNCPXL3.ToString();
                        sv.Cells[i + 8, 5].Text = models[i].QZNXCPXL4.ToString();
                        sv.Cells[i + 8, 6].Text = models[i].QZCKCPXL5.ToString();
                        sv.Cells[i + 8, 7].Text = models[i].BNMCPKCL6.ToString();
                        sv.Cells[i + 8, 8].Text = models[i].BNCPPJXSJG7.ToString();
                        sv.Cells[i + 8, 9].Text = models[i].BNNXHWJZZZSDXSE8.ToString();
                        sv.Cells[i + 8, 10].Text = models[i].BNNXHWMZZZSDXSE9.ToString();
                        sv.Cells[i + 8, 11].Text = models[i].BNCKHWLWFWXSE10.ToString();
                        sv.Cells[i + 8, 12].Text = models[i].BNSYTMSZCCKHWXSE11.ToString();
                        sv.Cells[i + 8, 13].Text = models[i].BNSYTMSZCCKLWXSE12.ToString();
                        sv.Cells[i + 8, 14].Text = models[i].BNSYCKTMSZCDFWXSE13.ToString();
                        sv.Cells[i + 8, 15].Text = models[i].BNSYZSZCCKHWLWFWXSE14.ToString();
                        sv.Cells[i + 8, 16].Text = models[i].BNSYMSZCCKHWLWFWXSE15.ToString();
                        sv.Cells[i + 8, 17].Text = models[i].BNXXSE16.ToString();
                        sv.Cells[i + 8, 18].Text = models[i].QZSY17SLDXXSE17.ToString();
                        sv.Cells[i + 8, 19].Text = models[i].SY13SLDXXSE18.ToString(); 
                        sv.Cells[i + 8, 20].Text = models[i].SY11SLDXXSE19.ToString();  
                        sv.Cells[i + 8, 21].Text = models[i].SY6SLDXXSE20.ToString();   
                        sv.Cells[i + 8, 22].Text = models[i].BNAJYZSBFJSDYNSE21.ToString();
                        sv.Cells[i + 8, 23].Text = models[i].BNNXHWJZXFSDXSE22.ToString();
                        sv.Cells[i + 8, 24].Text = models[i].BNNXHWMZXFSDXSE23.ToString();
                        sv.Cells[i + 8, 25].Text = models[i].BNCKHWMZXFSDXSE24.ToString();
                        sv.Cells[i + 8, 26].Text = models[i].XFSDWSE25.ToString();       
                        sv.Cells[i + 8, 27].Text = models[i].XFSSL26.ToString();         
                        sv.Cells[i + 8, 28].Text = models[i].AGDSLSEJSDYJSFSE27.ToString();
                        sv.Cells[i + 8, 29].Text = models[i].BNYWGHWTJGXFPYKCDXFSE28.ToString();
                        sv.Cells[i + 8, 30].Text = models[i].BNAZCGDJMDXFSE29.ToString();
                        sv.Cells[i + 8, 31].Text = models[i].BNYJXFSE30.ToString();
                        sv.Cells[i + 8, 32].Text = models[i].BNJZZYSDXSE31.ToString();
                        sv.Cells[i + 8, 33].Text = models[i].ZYSCLJZDESL32.ToString();
                        sv.Cells[i + 8, 34].Text = models[i].ZYSCJJZBLSL33.ToString();
                        sv.Cells[i + 8, 35].Text = models[i].BNAZCGDJMDZYSE34.ToString();
                        // Saved field 35 fills column 36.
                        sv.Cells[i + 8, 36].Text = models[i].LSYQSJZSL35.ToString();
                        sv.Cells[i + 8, 37].Text = models[i].BNYJZYSE36.ToString();
                        sv.Cells[i + 8, 38].Text = models[i].XSSRJEJYSR37.ToString();
                        sv.Cells[i + 8, 39].Text = models[i].SY13SLDXXSE18.ToString();
                        sv.Cells[i + 8, 40].Text = models[i].XSMLJYML39.ToString();
                    }
                }
                else
                {
                    // No saved 70003 record: formulas are switched on and LoadSQSJ supplies the
                    // starting values.
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                    LoadSQSJ();

                }

            }
            catch (Exception ex)
            {

                // Exceptions reach Load_SB_Data's caller after IsLoadData was already set, so the
                // sheet is not filled again on the next visit.
                throw ex;
            }

        }

    }
}
