/*
 * Handles the toolbar and sheet events of the general VAT taxpayer declaration form, which is
 * built on a FarPoint spread whose sheets are told apart by an integer Tag. Showing the form loads
 * the sheet definitions into pubXMLFileLst, then runs the sheet-change handler to set which
 * buttons show, load the current sheet's data and apply locks. Saving commits any open cell edit,
 * checks the active sheet and sends it to a save routine chosen by its Tag. Declaring refuses
 * while any sheet is still flagged as edited, so sheets must be saved first. The bIsClickSheet
 * field lets the sheet-change handler run for one call and is cleared inside it, so code that
 * switches sheets must set it first.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Http4J;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 增值税一般纳税人申报表
    /// </summary>
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 私有方法
        /// <summary>
        /// Saves the sheet passed in under a fixed report number, 119. It finds or creates the
        /// report header for the current period, refreshes its SFGSJY value and replaces the stored
        /// header row and detail rows keyed by the header's BXH. An operation log entry is written
        /// at the end, even when no header could be found.
        /// </summary>
        private void SaveOD_ZZ_YB_Com_Fjsfb(SheetView sv)
        {
            int bdh = (int)sv.Tag;
           
                //根据系统元设置 获得申报所属期起

                string sSQ = GetSq();
                // The lookup is keyed by taxpayer id, report number and the period from GetSq, so
                // there is one header per report per period.
                OD_BB_BSY bsyBSY1 = BLLInstance.CreateOD_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, 119, sSQ);
                //判断报表该报表是否存在
                if (bsyBSY1 == null)
                {
                    OD_BB_BSY bsyBSY2 = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 119,
                        SSSQ = sSQ,
                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(bsyBSY2);
                    // Reads the header back after Add so that the BXH used below comes from the
                    // stored record and not from the object that was passed in.
                    bsyBSY1 = BLLInstance.CreateOD_BB_BSY().GetModel(
                   PublicInfo.Sys_Comp.NSRSBH, 119, sSQ);

                }

                if (bsyBSY1 != null)
                {
                    // Runs for both new and existing headers, so SFGSJY is recomputed from
                    // pubXMLFileLst on every save.
                    bsyBSY1.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                    BLLInstance.CreateOD_BB_BSY().Update(bsyBSY1);
                    List<OD_ZZ_Com_Fjsfb_1> lst1 = new List<OD_ZZ_Com_Fjsfb_1>();
                    List<OD_ZZ_Com_Fjsfb_2> lst2 = new List<OD_ZZ_Com_Fjsfb_2>();

                    #region 附表

                    OD_ZZ_Com_Fjsfb_1 model1 = new OD_ZZ_Com_Fjsfb_1();
                    model1.BXH = bsyBSY1.BXH;
                        // The line count depends on the sheet's size: a 20-row sheet stores 15.
                        model1.LC = sv.RowCount - 5;
                        model1.MC = sv.Cells[3, 6].Text;
                        // DJLB falls back to -1 when the cell is empty, holds "-1", or holds a
                        // value that is not a boxed int. For example, a boxed double makes the
                        // cast throw, and the catch then stores -1.
                        if (sv.Cells[3, 17].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[3, 17].Value.ToString() != "-1")
                                {
                                    model1.DJLB = (int)sv.Cells[3, 17].Value;
                                }
                                else
                                {
                                    model1.DJLB = -1;
                                }
                            }
                            catch
                            {
                                model1.DJLB = -1;
                            }
                        }
                        else
                        {
                            model1.DJLB = -1;
                        }

                        model1.DJZCLXDM =  sv.Cells[4, 6].Text.Trim();
                        model1.SSHYDM = sv.Cells[4, 14].Text.Trim();
                        model1.SFZJLXDM = sv.Cells[4, 18].Text.Trim();
                        model1.SFZJHM = sv.Cells[5, 6].Text.Trim();
                        model1.LXFS = sv.Cells[5, 15].Text.Trim();
              

                        // The signature fields come from the third row from the bottom, so they
                        // stay in place when rows are added above them.
                        model1.NSRQZ = sv.Cells[sv.RowCount - 3, 1].Text.Trim();
                        model1.DLRQZ = sv.Cells[sv.RowCount - 3, 6].Text.Trim();
                        model1.DLRSFZH = sv.Cells[sv.RowCount - 3, 16].Text.Trim();
                        fpSpread1.StopCellEditing();
                        lst1.Add(model1);

                            for (int i = 10; i <= sv.RowCount - 7; i++)
                            {
                                OD_ZZ_Com_Fjsfb_2 model2 = new OD_ZZ_Com_Fjsfb_2();

                                model2.BXH = bsyBSY1.BXH;
                                model2.LC = i + 1;

                                // The code is looked up from the row's name text, and the name
                                // itself is also kept in SFZMC.
                                model2.SFZLX = OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[i, 0].Text);
                                model2.SFZMC = sv.Cells[i, 0].Text;


                                model2.YBZZS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                                model2.MDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                                model2.XFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                                model2.YYSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                                model2.HJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);

                                // The cell holds a percentage, which is divided by 100 and rounded
                                // to six places with midpoint values rounded away from zero. For
                                // example, 3.1234567 becomes 0.031235.
                                model2.SLHZSL = Math.Round(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text)/100, 6, MidpointRounding.AwayFromZero);
                                model2.BQYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                                model2.JMXZMC = sv.Cells[i, 15].Text;
                                // The name field and the code field both get the same cell text.
                                model2.JMXZDM = sv.Cells[i, 15].Text;
                                model2.JME = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text);
                                model2.BQYJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 20].Text);
                                model2.BQYBTSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 22].Text);
                                // Line 15's choice (是 = 0, 否 = 1) and the cells beside it are stored on every line, as the current form does.
                                model2.BY1 = Convert.ToString(sv.Cells[14, 9].Value);
                                // Thousands separators are removed before these values are stored
                                // as strings, so "1,234.50" is saved as "1234.50".
                                model2.BY2 = sv.Cells[14, 14].Text.Trim().Replace(",", "");
                                model2.BY3 = sv.Cells[14, 18].Text.Trim().Replace(",", "");
                                model2.BY4 = sv.Cells[14, 22].Text.Trim().Replace(",", "");
                                fpSpread1.StopCellEditing();
                                lst2.Add(model2);
                            }
                        // The header list is written before the detail list, and both are keyed by
                        // the same BXH.
                        BLLInstance.CreateOD_ZZ_Com_Fjsfb_1().DeleteAddTran(bsyBSY1.BXH, lst1);
                        BLLInstance.CreateOD_ZZ_Com_Fjsfb_2().DeleteAddTran(bsyBSY1.BXH, lst2);
                    #endregion
                   
                }
                Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
                pub.AddOprLog("增值税一般—城建税、教育费附加、地方教育附加税（费）申报表-保存数据");

        }
        #endregion
        /// <summary>
        /// Sets up the form's controls before the sheets load. Several toolbar buttons are hidden,
        /// the grids are switched to the columns defined in the designer, and the help panel starts
        /// collapsed.
        /// </summary>
        private void frmOD_ZZS_YBYQ_Load(object sender, EventArgs e)
        {  
            Text = "增值税一般纳税人";
            tsbExtrSvr.Visible = false;
            tsbJmXZDMXZ.Visible = false;
            tsbJmHelp.Visible = false;
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
          
          
            tsbFeedback.Visible = false;
            tsbYBSB.Enabled = true;
              scTBSM.Panel2Collapsed = true;
            // The division is done first, so a height of 599 gives 199 * 2 = 398.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            tsbGetData.Visible=false;
          
            // The dialog held in frm can later raise IsClickSave, which routes its save request to
            // frm_SaveAndDeclareDZ.
            frm.IsClickSave += frm_SaveAndDeclareDZ;


        }

        /// <summary>
        /// Builds the spread after the form is visible. pubXMLFileLst must be filled before
        /// LoadSpreadSheetEx reads it.
        /// </summary>
        private void frmOD_ZZS_YBYQ_Shown(object sender, EventArgs e)
        {
            LoadOD_XMLFileInfo();
            //load表单
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            
            // Without this flag the sheet-change handler would return before loading anything for
            // the first sheet.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            fpSpread1_Change(null, null);
            // When Gz is "1", the edit-permission check and the assisted-declaration prompt are
            // skipped.
            if (Gz == "1")
            {

            }
            else
            {
                if (OD_SB_Declare.FxIfCanEditMsg(1))
                {
                    tsbYBSB.Enabled = true;
                    if (MessageEx.ShowAskMsg("是否进行一表式辅助申报") == DialogResult.OK)
                    {
                        // If the user accepts and the dialog returns OK, the open edit is
                        // committed and every sheet is saved before declaring. tsbDeclare_Click
                        // stops whenever unsaved edits are reported.
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            fpSpread1.StopCellEditing();
                            Save_SB_All();
                            tsbDeclare_Click(null, null);

                        }
                    }
                    
                }
                else
                {
                    // When editing is not allowed for this period, the YBSB button is disabled.
                    tsbYBSB.Enabled = false;
                
                }
            }
        }

        /// <summary>
        /// Clicking a tab allows the next ActiveSheetChanged call to run in full. Code that changes
        /// sheets without setting this flag gets an early return.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        /// <summary>
        /// Runs each time the active sheet changes and it is allowed to. It picks which toolbar
        /// buttons show for the sheet's Tag, loads the sheet and its data, applies period locking
        /// and adjusts date cells and some editable cells.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;

            #region 按钮显示
            if (fpSpread1.ActiveSheet == null)
                return;
            if (!bIsClickSheet)
                return;
            // The Put-in button shows only on sheets 109 and 118.
            if ((int)sv.Tag == 109 || (int)sv.Tag == 118)
            {
                tsbPutin.Visible = true;

            }
            else
            {
                tsbPutin.Visible = false;
            }
            if ((int)sv.Tag == 100 || (int)sv.Tag == 103 || (int)sv.Tag == 112 || (int)sv.Tag == 117 || (int)sv.Tag == 118 || (int)sv.Tag == 119)
            {
                tsbExtract.Visible = true;
            }
            else
            {
                tsbExtract.Visible = false;
            }
            if ((int)sv.Tag == 118)
            {
                toolStripButton1.Visible = true;
            }
            else
            {
                toolStripButton1.Visible = false;
            }
            if ((int)sv.Tag == 108 || (int)sv.Tag == 110 || (int)sv.Tag == 109 || (int)sv.Tag == 124 || (int)sv.Tag == 124 || (int)sv.Tag == 117 || (int)sv.Tag == 118 || (int)sv.Tag == 7004 || (int)sv.Tag == 7005 || (int)sv.Tag == 7007 || (int)sv.Tag == 7008 || (int)sv.Tag == 126 ||
               (int)sv.Tag == 127 || (int)sv.Tag == 128 || (int)sv.Tag == 129)
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            // The second check below overwrites this one. In the end tsbFormula shows only when
            // QYDM is 23 and the Tag is 100.
            if ((int)sv.Tag == 101)
            {
                tsbFormula.Visible = false;
            }
            else
            {
                tsbFormula.Visible = true;
            }
            if (PublicInfo.Sys_Comp.QYDM==23 &&(int)sv.Tag == 100)
            {
                tsbFormula.Visible = true;
            }
            else
            {
                tsbFormula.Visible = false;
            }
            if ((int)sv.Tag == 114)
            {
                tsbJmXZDMXZ.Visible = false;
                tsbJmHelp.Visible = true;
            }
            else
            {
                tsbJmXZDMXZ.Visible = false;
                tsbJmHelp.Visible = false;
            }
            if (PublicInfo.Sys_Comp.QYDM == 23 && (int)sv.Tag == 100)
            {
                tsbFormula.Visible = true;
            }
            #endregion

            // The flag is cleared before loading, so any further sheet switch made by code is
            // ignored until a tab click or a caller sets it again.
            bIsClickSheet = false;
            //判断当前工作表是否已加载数据，若没有加载，则先加载数据
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            #region 如果当前报表为附表2，加载上期附表2数据
            // For sheet 102, while its entry in pubXMLFileLst is not yet marked as loaded, the
            // handler copies item 27 of last period's stored rows into row 35, columns 5 to 7.
            // This needs at least 28 stored rows.
            foreach (OD_XMLFileInfoEx info in pubXMLFileLst)
            {
                if ((int)sv.Tag == 102)
                {
                    if ((int)info.OD_BB_BXX.BDH == (int)sv.Tag)
                    {
                        if (!info.IsLoadData)
                        {
                            if ((int)sv.Tag == 102)
                            {
                                string sSQ = OD_SB_Date.MonthStringLast;
                                OD_BB_BSY mFlzl1 = BLLInstance.CreateOD_BB_BSY().GetModel(
                                 PublicInfo.Sys_Comp.NSRSBH, 102, sSQ);
                                if (mFlzl1 != null)
                                {
                                    IList<OD_ZZ_FLZL2> LstModel1 = BLLInstance.CreateOD_ZZ_FLZL2().GetModelList
                                        ("BXH = " + mFlzl1.BXH);
                                    if (LstModel1.Count > 27)
                                    {
                                        sv.Cells[35, 5].Text = LstModel1[27].FS.ToString();
                                        sv.Cells[35, 6].Text = LstModel1[27].JE.ToString();
                                        sv.Cells[35, 7].Text = LstModel1[27].SE.ToString();
                                    }
                                }
                            }
                        }
                    }
                }

            }
           
            #endregion

          
            #region 加载本期数据
            // The current period's saved values are loaded after the sheet structure, so they fill
            // the loaded cells.
            Load_SB_Data((int)sv.Tag);
            #endregion

            //调用说明部分
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)sv.Tag);

            #region 设置锁定
            string strCurQJ = OD_SB_Date.MonthString;
            if (Gz == "1")
            {

            }
            else
            {
                // Cells are locked according to the current period unless Gz is "1".
                FpSOperater.DeclareLocked(fpSpread1, "1", strCurQJ);
            }
            #endregion

            #region 将系统日期去掉
            // One shared DateTimeCellType whose TimeDefault is now replaces every date cell type
            // on the active sheet.
            DateTimeCellType dt = new DateTimeCellType();
            dt.TimeDefault = DateTime.Now;
            for (int i = 0; i < sv.RowCount; i++)
            {
                for (int j = 0; j < sv.ColumnCount; j++)
                {
                    if (sv.Cells[i, j].CellType is DateTimeCellType)
                    {
                        sv.Cells[i, j].CellType = dt;
                    }
                }
            }
            #endregion

            #region 浙江对增值税一般纳税人附表1预征率栏次做变化
            pubIsYZL = GetIsYuZhengLv();
            // On sheet 100, when GetIsYuZhengLv returns true, each listed cell is unlocked and its
            // formula cleared, so the value becomes a manual entry and is no longer calculated.
            if ((int)sv.Tag == 100 && pubIsYZL)
            {
                sv.Cells[21, 3].Locked = false;
                sv.Cells[21, 3].Formula = null;
                sv.Cells[21, 4].Locked = false;
                sv.Cells[21, 4].Formula = null;
                sv.Cells[21, 5].Locked = false;
                sv.Cells[21, 5].Formula = null;
                sv.Cells[25, 3].Locked = false;
                sv.Cells[25, 3].Formula = null;
                sv.Cells[25, 5].Locked = false;
                sv.Cells[25, 5].Formula = null;
                sv.Cells[26, 3].Locked = false;
                sv.Cells[26, 3].Formula = null;
                sv.Cells[26, 4].Locked = false;
                sv.Cells[26, 4].Formula = null;
                sv.Cells[26, 5].Locked = false;
                sv.Cells[26, 5].Formula = null;
                sv.Cells[26, 6].Locked = false;
                sv.Cells[26, 6].Formula = null;
                sv.Cells[28, 3].Locked = false;
                sv.Cells[28, 3].Formula = null;
                sv.Cells[28, 4].Locked = false;
                sv.Cells[28, 4].Formula = null;
                sv.Cells[28, 5].Locked = false;
                sv.Cells[28, 5].Formula = null;
            }
            #endregion
          
            #region 解决扩展功能录入，关闭客户端后不能自动抽取
            // This depends on the IsCloseflag kept by the dialog held in frm.
            if (frm.IsCloseflag == 1)
            {
                YBExtact();              
            }
            #endregion
        }

       

        #region  保存
        /// <summary>
        /// Saves only the active sheet. After the edit-permission check (skipped when Gz is "1")
        /// and Check_Data, the sheet's Tag picks which save routines run. Some Tags, such as 7003,
        /// call several routines one after another.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
           
            string strQJ = GetSq();
            if (Gz == "1")
            {

            }
            else
            {
                if (!OD_SB_Declare.FxIfCanEditMsg(1))
                    return;
            }

          

            #region 财务报表
           
                // Commits the cell being edited so that Check_Data and the save routines read the
                // value that was typed.
                fpSpread1.StopCellEditing();
                SheetView sv = fpSpread1.ActiveSheet;
                #region 判断为空
                // When Check_Data returns false, nothing is saved and no message is shown here.
                if (Check_Data(sv) == false)
                {
                }
                else
                {
                #endregion
                    fpSpread1.StopCellEditing();

                    #region 根据选中的报表来执行对应的保存操作
                    if ((int)sv.Tag == 100)
                    {
                        Save_SB_1ZB(sv);
                    }
                    if ((int)sv.Tag == 101)
                    {
                        Save_SB_2FLZL1(sv);
                    }
                    if ((int)sv.Tag == 102)
                    {
                        Save_SB_3FLZL2(sv);
                    }
                    if ((int)sv.Tag == 103)
                    {
                        Save_SB_4FLZL3(sv);
                    }
                    if ((int)sv.Tag == 104)
                    {
                        Save_SB_5FLZL4(sv);
                    }
                    if ((int)sv.Tag == 110)
                    {
                        Save_SB_FLZL5(sv);
                    }
                    if ((int)sv.Tag == 124)
                    {
                        Save_SB_FLZL6(sv);
                    }
                    if ((int)sv.Tag == 107)
                    {
                        Save_SB_7ZCFZB(sv);
                    }
                    if ((int)sv.Tag == 106)
                    {
                        Save_SB_8SYB(sv);
                    }
                    if ((int)sv.Tag == 108)
                    {
                        Save_SB_9CPYGXCMX(sv);
                    }
                    if ((int)sv.Tag == 109)
                    {
                        Save_SB_10YSFP(sv);
                    }
                    if ((int)sv.Tag == 112)
                    {
                        Save_SB_11DKSEJSB(sv);
                    }
                    if ((int)sv.Tag == 113)
                    {
                        Save_SB_Cpxstj(sv);
                    }
                    if ((int)sv.Tag == 114)
                    {
                        Save_SB_Jmxmb(sv);
                    }
                    if ((int)sv.Tag == 115)
                    {
                        Save_FLZL5Ygz(sv);
                    }
                    if ((int)sv.Tag == 117)
                    {
                        Save_YgzSffx(sv);
                    }
                    if ((int)sv.Tag == 118)
                    {
                        Save_Hznsqyfpb(sv);
                    }
                    if ((int)sv.Tag == 7004)
                    {
                        Save_ZZS_DX1(sv);
                        Save_ZZS_DX2(sv);
                    }
                    if ((int)sv.Tag == 7003)
                    {
                        Save_ZZS_DL1(sv);
                        Save_ZZS_DL2(sv);
                        Save_ZZS_DL3(sv);
                        Save_ZZS_DL4(sv);
                    }
                    if ((int)sv.Tag == 7005)
                    {
                        Save_ZZS_HK1(sv);
                        Save_ZZS_HK2(sv);
                    }
                    if ((int)sv.Tag == 7007)
                    {
                        Save_ZZS_TL1(sv);
                        Save_ZZS_TL2(sv);
                    }
                    if ((int)sv.Tag == 7008)
                    {
                        Save_ZZS_YZ1(sv);
                        Save_ZZS_YZ2(sv);

                    }
                    if ((int)sv.Tag == 7006)
                    {
                        Save_ZZS_HZ1(sv);
                        Save_ZZS_HZ2(sv);
                        Save_ZZS_HZ3(sv);
                    }
                    if ((int)sv.Tag == 125)
                    {
                        Save_OD_ZZ_Hdkcsbbfj1(sv);
                    }
                    if ((int)sv.Tag == 126)
                    {
                        Save_OD_ZZ_Hdkcsbbfj2(sv);
                    }
                    if ((int)sv.Tag == 127)
                    {
                        Save_OD_ZZ_Hdkcsbbfj3(sv);
                    }
                    if ((int)sv.Tag == 128)
                    {
                        Save_OD_ZZ_Hdkcsbbfj4(sv);
                    }
                    if ((int)sv.Tag == 129)
                    {
                        Save_OD_ZZ_Hdkcsbbfj5(sv);
                    }
                    if ((int)sv.Tag == 119)
                    {
                        SaveOD_ZZ_YB_Com_Fjsfb(sv);
                    }
                    // Shown for every sheet that passed Check_Data, whether or not one of the
                    // branches above matched its Tag.
                    MessageEx.ShowOkMsg("保存成功！");
                    #endregion

                    // Clears this sheet's editing flag in pubXMLFileLst. That flag is what
                    // Get_IsEditing in tsbDeclare_Click checks.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)sv.Tag, false);

                }
            #endregion
        }

        /// <summary>
        /// Commits the open edit first so that Save_SB_All sees the value that was typed last.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }
        #endregion

        #region 导出电子表格
        /// <summary>
        /// Visits every sheet so that each one is loaded before the whole spread is exported to
        /// Excel. A progress window shows the percentage.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            using (frmProgress frm = new frmProgress() { ProValue = 0, Text = "正在保存报表..." })
            {
                try
                {
                    frm.Show();
                    for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                    {
                        // Integer math gives the percentage of sheets already done, so sheet 3 of
                        // 8 shows 37.
                        frm.ProValue = i * 100 / fpSpread1.Sheets.Count;

                        // Item i of pubXMLFileLst is used for sheet i, so the list must follow the
                        // same order as fpSpread1.Sheets.
                        frm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);

                        #region 如果控件修改某点后，没有失去焦点，则先保存一次
                        try
                        {
                            // The tab-click handler is called first so that the next sheet-change
                            // call runs in full and loads the sheet.
                            fpSpread1_SheetTabClick(null, null);
                            fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                            fpSpread1_ActiveSheetChanged(null, null);
                        }
                        catch (Exception ex)
                        {
                            // An error on one sheet is logged and the loop moves on to the next
                            // sheet.
                            Log.Error(ex);
                        }
                        #endregion

                    }
                    frm.Close();

                }
                catch (Exception x)
                {
                    frm.Close();
                    Log.Error(x);

                    // An error outside the per-sheet block closes the progress window and returns
                    // without exporting.
                    MessageEx.ShowErrorMsg("保存过程中出现错误！");
                    return;
                }
                FpSOperater.ExportToExcel(fpSpread1, this.Text);
            }
        }

        #endregion

        #region 申报
        /// <summary>
        /// Declares the current period. Before opening the declaration dialog it checks edit
        /// permission, unsaved sheets, and how many rows are stored for sheets 101 and 104. This
        /// method has no Gz bypass.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            if (!OD_SB_Declare.FxIfCanEditMsg(1))
            {
                return;
            }
            //若有未保存的数据，先提示客户先保存
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }


                OD_BB_BSY mFlzl1 = BLLInstance.CreateOD_BB_BSY().GetModel(
                 PublicInfo.Sys_Comp.NSRSBH, 101, OD_SB_Date.MonthString);

                if (mFlzl1 != null)
                {
                    IList<OD_ZZ_FLZL1> LstModel1 = BLLInstance.CreateOD_ZZ_FLZL1().GetModelList
                        ("BXH = " + mFlzl1.BXH);
                    // An existing sheet 101 record with fewer than 22 stored rows stops the
                    // declaration with the warning. If there is no record at all, the check
                    // passes.
                    if (LstModel1.Count < 22)
                    {
                        MessageEx.ShowWarnMsg("附表1并非2016新报表数据，请点击附表1上的重填按钮进行重填！");
                        return;
                    }

                }


                OD_BB_BSY mFlzl4 = BLLInstance.CreateOD_BB_BSY().GetModel(
                          PublicInfo.Sys_Comp.NSRSBH, 104, OD_SB_Date.MonthString);

                if (mFlzl4 != null)
                {
                    IList<OD_ZZ_FLZL4> LstModel1 = BLLInstance.CreateOD_ZZ_FLZL4().GetModelList
                        ("BXH = " + mFlzl4.BXH);
                    // The same rule applies to sheet 104, with 5 rows as the minimum.
                    if (LstModel1.Count < 5)
                    {
                        MessageEx.ShowWarnMsg("附表4并非2016新报表数据，请点击附表4上的重填按钮进行重填！");
                        return;
                    }

                }

            // SSSQStr and SSSZStr must be at least 10 characters in yyyy-MM-dd layout. The year,
            // month and day are taken from positions 0–3, 5–6 and 8–9.
            string sSSSQ = "税款所属期： " +  SSSQStr.Substring(0, 4).ToString() + "年" + SSSQStr.Substring(5, 2).ToString()
                             + "月" + SSSQStr.Substring(8, 2).ToString() + "日" +
                             " 至" + SSSZStr.Substring(0, 4).ToString() + "年" + SSSZStr.Substring(5, 2).ToString()
                             + "月" + SSSZStr.Substring(8, 2).ToString() + "日";
            using (frmOD_SB_DeclareYQ frm = new frmOD_SB_DeclareYQ() { SSSQStr = sSSSQ})
            {
                frm.EnumOD_SB_SZ = EnumOD_SB_SZLB.EnumFxzsssb;
                frm.ShowDialog();
                //有未保存的报表
                var Lst1 = frm.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
                if (Lst1.Count > 0)
                {
                    dgvBXX.DataSource = Lst1;
                    tcInfo.SelectedTab = tpBXX;
                }
                //缺项报表          
                if (frm.LstResult.Count > 0)
                {
                    dgvSHJG.DataSource = frm.LstResult;
                    // When both lists have entries, this tab is chosen last, so it is the one the
                    // user sees.
                    tcInfo.SelectedTab = tpSHJG;
                }
                if (Lst1.Count > 0 || frm.LstResult.Count > 0)
                {
                    // The help panel is opened to show these lists whenever either one has
                    // entries.
                    scTBSM.Panel2Collapsed = false;
                    tsbTBSM.Checked = true;
                }
                // Locks are applied again after the dialog closes.
                FpSOperater.DeclareLocked(fpSpread1, "1", OD_SB_Date.MonthString);
            }
        }
        #endregion

        #region 退税申请反馈
        /// <summary>
        /// Opens the feedback dialog only after the same edit-permission check that declaring uses.
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            if (!OD_SB_Declare.FxIfCanEditMsg(1)) return;
            using (frmOD_SB_Feedback frm = new frmOD_SB_Feedback() { EnumOD_SB_SZ = EnumOD_SB_SZLB.EnumFxzsssb })
            {
                frm.ShowDialog();
            }
        }
        #endregion

        #region 增加行
        /// <summary>
        /// Adds one blank row to the active sheet, provided some sheet has Tag 110. It then
        /// rewrites the total formula in column F of the last row.
        /// </summary>
        private void tsbAddLine_5()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 110)
                {
                    // The row is inserted above the last two rows. The row below it is copied into
                    // the new row, and then that lower row's text is cleared. With 10 rows, a row
                    // is inserted at 8, row 9 is copied into row 8 and row 9 is emptied, which
                    // leaves 11 rows with row 9 blank.
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    // Heights are reset from row index 4 down to the blank row.
                    for (int j = 4; j <= sv.RowCount - 2; j++)
                    {
                        sv.Rows[j].Height = 20;
                    }
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 2, j].Text = "";
                    }
                    break;
                }
            }
            if ((int)sv.Tag == 110)
            {
                int iRowCout = sv.RowCount;
                if (iRowCout <= 6)
                {
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        // A sheet with six rows or fewer gets a total of just F5, which is row
                        // index 4.
                        if (i == 5)
                            sv.Cells[sv.RowCount - 1, i].Formula = string.Format("F5");
                    
                    }
                }
                else
                {
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        if (i == 5)
                            sv.Cells[sv.RowCount - 1, i].Formula = string.Format("SUM(F5:F{0})", sv.RowCount-1);
                    }
                                    
                }
              

            }
        }

        /// <summary>
        /// Does the same as tsbAddLine_5, but for the sheet with Tag 124, and uses that sheet
        /// itself for the insert. When that sheet is also the active one, the total formula in
        /// column G of its last row is rewritten.
        /// </summary>
        private void tsbAddLine_6()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 124)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    // The same insert, copy and clear steps leave the row just above the last one
                    // blank.
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                  
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 2, j].Text = "";
                    }
                    break;
                }
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 124)
            {
                int iRowCout = fpSpread1.ActiveSheet.RowCount;
                if (iRowCout <= 6)
                {
                    for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 6)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = string.Format("G5");
                    }

                }
                else
                {
                    for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 6)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = string.Format("SUM(G5:G{0})", fpSpread1.ActiveSheet.RowCount-1);
                    }

                }

            }
        }
        #endregion

       

       
    }
}
