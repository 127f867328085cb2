/*
 * Fills the consumption-tax surcharge sheet and runs the past-period query. LoadOD_XF_Com_Fjsfb_TL
 * first writes company profile data into fixed header cells. If a saved record for the current
 * period is found, its header and detail rows then overwrite the sheet. If none is found, it
 * writes bank settings and, on the sheet tagged 274, an amount copied from another record's
 * ledger. GetWqsjcxNew picks a branch from the tax-type combo text and the radio buttons; for VAT
 * it stores the remote result in xmlstryb or xmlstrxgm before calling Load_SB_DataBY_Jdcx with the
 * active sheet's tag. Both methods share form state: PublicInfo.Sys_Comp, fpSpread1 and
 * tsbFormula.
 */
#region
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Ionic.Zip;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
#endregion

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        /// <summary>
        /// 消费税附加税费表（二）
        /// </summary>
        /// <param name="sv"></param>
        private void LoadOD_XF_Com_Fjsfb_TL(SheetView sv)
        {
            // Any exception, from a lookup, a cell access or the cast of sv.Tag, is logged and
            // swallowed, so the sheet can be left partly filled.
            try
            {
                // The period string from GetShuiQi, the taxpayer ID and code 274 select the saved
                // record; a null result selects the fresh-fill branch below.
                string sq = GetShuiQi();
                OD_BB_BSY obb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 274, sq);
                //税款所属期起止
                sv.Cells[2, 0].Text = GetSpanStringByPick1();
                //纳税人识别号
                sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                //填表日期
                sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                //纳税人名称
                sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                //登记注册类型
                sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                //所属行业
                OD_BB_DM_HYDMMX hydm = BLLFactory.BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                // An unknown industry code leaves the cell blank instead of failing.
                if (hydm != null)
                {
                    sv.Cells[4, 14].Text = hydm.MC + " " + hydm.DM;
                }
                else
                {
                    // The empty text clears anything left in the cell from a previous load.
                    sv.Cells[4, 14].Text = "";
                }
                //法定代表人证件类型
                sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                //法定代表人证件号码
                sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                //生产经营地联系电话
                sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();
                //税务代理名称
                sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                //地址
                sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                // Fresh-fill branch: the profile header is written again with the same values,
                // then the bank settings and the ledger amount are added.
                if (obb == null)
                {
                    sv.Cells[2, 0].Text = GetSpanStringByPick1();
                    //纳税人识别号
                    sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    //填表日期
                    sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    //纳税人名称
                    sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                    //登记注册类型
                    sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                    //所属行业
                    OD_BB_DM_HYDMMX hydm1 = BLLFactory.BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                    if (hydm1 != null)
                    {
                        sv.Cells[4, 14].Text = hydm.MC + " " + hydm.DM;
                    }
                    else
                    {
                        sv.Cells[4, 14].Text = "";
                    }
                    //法定代表人证件类型
                    sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                    //法定代表人证件号码
                    sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                    //生产经营地联系电话
                    sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();
                    //税务代理名称
                    sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                    //地址
                    sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                    // Bank name, account and region code come from local config settings and go
                    // into column 11 of rows 10, 11 and 12, in that order.
                    string strXH = new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税人开户银行);
                    sv.Cells[10, 11].Text = strXH;
                    string strZH = new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税人银行账号);
                    sv.Cells[11, 11].Text = strZH;
                    string strYHSZDXZDM = new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税人开户银行所在地行政区划代码);
                    sv.Cells[12, 11].Text = strYHSZDXZDM;

                    // sv.Tag must hold a boxed int; any other value makes the cast throw, and the
                    // outer catch handles it.
                    if ((int)sv.Tag == 274)
                    {
                        #region 从账簿采集第二行[城市维护建设税]应纳税额
                        // The ledger is read only when IFCZ(270) returns "Y"; the saved record of
                        // code 270 for the same period supplies the BXH key for the ledger rows.
                        if (IFCZ(270) == "Y")
                        {
                            OD_BB_BSY obbbsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 270, sq);
                            if (obbbsy != null)
                            {
                                // The filter is built by joining BXH into the query text.
                                List<OD_XF_TL_ZB> zbList = BLLFactory.BLLInstance.CreateOD_XF_TL_ZB().GetModelList("BXH = " + obbbsy.BXH + "");
                                if (zbList != null && zbList.Count > 0)
                                {
                                    // The ledger entry whose LC equals 7 supplies the amount; if
                                    // no entry matches, Find yields null and the resulting
                                    // exception goes to the outer catch, leaving column 4
                                    // unfilled.
                                    decimal zbSE = Convert.ToDecimal(zbList.Find(o => o.LC == 7).YNSE);
                                    // One amount is copied into column 4 of rows 10 to 12. For
                                    // example, a YNSE of 500 gives 500 in all three rows.
                                    sv.Cells[10, 4].Text = zbSE.ToString();
                                    sv.Cells[11, 4].Text = zbSE.ToString();
                                    sv.Cells[12, 4].Text = zbSE.ToString();
                                }
                            }
                        }
                        #endregion
                    }
                }
                else if (obb != null)
                {
                    // An SFGSJY of 1 turns the formula toggle on, and any other value turns it
                    // off.
                    if (obb.SFGSJY == 1)
                    {
                        // The handler is called directly with null arguments, so it runs whether
                        // or not setting Checked raised an event.
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }

                    // The header table (_1) and the detail table (_2) are both keyed by the saved
                    // record's BXH.
                    IList<OD_XF_Com_Fjsfb_1> lfjsfbList1 = BLLFactory.BLLInstance.CreateOD_XF_Com_Fjsfb_1().GetModelList("BXH = " + obb.BXH + "");
                    IList<OD_XF_Com_Fjsfb_2> lfjsfbList2 = BLLFactory.BLLInstance.CreateOD_XF_Com_Fjsfb_2().GetModelList("BXH = " + obb.BXH + "");

                    // Only the first header row is used; its stored values replace the profile
                    // values written above.
                    if (lfjsfbList1.Count > 0)
                    {
                        sv.Cells[1, 1].Text = string.Format(PublicInfo.Sys_Comp.NSRSBH);
                        //税款所属期起止
                        sv.Cells[2, 0].Text = GetSpanStringByPick1();
                        //填表日期
                        sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        //纳税人名称
                        sv.Cells[3, 6].Text = lfjsfbList1[0].MC;
                        // Value is set here instead of Text, so DJLB keeps its own type in the
                        // cell.
                        sv.Cells[3, 17].Value = lfjsfbList1[0].DJLB;
                        //登记注册类型
                        sv.Cells[4, 6].Text = lfjsfbList1[0].DJZCLXDM;
                        //所属行业
                        sv.Cells[4, 14].Text = lfjsfbList1[0].SSHYDM;
                        //法定代表人证件类型
                        sv.Cells[4, 18].Text = lfjsfbList1[0].SFZJLXDM;
                        //法定代表人证件号码
                        sv.Cells[5, 6].Text = lfjsfbList1[0].SFZJHM;
                        //生产经营地联系电话
                        sv.Cells[5, 15].Text = lfjsfbList1[0].LXFS;
                        //纳税人签字
                        sv.Cells[14, 1].Text = lfjsfbList1[0].NSRQZ;
                        //税务代理名称
                        sv.Cells[sv.RowCount - 3, 6].Text = lfjsfbList1[0].DLRQZ.ToString();
                        //地址
                        sv.Cells[sv.RowCount - 3, 16].Text = lfjsfbList1[0].DLRSFZH.ToString();
                    }
                    // Detail rows map one to one onto sheet rows starting at row 10: detail i goes
                    // to row i+10, so three details fill rows 10, 11 and 12.
                    if (lfjsfbList2.Count > 0)
                    {
                        for (int i = 0; i < lfjsfbList2.Count; i++)
                        {
                            // The category of each row's SFZLX decides which amount columns can be
                            // edited. Unlocked cells are white and locked cells are grey (238).
                            // VAT opens columns 2 and 3; business tax opens column 7; consumption
                            // tax opens column 4. Other categories leave locking as it was.
                            if (OD_BB_CodeToText.OD_DM_ZSPM_LB(lfjsfbList2[i].SFZLX) == "增值税")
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
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(lfjsfbList2[i].SFZLX) == "营业税")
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
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(lfjsfbList2[i].SFZLX) == "消费税")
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

                            // The raw SFZLX code is kept in the cell Tag, and the readable item
                            // name goes into its text.
                            sv.Cells[i + 10, 0].Tag = lfjsfbList2[i].SFZLX.ToString();
                            sv.Cells[i + 10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(lfjsfbList2[i].SFZLX.ToString());
                            // A cell whose text contains "--" counts as not applicable and keeps
                            // its placeholder; only the other cells receive stored values.
                            if (!sv.Cells[i + 10, 2].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 2].Text = lfjsfbList2[i].YBZZS.ToString();
                            }
                            if (!sv.Cells[i + 10, 3].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 3].Text = lfjsfbList2[i].MDSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 4].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 4].Text = lfjsfbList2[i].XFSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 7].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 7].Text = lfjsfbList2[i].YYSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 8].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 8].Text = lfjsfbList2[i].HJ.ToString();
                            }
                            if (!sv.Cells[i + 10, 11].Text.Contains("--"))
                            {
                                // SLHZSL is stored as a fraction and shown as a percentage, so
                                // 0.07 is written as 7.
                                sv.Cells[i + 10, 11].Text = (lfjsfbList2[i].SLHZSL * 100).ToString();
                            }
                            if (!sv.Cells[i + 10, 14].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 14].Text = lfjsfbList2[i].BQYNSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 15].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 15].Text = lfjsfbList2[i].JMXZDM.ToString();
                            }
                            if (!sv.Cells[i + 10, 18].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 18].Text = lfjsfbList2[i].JME.ToString();
                            }
                            if (!sv.Cells[i + 10, 20].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 20].Text = lfjsfbList2[i].BQYJSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 22].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 22].Text = lfjsfbList2[i].BQYBTSE.ToString();
                            }
                        }
                        // The change handler is invoked once with null arguments, after every
                        // detail row has been written.
                        fpSpread1_Change(null, null);
                    }
                    else
                    {
                        // With no stored detail rows, the formula toggle is forced on and its
                        // handler is run.
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }

                }
                // When the config holds a tax-item code, its name replaces the text in row 10,
                // column 0. This happens whether or not a saved record was found, as long as
                // nothing threw earlier.
                string strZSPMDM = new OD_SB_Config().GetValue(EnumOD_SB_Config.税种名称代码);
                if (!string.IsNullOrEmpty(strZSPMDM))
                {
                    sv.Cells[10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(strZSPMDM);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged under the form title; the user sees no message.
                Log.Error("消费税附加税费表", ex);
            }
        }

        /// <summary>
        /// 动作：往期数据查询
        /// </summary>
        /// <returns></returns>
        private void GetWqsjcxNew()
        {
            // Each branch checks the combo text together with both the radio's Checked state and
            // its label text, because the same radio buttons carry different labels for each tax
            // type.
            string SzName = cmbShuizhong.Text.Trim();
            if (rbLB0.Checked == true && rbLB0.Text == "一般纳税人" && SzName == "增值税")
            {
                // The result is preset to failed, so an exception from the remote call falls
                // through to the no-data warning.
                FxResult resxgm = new FxResult();
                resxgm.Flag = false;
                resxgm.Value = " ";
                try
                {
                    // Both picker dates are sent as yyyy-MM-dd strings covering the query range.
                    resxgm = new FxSoap().GetWqsjcxNew(this.dateTimePicker1.Value.ToString("yyyy-MM-dd"), this.dateTimePicker2.Value.ToString("yyyy-MM-dd"));
                }
                catch (Exception ex)
                {
                    Log.Error("往期数据查询失败", ex);
                }
                // On failure the stored general-taxpayer string is cleared, a no-data warning is
                // shown and the method returns.
                if (!resxgm.Flag)
                {
                    xmlstryb = "";
                    MessageEx.ShowWarnMsg(" 该税款所属期内未查询到相关数据");
                    return;
                }
                if (resxgm.Flag)
                {
                    SheetView sv = fpSpread1.ActiveSheet;
                    // The returned text is stored in xmlstryb before the loader is called with the
                    // active sheet's integer tag.
                    this.xmlstryb = resxgm.Value;
                    Load_SB_DataBY_Jdcx((int)sv.Tag);
                }
                else
                {
                    MessageEx.ShowWarnMsg(resxgm.Value);
                }
            }
            else if (rbLB1.Checked == true && rbLB1.Text == "小规模纳税人" && SzName == "增值税")
            {
                // This call is not inside a try block, so an exception from it reaches the caller
                // of GetWqsjcxNew.
                FxResult resxgm = new FxSoap().GetWqsjcxxgmNew(this.dateTimePicker1.Value.ToString("yyyy-MM-dd"), this.dateTimePicker2.Value.ToString("yyyy-MM-dd"));
                if (!resxgm.Flag)
                {
                    // On failure the small-scale string is cleared, which mirrors the
                    // general-taxpayer branch.
                    xmlstrxgm = "";
                    MessageEx.ShowWarnMsg(" 该税款所属期内未查询到相关数据");
                    return;
                }
                if (resxgm.Flag)
                {
                    SheetView sv = fpSpread1.ActiveSheet;
                    // The small-scale result goes into xmlstrxgm, kept apart from the
                    // general-taxpayer result in xmlstryb.
                    this.xmlstrxgm = resxgm.Value;
                    Load_SB_DataBY_Jdcx((int)sv.Tag);
                }
                else
                {
                    MessageEx.ShowWarnMsg(resxgm.Value);
                }
            }

            // The income-tax, surcharge and financial-statement branches make no remote call here;
            // each passes the active sheet's tag to the loader and logs exceptions without showing
            // a message.
            if (rbLB0.Checked == true && rbLB0.Text == "所得税A类" && SzName == "所得税")
            {
                try
                {
                    SheetView sv = fpSpread1.ActiveSheet;
                    Load_SB_DataBY_Jdcx((int)sv.Tag);
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            }
            // These branches are separate if statements rather than else-if, but the combo text
            // and radio label checks make at most one of them true for a given selection.
            if (rbLB1.Checked == true && rbLB1.Text == "所得税B类" && SzName == "所得税")
            {
                try
                {
                    SheetView sv = fpSpread1.ActiveSheet;
                    Load_SB_DataBY_Jdcx((int)sv.Tag);
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            }

            // The surcharge branch ignores the radio buttons and runs whenever the combo text
            // matches.
            if (SzName == "附加税费")
            {
                try
                {
                    SheetView sv = fpSpread1.ActiveSheet;
                    Load_SB_DataBY_Jdcx((int)sv.Tag);
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            }

            // The financial-statement branches depend on the radio label to tell the two statement
            // kinds apart; both call the same loader with the current tag.
            if (rbLB0.Checked == true && rbLB0.Text == "一般企业" && SzName == "财务报表")
            {
                try
                {
                    SheetView sv = fpSpread1.ActiveSheet;
                    Load_SB_DataBY_Jdcx((int)sv.Tag);
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            }
            // If neither radio matches its expected label, no branch runs and the sheet is left
            // unchanged.
            if (rbLB1.Checked == true && rbLB1.Text == "小企业" && SzName == "财务报表")
            {
                try
                {
                    SheetView sv = fpSpread1.ActiveSheet;
                    Load_SB_DataBY_Jdcx((int)sv.Tag);
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            }
        }
    }
}
