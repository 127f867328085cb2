/*
 * Fills the additional tax and fee sheet of this form, and checks sheets before they are saved.
 * Loading first looks up the saved header record for the taxpayer and period. When there is none,
 * the sheet is built from the taxpayer profile, configured default rates and, for a sheet tagged
 * 257, the payable amount from a saved record of report 250, and then the change handler
 * recomputes the formulas. When a header exists, the formula toggle follows its saved flag and the
 * saved header and detail rows are copied back into the cells. Check_Data runs different checks by
 * sheet tag, using GetCodeList and SFCF for the duplicate test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_Jjjj : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// 加载报表数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadOD_XF_Com_Fjsfb_JJJJ(SheetView sv)
        {
            // Any exception from the lookups or cell writes is logged, and the sheet stays as
            // filled up to that point.
            try
            {
                // The key from GetSq and the taxpayer ID select the saved header record. The same
                // key is reused below to find the report 250 header.
                string strsq = GetSq();
                // A null model_bb means no return is saved for this period, and that decides which
                // branch below runs.
                OD_BB_BSY model_bb = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 257, strsq);
                // Header cells are written from the profile before the branch. The saved-record
                // branch later overwrites most of them with stored values.
                sv.Cells[2, 0].Text = GetSpanString();
                sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                // The report date is today's date, written as a four-digit year with two-digit
                // month and day, each followed by its Chinese unit character.
                sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                // The registration type cell holds the type's name, then a space, then the code
                // itself.
                sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;

                // The industry lookup uses the profile's industry code. The cell gets "name code",
                // or an empty string when no entry is found.
                OD_BB_DM_HYDMMX model = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                if (model != null)
                {
                    sv.Cells[4, 14].Text = model.MC + " " + model.DM;
                }
                else
                {
                    sv.Cells[4, 14].Text = "";
                }
                sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();
                // Agent name and address sit at RowCount - 3, so they follow the bottom of the
                // sheet. With 20 rows they land on row 17.
                sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                // New-return branch: there is no saved header, so the sheet is built from the
                // profile and configured defaults.
                if (model_bb == null)
                {
                    sv.Cells[2, 0].Text = GetSpanString();
                    sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                    sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;

                    OD_BB_DM_HYDMMX model_hy = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                    if (model_hy != null)
                    {
                        sv.Cells[4, 14].Text = model.MC + " " + model.DM;
                    }
                    else
                    {
                        sv.Cells[4, 14].Text = "";
                    }
                    sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                    sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                    sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();
                    sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                    sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                    //征收品目名称
                    string zspmdm = AnanlysisQC.Fjsf_ZSPMDM("xfs");
                    // Row 10 is given a levy-item name only when both the code from AnanlysisQC
                    // and its looked-up name are non-empty. Otherwise the designed label stays.
                    if (!string.IsNullOrEmpty(zspmdm))
                    {
                        string zspmmc = OD_BB_CodeToText.OD_DM_ZSPM(zspmdm);
                        if (!string.IsNullOrEmpty(zspmmc))
                        {
                            sv.Cells[10, 0].Text = zspmmc;
                        }
                    }

                    //加载默认值
                    //教育费附加
                    string jyfesl = new OD_SB_Config().GetValue(EnumOD_SB_Config.Key_FJCJYF_SL);
                    // Rows 10, 11 and 12 get their default rates in column 11 from three
                    // configuration keys, each read through a new OD_SB_Config.
                    sv.Cells[10, 11].Text = jyfesl;
                    //地方教育附加
                    string difangjyfesl = new OD_SB_Config().GetValue(EnumOD_SB_Config.Key_FJCDFJYYBF_SL);
                    sv.Cells[11, 11].Text = difangjyfesl;
                    //当地政府性基金
                    string zhengfujjsl = new OD_SB_Config().GetValue(EnumOD_SB_Config.Key_FJCZFFJSF_SL);
                    sv.Cells[12, 11].Text = zhengfujjsl;

                    //如果是申报信息 就加载 消费税
                    if ((int)sv.Tag == 257)
                    {
                        //消费税实缴 税额
                        if (IFCZ(250) == "Y")
                        {
                            // The report 250 header is fetched only when IFCZ(250) returns "Y",
                            // and it is read with the same period key.
                            OD_BB_BSY modelxf = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 250, strsq);
                            if (modelxf != null)
                            {
                                // The detail list is filtered by the 250 header's BXH. The YNSE of
                                // line LC 13 becomes the base in column 4 of all three rows. For
                                // example, a YNSE of 1200.50 puts "1200.50" in rows 10, 11 and 12.
                                List<OD_XF_JJJJ_NSSB> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_XF_JJJJ_NSSB().GetModelList("BXH = " + modelxf.BXH);
                                if (list != null && list.Count > 0)
                                {
                                    decimal nsse = Convert.ToDecimal(list.Find(o => o.LC == 13).YNSE);
                                    sv.Cells[10, 4].Text = nsse.ToString();
                                    sv.Cells[11, 4].Text = nsse.ToString();
                                    sv.Cells[12, 4].Text = nsse.ToString();
                                }
                            }

                        }
                    }

                    //是否小规模纳税人
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        // NSRLB 1 writes 否. Every other value, including 2 and 3, writes 是.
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

                    //加载结束，判断是否含有公式
                    //计算公式
                    ChangeEventArgs ce = new ChangeEventArgs(null, 10, 2);
                    // The change handler is called with a null sender and an event for row 10,
                    // column 2, so the formulas recompute as if that cell had been edited.
                    // DoEvents then lets queued UI messages run.
                    fpSpread1_Change(null, ce);
                    System.Windows.Forms.Application.DoEvents();

                    // Ends any active cell editor so the recomputed text is not replaced by a
                    // pending edit.
                    fpSpread1.StopCellEditing();


                }
                else if (model_bb != null)
                {
                    // The formula toggle follows the saved SFGSJY flag. The handler is called
                    // directly so that it runs even when Checked already held that value, because
                    // assigning an unchanged Checked raises no event.
                    if (model_bb.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }

                    // Both detail tables are read by the header's BXH. Part 1 supplies the header
                    // fields and part 2 supplies the line rows.
                    IList<OD_XF_Com_Fjsfb_1> xefjsfb1Model = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_XF_Com_Fjsfb_1().GetModelList("BXH = " + model_bb.BXH);

                    IList<OD_XF_Com_Fjsfb_2> xefjsfb2Model = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_XF_Com_Fjsfb_2().GetModelList("BXH = " + model_bb.BXH);

                    // Only the first part 1 record is used. Its stored name, codes and contact
                    // data replace the values taken from the profile above.
                    if (xefjsfb1Model.Count > 0)
                    {
                        sv.Cells[1, 1].Text = string.Format(PublicInfo.Sys_Comp.NSRSBH);//纳税人识别号
                        sv.Cells[2, 0].Text = GetSpanString();
                        sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");//报表日期
                        sv.Cells[3, 6].Text = xefjsfb1Model[0].MC;//纳税人名称
                        sv.Cells[3, 17].Value = xefjsfb1Model[0].DJLB;//登记类别
                        sv.Cells[4, 6].Text = xefjsfb1Model[0].DJZCLXDM;//登记注册类型代码
                        sv.Cells[4, 14].Text = xefjsfb1Model[0].SSHYDM;//所属行业代码
                        sv.Cells[4, 18].Text = xefjsfb1Model[0].SFZJLXDM;//身份证件类型代码
                        sv.Cells[5, 6].Text = xefjsfb1Model[0].SFZJHM;//身份证件号码
                        sv.Cells[5, 15].Text = xefjsfb1Model[0].LXFS;//联系方式
                        sv.Cells[14, 1].Text = xefjsfb1Model[0].NSRQZ;//纳税人签章
                        // The agent cells at RowCount - 3 take the saved signature and ID number
                        // in place of the profile's agent name and address.
                        sv.Cells[sv.RowCount - 3, 6].Text = xefjsfb1Model[0].DLRQZ.ToString();//代理人签章
                        sv.Cells[sv.RowCount - 3, 16].Text = xefjsfb1Model[0].DLRSFZH.ToString();//代理人身份证
                    }
                    if (xefjsfb2Model.Count > 0)
                    {
                        // Saved detail rows map in order onto sheet rows starting at 10. The tax
                        // category of each row decides which amount columns stay editable (white)
                        // and which are locked (grey): value-added tax unlocks columns 2 and 3,
                        // business tax unlocks column 7, and consumption tax unlocks column 4.
                        // The 合计 row (RowCount - 7) is saved as the last record: it is not loaded as a line, so
                        // it keeps its name and empty bases, and the change call below works out its sums.
                        for (int i = 0; i < xefjsfb2Model.Count && i + 10 < sv.RowCount - 7; i++)
                        {
                            // The category text comes from the row's SFZLX code. A category other
                            // than the three listed leaves that row's lock state and colours as
                            // the sheet defines them.
                            if (OD_BB_CodeToText.OD_DM_ZSPM_LB(xefjsfb2Model[i].SFZLX) == "增值税")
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
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(xefjsfb2Model[i].SFZLX) == "营业税")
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
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(xefjsfb2Model[i].SFZLX) == "消费税")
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
                            // The Tag keeps the raw levy code while the Text shows its name, so
                            // later code can read the code from the cell.
                            sv.Cells[i + 10, 0].Tag = xefjsfb2Model[i].SFZLX.ToString();
                            sv.Cells[i + 10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(xefjsfb2Model[i].SFZLX.ToString());//税种名称
                            // A cell whose text contains "--" is marked not applicable and keeps
                            // that text. For example, a "--" in column 2 means YBZZS is not
                            // written there.
                            if (!sv.Cells[i + 10, 2].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 2].Text = xefjsfb2Model[i].YBZZS.ToString();
                            }
                            if (!sv.Cells[i + 10, 3].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 3].Text = xefjsfb2Model[i].MDSE.ToString();//免抵税额
                            }
                            if (!sv.Cells[i + 10, 4].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 4].Text = xefjsfb2Model[i].XFSE.ToString();//消费税税额
                            }
                            if (!sv.Cells[i + 10, 7].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 7].Text = xefjsfb2Model[i].YYSE.ToString();//营业税税额
                            }
                            if (!sv.Cells[i + 10, 8].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 8].Text = xefjsfb2Model[i].HJ.ToString();//合计
                            }
                            if (!sv.Cells[i + 10, 11].Text.Contains("--"))
                            {
                                // The rate is stored as a fraction and shown as a percentage, so a
                                // stored 0.03 appears as 3.
                                sv.Cells[i + 10, 11].Text = (xefjsfb2Model[i].SLHZSL * 100).ToString();//后征税率
                            }
                            if (!sv.Cells[i + 10, 14].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 14].Text = xefjsfb2Model[i].BQYNSE.ToString();//本期应纳税（费）额
                            }
                            if (!sv.Cells[i + 10, 15].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 15].Text = xefjsfb2Model[i].JMXZDM.ToString();//减免性质代码
                            }
                            if (!sv.Cells[i + 10, 18].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 18].Text = xefjsfb2Model[i].JME.ToString();//减免额
                            }
                            // BY1 to BY4 come from the first record and go into fixed cells in row
                            // 14. Every pass of the loop writes the same values.
                            sv.Cells[14, 9].Value = xefjsfb2Model[0].BY1;//1
                            sv.Cells[14, 14].Text = xefjsfb2Model[0].BY2;//2
                            sv.Cells[14, 18].Text = xefjsfb2Model[0].BY3;//3
                            sv.Cells[14, 22].Text = xefjsfb2Model[0].BY4;//4
                            if (!sv.Cells[i + 10, 20].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 20].Text = xefjsfb2Model[i].BY5.ToString();
                            }
                            if (!sv.Cells[i + 10, 21].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 21].Text = xefjsfb2Model[i].BQYJSE.ToString();//本期已缴税（费）额
                            }
                            if (!sv.Cells[i + 10, 22].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 22].Text = xefjsfb2Model[i].BQYBTSE.ToString();
                            }


                        }

                        //加载结束，计算公式
                        fpSpread1_Change(null, null);
                    }
                    else
                    {
                        // A header with no detail rows forces the formula toggle on, which
                        // overrides the flag applied just above.
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }

                }

                // In either branch, a non-empty FJSZZSSF_SL setting is treated as a levy-item
                // code, and its name relabels row 10. This replaces the label set earlier.
                string zzssl = new OD_SB_Config().GetValue(EnumOD_SB_Config.Key_FJSZZSSF_SL);
                if (!string.IsNullOrEmpty(zzssl))
                {
                    sv.Cells[10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(zzssl);
                }




                //是否小规模纳税人
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {   //1一般纳税人
                    // For NSRLB 1 the small-scale answer is reset to 否, and that single cell (row
                    // 14, column 9) is locked. A saved BY1 value therefore does not survive for
                    // these taxpayers.
                    sv.Cells[14, 9].Text = "否";
                    FpSOperater.LockBlock(sv, 14, 14, 9, 9);
                }
            }
            catch (Exception e)
            {
                // The error goes only to the log. The user sees no message and the caller gets no
                // signal.
                Log.Error("消费税附加税费表", e);
            }
        }

        /// <summary>
        /// 保存前的数据检查
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {

            // Ends any active editor first, so the checks read the text the user has just typed.
            fpSpread1.StopCellEditing();

            // Sheet 252 is rejected when IsJJZYDJSE fails. The message asks for an 8-digit number.
            if ((int)sv.Tag == 252)
            {
                if (!IsJJZYDJSE(sv))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n酒类的号码填写错误，应为8位数字，不能保存！");
                    return false;
                }
            }
            #region 减免项目是不是有重复项

            if ((int)sv.Tag == 256)
            {
                // Rows 7 through RowCount - 2 must have a reduction item name in column 4. The
                // last row is excluded, so with 12 rows the check covers rows 7 to 10.
                for (int i = 7; i < sv.RowCount - 1; i++)
                {//必须把减免项目名称填写进去
                    if (sv.Cells[i, 4].Text == "")
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n减免项目名称没有填写数据，不能保存！");
                        return false;
                    }
                }
                // Codes are taken from column 2 only, because the column bound is exclusive, for
                // rows 7 to the last row. Each code is cut to 10 characters before it is compared.
                List<string> jmCodeList = GetCodeList(sv, 7, sv.RowCount, 2, 3);
                bool hasDuplicates = SFCF(jmCodeList);//判断是不是有重复项
                if (hasDuplicates)
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n减免项目有重复项，不能保存！");
                    return false;
                }

            }
            #endregion

            //公式专用，保存前 检查
            if (tsbFormula.Checked)
            {


                // The sheet 257 checks run only while the formula toggle is on.
                if ((int)sv.Tag == 257)
                {
                    if (sv.Cells[3, 6].Text == "" || sv.Cells[3, 6].Text == null)
                    {
                        // Messages give 1-based row numbers, so row index 3 is reported as 第4行.
                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第" + (3 + 1) + "行名称不能为空，请选择名称！");
                        return false;
                    }
                    if (sv.Cells[3, 17].Text == "" || sv.Cells[3, 17].Text == null)
                    {
                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第" + (3 + 1) + "行登记类别不能为空，请选择登记！");
                        return false;
                    }
                    if (sv.Cells[4, 18].Text == "" || sv.Cells[4, 18].Text == null)
                    {
                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行身份证件类型不能为空，请选择身份证件类型！");
                        return false;
                    }
                    if (sv.Cells[4, 6].Text == "" || sv.Cells[4, 6].Text == null)
                    {
                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行登记注册类型不能为空，请选择登记注册类型！");
                        return false;
                    }

                    if (sv.Cells[4, 14].Text == "" || sv.Cells[4, 14].Text == null)
                    {
                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行所属行业不能为空，请选择所属行业！");
                        return false;
                    }

                    if (sv.Cells[5, 6].Text == "" || sv.Cells[5, 6].Text == null)
                    {
                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第" + 6 + "行身份证件号码不能为空，请选择身份证件号码！");
                        return false;
                    }
                    if (sv.Cells[5, 15].Text == "" || sv.Cells[5, 15].Text == null)
                    {
                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第" + 6 + "行联系方式不能为空，请选择联系方式！");
                        return false;
                    }
                    // Covers rows 10 through RowCount - 7, which includes the total row. With 20
                    // rows that means rows 10 to 13.
                    for (int i = 10; i <= sv.RowCount - 1 - 6; i++)
                    {
                        // A reduction amount above zero requires a reduction nature code in column
                        // 15 of the same row.
                        if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text) > 0.00M)
                        {
                            if (sv.Cells[i, 15].Text == "" || sv.Cells[i, 15].Text == null)
                            {
                                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行减免性质代码不能为空，请选择减免性质代码！");
                                return false;
                            }
                        }

                        if (sv.Cells[i, 21].Text != "" && sv.Cells[i, 21].Text != null)
                        {
                            // The paid amount in column 21 and the reduction amount in column 18
                            // may not exceed the payable amount in column 14. An empty payable
                            // amount counts as 0.
                            if (Convert.ToDecimal(sv.Cells[i, 21].Text.ToString()) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                            {
                                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行本期已缴税（费）额不应大于本期应纳税（费）额");
                                return false;
                            }
                        }
                        // A reduction equal to the payable amount passes. For example, with 100
                        // payable, 100 passes and 100.01 blocks the save.
                        if (sv.Cells[i, 18].Text != "" && sv.Cells[i, 18].Text != null)
                        {
                            if (Convert.ToDecimal(sv.Cells[i, 18].Text.ToString()) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                            {
                                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "减免额必须小于等于本期应纳税（费）额");
                                return false;
                            }
                        }
                    }

                    // The small-scale reduction choice is read from column 9 of row RowCount - 6.
                    // A null, non-integer or negative value blocks the save.
                    if (sv.Cells[sv.RowCount - 6, 9].Value == null)
                    {
                        Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                        return false;
                    }
                    try
                    {
                        // The Value is parsed through its string form. Text such as "abc" throws
                        // into the catch and "-1" fails the test, and both show the same prompt.
                        if (int.Parse(sv.Cells[sv.RowCount - 6, 9].Value.ToString()) < 0)
                        {
                            Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                            return false;
                        }
                    }
                    catch
                    {
                        Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                        return false;
                    }
                }
            }
            // True when no check applied to this sheet's tag failed. Sheets with other tags pass
            // without checks.
            return true;
        }

        /// <summary>
        /// 根据行列获取数据
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="fromRow"></param>
        /// <param name="toRow"></param>
        /// <param name="fromColumn"></param>
        /// <param name="toColumn"></param>
        /// <returns></returns>
        private List<string> GetCodeList(SheetView sheet, int fromRow, int toRow, int fromColumn, int toColumn)
        {
            // Scans rows fromRow to toRow - 1 and columns fromColumn to toColumn - 1. Empty cells
            // and "--" cells are skipped.
            List<string> strList = new List<string>();
            for (int row = fromRow; row < toRow; row++)
            {
                for (int col = fromColumn; col < toColumn; col++)
                {
                    if (sheet.Cells[row, col].Text != "" && sheet.Cells[row, col].Text != "--")
                    {
                        // Math.Min keeps Substring in range: "ABC" stays "ABC", and a 14-character
                        // text keeps its first 10 characters.
                        string code = sheet.Cells[row, col].Text.Substring(0, Math.Min(10, sheet.Cells[row, col].Text.Length));
                        strList.Add(code);
                    }
                }
            }
            if (strList != null)
            {
                // The list may be empty but is not null here, and an empty list makes SFCF return
                // false.
                return strList;
            }
            return null;
        }


        /// <summary>
        /// 是否重复
        /// </summary>
        /// <param name="jmCodeList"></param>
        /// <returns></returns>
        private bool SFCF(List<string> jmCodeList)
        {
            // i starts at the list's count and drops by one for each equal pair found. Until the
            // first match, the loops compare every pair, so any repeated value is caught.
            int i = jmCodeList.Count;
            if (jmCodeList != null)
            {
                if (jmCodeList.Count > 0)
                {
                    for (int ii = 0; ii < i; ii++)
                    {
                        for (int jj = ii + 1; jj < i; jj++)
                        {
                            if (jmCodeList[ii] == jmCodeList[jj])
                            {
                                i--;
                            }
                        }
                    }
                    // For ["A","B","A"], one pair matches and i becomes 2, which is less than 3,
                    // so the result is true. Lists with no repeats return false.
                    if (i < jmCodeList.Count)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
