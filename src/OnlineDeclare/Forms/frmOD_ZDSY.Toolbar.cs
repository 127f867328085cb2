/*
 * Handles the toolbar and grid events of the declaration form, where the active sheet's Tag number
 * identifies which declaration table is shown. pubXMLFileLst is the per-sheet state that these
 * handlers share: the sheet-selection dialog replaces it, edits mark a sheet as editing in it, and
 * a save clears that mark. Saving first checks edit permission, then validates the active sheet,
 * then picks a save routine by the sheet's Tag. SaveSQLJ stores the cumulative columns of sheet
 * 802 under the previous month's record, creating that record if it is missing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZDSY : Form, Pelbevio.eTax.Common.Interface.IFormState, IOD_SB_DeclareState
    {
        #region 按Esc键退出全屏
        private void frmOD_ZDSY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape calls the same click handler as the full-screen toolbar button, passing a
            // null sender and null arguments.
            if (null != e)
                if (e.KeyCode == Keys.Escape)
                    this.tsbFullScreen_Click(null, null);
        }
        #endregion
        #region 全屏化事件
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }
        #endregion 全屏化事件
        #region 选择表查询（表间关系查询）
        private void tsbSelectSheet_Click(object sender, EventArgs e)
        {
            string time_Stamp = GetSq();
            // Permission is checked with code 800 before any state changes, so a refusal leaves
            // the list and the grid untouched.
            if (!OD_SB_Declare.FxIfCanEditMsg(800)) return;
            #region 不做选择直接退出
            List<OD_XMLFileInfoEx> lstSheetVisibleEx = new List<OD_XMLFileInfoEx>();
            frmOD_BB_SelEx frmA = new frmOD_BB_SelEx(GetSq2());
            // The current list is kept so that cancelling the dialog can restore it.
            IList<OD_XMLFileInfoEx> oldPubFileLst = this.pubXMLFileLst;
            // A fresh list is loaded so the dialog starts from reloaded sheet info, not from the
            // in-memory visibility flags.
            this.pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            this.LoadOD_XMLFileInfo();//先对pubXMLFileLst初始化
            // The dialog gets this same list instance, and after OK its pubXMLFileInfoLst becomes
            // the form's list.
            frmA.pubXMLFileInfoLst = this.pubXMLFileLst;
            frmA.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.税种税源;
            if (frmA.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> lst = frmA.pubXMLFileInfoLst;
                #region 记录被撤掉的sheetEx
                for (int i = 0; i < lst.Count; i++)
                    if (lst[i].IsVisible)
                        for (int j = 0; j < this.pubXMLFileLst.Count; j++)
                            if (this.pubXMLFileLst[j].OD_BB_BXX.BJC == lst[i].OD_BB_BXX.BJC)
                            {
                                if (!this.pubXMLFileLst[i].IsVisible)//可见变隐藏
                                {
                                    lstSheetVisibleEx.Add(lst[i]);//从可见变为隐藏的项
                                    break;
                                }
                            }
                #endregion 记录被撤掉的sheetEx
                #region 更新pubXMLFileLst从此开始处理
                this.pubXMLFileLst = lst;
                // The grid is rebuilt from the new list, and bIsClickSheet is set before the
                // sheet-change handler is called directly with null arguments.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, this.pubXMLFileLst, false);
                this.bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);    
                #endregion 更新pubXMLFileLst从此开始处理
            }
            else
            {
                // On cancel the reference saved earlier is put back, which drops the freshly
                // loaded list.
                this.pubXMLFileLst = oldPubFileLst;
            }
            #endregion 不做选择直接退出
        }
        #endregion 表格之间关系的建立
        #region 公式设置启用和禁止
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is written into the list entry for the active sheet's Tag, and
            // then EnableFormula is called for that same sheet.
            FpSOperater.Write_FormulaEn(this.pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(this.pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            // Red text marks formulas as enabled and black marks them as disabled.
            if (tsbFormula.Checked)
                tsbFormula.ForeColor = Color.Red;
            else
                tsbFormula.ForeColor = Color.Black;         
        }
        #endregion 公式设置启用和禁止

        #region 保存数据
        /// <summary>
        /// 保存数据
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
           string time_Stamp = GetSq();
        if (!OD_SB_Declare.FxIfCanEditMsg(800)) return;
            // Ending the cell edit commits any typed value, so the checks below see it.
            this.fpSpread1.StopCellEditing();
            SheetView sheet = fpSpread1.ActiveSheet;
            // Either check failing returns early, which skips the save and the success message and
            // leaves the editing flag set.
            if (!Check_DataBJandSQ(sheet)) return;
            if (!Check_Data(sheet)) return;
            fpSpread1.StopCellEditing();
            //保存到数据库
            switch ((int)sheet.Tag)
            {
                    #region 2014年的表：FB401--FB411
            case 801: Save_SB_OD_ZDSYQY_JBXXB(sheet); break;
            case 802: Save_SB_OD_ZDSYQY_SSXXB(sheet); break;
            // Tag 807 is routed to the 2018 version of the tax-information save.
            case 807: Save_SB_OD_ZDSY_2018ZDSYQYSSXXB(sheet); break;//2018年修改表
            case 803: Save_SB_OD_ZDSYQY_ZYCPYSSXXB(sheet); break;
            case 804: Save_SB_OD_ZDSYQY_CWXXB(sheet); break;
            case 805: Save_SB_OD_ZDSYQY_JQDCWJB(sheet); break;
                    #endregion 2014年的表：FB401--FB411
                    #region 2015年的表：FB801--FB811
                case 815: Save_SB_OD_ZDSYQY_2019JBXXB(sheet); break;
                case 816: Save_SB_OD_ZDSYQY_2019SSXXB(sheet); break;
                case 817: Save_SB_OD_ZDSYQY_2019ZYCPYSSXXB(sheet); break;
                case 818: Save_SB_OD_ZDSYQY_2019CWXXB(sheet); break;
                case 819: Save_SB_OD_ZDSYQY_2019JQDCWJB(sheet); break;
                    #endregion 2015年的表：FB801--FB811
            }
            MessageEx.ShowOkMsg("保存成功！");
            // Clearing the flag makes IsEditing report false for this sheet until the next edit.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)sheet.Tag, false);
        }
        #endregion 保存数据
        //表格中当前视图是否处于编辑状态
        public bool IsEditing()
        {
            // Reads the editing flag that EditChange sets and tsbSave_Click clears for the active
            // sheet.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }
        #region sheet表中的单元格被编辑触发的事件
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            SheetView sheet = fpSpread1.ActiveSheet;
            // Any keystroke edit marks the active sheet as having unsaved changes.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)sheet.Tag, true);//可编辑状态
        }
        #endregion
        #region 设置申报状态
        public void UpdateSBState()
        {
            //设置表格的编辑状态
            FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
        }
        #endregion 设置申报状态
        #region 保存税收信息表的累计数据
        private void SaveSQLJ()
        {
            SheetView sheet = fpSpread1.ActiveSheet;
            // Runs only for sheet 802, and its row layout must match the cumulative data that
            // sheet 802 loads on first entry.
            if ((int)sheet.Tag == 802)//！！！！！！一定与FB402-税收信息的上月累计:第一次进入表 保持一致！！！！！！！
            {
                string syear = OD_SB_Date.MonthStringP;//使用上个月的数据
                // The record is looked up by taxpayer id, sheet 802 and the previous month's
                // period.
                OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 802, syear);
                if (null == bsy)
                {
                    if (null == bsy)
                    {
                        bsy = new OD_BB_BSY()
                        {
                            NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                            BDH = 802,
                            SSSQ = syear,//使用上个月的数据
                            LRSJ = DateTime.Now,
                            JZSJ = string.Empty,
                            QSSJ = string.Empty,
                            SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, 802)
                        };//创建报送册
                        // After Add, the record is read back, so that bsy carries the BXH set by
                        // the store, which is needed as the key below.
                        BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(bsy);
                        bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 802, syear);
                    }
                }
                if (null != bsy)
                {
                    List<OD_ZDSY_ZDSYQYSSXXB> modelLst = new List<OD_ZDSY_ZDSYQYSSXXB>();
                    // Row i takes grid row i+5 and line number LC i+3, with LJ1 from column 4 and
                    // LJ2 from column 6. For example, i=0 reads grid row 5 as LC 3, and i=189
                    // reads grid row 194 as LC 192.
                    for (int i = 0; i < 190; i++)
                    {
                        modelLst.Add(new OD_ZDSY_ZDSYQYSSXXB() { BXH = bsy.BXH, LC = i + 3, LJ1 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text), LJ2 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 6].Text), });
                    }
                    this.fpSpread1.StopCellEditing();
                    // All 190 rows are passed in one call together with the record's BXH.
                    BLLFactory.BLLInstance.CreateOD_ZDSY_ZDSYQYSSXXB().DeleteAddTran(bsy.BXH, modelLst);//保存数据
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog(string.Format(@"重点税源-保存税收信息表基础数据的累计数据"));
                }
            }
        }
        #endregion 保存税收信息表的累计数据
    }
}
