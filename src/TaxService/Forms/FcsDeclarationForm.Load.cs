/*
 * Fills the active FarPoint sheet of frmTS_FCS for report codes 21001002, 21001001 and 21001003.
 * Each load method first writes header cells from PublicInfo.Sys_Comp, then asks
 * CreateTS_BB_BSY().GetModel for a header record keyed by G3_djxh, the report code and strSQ. When
 * that record exists, its BXH is used in a "BXH=" filter string to fetch the saved main, detail
 * and lease rows, which are copied back into fixed cell positions. When it does not, 21001002
 * keeps the profile values, 21001001 tries to import figures from an extracted package or falls
 * back to LoadSQSJDB, and 21001003 inserts a new header record. Form state such as strSQ, SxParm,
 * IsSmallTaxpayerFlag, li_add_row, cj_count and the Ph dates and keys sets row offsets and picks
 * the reduction branch, and each method ends with FpSOperater.DisplayBBZT on strSQ.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
#endregion
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_FCS : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>加载执行方式-建筑</summary>
        /// <param name="sv"></param>
        private void LoadFCS21001002(SheetView sv)
        {
            //纳税人企业类型
            int QYLX = PublicInfo.Sys_Comp.CW_YJNBZ;

            //设置申报税款期限
            string sser = TS_SB_Date.MonthSpanString;

            
            //纳金额
            decimal dnj = 0.00M;
            // Working values for CalculateTax: dnj takes a row's ynse_ls, dcz its yjse and dfcyz
            // its jmse_ls, and dybse holds the result written into the derived column. They start
            // at zero, so a row whose texts parse to zero is computed as CalculateTax(0, 0, 0).
            decimal dcz = 0.00M;
            decimal dfcyz = 0.00M;
            decimal dybse = 0.00M;
            // The code lists are bound to the dropdown cells at row 5 and row 4, column 3, before
            // the code values are assigned to those same cells further down.
            FpSOperater.SetComLstCodeNameTSDATA(sv, 5, 3, "sfzjlx");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 4, 3, "djzclx");
            // Cell [7,3] becomes a multi-option cell seeded from SxParm.cs_sf_xgm. Its Text and
            // Value are written several more times below, and whatever Value it holds at the end
            // is what the per-row branches test against "Y".
            fpSpread1.ActiveSheet.Cells[7, 3].CellType = InitMultiOptionCellType();
            fpSpread1.ActiveSheet.Cells[7, 3].Text = SxParm.cs_sf_xgm;
            //纳税人识别号
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            //纳税人名称
            fpSpread1.ActiveSheet.Cells[3, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            //注册类型
            fpSpread1.ActiveSheet.Cells[4, 3].Value = PublicInfo.Sys_Comp.G3_djzclxDm;
            //所属行业
            fpSpread1.ActiveSheet.Cells[4, 11].Text = new Pelbevio.eTax.TaxService.BLL.TS_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM).MC.ToString();
            //法定代表人
            fpSpread1.ActiveSheet.Cells[6, 3].Text = PublicInfo.Sys_Comp.G3_fddbrxm.ToString();
            //生产经营地点
            fpSpread1.ActiveSheet.Cells[6, 11].Text = PublicInfo.Sys_Comp.G3_scjydlxdh ?? string.Empty;
            // The period header slices periodStart and periodEnd at (0,4), (4,2) and (6,2), so
            // both must be yyyyMMdd text of at least eight characters; for example 20240101
            // becomes 2024年01月01日, and a shorter string throws ArgumentOutOfRangeException.
            Cell cell = fpSpread1.ActiveSheet.Cells[2, 0];
            //税款所属时期
            cell.Text = "税款所属期限:" + periodStart.Substring(0, 4) + "年" + periodStart.Substring(4, 2) + "月" +
                        periodStart.Substring(6, 2) + "日 至 " + periodEnd.Substring(0, 4) + "年" + periodEnd.Substring(4, 2) + "月" + periodEnd.Substring(6, 2) + "日";
            //填表日期
            fpSpread1.ActiveSheet.Cells[2, 6].Text = "填表日期：" + System.DateTime.Now.ToString("yyyy年MM月dd日");
            //法定代表人
            fpSpread1.ActiveSheet.Cells[5, 3].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm.ToString();
            //法定代表人证件号码
            fpSpread1.ActiveSheet.Cells[5, 12].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();

            //法定代表人
            fpSpread1.ActiveSheet.Cells[5, 3].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm.ToString();
            //法定代表人证件号码
            fpSpread1.ActiveSheet.Cells[5, 11].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
            // The account cells [7,9] and [8,9] start from PhStartDate and PhEndDate. A saved
            // record overwrites them with yhzh and khyh, and the non-reduction branch near the end
            // clears them again.
            fpSpread1.ActiveSheet.Cells[7, 9].Text = PhStartDate;
            fpSpread1.ActiveSheet.Cells[8, 9].Text = PhEndDate;

            //代理人 名称
            fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC;
            //代理人地址
            fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 12].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ;
            // Value and Text of [7,3] are set separately: Value gets the raw flag here, while the
            // block below decides what Text is displayed.
            fpSpread1.ActiveSheet.Cells[7, 3].Value = SxParm.cs_sf_xgm;

            // With cs_sf_xgm equal to "Y", the displayed Text follows IsSmallTaxpayerFlag: "Y"
            // stays "Y", and any other value, including null, shows "N". With cs_sf_xgm not "Y",
            // the Text just mirrors cs_sf_xgm.
            if (SxParm.cs_sf_xgm == "Y")
            {
                 if (IsSmallTaxpayerFlag == "Y")//判断公式上次确认为是否小规模
                 {
                     fpSpread1.ActiveSheet.Cells[7, 3].Text = IsSmallTaxpayerFlag;
                 }
                 else
                 {
                     fpSpread1.ActiveSheet.Cells[7, 3].Text = "N";
                 }
            }
            else
            {
                fpSpread1.ActiveSheet.Cells[7, 3].Text = SxParm.cs_sf_xgm;
            }
            //单位
            fpSpread1.ActiveSheet.Cells[3, 12].Text = "单位";
         
            //修改时查出数据赋值
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001002, strSQ);
            // A non-null header means a declaration was already stored for this registration
            // number, report code and period, so stored values replace the profile defaults
            // written above. A null header leaves the sheet as it is and goes straight to the
            // reduction block.
            if (bsy != null)
            {
                // BXH from the header is the key for every child table that follows. Only the
                // first main row is read, and extra rows are ignored.
                IList<TS_DSSBB_MAIN> main = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + bsy.BXH);
                //纳税人信息
                if (main.Count > 0)
                {
                    //纳税人识别号
                    fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + main[0].nsrsbh.ToString();
                    //税款所属时期
                    cell = fpSpread1.ActiveSheet.Cells[2, 0];
                    // Stored sqq and sqz are sliced the same way as periodStart, so they must also
                    // be eight-character yyyyMMdd text.
                    cell.Text = "税款所属期限:" + main[0].sqq.Substring(0, 4) + "年" + main[0].sqq.Substring(4, 2) + "月" +
                                main[0].sqq.Substring(6, 2) + "日 至 " + main[0].sqz.Substring(0, 4) + "年" + main[0].sqz.Substring(4, 2) + "月" + main[0].sqz.Substring(6, 2) + "日";
                    //纳税人名称
                    fpSpread1.ActiveSheet.Cells[3, 3].Text = main[0].nsrmc.ToString();
                    //单位
                    fpSpread1.ActiveSheet.Cells[3, 12].Text = TS_BB_CodeToText.TS_DM_DJLB_yhs(main[0].nsrlb);
                    //注册类型 代码
                    fpSpread1.ActiveSheet.Cells[4, 3].Value = main[0].zclx.ToString();
                    //所属行业 名称
                    fpSpread1.ActiveSheet.Cells[4, 11].Text = new Pelbevio.eTax.TaxService.BLL.TS_BB_DM_HYDMMX().GetModel(main[0].hy).MC.ToString();
                    //法定代表人证件类型代码
                    fpSpread1.ActiveSheet.Cells[5, 3].Value = main[0].sfzjlx.ToString();
                    //法定代表人证件号码
                    fpSpread1.ActiveSheet.Cells[5, 11].Text = main[0].sfzjhm.ToString();
                    //法定代表人
                    fpSpread1.ActiveSheet.Cells[6, 3].Text = main[0].lxr.ToString();
                    //法定代表人证件号 电话
                    fpSpread1.ActiveSheet.Cells[6, 11].Text = main[0].lxfs.ToString();
                    //生产经营地点
                    fpSpread1.ActiveSheet.Cells[7, 3].Value = main[0].nsrdz.ToString();
                    //银行账号
                    fpSpread1.ActiveSheet.Cells[7, 9].Text = main[0].yhzh.ToString();
                    //开户银行
                    fpSpread1.ActiveSheet.Cells[8, 9].Text = main[0].khyh.ToString();

                    if (SxParm.cs_sf_xgm == "Y")
                    {
                        // get_ph_sj is passed the stored account and bank. The key derivation on
                        // the next lines reads PhStartDate and PhEndDate after this call returns.
                        get_ph_sj(main[0].yhzh.ToString(), main[0].khyh.ToString());//读取偏户数据
                        // Each key takes characters 0–3 and 5–6 of the date text; for example
                        // "2024-04-01" gives "202404". This needs a separator at index 4 and at
                        // least seven characters. These keys are only set on this path, and
                        // CalculateSubsidyByPeriod reads them later.
                        PhStartKey = PhStartDate.ToString().Substring(0, 4) + PhStartDate.ToString().Substring(5, 2);
                        PhEndKey = PhEndDate.ToString().Substring(0, 4) + PhEndDate.ToString().Substring(5, 2);
                    }
                   

                    //备注
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 2].Text = main[0].bz.ToString();
                    //代理人 名称
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 6].Text = main[0].dlr.ToString();
                    //代理人 证件号码
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 12].Text = main[0].dlrsfzh.ToString();
                }

                //增减表预留行数
                AddRow_21001002_CJ();
                //增减表(房产信息申报表-增加、减少表)
                IList<TS_FCS_21001002_cj> cj = BLLInstance.CreateTS_FCS_21001002_cj().GetModelList("BXH=" + bsy.BXH);
                
                // AddRow_21001002_CJ has already run, so detail row i is written at sheet row i +
                // li_add_row, which makes li_add_row the first data row of the detail section. An
                // empty list writes nothing.
                if (cj.Count > 0)
                {
                    // Fixed column map: 0 line number, 1 property number, 3–6 values, ratio and
                    // rate, 7–8 period bounds, 9–10 tax and relief, 14 paid, 16 balance, 18–19
                    // ynse_ls and jmse_ls. Column 13 is not stored; it is derived below.
                    for (int i = 0; i <= cj.Count - 1; i++)
                    {
                        //行次
                        sv.Cells[i + li_add_row, 0].Text = cj[i].lc.ToString();
                        //房产编号
                        sv.Cells[i + li_add_row, 1].Text = cj[i].fcbh.ToString();
                       
                        //计税房产余值
                        sv.Cells[i + li_add_row, 3].Text = cj[i].fcyz.ToString();
                        //出租房产计税余值
                        sv.Cells[i + li_add_row, 4].Text = cj[i].czfcyz.ToString();
                        //计税比例
                        sv.Cells[i + li_add_row, 5].Text = cj[i].jsbl.ToString();
                        //税率
                        sv.Cells[i + li_add_row, 6].Text = cj[i].sl.ToString();
                        //税款起
                        sv.Cells[i + li_add_row, 7].Text = cj[i].sqq.ToString();
                        //税款止
                        sv.Cells[i + li_add_row, 8].Text = cj[i].sqz.ToString();
                        //应纳税额
                        sv.Cells[i + li_add_row, 9].Text = cj[i].ynse.ToString();
                        //减免税额
                        sv.Cells[i + li_add_row, 10].Text = cj[i].jmse.ToString();
                        //已纳应免
                        sv.Cells[i + li_add_row, 14].Text = cj[i].yjse.ToString();
                        //应纳税额 里数
                        sv.Cells[i + li_add_row, 18].Text = cj[i].ynse_ls.ToString();
                        //减免税额 里数
                        sv.Cells[i + li_add_row, 19].Text = cj[i].jmse_ls.ToString();
                        //应补退
                        sv.Cells[i + li_add_row, 16].Text = cj[i].ybse.ToString();
                        // Column 13 gets CalculateTax(ynse_ls, yjse, jmse_ls), each text parsed by
                        // GetDecimalFromCellText, when the current Value of [7,3] is "Y", and
                        // "0.00" otherwise. [7,3] must hold a non-null Value here, because
                        // Value.ToString() is called on it for every row.
                        if (SxParm.cs_sf_xgm == "Y")
                        {
                            if (fpSpread1.ActiveSheet.Cells[7, 3].Value.ToString() == "Y")
                            {
                                dnj = TS_DataConvert.GetDecimalFromCellText(cj[i].ynse_ls.ToString());
                                dcz = TS_DataConvert.GetDecimalFromCellText(cj[i].yjse.ToString());
                                dfcyz = TS_DataConvert.GetDecimalFromCellText(cj[i].jmse_ls.ToString());
                                dybse = CalculateTax(dnj, dcz, dfcyz);
                                sv.Cells[i + li_add_row, 13].Text = dybse.ToString();
                                
                            }
                            else
                            {
                                sv.Cells[i + li_add_row, 13].Text = "0.00";
                            }
                        }
                        else
                        {
                            if (fpSpread1.ActiveSheet.Cells[7, 3].Value.ToString() == "Y")
                            {
                                dnj = TS_DataConvert.GetDecimalFromCellText(cj[i].ynse_ls.ToString());
                                dcz = TS_DataConvert.GetDecimalFromCellText(cj[i].yjse.ToString());
                                dfcyz = TS_DataConvert.GetDecimalFromCellText(cj[i].jmse_ls.ToString());
                                dybse = CalculateTax(dnj, dcz, dfcyz);
                                sv.Cells[i + li_add_row, 13].Text = dybse.ToString();

                            }
                            else
                            {
                                sv.Cells[i + li_add_row, 13].Text = "0.00";
                            }
                        }
                        
                    }
                }
                // The working decimals are reset before the lease section. dybse is not reset, but
                // it is assigned right before each write.
                dnj = 0.00M;
                dcz = 0.00M;
                dfcyz = 0.00M;
                
                // Lease rows for the same BXH are fetched before FindLeaseSectionRow runs. Rows
                // are then written from sheet row cj_count + 2, so after that call cj_count must
                // sit two rows above the first lease data row; with cj_count 20, the first lease
                // record lands on row 22.
                IList<TS_FCS_21001002_cz> cz = BLLInstance.CreateTS_FCS_21001002_cz().GetModelList("BXH=" + bsy.BXH);

                FindLeaseSectionRow();
                if (cz.Count > 0)
                {
                    // Lease column map: 0 line number, 1 declared income, 4 rate, 6 tax, 9 relief,
                    // 12 paid, 15 balance, 17 property number, 18–19 ynse_ls and jmse_ls. Column
                    // 11 follows the same CalculateTax-or-"0.00" rule as detail column 13.
                    for (int i = 0; i <= cz.Count - 1; i++)
                    {
                        //行次
                        sv.Cells[i + cj_count + 2, 0].Text = cz[i].lc.ToString();
                        //申报从租计征  序号
                        sv.Cells[i + cj_count + 2, 1].Text = cz[i].sbsr.ToString();
                        //税率
                        sv.Cells[i + cj_count + 2, 4].Text = cz[i].sl.ToString();
                        //应纳税额
                        sv.Cells[i + cj_count + 2, 6].Text = cz[i].ynse.ToString();
                        //减免税额
                        sv.Cells[i + cj_count + 2, 9].Text = cz[i].jmse.ToString();
                        //已纳应免
                        sv.Cells[i + cj_count + 2, 12].Text = cz[i].yjse.ToString();
                        //应补退额
                        sv.Cells[i + cj_count + 2, 15].Text = cz[i].ybse.ToString();
                        //房产编号
                        sv.Cells[i + cj_count + 2, 17].Text = cz[i].fcbh.ToString();
                        // As in the detail section, the outcome depends only on whether the Value
                        // of [7,3] is "Y", computed from this lease row's ynse_ls, yjse and
                        // jmse_ls.
                        if (SxParm.cs_sf_xgm == "Y")
                        {
                            if (fpSpread1.ActiveSheet.Cells[7, 3].Value.ToString() == "Y")
                            {
                                dnj = TS_DataConvert.GetDecimalFromCellText(cz[i].ynse_ls.ToString());
                                dcz = TS_DataConvert.GetDecimalFromCellText(cz[i].yjse.ToString());
                                dfcyz = TS_DataConvert.GetDecimalFromCellText(cz[i].jmse_ls.ToString());
                                dybse = CalculateTax(dnj, dcz, dfcyz);
                                sv.Cells[i + cj_count + 2, 11].Text = dybse.ToString();

                            }
                            else
                            {
                                sv.Cells[i + cj_count + 2, 11].Text = "0.00";
                            }
                        }
                        else
                        {
                            if (fpSpread1.ActiveSheet.Cells[7, 3].Value.ToString() == "Y")
                            {
                                dnj = TS_DataConvert.GetDecimalFromCellText(cz[i].ynse_ls.ToString());
                                dcz = TS_DataConvert.GetDecimalFromCellText(cz[i].yjse.ToString());
                                dfcyz = TS_DataConvert.GetDecimalFromCellText(cz[i].jmse_ls.ToString());
                                dybse = CalculateTax(dnj, dcz, dfcyz);
                                sv.Cells[i + cj_count + 2, 11].Text = dybse.ToString();

                            }
                            else
                            {
                                sv.Cells[i + cj_count + 2, 11].Text = "0.00";
                            }
                        }
                        
                        //应纳税额 里数
                        sv.Cells[i + cj_count + 2, 18].Text = cz[i].ynse_ls.ToString();
                        //减免税额 里数
                        sv.Cells[i + cj_count + 2, 19].Text = cz[i].jmse_ls.ToString();
                    }
                }

            }
            else
            {

            }
            // The reduction block runs only when both cs_sf_xgm and IsSmallTaxpayerFlag are "Y".
            // It shows the policy message on every load in that state, whether or not a saved
            // record was found.
            if (SxParm.cs_sf_xgm == "Y"&&IsSmallTaxpayerFlag=="Y")
            {
                
                MessageEx.ShowInfoMsg("    提示：\r\n        经系统检测，贵单位适用增值税小规模纳税人按50%比例减征地方税费的优惠政策。\r\n        当贵单位增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记，自逾期次月起不再适用减征优惠。\r\n        请确认。");

                // cs_xgm_sfqr only decides whether [7,3] is locked against edits. Both branches
                // put 50 into [7,16], matching the 50% reduction named in the message.
                if (SxParm.cs_xgm_sfqr == "Y")
                {
                        fpSpread1.ActiveSheet.Cells[7, 3].Locked = true; ;
                        fpSpread1.ActiveSheet.Cells[7, 16].Text = "50";
                }
                
                else
                {
                    fpSpread1.ActiveSheet.Cells[7, 3].Locked = false; ;
                    fpSpread1.ActiveSheet.Cells[7, 16].Text = "50";
                }
                
                
                // Code "06" locks the account cells and, when [7,3] displays 是, runs
                // CalculateSubsidyRows. Code "08" unlocks them and runs CalculateSubsidyByPeriod
                // with the yyyyMM keys. Any other code leaves the locks unchanged and skips both
                // calculations.
                if (TaxpayerCategoryCode == "06")
                {
                    fpSpread1.ActiveSheet.Cells[7, 9].Locked = true;//锁定 注册电话 账户
                    fpSpread1.ActiveSheet.Cells[8, 9].Locked = true;
                    if (fpSpread1.ActiveSheet.Cells[7, 3].Text == "是")
                    {
                        CalculateSubsidyRows();//从租 计算
                    }

                }
                else if (TaxpayerCategoryCode == "08")
                {
                    fpSpread1.ActiveSheet.Cells[7, 9].Locked = false;
                    fpSpread1.ActiveSheet.Cells[8, 9].Locked = false;
                    // The keys passed here are only derived on the saved-record path above; on a
                    // first load they hold whatever the form already had.
                    if (fpSpread1.ActiveSheet.Cells[7, 3].Text == "是")
                    {
                        CalculateSubsidyByPeriod(PhStartKey, PhEndKey);//按季计算
                    }

                }

                
            }

            else
            {
                // Outside the reduction case, [7,3] is locked, the percentage cell [7,16] is
                // cleared, and both account cells are locked and emptied. This discards the Ph
                // dates or stored account written earlier.
                fpSpread1.ActiveSheet.Cells[7, 3].Locked = true; ;
                fpSpread1.ActiveSheet.Cells[7, 16].Text = "";
                fpSpread1.ActiveSheet.Cells[7, 9].Locked = true;
                fpSpread1.ActiveSheet.Cells[7, 9].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 9].Locked = true;
                fpSpread1.ActiveSheet.Cells[8, 9].Text = "";
            }

            //统计计算
            SummarizeForm21001002();

            // Totals are summed by SummarizeForm21001002 only after every row and derived column
            // has been filled. DisplayBBZT then runs for the period strSQ.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);      
        }

        /// <summary>加载执行方式-工业类</summary>
        /// <param name="sv"></param>
        private void LoadFCS21001001(SheetView sv)
        {
            //纳税人企业类型
            int QYLX = PublicInfo.Sys_Comp.CW_YJNBZ;           
            //纳税人名称
            fpSpread1.ActiveSheet.Cells[3, 4].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            //单位
            fpSpread1.ActiveSheet.Cells[3, 14].Text = PublicInfo.Sys_Comp.NSRLB.ToString();
            //登记注册类型
            fpSpread1.ActiveSheet.Cells[4, 4].Text = PublicInfo.Sys_Comp.DJLX.ToString();
            //所属行业
            fpSpread1.ActiveSheet.Cells[4, 14].Text = PublicInfo.Sys_Comp.HYDM.ToString();
            //经办人
            fpSpread1.ActiveSheet.Cells[6, 4].Text = PublicInfo.Sys_Comp.OD_SB_JBR.ToString();
            //联系电话
            fpSpread1.ActiveSheet.Cells[6, 14].Text = PublicInfo.Sys_Comp.DHHM.ToString();
            //纳税人识别号
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            //税款所属起期
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "";
            //填表日期
            fpSpread1.ActiveSheet.Cells[2, 7].Text = "填表日期:" + System.DateTime.Now.ToString("yyyy年MM月dd日");

            //修改时查出数据赋值
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001001, strSQ);
            // With a saved header, SFGSJY restores the formula toggle: 1 checks tsbFormula and any
            // other value unchecks it. The handler is called directly with null sender and args,
            // so it must not depend on them.
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)//判断是否公式校验
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                //明细表(房产税纳税申报表-从价法)

                IList<TS_FCS_21001001_cj> cj = BLLInstance.CreateTS_FCS_21001001_cj().GetModelList("BXH=" + bsy.BXH);
            }
            else
            {
                //报表
                string _nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
                // Without a saved header, figures are imported from a package under the
                // application's startup folder. Create_Temp must succeed, getzipname must return a
                // non-empty list, and only the first name is extracted by EX_ZIP.
                string _sys_path = Application.StartupPath;
                bool _existsTemp = frmTS_SB_Extract.Create_Temp(_sys_path);
                string _fileName = "";

                // LoadSQSJDB is the fallback only when the name list is null or empty, or when
                // CW_PD returns an empty name. A failed Create_Temp, an empty first name or a
                // failed EX_ZIP leave the data cells untouched, with no fallback.
                if (_existsTemp == true) //文件夹创建 可用
                {
                    List<string> _zipName = frmTS_SB_Extract.getzipname(_sys_path);
                    if (_zipName != null)
                    {
                        if (_zipName.Count > 0 )
                        {

                            _fileName = _zipName[0];
                            if (_fileName != "")
                            {
                                //解压软件包 到 Temp 目录下
                                bool _zipBool = frmTS_SB_Extract.EX_ZIP(_sys_path, _fileName);
                                if (_zipBool == true)
                                {
                                    // CW_PD is given the period bounds sq_start and sq_stop and
                                    // the tag CWBBXQY, and its non-empty result names the file to
                                    // import.
                                    string _file = frmTS_SB_Extract.CW_PD(_sys_path, sq_start, sq_stop, "CWBBXQY");
                                    if (_file != "")
                                    {
                                        // get_sq supplies the number in the Temp_CWSQ\CW_<n>
                                        // folder that holds the imported file, which is deleted
                                        // after CW_ADD_DATA reads it.
                                        string _si = frmTS_SB_Extract.get_sq();//获取申请次数
                                        // IsChanged only picks the template tag passed to
                                        // CW_ADD_DATA, "lrb" or "lrb_yb". Every other argument and
                                        // the deletion step are the same in both branches.
                                        if (IsChanged)
                                        {
                                            bool _add = frmTS_SB_Extract.CW_ADD_DATA(fpSpread1.ActiveSheet, _sys_path, _file, 1, 0, 37, 2, 0, 1, "lrb");
                                            string _Dfile = _sys_path + "\\TaxService\\Temp_CWSQ\\CW_" + _si + "\\" + _file;
                                            bool _del = frmTS_SB_Extract.Del_file(_Dfile);
                                        }
                                        else
                                        {
                                            bool _add = frmTS_SB_Extract.CW_ADD_DATA(fpSpread1.ActiveSheet, _sys_path, _file, 1, 0, 37, 2, 0, 1, "lrb_yb");
                                            string _Dfile = _sys_path + "\\TaxService\\Temp_CWSQ\\CW_" + _si + "\\" + _file;
                                            bool _del = frmTS_SB_Extract.Del_file(_Dfile);
                                        }
                                    }
                                    else
                                    {
                                        LoadSQSJDB();
                                    }
                                }
                            }
                        }
                        else
                        {
                            LoadSQSJDB();
                        }
                    }
                    else
                    {
                        LoadSQSJDB();
                    }
                }

                //是否执行公式
                tsbFormula.Checked = true;
                // Formula mode is switched on for every new declaration, after any import or
                // fallback, so the handler runs against whatever values were loaded.
                tsbFormula_CheckedChanged(null, null);

            }
            // init_model reads the sheet after both paths, so IncomeStatementValues captures
            // restored, imported or unchanged values alike.
            IncomeStatementValues = frmTS_SB_Extract.init_model(fpSpread1.ActiveSheet, 1, 0, 2, 3, 0, 0, 37);
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        /// <summary>加载执行方式-不动产</summary>
        /// <param name="sv"></param>
        private void LoadFCS21001003(SheetView sv)
        {
           //纳税人企业类型
            int QYLX = PublicInfo.Sys_Comp.CW_YJNBZ;
            string _fzjlx = string.Empty;
            //证件类型
            FpSOperater.SetComLstCodeNameTSDATA(sv, 4, 2, "sfzjlx");
            // Header texts start from the profile and are replaced from the saved main row when
            // one exists. [3,1] shows NSRLB converted through TS_DM_DJLB.
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[3, 1].Text = TS_BB_CodeToText.TS_DM_DJLB(PublicInfo.Sys_Comp.NSRLB.ToString());
            //填表日期
            fpSpread1.ActiveSheet.Cells[3, 4].Text = "填表日期:" + System.DateTime.Now.ToString("yyyy年MM月dd日");

            //修改时查出数据赋值
            TS_BB_BSY _bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001003, strSQ);

            // A saved header leads to the first main row and then to the detail records for the
            // same BXH. If there is no main row, the detail records are not read at all.
            if (_bsy != null)
            {
                // The fill date tbrq is sliced at (0,4), (4,2) and (6,2), so it must be
                // eight-character yyyyMMdd text; for example 20240315 shows as 2024年03月15日.
                IList<TS_DSSBB_MAIN> _main = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + _bsy.BXH);
                //纳税人信息
                if (_main.Count > 0)
                {
                    //纳税人识别号
                    fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + _main[0].nsrsbh.ToString();
                    //纳税人名称
                    fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称：" + _main[0].nsrmc.ToString();
                    //填表日期
                    fpSpread1.ActiveSheet.Cells[3, 4].Text = "填表日期：" + _main[0].tbrq.Substring(0, 4) + "年" + _main[0].tbrq.Substring(4, 2) + "月" + _main[0].tbrq.Substring(6, 2) + "日";

                    //法定代表人证件类型
                    fpSpread1.ActiveSheet.Cells[4, 2].Text = _main[0].sfzjlx.ToString();

                    //法定代表人证件号码
                    fpSpread1.ActiveSheet.Cells[4, 9].Text = _main[0].sfzjhm.ToString();

                    //单位
                    fpSpread1.ActiveSheet.Cells[3, 1].Text = TS_BB_CodeToText.TS_DM_DJLB(_main[0].nsrlb);

                    IList<TS_FCS_21001003> fcs = new Pelbevio.eTax.TaxService.BLL.TS_FCS_21001003().GetModelList("BXH=" + _bsy.BXH);
                    
                    // Every record writes to the same fixed cells: identity in rows 4–7, property
                    // and land data in rows 9–15, up to three relief entries in rows 18–20, the
                    // agent in row 23 and acceptance in row 25. With several records, the last one
                    // is what stays on the sheet.
                    for (int i = 0; i < fcs.Count; i++)
                    {
                        //法定代表人证件类型

                        sv.Cells[4, 2].Value = fcs[i].sfzjlx.ToString();
                    

                        //法定代表人证件号码

                        sv.Cells[4, 9].Text = fcs[i].sfzjhm.ToString();

                        //房产编号
                        sv.Cells[5, 2].Text = fcs[i].fcbh.ToString();
                        //D产证号
                        sv.Cells[5, 9].Text = fcs[i].cqzsh.ToString();
                        //房产名称
                        sv.Cells[6, 2].Text = fcs[i].fcmc.ToString();

                        //纳税人类型
                        sv.Cells[9, 2].Text = fcs[i].nsrlx.ToString();

                        //土地编号
                        sv.Cells[11, 2].Text = fcs[i].tdbh.ToString();
                        //房产用途
                        sv.Cells[11, 7].Text = fcs[i].fcyt.ToString();
                        //坐落地
                        //省
                        sv.Cells[7, 2].Text = fcs[i].sheng.ToString();
                        //市
                        sv.Cells[7, 4].Text = fcs[i].shi.ToString();
                        //区
                        sv.Cells[7, 6].Text = fcs[i].qx.ToString();
                        //街道
                        sv.Cells[7, 8].Text = fcs[i].jd.ToString();
                        //其他地址
                        sv.Cells[7, 10].Text = fcs[i].qtdz.ToString();
                        //房产取得日期
                        sv.Cells[12, 2].Text = fcs[i].fcqdrq.ToString();
                        //变更类型
                        try
                        {
                            // bglx is stored as comma-separated integers, and the first two parts
                            // go into [12,6] and [13,6] as ints. A null value, a missing comma or
                            // a non-numeric part is swallowed by the catch. Writing stops at the
                            // part that fails, so [12,6] may be set while [13,6] is not, and the
                            // rest of the record still loads.
                            string[] _bglx = fcs[0].bglx.ToString().Split(',');
                            sv.Cells[12, 6].Value = int.Parse(_bglx[0]);
                            sv.Cells[13, 6].Value = int.Parse(_bglx[1]);
                        }
                        catch
                        {}
                       
                        //变更时间
                        sv.Cells[12, 11].Text = fcs[i].bgrq.ToString();

                        //建筑面积
                        sv.Cells[14, 2].Text = fcs[i].jzmj.ToString();
                        //出租面积
                        sv.Cells[14, 7].Text = fcs[i].czmj.ToString();
                        //计税依值
                        sv.Cells[15, 2].Text = fcs[i].fcyz.ToString();
                        //计税余值（出租）
                        sv.Cells[15, 7].Text = fcs[i].czfcyz.ToString();
                        //计税比例
                        sv.Cells[15, 11].Text = fcs[i].jsbl.ToString();

                        //减免税性质代码一
                        sv.Cells[18, 2].Text = fcs[i].jmxzdm1.ToString();
                        //减免税性质代码一
                        sv.Cells[18, 4].Text = fcs[i].jmxzmc1.ToString();
                        //减免开始日期
                        sv.Cells[18, 7].Text = fcs[i].jmksrq1.ToString();
                        //减免截止日期
                        sv.Cells[18, 8].Text = fcs[i].jmjsrq1.ToString();
                        //减免面积
                        sv.Cells[18, 9].Text = fcs[i].jmfcyz1.ToString();
                        //减免税额
                        sv.Cells[18, 10].Text = fcs[i].yjmse1.ToString();

                        //减免税性质代码一
                        sv.Cells[19, 2].Text = fcs[i].jmxzdm2.ToString();
                        //减免税性质代码一
                        sv.Cells[19, 4].Text = fcs[i].jmxzmc2.ToString();
                        //减免开始日期
                        sv.Cells[19, 7].Text = fcs[i].jmksrq2.ToString();
                        //减免截止日期
                        sv.Cells[19, 8].Text = fcs[i].jmjsrq2.ToString();
                        //减免面积
                        sv.Cells[19, 9].Text = fcs[i].jmfcyz2.ToString();
                        //减免税额
                        sv.Cells[19, 10].Text = fcs[i].yjmse2.ToString();

                        //减免税性质代码一
                        sv.Cells[20, 2].Text = fcs[i].jmxzdm3.ToString();
                        //减免税性质代码一
                        sv.Cells[20, 4].Text = fcs[i].jmxzmc3.ToString();
                        //减免开始日期
                        sv.Cells[20, 7].Text = fcs[i].jmksrq3.ToString();
                        //减免截止日期
                        sv.Cells[20, 8].Text = fcs[i].jmjsrq3.ToString();
                        //减免面积
                        sv.Cells[20, 9].Text = fcs[i].jmfcyz3.ToString();
                        //减免税额
                        sv.Cells[20, 10].Text = fcs[i].yjmse3.ToString();
                        //代理人
                        sv.Cells[23, 5].Text = fcs[i].dlr.ToString();
                        //代理人证件证件号码
                        sv.Cells[23, 9].Text = fcs[i].dlrsfzh.ToString();

                        //经办人
                        sv.Cells[25, 1].Text = fcs[i].slr.ToString();
                        //受理日期
                        sv.Cells[25, 5].Text = fcs[i].slrq.ToString();
                        //主管税务机关
                        sv.Cells[25, 9].Text = fcs[i].sljg.ToString();

                    }
                }

            }
            else
            {
                //添加报表首页 主辅信息
                TS_BB_BSY model = new TS_BB_BSY();
                // Without a saved header, a new TS_BB_BSY row is added for this taxpayer, code
                // 21001003 and period strSQ. It gets empty QSSJ and JZSJ and the current time as
                // LRSJ.
                model.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                model.BDH = 21001003;
                model.SSSQ = strSQ;
                model.LRSJ = System.DateTime.Now;
                model.QSSJ = string.Empty;
                model.JZSJ = string.Empty;
                model.DJXH = PublicInfo.Sys_Comp.G3_djxh;
                BLLInstance.CreateTS_BB_BSY().Add(model);
                // The new row is read back with the same key as the lookup above, so a later load
                // of this period takes the saved-record path.
                _bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001003, strSQ);
            }
            // DisplayBBZT runs on both paths, including right after the header row may have just
            // been created.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }
    }
}
