/*
 * Fills a FarPoint sheet for a surcharge declaration form, using the taxpayer's current period and
 * the header record for form code 257. Taxpayer details from PublicInfo.Sys_Comp are written
 * first. If no header record exists, the sheet gets default rates from OD_SB_Config and, when a
 * form 250 record exists for the same period, its line-13 tax amount. If a header record exists,
 * the formula toggle, header cells and detail rows from row 10 down are reloaded from the two
 * stored tables, and fpSpread1_Change is run over the result. Errors are logged, not rethrown, so
 * the sheet may be left partly filled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;


namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form
    {
        #region 附加税费

        /// <summary>
        /// 附加税费表的加载（增值税及消费税附加税费）
        /// </summary>
        /// <param name="sv"></param>
        private void LoadOD_XF_Com_Fjsfb_JJJJ(SheetView sv)
        {
            // Every failure below, including a bad cast of sv.Tag, lands in the catch and is only
            // logged.
            try
            {
                // The period string keys every lookup below, so the header record and the form 250
                // record come from the same period.
                string strSQ = GetShuiQi();

                //获取基础数据
                OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 257, strSQ);
                // These header cells are written before the branch, so each branch starts from the
                // company profile and may overwrite it.
                sv.Cells[2, 0].Text = GetSpanStringByPick1();
                sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税人识别号
                // The fill date is always today, even when a saved record is reloaded.
                sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");//填表日期
                sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
                // Shows the registration-type text followed by its raw code, separated by a space.
                sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;//登记注册类型代码

                // The industry lookup uses the company's HYDM; a missing entry leaves the industry
                // cell blank rather than stale.
                OD_BB_DM_HYDMMX tempHyzsXzsMx = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                if (tempHyzsXzsMx != null)
                {
                    sv.Cells[4, 14].Text = tempHyzsXzsMx.MC + " " + tempHyzsXzsMx.DM;//所属行业 
                }
                else
                {
                    sv.Cells[4, 14].Text = "";
                }
                
                // Converts the legal representative's ID-type code to text; unlike the
                // registration type, the code itself is not appended.
                sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);//身份证件类型代码
                sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();//生产经营地联系电话

                //代理人信息
                sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();//代理人名称
                // Agent cells are addressed from the bottom (RowCount - 3), so rows added above
                // them do not shift these writes.
                sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                // With no saved header for this period, the sheet is initialised from the profile
                // and configuration only.
                if (model == null)//主表中没有相关记录 ，初始化页面
                {
                    //基础数据
                    sv.Cells[2, 0].Text = GetSpanStringByPick1();
                    sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税人识别号
                    sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");//填表日期
                    sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
                    sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm; //登记注册类型代码

                    OD_BB_DM_HYDMMX hyzsXzsMx = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                    if (hyzsXzsMx != null)
                    {
                        sv.Cells[4, 14].Text = tempHyzsXzsMx.MC + " " + tempHyzsXzsMx.DM;//所属行业 
                    }
                    else
                    {
                        sv.Cells[4, 14].Text = "";
                    }
                   
                    sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                    sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();//身份证件号码
                    sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();//生产经营地联系电话
                   
                    //代理人信息
                    sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                    sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                    // Three configured values go into column 11 of detail rows 10, 11 and 12, one
                    // per row.
                    string bqpj26 = new OD_SB_Config().GetValue(EnumOD_SB_Config.MYWLXJSK); sv.Cells[10, 11].Text = bqpj26;
                    string bqpj28 = new OD_SB_Config().GetValue(EnumOD_SB_Config.SJSDS); sv.Cells[11, 11].Text = bqpj28;
                    string bqpj30 = new OD_SB_Config().GetValue(EnumOD_SB_Config.XJ_JZSDF); sv.Cells[12, 11].Text = bqpj30;

                    // The cast needs sv.Tag to hold a boxed int; any other tag throws and ends the
                    // load in the catch.
                    if ((int)sv.Tag == 257)
                    {
                        // Prior-amount prefill only happens when IFCZ(250) returns exactly "Y".
                        if (IFCZ(250) == "Y")
                        {
                            //获取上期实际应纳税额
                            OD_BB_BSY sqSig = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 250, strSQ);
                            // The form 250 header is fetched for the same taxpayer and period as
                            // form 257.
                            if (sqSig != null)
                            {
                                IList<OD_XF_JJJJ_NSSB> sqModelList = BLLInstance.CreateOD_XF_JJJJ_NSSB()
                                                                                .GetModelList("BXH = " + sqSig.BXH);
                                if (sqModelList != null && sqModelList.Count > 0)
                                {
                                    // Takes YNSE from the row whose LC is 13 and copies that one
                                    // value into column 4 of all three detail rows.
                                    decimal sqDecSig = Convert.ToDecimal(sqModelList.ToList().Find(o => o.LC == 13).YNSE);
                                    sv.Cells[10, 4].Text = sqDecSig.ToString();
                                    sv.Cells[11, 4].Text = sqDecSig.ToString();
                                    sv.Cells[12, 4].Text = sqDecSig.ToString();
                                }
                            }
                        }
                    }
                }
                else if (model != null)//主表已经有相关记录 ，初始化刷新初始页面
                {
                    //公式定义表
                    if (model.SFGSJY == 1)
                    {
                        // The handler is called directly with null arguments so the toggle's
                        // effect is applied without a user click.
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    //格式表 1
                    IList<OD_XF_Com_Fjsfb_1> Sig1 = BLLInstance.CreateOD_XF_Com_Fjsfb_1()
                                                               .GetModelList("BXH = " + model.BXH);

                    //公式表 2
                    IList<OD_XF_Com_Fjsfb_2> Sig2 = BLLInstance.CreateOD_XF_Com_Fjsfb_2()
                                                               .GetModelList("BXH = " + model.BXH);

                    // Header cells are replaced from the first stored row only; any further rows
                    // in that table are ignored.
                    if (Sig1.Count > 0)
                    {
                        sv.Cells[1, 1].Text = string.Format(PublicInfo.Sys_Comp.NSRSBH);
                        //基础数据
                        sv.Cells[2, 0].Text = GetSpanStringByPick1();
                        sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");//填表日期
                        sv.Cells[3, 6].Text = Sig1[0].MC; //名称
                        // The registration category is set through Value rather than Text, so the
                        // cell's own type formats it.
                        sv.Cells[3, 17].Value = Sig1[0].DJLB;//登记类别
                        sv.Cells[4, 6].Text = Sig1[0].DJZCLXDM;//登记注册类型代码
                        sv.Cells[4, 14].Text = Sig1[0].SSHYDM; //所属行业
                        sv.Cells[4, 18].Text = Sig1[0].SFZJLXDM; //身份证件类型代码
                        sv.Cells[5, 6].Text = Sig1[0].SFZJHM;//证件号码
                        sv.Cells[5, 15].Text = Sig1[0].LXFS; //联系方式
                        sv.Cells[14, 1].Text = Sig1[0].NSRQZ;//纳税人签章     
                        sv.Cells[sv.RowCount - 3, 6].Text = Sig1[0].DLRQZ.ToString();//代理人签章
                        sv.Cells[sv.RowCount - 3, 16].Text = Sig1[0].DLRSFZH.ToString();//代理人身份证号
                    }
                    // Detail rows map one-to-one onto sheet rows: record i goes to row i + 10, so
                    // the third record (i = 2) fills row 12.
                    if (Sig2.Count > 0)
                    {
                        for (int i = 0; i < Sig2.Count(); i++)
                        {
                            // The tax category of each row decides which amount columns are
                            // editable: value-added tax opens columns 2 and 3, business tax opens
                            // column 7, consumption tax opens column 4. Editable cells are
                            // unlocked and white; the others are locked and grey. Any other
                            // category keeps the template's lock state.
                            if (OD_BB_CodeToText.OD_DM_ZSPM_LB(Sig2[i].SFZLX) == "增值税")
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
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(Sig2[i].SFZLX) == "营业税")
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
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(Sig2[i].SFZLX) == "消费税")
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
                            // The raw category code is kept in the cell Tag, while the visible
                            // text is its display name.
                            sv.Cells[i + 10, 0].Tag = Sig2[i].SFZLX.ToString();
                            sv.Cells[i + 10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM((string)Sig2[i].SFZLX.ToString());//税(费)种;                            
                            // Cells whose template text contains "--" are placeholders for this
                            // row and keep that text; only the other cells receive stored values.
                            if (!sv.Cells[i + 10, 2].Text.Contains("--")) sv.Cells[i + 10, 2].Text = Sig2[i].YBZZS.ToString();
                            if (!sv.Cells[i + 10, 3].Text.Contains("--")) sv.Cells[i + 10, 3].Text = Sig2[i].MDSE.ToString();//免抵税额
                            if (!sv.Cells[i + 10, 4].Text.Contains("--")) sv.Cells[i + 10, 4].Text = Sig2[i].XFSE.ToString();//消费税额
                            if (!sv.Cells[i + 10, 7].Text.Contains("--")) sv.Cells[i + 10, 7].Text = Sig2[i].YYSE.ToString();//营业税额
                            if (!sv.Cells[i + 10, 8].Text.Contains("--")) sv.Cells[i + 10, 8].Text = Sig2[i].HJ.ToString();//合计
                            // The stored rate is multiplied by 100 for display, so a stored 0.07
                            // is written as 7.
                            if (!sv.Cells[i + 10, 11].Text.Contains("--")) sv.Cells[i + 10, 11].Text = (Sig2[i].SLHZSL * 100).ToString();
                            if (!sv.Cells[i + 10, 14].Text.Contains("--")) sv.Cells[i + 10, 14].Text = (Sig2[i].BQYNSE).ToString();
                            if (!sv.Cells[i + 10, 15].Text.Contains("--")) sv.Cells[i + 10, 15].Text = (Sig2[i].JMXZDM).ToString();
                            if (!sv.Cells[i + 10, 18].Text.Contains("--")) sv.Cells[i + 10, 18].Text = (Sig2[i].JME).ToString();
                            if (!sv.Cells[i + 10, 20].Text.Contains("--")) sv.Cells[i + 10, 20].Text = (Sig2[i].BQYJSE).ToString();
                            if (!sv.Cells[i + 10, 22].Text.Contains("--")) sv.Cells[i + 10, 22].Text = (Sig2[i].BQYBTSE).ToString();

                        }
                        // Called once, after all rows are written, so its logic runs over the
                        // fully loaded values.
                        this.fpSpread1_Change(null, null);
                    }
                    else
                    {
                        // With no stored detail rows, formula mode is switched on, overriding the
                        // setting chosen from SFGSJY above.
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                }

                // This runs after both branches, so a configured item code replaces the row 10
                // item name even when it came from saved data. A null or empty value leaves that
                // name unchanged.
                string zspmdm = new OD_SB_Config().GetValue(EnumOD_SB_Config.XFZLXPM);
                if (!string.IsNullOrEmpty(zspmdm))
                {
                    sv.Cells[10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(zspmdm);
                }
            }
            catch (Exception ex)
            {
                // The message identifies the consumption-tax surcharge form in the log, and the
                // exception is swallowed here.
                Log.Error("消费税附加税费表", ex);
            }
        }

        #endregion
    }
}
