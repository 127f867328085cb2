using System;
using System.Linq;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_ZZS_XGM
    {
        #region 附加税费表

        private void LoadOD_ZZ_XGM_Com_Fjsfb(FarPoint.Win.Spread.SheetView sv)
        {
            try
            {
                string sq = GetSq();
                Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY modelBsy = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                        Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                        130,
                        sq);
                sv.Cells[2, 0].Text = GetSpanString();//征期名称
                sv.Cells[1, 1].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
                sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                sv.Cells[3, 6].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString();
                sv.Cells[4, 6].Text = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_DJZCLX(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djzclxDm) + " " + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djzclxDm;//登记注册类型打印
                Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HYDMMX mx = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.HYDM);
                if (mx != null)
                {
                    sv.Cells[4, 14].Text = mx.MC + " " + mx.DM;//行业打印
                }
                else
                {
                    sv.Cells[4, 14].Text = "";//行业打印
                }
                sv.Cells[4, 18].Text = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_SFZJLX(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                sv.Cells[5, 6].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                sv.Cells[5, 15].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();

                sv.Cells[sv.RowCount - 3, 6].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                sv.Cells[sv.RowCount - 3, 16].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                if (modelBsy == null)
                {
                    sv.Cells[2, 0].Text = GetSpanString();//征期名称
                    sv.Cells[1, 1].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
                    sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    sv.Cells[3, 6].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString();
                    sv.Cells[4, 6].Text = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_DJZCLX(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djzclxDm) + " " + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djzclxDm;//登记注册类型打印
                    Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HYDMMX mx2 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.HYDM);
                    if (mx2 != null)
                    {
                        sv.Cells[4, 14].Text = mx.MC + " " + mx.DM;//行业打印
                    }
                    else
                    {
                        sv.Cells[4, 14].Text = "";//行业打印
                    }
                    sv.Cells[4, 18].Text = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_SFZJLX(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                    sv.Cells[5, 6].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                    sv.Cells[5, 15].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();

                    sv.Cells[sv.RowCount - 3, 6].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                    sv.Cells[sv.RowCount - 3, 16].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                    string zspmdm = Pelbevio.eTax.OnlineDeclare.ClassLib.AnanlysisQC.Fjsf_ZSPMDM("zzs");
                    if (!string.IsNullOrEmpty(zspmdm))
                    {
                        string zzsZSPM = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_ZSPM(zspmdm);
                        if (!string.IsNullOrEmpty(zzsZSPM))
                        {
                            sv.Cells[10, 0].Text = zzsZSPM;//税目
                        }
                    }

                    //城市建设维护税
                    string chengsj = new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.城市建设维护税税率);
                    sv.Cells[10, 11].Text = chengsj;//税率

                    //教育费附加
                    string jiaoyufj = new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.教育费附加税率);
                    sv.Cells[11, 11].Text = jiaoyufj;//税率

                    //地方教育附加
                    string difajy = new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.地方教育附加税率);
                    sv.Cells[12, 11].Text = difajy;//税率

                    if ((int)sv.Tag == 130)
                    {
                        if (IFCZ(120) == "Y")
                        {
                            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY modelBsy2 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                            Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                            120,
                            sq);
                            if (modelBsy2 != null)
                            {
                                //显示上期数据
                                System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_ZB> list2 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH = " + modelBsy2.BXH);
                                if (list2 != null && list2.Count > 0)
                                {
                                    decimal shulian = Convert.ToDecimal(list2.Find(o => o.LC == 22).BQYSHW)
                                        + Convert.ToDecimal(list2.Find(o => o.LC == 22).BQYSFW);
                                    sv.Cells[10, 2].Text = shulian.ToString();
                                    sv.Cells[11, 2].Text = shulian.ToString();
                                    sv.Cells[12, 2].Text = shulian.ToString();
                                }
                            }
                        }
                    }
                    sv.Cells[14, 9].Text = "是";

                    FarPoint.Win.Spread.ChangeEventArgs e = new FarPoint.Win.Spread.ChangeEventArgs(null, 10, 2);
                    fpSpread1_Change(null, e);
                    System.Windows.Forms.Application.DoEvents();
                    fpSpread1.StopCellEditing();
                }
                else if (modelBsy != null)
                {
                    if (modelBsy.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    System.Collections.Generic.IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Fjsfb_1> list1 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_Com_Fjsfb_1().GetModelList("BXH = " + modelBsy.BXH);
                    System.Collections.Generic.IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Fjsfb_2> list2 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_Com_Fjsfb_2().GetModelList("BXH = " + modelBsy.BXH);

                    if (list1.Count > 0)
                    {
                        sv.Cells[1, 1].Text = string.Format(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH);
                        sv.Cells[2, 0].Text = GetSpanString();//征期名称
                        sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        sv.Cells[3, 6].Text = list1[0].MC;
                        sv.Cells[3, 17].Value = list1[0].DJLB;
                        sv.Cells[4, 6].Text = list1[0].DJZCLXDM;
                        sv.Cells[4, 14].Text = list1[0].SSHYDM;
                        sv.Cells[4, 18].Text = list1[0].SFZJLXDM;
                        sv.Cells[5, 6].Text = list1[0].SFZJHM;
                        sv.Cells[5, 15].Text = list1[0].LXFS;
                        sv.Cells[sv.RowCount - 3, 1].Text = list1[0].NSRQZ;
                        sv.Cells[sv.RowCount - 3, 6].Text = list1[0].DLRQZ.ToString();
                        sv.Cells[sv.RowCount - 3, 16].Text = list1[0].DLRSFZH.ToString();
                    }

                    if (list2.Count > 0)
                    {
                        for (int i = 0; i < list2.Count(); i++)
                        {
                            if (Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_ZSPM_LB(list2[i].SFZLX) == "增值税")
                            {
                                sv.Cells[i + 10, 2].Locked = false;
                                sv.Cells[i + 10, 2].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 3].Locked = false;
                                sv.Cells[i + 10, 3].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 4].Locked = true;
                                sv.Cells[i + 10, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 7].Locked = true;
                                sv.Cells[i + 10, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                            }
                            else if (Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_ZSPM_LB(list2[i].SFZLX) == "营业税")
                            {
                                sv.Cells[i + 10, 2].Locked = true;
                                sv.Cells[i + 10, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 3].Locked = true;
                                sv.Cells[i + 10, 3].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 4].Locked = true;
                                sv.Cells[i + 10, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 7].Locked = false;
                                sv.Cells[i + 10, 7].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                            }
                            else if (Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_ZSPM_LB(list2[i].SFZLX) == "消费税")
                            {
                                sv.Cells[i + 10, 2].Locked = true;
                                sv.Cells[i + 10, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 3].Locked = true;
                                sv.Cells[i + 10, 3].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 4].Locked = false;
                                sv.Cells[i + 10, 4].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 7].Locked = true;
                                sv.Cells[i + 10, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                            }

                            // The 合计 row (RowCount - 7, stored as line 14) keeps its label and empty
                            // bases; only its sums below are loaded.
                            if (i + 10 < sv.RowCount - 7)
                            {
                                sv.Cells[i + 10, 0].Tag = list2[i].SFZLX.ToString();
                                sv.Cells[i + 10, 0].Text = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_ZSPM(list2[i].SFZLX.ToString());
                                if (!sv.Cells[i + 10, 2].Text.Contains("--"))
                                {
                                    sv.Cells[i + 10, 2].Text = list2[i].YBZZS.ToString();
                                }

                                if (!sv.Cells[i + 10, 3].Text.Contains("--"))
                                {
                                    sv.Cells[i + 10, 3].Text = list2[i].MDSE.ToString();
                                }

                                if (!sv.Cells[i + 10, 4].Text.Contains("--"))
                                {
                                    sv.Cells[i + 10, 4].Text = list2[i].XFSE.ToString();
                                }

                                if (!sv.Cells[i + 10, 7].Text.Contains("--"))
                                {
                                    sv.Cells[i + 10, 7].Text = list2[i].YYSE.ToString();
                                }

                                if (!sv.Cells[i + 10, 8].Text.Contains("--"))
                                {
                                    sv.Cells[i + 10, 8].Text = list2[i].HJ.ToString();
                                }

                                if (!sv.Cells[i + 10, 11].Text.Contains("--"))
                                {
                                    sv.Cells[i + 10, 11].Text = (list2[i].SLHZSL * 100).ToString();//应缴税费税率
                                }
                            }

                            if (!sv.Cells[i + 10, 14].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 14].Text = list2[i].BQYNSE.ToString();
                            }

                            if (!sv.Cells[i + 10, 15].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 15].Text = list2[i].JMXZDM.ToString();
                            }

                            if (!sv.Cells[i + 10, 18].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 18].Text = list2[i].JME.ToString();
                            }

                            sv.Cells[14, 9].Value = list2[0].BY1;
                            sv.Cells[14, 14].Text = list2[0].BY2;
                            sv.Cells[14, 18].Text = list2[0].BY3;
                            sv.Cells[14, 22].Text = list2[0].BY4;

                            if (!sv.Cells[i + 10, 20].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 20].Text = list2[i].BY5.ToString();
                            }

                            if (!sv.Cells[i + 10, 21].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 21].Text = list2[i].BQYJSE.ToString();
                            }

                            if (!sv.Cells[i + 10, 22].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 22].Text = list2[i].BQYBTSE.ToString();
                            }
                        }

                        fpSpread1_Change(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Pelbevio.eTax.Common.Utility.Log.Error("增值税小规模附加税费表", ex);
            }
        }

        #endregion

        #region 定期定额自行申报

        private void LoadOD_ZZ_XGM_DQDEZXSBB(FarPoint.Win.Spread.SheetView sv)
        {
            try
            {
                string strKgdjList =
                    new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.增值税小规模纳税人定期定额自行申报表是否可调整);
                if ((!string.IsNullOrEmpty(strKgdjList) && strKgdjList == "N") || string.IsNullOrEmpty(strKgdjList))
                {
                    for (int i = 0; i <= 2; i++)
                    {
                        sv.Cells[4, i].Locked = false;
                    }
                }

                string sq = GetSq();
                Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY modelBsy = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                        Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                        132,
                        sq);

                sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString());
                sv.Cells[1, 10].Text = GetSpanString();//征期名称
                sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString());

                if (modelBsy == null)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);

                    LoadSQSJ();

                    string qsrq = "";
                    string zzrq = "";
                    if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                    {
                        qsrq = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.MonthStartString;
                        zzrq = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.MonthEndString;
                    }

                    if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                    {
                        qsrq = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.SeasonStartString;
                        zzrq = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.SeasonEndString;
                    }

                    for (int i = 4; i <= sv.RowCount - 2; i++)
                    {
                        sv.Cells[i, 5].Value = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDatetimeFromCellText2(qsrq);
                        sv.Cells[i, 6].Value = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetDatetimeFromCellText2(zzrq);
                    }
                }
                else if (modelBsy != null)
                {
                    if (modelBsy.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }

                    System.Collections.Generic.IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_DQDEZXSBB> list1 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_XGM_DQDEZXSBB().GetModelList("BXH = " + modelBsy.BXH);
                    for (int i = 0; i < list1.Count - 2; i++)
                    {
                        tsbAddLine_OD_ZZ_XGM_DQDEZXSBB();
                    }

                    if (list1.Count > 0)
                    {
                        for (int i = 0; i < list1.Count; i++)
                        {
                            sv.Cells[i + 4, 0].Text = list1[i].ZSXM;
                            sv.Cells[i + 4, 1].Text = list1[i].ZSPM;
                            sv.Cells[i + 4, 2].Text = list1[i].ZSZM;
                            if (!sv.Cells[i + 4, 3].Text.Contains("--"))
                            {
                                sv.Cells[i + 4, 3].Text = list1[i].YSX.ToString();
                            }

                            if (!sv.Cells[i + 4, 4].Text.Contains("--"))
                            {
                                sv.Cells[i + 4, 4].Text = list1[i].JSYJ.ToString();
                            }

                            if (!sv.Cells[i + 4, 5].Text.Contains("--"))
                            {
                                if (!list1[i].SKSSQQ.ToString().Contains("1900"))
                                {
                                    sv.Cells[i + 4, 5].Text = list1[i].SKSSQQ.ToString();
                                }
                            }

                            if (!sv.Cells[i + 4, 6].Text.Contains("--"))
                            {
                                if (!list1[i].SKSSQZ.ToString().Contains("1900"))
                                {
                                    sv.Cells[i + 4, 6].Text = list1[i].SKSSQZ.ToString();
                                }
                            }

                            if (!sv.Cells[i + 4, 7].Text.Contains("--"))
                            {
                                sv.Cells[i + 4, 7].Text = list1[i].HDJSYJ.ToString();
                            }

                            if (!sv.Cells[i + 4, 8].Text.Contains("--"))
                            {
                                sv.Cells[i + 4, 8].Text = list1[i].SLZSL.ToString();
                            }

                            if (!sv.Cells[i + 4, 9].Text.Contains("--"))
                            {
                                sv.Cells[i + 4, 9].Text = list1[i].BQYNSE.ToString();
                            }

                            if (!sv.Cells[i + 4, 10].Text.Contains("--"))
                            {
                                sv.Cells[i + 4, 10].Text = list1[i].HDYNSE.ToString();
                            }

                            sv.Cells[i + 4, 11].Text = list1[i].JMXZ;
                            if (!sv.Cells[i + 4, 12].Text.Contains("--"))
                            {
                                sv.Cells[i + 4, 12].Text = list1[i].JMSE.ToString();
                            }

                            sv.Cells[i + 4, 13].Text = list1[i].BY2.ToString();
                            if (!sv.Cells[i + 4, 14].Text.Contains("--"))
                            {
                                sv.Cells[i + 4, 14].Text = list1[i].BY3.ToString();
                            }

                            if (!sv.Cells[i + 4, 15].Text.Contains("--"))
                            {
                                sv.Cells[i + 4, 15].Text = list1[i].BY4.ToString();
                            }

                            if (!sv.Cells[i + 4, 16].Text.Contains("--"))
                            {
                                sv.Cells[i + 4, 16].Text = list1[i].BQYJSE.ToString();
                            }

                            if (!sv.Cells[i + 4, 17].Text.Contains("--"))
                            {
                                sv.Cells[i + 4, 17].Text = list1[i].BQYBTSE.ToString();
                            }

                            if (!sv.Cells[i + 4, 18].Text.Contains("--"))
                            {
                                sv.Cells[i + 4, 18].Text = list1[i].BY1.ToString();
                            }
                        }
                    }
                }

                for (int i = 4; i < sv.RowCount - 1; i++)
                {
                    string zsxm = sv.Cells[i, 0].Text.Trim();
                    if (zsxm.Contains("个人所得税"))
                    {
                        sv.Cells[i, 14].Locked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Pelbevio.eTax.Common.Utility.Log.Error("增值税定期定额自行申报表", ex);
            }
        }

        #endregion
    }
}
