/*
 * Fills and validates the consumption-tax surcharge sheet shown in the form's FarPoint spread.
 * LoadOD_XF_Com_Fjsfb_YL looks up the saved report header for table 236 in the current period. If
 * there is none, it builds a blank sheet from company info, configured rates and the tax due on
 * the 230 report. Otherwise it restores the header and detail rows of the saved report. The blank
 * path, and the saved path when detail rows exist, call fpSpread1_Change so derived cells are
 * recomputed. Check_Data gates saving per sheet Tag (234, 235, 236), using GetCodeList and SFCF to
 * reject repeated relief codes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Http4J;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.Print;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.DBUtility;
using OD_BB_BSYInfo = Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY;
using OD_BB_DM_HYDMMXInfo = Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HYDMMX;
using OD_XF_YL_NSSBInfo = Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_NSSB;
using OD_XF_Com_Fjsfb_1Info = Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_Fjsfb_1;
using OD_XF_Com_Fjsfb_2Info = Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_Fjsfb_2;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Security;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 消费税附加税费报表申报--云南
    /// </summary>
    public partial class frmOD_Xfs_Yl : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// 显示数据
        /// </summary>
        /// <param name="sv">子表</param>
        private void LoadOD_XF_Com_Fjsfb_YL(SheetView sv)
        {
            // Any exception is logged and swallowed, so the sheet can be left partly filled and
            // the caller is never told loading failed.
            try
            {
                // The period key from GetSq is used both for the 236 header lookup and, in the
                // blank path, for the 230 report lookup, so both come from the same period.
                string SQ = GetSq();

                //消费税附加税报表
                OD_BB_BSYInfo entity = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 236, SQ);

                // Header cells are filled from the current company before the branch. The
                // saved-report path overwrites most of them with stored values, so company data
                // only shows when nothing was saved.
                sv.Cells[2, 0].Text = GetSpanString();//期间
                sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税人识别号
                sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");//填表日期
                sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
                // Shows the registration type as its text followed by a space and the raw code.
                sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                OD_BB_DM_HYDMMXInfo entityHy = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                // With no matching industry record, the cell is set to empty text, which
                // Check_Data later rejects when formulas are on.
                if (entityHy != null)
                {
                    sv.Cells[4, 14].Text = entityHy.MC + " " + entityHy.DM;//所属行业
                }
                else
                {
                    sv.Cells[4, 14].Text = "";//所属行业
                }
                sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);//身份证件类型
                sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();//身份证件号码
                sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();//联系方式
                // The agent fields sit three rows above the bottom, so they follow the sheet if
                // rows are added or removed.
                sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                #region 如果是空白申报表

                // A null header means nothing is saved for this period, so the sheet is prepared
                // as a fresh blank form.
                if (entity == null)
                {
                    sv.Cells[2, 0].Text = GetSpanString();//期间
                    sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税人识别号
                    sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");//填表日期
                    sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
                    sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                    OD_BB_DM_HYDMMXInfo entityHyj = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                    if (entityHyj != null)
                    {
                        sv.Cells[4, 14].Text = entityHyj.MC + " " + entityHyj.DM;//所属行业
                    }
                    else
                    {
                        sv.Cells[4, 14].Text = "";//所属行业
                    }
                    sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);//身份证件类型
                    sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();//身份证件号码
                    sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();//联系方式
                    sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                    sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                    // The levy item name goes into the first detail row only when both the code
                    // and its text lookup are non-empty; otherwise the template text stays.
                    string app_zspm = AnanlysisQC.Fjsf_ZSPMDM("xfs");
                    if (!string.IsNullOrEmpty(app_zspm))
                    {
                        string zspm = OD_BB_CodeToText.OD_DM_ZSPM(app_zspm);
                        if (!string.IsNullOrEmpty(zspm))
                        {
                            sv.Cells[10, 0].Text = zspm;
                        }
                    }
                    // Rows 10, 11 and 12 of column 11 take their rates from the local OD_SB_Config
                    // store, one config key per row.
                    string app_cjdm = new OD_SB_Config().GetValue(EnumOD_SB_Config.城市维护建设税税率);//城市维护建设税税率
                    sv.Cells[10, 11].Text = app_cjdm;
                    string app_jsyjBL = new OD_SB_Config().GetValue(EnumOD_SB_Config.教育费附加征收率);//教育费附加征收率
                    sv.Cells[11, 11].Text = app_jsyjBL;
                    string app_jydm = new OD_SB_Config().GetValue(EnumOD_SB_Config.地方教育附加征收率);//地方教育附加征收率
                    sv.Cells[12, 11].Text = app_jydm;

                    #region 取消费税申报表的应纳税额
                    // Only the sheet tagged 236 copies the consumption tax due. When IFCZ(230)
                    // returns "Y", it loads the 230 report of the same period and reads its detail
                    // lines.
                    if ((int)sv.Tag == 236)//消费税附加表
                    {
                        if (IFCZ(230) == "Y")
                        {
                            OD_BB_BSYInfo entitySuix = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 230, SQ);
                            if (entitySuix != null)
                            {
                                List<OD_XF_YL_NSSBInfo> list_XZZ = BLLInstance.CreateOD_XF_YL_NSSB().GetModelList("BXH = " + entitySuix.BXH);
                                if (list_XZZ != null && list_XZZ.Count > 0)
                                {
                                    #region 消费税
                                    // The YNSE of the line with LC 11 becomes the base in column 4
                                    // of all three detail rows.
                                    decimal YNSE = Convert.ToDecimal(list_XZZ.Find(o => o.LC == 11).YNSE);
                                    sv.Cells[10, 4].Text = YNSE.ToString();
                                    sv.Cells[11, 4].Text = YNSE.ToString();
                                    sv.Cells[12, 4].Text = YNSE.ToString();
                                    #endregion
                                }
                            }
                        }
                    }
                    #endregion

                    // Only NSRLB 1 gives "否". Every other value, including 2, 3 and anything
                    // unlisted, gives "是".
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        sv.Cells[14, 9].Text = "否";
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 2)
                    {
                        sv.Cells[14, 9].Text = "是";
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 3)
                    {
                        sv.Cells[14, 9].Text = "是";
                    }
                    else
                    {
                        sv.Cells[14, 9].Text = "是";
                    }
                    // A change event for row 10, column 2 is raised by hand so the form's change
                    // handler recomputes derived cells from the base values just written.
                    ChangeEventArgs e1 = new ChangeEventArgs(null, 10, 2);
                    this.fpSpread1_Change(null, e1);
                    // DoEvents lets the spread repaint before editing is ended.
                    Application.DoEvents();//等待刷新

                    // Ending cell editing commits any pending edit so it cannot overwrite the
                    // values loaded above.
                    this.fpSpread1.StopCellEditing();
                
                #endregion
                }
                #region 如果有历史申报表
                else if (entity != null)
                {
                    //若为“是”
                    if (entity.SFGSJY == 1)
                    {
                        //启用运算公式
                        tsbFormula.Checked = true;
                        // The handler is called directly after each assignment, so the formula
                        // mode matching the stored SFGSJY flag is applied here.
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        //关闭运算公式
                        tsbFormula.Checked = false;
                        // Any SFGSJY other than 1 turns formulas off, which also stops Check_Data
                        // from running its table-236 field and row rules.
                        tsbFormula_CheckedChanged(null, null);
                    }

                    //消费税附加税费申报表1
                    IList<OD_XF_Com_Fjsfb_1Info> modeF1 = BLLInstance.CreateOD_XF_Com_Fjsfb_1().GetModelList("BXH = " + entity.BXH);
                    //消费税附加税费申报表2
                    IList<OD_XF_Com_Fjsfb_2Info> modeF2 = BLLInstance.CreateOD_XF_Com_Fjsfb_2().GetModelList("BXH = " + entity.BXH);
                    // Only the first record of table 1 is used. When there is none, the company
                    // values written above stay in the header.
                    if (modeF1.Count > 0)
                    {
                        // The taxpayer number and period are always taken from the current company
                        // and session, not from the saved record, and the fill date is reset to
                        // today.
                        sv.Cells[1, 1].Text = string.Format(PublicInfo.Sys_Comp.NSRSBH);//纳税人识别号
                        sv.Cells[2, 0].Text = GetSpanString();//期间
                        sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        sv.Cells[3, 6].Text = modeF1[0].MC;
                        // DJLB is written through Value, unlike the other header cells, so the
                        // cell's type handles its display.
                        sv.Cells[3, 17].Value = modeF1[0].DJLB;
                        sv.Cells[4, 6].Text = modeF1[0].DJZCLXDM;
                        sv.Cells[4, 14].Text = modeF1[0].SSHYDM;
                        sv.Cells[4, 18].Text = modeF1[0].SFZJLXDM;//身份证件类型
                        sv.Cells[5, 6].Text = modeF1[0].SFZJHM;//身份证件号码
                        sv.Cells[5, 15].Text = modeF1[0].LXFS;//联系方式
                        sv.Cells[14, 1].Text = modeF1[0].NSRQZ;
                        sv.Cells[sv.RowCount - 3, 6].Text = modeF1[0].DLRQZ.ToString();
                        sv.Cells[sv.RowCount - 3, 16].Text = modeF1[0].DLRSFZH.ToString();
                    }
                    // Saved detail records map in order to sheet rows: record i goes to row i +
                    // 10.
                    if (modeF2.Count > 0)
                    {
                        // The 合计 row (RowCount - 7) is saved as the last record: it is not loaded as a line, so
                        // it keeps its name and empty bases, and the change call below works out its sums.
                        for (int i = 0; i < modeF2.Count() && i + 10 < sv.RowCount - 7; i++)
                        {
                            // The levy category of each record sets which base columns can be
                            // edited. For 增值税, columns 2 and 3 are open and 4 and 7 are locked.
                            // For 营业税, only 7 is open. For 消费税, only 4 is open. White marks open
                            // cells, grey marks locked ones. Other categories keep the template
                            // locking.
                            if (OD_BB_CodeToText.OD_DM_ZSPM_LB(modeF2[i].SFZLX) == "增值税")
                            {
                                sv.Cells[i + 10, 2].Locked = false;
                                sv.Cells[i + 10, 2].BackColor = Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 3].Locked = false;
                                sv.Cells[i + 10, 3].BackColor = Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 4].Locked = true;
                                sv.Cells[i + 10, 4].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 7].Locked = true;
                                sv.Cells[i + 10, 7].BackColor = Color.FromArgb(238, 238, 238);
                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(modeF2[i].SFZLX) == "营业税")
                            {
                                sv.Cells[i + 10, 2].Locked = true;
                                sv.Cells[i + 10, 2].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 3].Locked = true;
                                sv.Cells[i + 10, 3].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 4].Locked = true;
                                sv.Cells[i + 10, 4].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 7].Locked = false;
                                sv.Cells[i + 10, 7].BackColor = Color.FromArgb(255, 255, 255);
                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(modeF2[i].SFZLX) == "消费税")
                            {
                                sv.Cells[i + 10, 2].Locked = true;
                                sv.Cells[i + 10, 2].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 3].Locked = true;
                                sv.Cells[i + 10, 3].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 4].Locked = false;
                                sv.Cells[i + 10, 4].BackColor = Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 7].Locked = true;
                                sv.Cells[i + 10, 7].BackColor = Color.FromArgb(238, 238, 238);
                            }

                            // The raw SFZLX code is kept in the row's Tag while the cell shows its
                            // name, so later code can read the code without parsing the text.
                            sv.Cells[i + 10, 0].Tag = modeF2[i].SFZLX.ToString();
                            sv.Cells[i + 10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(modeF2[i].SFZLX.ToString());//计税税费名称
                            // A cell whose template text holds "--" is a placeholder and is never
                            // overwritten, so saved values only fill cells that take input.
                            if (!sv.Cells[i + 10, 2].Text.Contains("--"))
                                sv.Cells[i + 10, 2].Text = modeF2[i].YBZZS.ToString();//一般增值税额
                            if (!sv.Cells[i + 10, 3].Text.Contains("--"))
                                sv.Cells[i + 10, 3].Text = modeF2[i].MDSE.ToString();//免抵税额
                            if (!sv.Cells[i + 10, 4].Text.Contains("--"))
                                sv.Cells[i + 10, 4].Text = modeF2[i].XFSE.ToString();//消费税额
                            if (!sv.Cells[i + 10, 7].Text.Contains("--"))
                                sv.Cells[i + 10, 7].Text = modeF2[i].YYSE.ToString();//营业税额
                            if (!sv.Cells[i + 10, 8].Text.Contains("--"))
                                sv.Cells[i + 10, 8].Text = modeF2[i].HJ.ToString();//合计
                            if (!sv.Cells[i + 10, 11].Text.Contains("--"))
                                sv.Cells[i + 10, 11].Text = (100 * modeF2[i].SLHZSL).ToString();//税率或征收率
                            if (!sv.Cells[i + 10, 14].Text.Contains("--"))
                                sv.Cells[i + 10, 14].Text = modeF2[i].BQYNSE.ToString();//本期应纳税额
                            if (!sv.Cells[i + 10, 15].Text.Contains("--"))
                                sv.Cells[i + 10, 15].Text = modeF2[i].JMXZDM.ToString();//减免性质代码
                            if (!sv.Cells[i + 10, 18].Text.Contains("--"))
                                sv.Cells[i + 10, 18].Text = modeF2[i].JME.ToString();//减免额

                            // The row-14 fields always come from the first detail record, whatever
                            // the loop index. They are rewritten on every pass with the same
                            // values.
                            sv.Cells[14, 9].Value = modeF2[0].BY1;//是否适用增值税小规模纳税人减征政策
                            sv.Cells[14,14].Text = modeF2[0].BY2 ;//减征比例
                            sv.Cells[14, 18].Text = modeF2[0].BY3;//减征额
                            sv.Cells[14, 22].Text = modeF2[0].BY4;
                            if (!sv.Cells[i + 10, 20].Text.Contains("--"))
                                sv.Cells[i + 10, 20].Text = modeF2[i].BY5.ToString();
                            if (!sv.Cells[i + 10, 21].Text.Contains("--"))
                                sv.Cells[i + 10, 21].Text = modeF2[i].BQYJSE.ToString();//本期已缴税（费）额
                            if (!sv.Cells[i + 10, 22].Text.Contains("--"))
                                sv.Cells[i + 10, 22].Text = modeF2[i].BQYBTSE.ToString();//本期应补（退）税（费）额
                            
                        }
                        // A change call with null arguments recomputes the sheet after all saved
                        // rows are placed, which fills the 合计 row.
                        fpSpread1_Change(null, null);          
                    }
                    else
                    {
                        // A saved header with no detail records is treated like a new entry, with
                        // formulas on.
                        tsbFormula.Checked = true;//明细表为空时启用运算公式
                        tsbFormula_CheckedChanged(null, null);
                    }
                }

                #endregion

                //城建代码

                string cjcode = new OD_SB_Config().GetValue(EnumOD_SB_Config.城市维护建设税城建代码);

                // When a city-construction code is configured, its name replaces the first detail
                // row's name in both paths, overriding the template text and the loaded name.
                if (!string.IsNullOrEmpty(cjcode))
                {
                    sv.Cells[10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(cjcode);
                }
                // For NSRLB 1, the reduction-policy cell is forced to "否" and locked after
                // loading, overriding any saved BY1 value so the user cannot change it.
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    sv.Cells[14, 9].Text = "否";
                    FpSOperater.LockBlock(sv, 14, 14, 9, 9);
                }

            }
            catch (Exception e)
            {
                // Failures are only written to the log under the sheet's title; no message is
                // shown to the user.
                Pelbevio.eTax.Common.Utility.Log.Error("消费税附加税费表", e);
            }
        }

        /// <summary>
        /// 检查报表中的逻辑问题
        /// </summary>
        /// <param name="sv">sheetView</param>
        /// <returns>正常返回true,出现错误返回false</returns>
        private bool Check_Data(SheetView sv)
        {
            // Pending edits are committed first so every check reads the cell text the user last
            // typed.
            this.fpSpread1.StopCellEditing();
            // Sheet 234 checks its brand column over the given row range with
            // FpSOperater.IsCellEmpty. A false result blocks saving with a warning.
            if ((int)sv.Tag == 234)
            {
                if (!FpSOperater.IsCellEmpty(sv, 3, 0, sv.RowCount - 4))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n有必填项没有填写数据:卷烟牌号，不能保存！");
                    return false;
                }
            }
            // Sheet 235 needs a relief item name in column 4 of each row from 7 up to, but not
            // including, the last row. It then rejects repeated codes taken from column 2.
            if ((int)sv.Tag == 235)
            {
                //判断减免项目名称是否为空
                for (int i = 7; i < sv.RowCount - 1; i++)
                {
                    if (sv.Cells[i, 4].Text == "")
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n减免项目名称没有填写数据，不能保存！");
                        return false;
                    }
                }
                // The column range 2 to 3 is exclusive at the end, so only column 2 is read, from
                // row 7 through the last row.
                List<string> list = GetCodeList(sv, 7, sv.RowCount, 2, 3);
                bool sfcf = SFCF(list);
                if (sfcf)
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n减免项目有重复项，不能保存！");
                    return false;
                }
            }
            // The table-236 field and row rules run only while formulas are on. With formulas off,
            // sheet 236 passes these checks.
            if (tsbFormula.Checked)
            {
                #region 消费税附加税
                if ((int)(sv.Tag) == 236)
                {
                    if (sv.Cells[3, 6].Text == "" || sv.Cells[3, 6].Text == null)
                    {
                        // Messages use 1-based row numbers, so sheet row 3 is reported as row 4.
                        MessageEx.ShowWarnMsg("系统提示", "第" + (4) + "行名称不能为空，请选择名称！");
                        return false;
                    }
                    if (sv.Cells[3, 17].Text == "" || sv.Cells[3, 17].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + (4) + "行登记类别不能为空，请选择登记！");
                        return false;
                    }
                    if (sv.Cells[4, 18].Text == "" || sv.Cells[4, 18].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + (5) + "行身份证件类型不能为空，请选择身份证件类型！");
                        return false;
                    }
                    if (sv.Cells[4, 6].Text == "" || sv.Cells[4, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + (5) + "行登记注册类型不能为空，请选择登记注册类型！");
                        return false;
                    }
                    if (sv.Cells[4, 14].Text == "" || sv.Cells[4, 14].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + (5) + "行所属行业不能为空，请选择所属行业！");
                        return false;
                    }
                    if (sv.Cells[5, 6].Text == "" || sv.Cells[5, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + (6) + "行身份证件号码不能为空，请选择身份证件号码！");
                        return false;
                    }
                    if (sv.Cells[5, 15].Text == "" || sv.Cells[5, 15].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + (6) + "行联系方式不能为空，请选择联系方式！");
                        return false;
                    }
                    // The loop runs through RowCount - 7 inclusive, so it covers the 合计 row as
                    // well as the detail rows that start at row 10.
                    for (int i = 10; i <= sv.RowCount - 7; i++)
                    {
                        // A relief amount above zero makes a relief nature code in column 15
                        // required. A zero or empty amount needs no code.
                        if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text) > 0.00m)
                        {
                            if (sv.Cells[i, 15].Text == "" || sv.Cells[i, 15].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行减免性质代码不能为空，请选择减免性质代码！");
                                return false;
                            }
                        }
                        if (sv.Cells[i, 21].Text != "" && sv.Cells[i, 21].Text != null)
                        {
                            // An empty or non-numeric due amount in column 14 reads as zero.
                            // Paid tax may equal the amount due but not exceed it.
                            if (System.Convert.ToDecimal(sv.Cells[i, 21].Text.ToString()) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                            {
                                // Example: with 100 due, paid 100 passes and paid 100.01 is
                                // rejected.
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行本期已缴税（费）额不应大于本期应纳税（费）额");
                                return false;
                            }
                        }
                        if (sv.Cells[i, 18].Text != "" && sv.Cells[i, 18].Text != null)
                        {
                            // The relief amount in column 18 follows the same limit: equal to the
                            // amount due passes, any larger value is rejected.
                            if (System.Convert.ToDecimal(sv.Cells[i, 18].Text.ToString()) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "减免额必须小于等于本期应纳税（费）额");
                                return false;
                            }
                        }
                    }
                    //小规模纳税人选项
                    if (sv.Cells[sv.RowCount - 6, 9].Value == null)
                    {
                        // Sheet row RowCount - 6, column 9 holds the reduction-policy choice. A
                        // missing value blocks saving through an OK-style message rather than a
                        // warning.
                        MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                        return false;
                    }
                    try
                    {
                        // A negative value, or one that int.Parse cannot read, counts as no choice
                        // and blocks saving. Zero and positive values pass.
                        if (int.Parse(sv.Cells[sv.RowCount - 6, 9].Value.ToString())<0)
                        {
                            MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                            return false;
                        }
                    }
                    catch
                    {
                        MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                        return false;
                    }
                }
                #endregion
            }
            // Reaching here means every check that applies to this sheet's Tag and the formula
            // toggle has passed.
            return true;
        }

        /// <summary>
        /// 获取fpsread上减免项目的代码
        /// </summary>
        /// <param name="sheet">页</param>
        /// <param name="fromRow">起始行</param>
        /// <param name="toRow">结束行（不含）</param>
        /// <param name="fromColumn">起始列</param>
        /// <param name="toColumn">结束列（不含）</param>
        /// <returns>返回行列数据代码</returns>
        private List<string> GetCodeList(SheetView sheet, int fromRow, int toRow, int fromColumn, int toColumn)
        {
            // Collects a ten-character prefix from each cell in the half-open row and column
            // ranges, skipping empty cells and "--" placeholders. The prefixes are returned in
            // row-major order.
            List<string> list = new List<string>();
            for (int i = fromRow; i < toRow; i++)
            {
                for (int j = fromColumn; j < toColumn; j++)
                {
                    if (sheet.Cells[i, j].Text != "" && sheet.Cells[i, j].Text != "--")
                    {
                        // Only the first ten characters are kept, so two cells whose texts begin
                        // with the same ten characters count as the same code.
                        string code = sheet.Cells[i, j].Text.Substring(0, 10);
                        list.Add(code);
                    }
                }
            }
            // The list is created above, so this test always picks the branch that returns it.
            if (list != null)
            {
                return list;
            }
            else
                return null;
        }
        /// <summary>
        /// 查找是否有重复项
        /// </summary>
        /// <param name="jmCodeList"></param>
        /// <returns></returns>
        private bool SFCF(List<string> jmCodeList)
        {
            // Reports whether any two entries in the list are equal. The count is read before the
            // nested scan because the scan shrinks it.
            int length = jmCodeList.Count;
            if (jmCodeList != null && jmCodeList.Count > 0)
            {
                // Each equal pair found lowers the length, which also shortens later scans. The
                // first equal pair is met while the length is still the full count, so any
                // repeated code lowers it.
                for (int i = 0; i < length; i++)
                {
                    for (int j = i + 1; j < length; j++)
                    {
                        if (jmCodeList[i] == jmCodeList[j])
                        {
                            length--;
                        }
                    }
                }
                // Example: ["A","B","A"] finds the pair at indexes 0 and 2, the length drops from
                // 3 to 2, and 2 < 3 returns true. A list with no repeats keeps its full length and
                // returns false.
                if (length < jmCodeList.Count)
                {
                    return true;
                }
            }
            // An empty list has no pairs and also ends here with false.
            return false;

        }
    }
}
