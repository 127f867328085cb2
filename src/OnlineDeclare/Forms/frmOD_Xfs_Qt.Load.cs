/*
 * Fills three sheets of a spreadsheet form for other consumption tax: a production and sales
 * table, a table of vouchers for deductible consumption tax, and a surcharge table. Each loader
 * first looks up the saved filing header for the taxpayer, a form number and a period string. When
 * a header is found, the loader restores the formula-check toggle from SFGSJY and copies the saved
 * detail records into cells. When none is found, it writes default header text and switches
 * formula checking on. All three loaders share tsbFormula, fpSpread1 and the company data in
 * PublicInfo.Sys_Comp. The toggle is always set before any values are written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    ///   附加税费申报表--其他消费税
    /// </summary>
    public partial class frmOD_Xfs_Qt : Form, IFormState, IOD_SB_DeclareState
    {
        #region 加载页面数据

        /// <summary>
        /// 加载 生产经营情况表 页面数据
        /// </summary>
        /// <param name="sv">FpSpread控件</param>
        private void Load_QT_SCJY(SheetView sv)
        {
            //计算并格式化税款所属时间
            string SKSXQZ = OD_SB_Date.YearString;

            // Form number 283 is looked up with the yearly period string, so this table holds one
            // filing per year. A null result means nothing has been saved yet.
            OD_BB_BSY BsyBean = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 283, SKSXQZ);

            //税款所属期起止
            sv.Cells[1, 0].Text = OD_SB_Date.YearSpanString;
            // Column 5 of the same row takes the taxpayer id, so row 2 carries both identity
            // captions.
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);

            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);

            // The fill date comes from the saved LRSJ when a filing exists and from today
            // otherwise. Convert.ToDateTime throws if LRSJ cannot be parsed.
            if (BsyBean != null)
            {
                //填表日期 
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(BsyBean.LRSJ).ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            }

            #region 加载申报数据

            if (BsyBean != null)
            {
                // SFGSJY equal to 1 means formula checking was on when the filing was saved. The
                // handler is also called directly with null arguments, so it must not use sender
                // or e.
                if (BsyBean.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // The filter is built as raw text, for example "BXH=57", which links detail rows
                // to the header by its BXH key.
                IList<OD_XF_QT_SCJYQKB> JYList = BLLInstance.CreateOD_XF_QT_SCJYQKB().GetModelList("BXH=" + BsyBean.BXH);

                for (int i = 0; i < JYList.Count; i++)
                {
                    #region 添加行

                    // The range test holds for every loop index, so AddRows04 runs once per saved
                    // record. For example, three records add three rows before their values are
                    // written.
                    if (i >= 0 && i < JYList.Count)
                    {
                        AddRows04();
                    }

                    #endregion

                    #region 赋值.

                    // Sheet row is LC + 4 because rows 0 to 3 hold the title and header captions.
                    // For example, LC 1 lands on row 5. Any cell whose text contains "--" keeps
                    // that text and is not overwritten; the same test guards every column below.
                    if (!sv.Cells[JYList[i].LC + 4, 0].Text.Contains("--"))
                    {
                        sv.Cells[JYList[i].LC + 4, 0].Text = JYList[i].YSXFPMC.ToString();//应税消费品名称											
                    }


                    if (!sv.Cells[JYList[i].LC + 4, 1].Text.Contains("--"))
                    {
                        sv.Cells[JYList[i].LC + 4, 1].Text = JYList[i].SCSL.ToString();//生产数量											
                    }

                    if (!sv.Cells[JYList[i].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[JYList[i].LC + 4, 2].Text = JYList[i].XSSL.ToString();//销售数量											
                    }

                    if (!sv.Cells[JYList[i].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[JYList[i].LC + 4, 3].Text = JYList[i].WTJGSHXSSL.ToString();//委托加工收回数量											
                    }

                    if (!sv.Cells[JYList[i].LC + 4, 4].Text.Contains("--"))
                    {
                        sv.Cells[JYList[i].LC + 4, 4].Text = JYList[i].WTJGSHXSE.ToString();//委托加工收回的销售额											
                    }

                    if (!sv.Cells[JYList[i].LC + 4, 5].Text.Contains("--"))
                    {
                        sv.Cells[JYList[i].LC + 4, 5].Text = JYList[i].CKMSXSSL.ToString();//出口免税销售数量											
                    }

                    if (!sv.Cells[JYList[i].LC + 4, 6].Text.Contains("--"))
                    {
                        sv.Cells[JYList[i].LC + 4, 6].Text = JYList[i].CKMSXSE.ToString();//出口免税销售额
                    }
                    #endregion
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            #endregion

            // Ends any active cell edit so the control does not stay in edit mode over the freshly
            // loaded cells.
            fpSpread1.StopCellEditing();
        }

        /// <summary>
        /// 加载准予扣除消费税凭证明细表 页面数据
        /// </summary>
        /// <param name="sv">FpSpread控件</param>
        private void Load_QT_KCPZ(SheetView sv)
        {
            //计算并格式化税款所属时间
            string SKSXQZ = OD_SB_Date.MonthString;
            // When this config value equals "30", the quarterly period string replaces the monthly
            // one. The same test repeats below for the displayed span so that the lookup period
            // and the printed period match.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.G3_ISSSJCJD_NSRXZMC) == "30")
            {
                SKSXQZ = OD_SB_Date.SeasonString;
            }
            // Form number 284 with the monthly or quarterly period chosen above.
            OD_BB_BSY BsyBean = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 284, SKSXQZ);
            //税款 所属时间
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.G3_ISSSJCJD_NSRXZMC) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);

            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);

            if (BsyBean != null)
            {
                //填表日期
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(BsyBean.LRSJ).ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            }
            #region 加载申报数据

            if (BsyBean != null)
            {
                // Restores the saved formula-check state in the same way as the production table.
                if (BsyBean.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_XF_QT_ZYKCXFSPZMXB> ZYList = BLLInstance.CreateOD_XF_QT_ZYKCXFSPZMXB().GetModelList("BXH=" + BsyBean.BXH);

                for (int i = 0; i < ZYList.Count; i++)
                {
                    #region 添加行

                    // Rows are added only for indexes 1 through Count - 2, so the sheet's existing
                    // rows take the other records. For example, four records call AddRows05 at i =
                    // 1 and i = 2, adding two rows. One or two records add none.
                    if (i >= 1 && i < ZYList.Count - 1)
                    {
                        AddRows05();
                    }

                    #endregion

                    #region 赋值.

                    // The name column is skipped where the cell holds the 合计 label, so the total
                    // row keeps its caption. The other columns use the "--" guard instead.
                    if (!sv.Cells[ZYList[i].LC + 4, 0].Text.Contains("合计"))
                    {
                        sv.Cells[ZYList[i].LC + 4, 0].Text = ZYList[i].YSXFPMC.ToString(); //应税消费品名称
                    }


                    if (!sv.Cells[ZYList[i].LC + 4, 1].Text.Contains("--"))
                    {
                        sv.Cells[ZYList[i].LC + 4, 1].Text = ZYList[i].PZLBMC.ToString(); //凭证类别名称					
                    }

                    if (!sv.Cells[ZYList[i].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[ZYList[i].LC + 4, 2].Text = ZYList[i].PZHM.ToString(); //凭证号码											
                    }

                    if (!sv.Cells[ZYList[i].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[ZYList[i].LC + 4, 3].Text = ZYList[i].KPRQ.ToString(); //开票日期											
                    }

                    if (!sv.Cells[ZYList[i].LC + 4, 4].Text.Contains("--"))
                    {
                        sv.Cells[ZYList[i].LC + 4, 4].Text = ZYList[i].SL.ToString(); //数量											
                    }

                    if (!sv.Cells[ZYList[i].LC + 4, 5].Text.Contains("--"))
                    {
                        sv.Cells[ZYList[i].LC + 4, 5].Text = ZYList[i].JE.ToString(); //金额											
                    }

                    if (!sv.Cells[ZYList[i].LC + 4, 6].Text.Contains("--"))
                    {
                        sv.Cells[ZYList[i].LC + 4, 6].Text = ZYList[i].SYSL.ToString(); //适用税率											
                    }

                    if (!sv.Cells[ZYList[i].LC + 4, 7].Text.Contains("--"))
                    {
                        sv.Cells[ZYList[i].LC + 4, 7].Text = ZYList[i].XFSSE.ToString(); //消费税税额
                    }

                    // Ends editing after each record, so no open editor is left on a row before
                    // the next record is written.
                    fpSpread1.StopCellEditing();

                    #endregion

                }
                // Repaints the control once after all records are in place.
                fpSpread1.Update();
            }
            else
            {
                // Without a saved filing, the voucher table starts with formula checking on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            #endregion
        }

        /// <summary>
        /// Loads the surcharge table for form 286 using the period from GetSq. With no saved
        /// filing, it fills company data, default body values and the city tax base. With a saved
        /// filing, it restores the header and detail rows and sets per-row locking. Both paths end
        /// by applying the configured levy item and the taxpayer-type lock.
        /// </summary>
        void LoadOD_XF_Com_Fjsfb_QT(SheetView sv)
        {
            // Any exception is logged and swallowed, so the sheet may be left partly filled
            // without an error reaching the caller.
            try
            {
                #region 附加税费申报表（一般增值税设计）

                //税款所属时间
                string SKSXQZ = GetSq();

                // A null result selects the default-fill branch below; otherwise the saved rows
                // are loaded.
                OD_BB_BSY BsyBean = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 286, SKSXQZ);

                #region "表头信息的菜单栏"

                //税款所属时间				
                sv.Cells[2, 0].Text = GetSpanString();
                //纳税人识别号
                sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                //填表日期
                sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                //纳税人名称
                sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                //登记注册类型代码
                sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " +PublicInfo.Sys_Comp.G3_djzclxDm;

                // The industry cell shows the name followed by the code, for example "name 1234".
                // It is blank when the code is not found.
                OD_BB_DM_HYDMMX hymodel = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                if (hymodel != null)
                {
                    sv.Cells[4, 14].Text = hymodel.MC + " " + hymodel.DM;
                }
                else
                {
                    sv.Cells[4, 14].Text = "";
                }
                
                //法定代表人证件类型代码
                sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                //法定代表人证件号码
                sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                //生产经营地址电话
                sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();

                //代理人名称
                sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                //代理人地址
                sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();
                #endregion

                #endregion

                #region 加载申报的数据

                // Nothing has been saved for this period: the header is filled from company data
                // again, then the body gets its default values.
                if (BsyBean == null)
                {
                    sv.Cells[2, 0].Text = GetSpanString();
                    //纳税人识别号
                    sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    //填表日期
                    sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    //纳税人名称
                    sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                    //登记注册类型代码
                    sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;

                     hymodel = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                    if (hymodel != null)
                    {
                        sv.Cells[4, 14].Text = hymodel.MC + " " + hymodel.DM;
                    }
                    else
                    {
                        sv.Cells[4, 14].Text = "";
                    }
                   
                    //法定代表人证件类型代码
                    sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                    //法定代表人证件号码
                    sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                    //生产经营地址电话
                    sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();

                    //代理人名称
                    sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                    //代理人地址
                    sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                    #region "表身数据初始化"
                    //征收品目代码
                    string xfs_zspmdm = AnanlysisQC.Fjsf_ZSPMDM("xfs");
                    // The levy item name for consumption tax is written to row 10 only when both
                    // the code and its looked-up name are non-empty. Otherwise the template text
                    // stays.
                    if (!string.IsNullOrEmpty(xfs_zspmdm))
                    {
                        string xfs_zspmmc = OD_BB_CodeToText.OD_DM_ZSPM(xfs_zspmdm);
                        if (!string.IsNullOrEmpty(xfs_zspmmc))
                        {
                            sv.Cells[10, 0].Text = xfs_zspmmc;
                        }
                    }
                    //增值税欠税金额
                    string strxzzszk = new OD_SB_Config().GetValue(EnumOD_SB_Config.G3_xxz_fjsfbb_ZZSQS);
                    // Arrears amounts from config go into column 11 of rows 10 to 12, one row per
                    // tax line. An empty config value leaves the cell empty.
                    sv.Cells[10, 11].Text = strxzzszk;
                    //消减试点增值税欠税金额
                    string strjdzczzzk = new OD_SB_Config().GetValue(EnumOD_SB_Config.G3_xxz_fjsfbb_JDZCZZSQS);
                    sv.Cells[11, 11].Text = strjdzczzzk;
                    //消费税欠税金额
                    string strxfszk = new OD_SB_Config().GetValue(EnumOD_SB_Config.G3_xxz_fjsfbb_XFSQS);
                    sv.Cells[12, 11].Text = strxfszk;

                    //获取城建税申报表中的应纳税额
                    if ((int)sv.Tag == 286)
                    {
                        // The city maintenance tax form (280) is read only when IFCZ reports "Y"
                        // for it. It uses the same period string as this form.
                        if (IFCZ(280) == "Y")//选择了城建税费
                        {
                            OD_BB_BSY cjsbb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 280, SKSXQZ);
                            if (cjsbb != null)
                            {
                                List<OD_XF_QT_NSSB> nssbs = BLLFactory.BLLInstance.CreateOD_XF_QT_NSSB().GetModelList("BXH = " + cjsbb.BXH);
                                if (nssbs != null && nssbs.Count > 0)
                                {
                                    // The tax payable on the form 280 record with LC 8 becomes the
                                    // consumption tax base in column 4. The same amount is copied
                                    // to all three rows 10, 11 and 12.
                                    decimal ynse = Convert.ToDecimal(nssbs.Find(o => o.LC == 8).YNSE);
                                    sv.Cells[10, 4].Text = ynse.ToString();
                                    sv.Cells[11, 4].Text = ynse.ToString();
                                    sv.Cells[12, 4].Text = ynse.ToString();
                                }
                            }
                        }
                    }

                    // Only NSRLB 1 gives "否". Values 2, 3 and any other value all give "是".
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

                    //计算合计行
                    FarPoint.Win.Spread.ChangeEventArgs args = new FarPoint.Win.Spread.ChangeEventArgs(null, 10, 2);
                    // A change event for row 10, column 2 is built and passed to the handler
                    // directly, with a null sender, so the total row is recalculated from the
                    // defaults.
                    fpSpread1_Change(null, args);

                    // Processes pending window messages, so other event handlers can run at this
                    // point, before editing is stopped.
                    Application.DoEvents();
                    fpSpread1.StopCellEditing();

                    #endregion
                    
                }
                else if (BsyBean != null)
                {
                    // Restores the saved formula-check setting before the saved cells are written.
                    if (BsyBean.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }

                    // The basic-information list supplies the header cells and the detail list
                    // supplies the body rows. Both are filtered by the same BXH.
                    IList<OD_XF_Com_Fjsfb_1> bisList1 = BLLInstance.CreateOD_XF_Com_Fjsfb_1().GetModelList("BXH = " + BsyBean.BXH);//基本信息表
                    IList<OD_XF_Com_Fjsfb_2> bisList2 = BLLInstance.CreateOD_XF_Com_Fjsfb_2().GetModelList("BXH = " + BsyBean.BXH);//明细表

                    // Header cells come from the first basic record only. The fill date is still
                    // today's date, not a saved one.
                    if (bisList1.Count > 0)
                    {
                        //纳税人识别号
                        sv.Cells[1, 1].Text = string.Format(PublicInfo.Sys_Comp.NSRSBH);
                        //税款所属时间
                        sv.Cells[2, 0].Text = GetSpanString();
                        //填表日期
                        sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        //纳税人名称
                        sv.Cells[3, 6].Text = bisList1[0].MC;
                        // Registration class is set through Value rather than Text, so the cell's
                        // own type decides how it is shown.
                        sv.Cells[3, 17].Value = bisList1[0].DJLB;
                        //登记注册类型代码
                        sv.Cells[4, 6].Text = bisList1[0].DJZCLXDM;
                        //所属行业代码
                        sv.Cells[4, 14].Text = bisList1[0].SSHYDM;
                        //法定代表人证件类型代码
                        sv.Cells[4, 18].Text = bisList1[0].SFZJLXDM;
                        //法定代表人证件号码
                        sv.Cells[5, 6].Text = bisList1[0].SFZJHM;
                        //生产经营地址电话
                        sv.Cells[5, 15].Text = bisList1[0].LXFS;
                        //纳税人签字
                        sv.Cells[14, 1].Text = bisList1[0].NSRQZ;
                        //代理人名称
                        sv.Cells[sv.RowCount - 3, 6].Text = bisList1[0].DLRQZ.ToString();
                        //代理人地址
                        sv.Cells[sv.RowCount - 3, 16].Text = bisList1[0].DLRSFZH.ToString();
                    }

                    if (bisList2.Count > 0)
                    {
                        // Saved detail row i maps to sheet row i + 10, so the saved list order
                        // decides the row.
                        // The 合计 row (RowCount - 7) is saved as the last record: it is not loaded as a line, so
                        // it keeps its name and empty bases, and the change call below works out its sums.
                        for (int i = 0; i < bisList2.Count() && i + 10 < sv.RowCount - 7; i++)
                        {
                            //征收品目是增值税,营业税,消费税时对对应的列加以禁用颜色
                            if (OD_BB_CodeToText.OD_DM_ZSPM_LB(bisList2[i].SFZLX) == "增值税")
                            {
                                // Locking depends on the category of the levy item. 增值税 opens
                                // columns 2 and 3 and greys out columns 4 and 7. 营业税 opens only
                                // column 7. 消费税 opens only column 4. Any other category leaves the
                                // row's lock state as the template set it. Grey (238,238,238)
                                // marks locked cells and white marks editable ones.
                                sv.Cells[i + 10, 2].Locked = false; sv.Cells[i + 10, 2].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 3].Locked = false; sv.Cells[i + 10, 3].BackColor = System.Drawing.Color.FromArgb(255, 255, 255); ;
                                sv.Cells[i + 10, 4].Locked = true; sv.Cells[i + 10, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 7].Locked = true; sv.Cells[i + 10, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(bisList2[i].SFZLX) == "营业税")
                            {
                                sv.Cells[i + 10, 2].Locked = true; sv.Cells[i + 10, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 3].Locked = true; sv.Cells[i + 10, 3].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[i + 10, 4].Locked = true; sv.Cells[i + 10, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 7].Locked = false; sv.Cells[i + 10, 7].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(bisList2[i].SFZLX) == "消费税")
                            {
                                sv.Cells[i + 10, 2].Locked = true; sv.Cells[i + 10, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 3].Locked = true; sv.Cells[i + 10, 3].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[i + 10, 4].Locked = false; sv.Cells[i + 10, 4].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 7].Locked = true; sv.Cells[i + 10, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                            }
                            //征收品目代码
                            sv.Cells[i + 10, 0].Tag = bisList2[i].SFZLX.ToString();
                            // The raw levy item code stays in the cell Tag while the Text shows
                            // its name, so later code can recover the code from the Tag.
                            sv.Cells[i + 10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(bisList2[i].SFZLX.ToString());

                            if (!sv.Cells[i + 10, 2].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 2].Text = bisList2[i].YBZZS.ToString();//一般增值税
                            }

                            if (!sv.Cells[i + 10, 3].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 3].Text = bisList2[i].MDSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 4].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 4].Text = bisList2[i].XFSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 7].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 7].Text = bisList2[i].YYSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 8].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 8].Text = bisList2[i].HJ.ToString(); //合计
                            }
                            if (!sv.Cells[i + 10, 11].Text.Contains("--"))
                            {
                                // The stored rate is a fraction shown as a percent. For example,
                                // 0.07 shows as 7.
                                sv.Cells[i + 10, 11].Text = (bisList2[i].SLHZSL * 100).ToString();//税率%
                            }
                            if (!sv.Cells[i + 10, 14].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 14].Text = bisList2[i].BQYNSE.ToString();;
                            }
                            if (!sv.Cells[i + 10, 15].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 15].Text = bisList2[i].JMXZDM.ToString();
                            }
                            if (!sv.Cells[i + 10, 18].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 18].Text = bisList2[i].JME.ToString();
                            }
                            // Row 14 takes BY1 to BY4 from the first detail record on every pass,
                            // whatever the current index.
                            sv.Cells[14, 9].Value = bisList2[0].BY1;
                            sv.Cells[14, 14].Text = bisList2[0].BY2;
                            sv.Cells[14, 18].Text = bisList2[0].BY3;
                            sv.Cells[14, 22].Text = bisList2[0].BY4;
                            if (!sv.Cells[i + 10, 20].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 20].Text = bisList2[i].BY5.ToString();
                            }
                            if (!sv.Cells[i + 10, 21].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 21].Text = bisList2[i].BQYJSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 22].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 22].Text = bisList2[i].BQYBTSE.ToString();//本期应补（退）税费额
                            }
                        }

                        // Called with null arguments to recompute the totals for all loaded rows,
                        // so the handler must accept a null e.
                        fpSpread1_Change(null, null);
                    }
                    else
                    {
                        // A header with no detail rows falls back to formula checking on. This
                        // overrides the SFGSJY value applied just above.
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                }
                //征收品目代码
                string strpmdm = new OD_SB_Config().GetValue(EnumOD_SB_Config.G3_xxz_fjsfbb_ZSPMDM);
                // A configured levy item code replaces the row 10 name in both branches, after all
                // saved or default values are written.
                if (!string.IsNullOrEmpty(strpmdm))
                {
                    sv.Cells[10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(strpmdm);
                }
                // For NSRLB 1 the cell is forced to "否", replacing any saved BY1. The cell is then
                // locked so the user cannot change it.
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    sv.Cells[14, 9].Text = "否";
                    FpSOperater.LockBlock(sv, 14, 14, 9, 9);
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Errors are only logged under the table's caption. The caller is not told that
                // loading failed.
                Log.Error("消费税附加税费表", ex);
            }
        }
        #endregion
    }
}
