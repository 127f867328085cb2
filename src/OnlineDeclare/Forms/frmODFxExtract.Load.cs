/*
 * Runs the extract button's chain of downloads from the tax service and stores what comes back in
 * local report tables. `tsbExtract_Click` resets the flags and period, then calls each `Load*`
 * step in a fixed order; `UpdateFxComp` comes first because later steps key on the registration it
 * refreshes. Each step reads `PublicInfo.Sys_Comp` to choose a variant and `OD_SB_Date` for period
 * bounds. It calls `FxSoap`, parses the returned XML and writes rows through `BLLInstance` or sets
 * `OD_SB_Config` flags. Each step reports by adding a coloured row to `dgvInfo` and setting
 * `progressBar1`. When the chain ends, other open forms are refreshed and this form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using System.Xml;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 提取界面
    /// </summary>
    public partial class frmODFxExtract : Form, IFxRfsQingce
    {
        #region 单户
        /// <summary>
        /// 单户
        /// 需要清空重新插入数据
        /// </summary>
        /// <returns></returns>
        FxResult DownFromDz_CW_DB()
        {
            // `ps` supplies the taxpayer number, name and authority codes sent with the first
            // service call.
            Sys_Comp ps = PublicInfo.Sys_Comp;

            try
            {
                FxResult res = new FxResult();
                FxResult res1 = new FxResult();

                // `CW_YJNBZ` picks the period range sent: 1 month, 2 season, 3 year. Any other
                // value leaves `res` as an empty `FxResult`, which is then passed to
                // `GetZlbsUuid`.
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1) //月报
                {
                    res = new FxSoap().GetInitCw(FxServiceID.Init_CW_DB, OD_SB_Date.CWMonthStartString, OD_SB_Date.CWMonthEndString, ps.NSRSBH, ps.NSRMC, ps.FxZgswjDm, ps.FxZgswskfjDm);

                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2) //季报
                {
                    res = new FxSoap().GetInitCw(FxServiceID.Init_CW_DB, OD_SB_Date.CWSeasonStartString, OD_SB_Date.CWSeasonEndString, ps.NSRSBH, ps.NSRMC, ps.FxZgswjDm, ps.FxZgswskfjDm);
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 3) //年报
                {
                    res = new FxSoap().GetInitCw(FxServiceID.Init_CW_DB, OD_SB_Date.YearStartString, OD_SB_Date.YearEndString, ps.NSRSBH, ps.NSRMC, ps.FxZgswjDm, ps.FxZgswskfjDm);
                }
                //判断下载调桌是否有数据
                object xml = GetZlbsUuid(res);
                if (xml != "")
                {
                    // The value taken from the first response by `GetZlbsUuid` is sent as text to
                    // the second call, `Init_CW`, whose response carries the report data parsed
                    // below.
                    res1 = new FxSoap().GetInitCwstr(FxServiceID.Init_CW, xml.ToString());
                    // `strxml1` is computed before `Flag` is checked, but it is only read inside
                    // the success branch.
                    object strxml1 = ExtractDataXml(res1.Value);

                    if (res1.Flag) //解析
                    {
                        //资产负债表
                        XmlDocument xmldoc = new XmlDocument();
                        // With no resolver, DTD and external entity references in the downloaded
                        // XML are not fetched while loading it.
                        xmldoc.XmlResolver = null;
                        xmldoc.InnerXml = strxml1.ToString();
                        // `XmlNodeList` indexing past the end yields null, so a response without
                        // this section skips the balance sheet and goes on to the profit table.
                        XmlNodeList xnl = xmldoc.GetElementsByTagName("sydblzcfzbVO");
                        XmlNode xnf = xnl[0];
                        if (xnf != null)
                        {
                            // The period key follows the same 1/2/3 choice as the service call.
                            // Any other value leaves it empty before it is passed to `GetBsy`.
                            string strDate = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                strDate = OD_SB_Date.MonthStringL;
                            }
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                strDate = OD_SB_Date.SeasonStringL;
                            }
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                            {
                                strDate = OD_SB_Date.YearStringL;
                            }
                            List<OD_CW_DB_Zcfzb> lst = new List<OD_CW_DB_Zcfzb>();
                            // `GetBsy` returns the record whose `BXH` keys every row written for
                            // this period and report code 963.
                            OD_BB_BSY bsy = GetBsy(strDate, 963);
                            // Rows 1 to 85 are created with zero amounts first, so the list always
                            // has 85 rows with `LC` equal to index plus one. Only `NCYE` is filled
                            // from the response below.
                            for (int i = 0; i < 85; i++)
                            {
                                OD_CW_DB_Zcfzb mm = new OD_CW_DB_Zcfzb();
                                mm.BXH = bsy.BXH;
                                mm.LC =i+ 1;//行次
                                mm.NCYE = new Decimal(0);//年初
                                mm.QMYE = new Decimal(0);//期末
                                lst.Add(mm);

                            }
                            XmlNode xnfdx = xmldoc.GetElementsByTagName("sydblzcfzdxxGrid")[0];//各行
                            // The column read depends on the month the current season starts. "01"
                            // reads child 3 of each grid row; any other month, such as "04" for a
                            // season starting in April, reads child 2.
                            string w = Convert.ToDateTime(OD_SB_Date.SeasonStartString).ToString("MM");
                            if (w.Equals("01"))
                            {
                                for (int i = 0; i < 85; i++)
                                {
                                    // Row i of the grid is matched to `LC` i+1 purely by position.
                                    // A grid with fewer than 85 children gives a null child here,
                                    // which throws into the catch below before anything is saved.
                                    string str = xnfdx.ChildNodes[i].ChildNodes[3].InnerText;//元
                                    lst[i].NCYE = OD_DataConvert.GetDecimalFromCellText(str);
                                    
                                }
                                // Called once with all 85 rows, so the stored table for this `BXH`
                                // is replaced as a whole rather than merged.
                                BLLInstance.CreateOD_CW_DB_Zcfzb().DeleteAddTran(bsy.BXH, lst);
                            }
                            else
                            {
                                for (int i = 0; i < 85; i++)
                                {
                                    string str = xnfdx.ChildNodes[i].ChildNodes[2].InnerText;//元
                                    lst[i].NCYE = OD_DataConvert.GetDecimalFromCellText(str);
                                }
                                BLLInstance.CreateOD_CW_DB_Zcfzb().DeleteAddTran(bsy.BXH, lst);
                            }
                        }
                        //利润表
                        XmlNodeList xnl1 = xmldoc.GetElementsByTagName("sydbllrbVO");
                        XmlNode xnf1 = xnl1[0];
                        if (xnf1 != null)
                        {
                            string strDate = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                strDate = OD_SB_Date.MonthStringL;
                            }
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                strDate = OD_SB_Date.SeasonStringL;
                            }
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                            {
                                strDate = OD_SB_Date.YearStringL;
                            }
                            List<OD_CW_DB_Lrb> lst = new List<OD_CW_DB_Lrb>();
                            // Same pattern as the balance sheet, with report code 961 and 53 rows.
                            // Only `SNJE` is taken from the grid.
                            OD_BB_BSY bsy = GetBsy(strDate, 961);
                            for (int i = 0; i < 53; i++)
                            {
                                OD_CW_DB_Lrb mm = new OD_CW_DB_Lrb();
                                mm.BXH = bsy.BXH;
                                mm.LC =i+ 1;//行次
                                mm.BQJE = new Decimal(0);
                                mm.SNJE = new Decimal(0);
                                lst.Add(mm);
                            }

                            XmlNode xnfdx = xmldoc.GetElementsByTagName("sydbllrbxxGrid")[0];
                            // The same season-start month test chooses column 3 for "01" and
                            // column 2 otherwise.
                            string w = Convert.ToDateTime(OD_SB_Date.SeasonStartString).ToString("MM");
                            if (w.Equals("01"))
                            {
                                for (int i = 0; i < 53; i++)
                                {
                                    string str = xnfdx.ChildNodes[i].ChildNodes[3].InnerText;//元
                                    lst[i].SNJE = OD_DataConvert.GetDecimalFromCellText(str);
                                }
                            }
                            else
                            {
                                for (int i = 0; i < 53; i++)
                                {
                                    string str = xnfdx.ChildNodes[i].ChildNodes[2].InnerText;//元
                                    lst[i].SNJE = OD_DataConvert.GetDecimalFromCellText(str);
                                }
                            }
                            BLLInstance.CreateOD_CW_DB_Lrb().DeleteAddTran(bsy.BXH, lst);
                        }
                    }
                    else
                    {
                        Log.Error(res1.Value);
                    }
                    // The result returned is the second call's, so success here means the data
                    // call succeeded, whether or not either section was present.
                    return res1;
              
                    
                }
                else
                {
                    // When there is nothing to download, the step takes the first call's result,
                    // so a failed first call shows a red row in LoadCW.
                    res1.Flag = res.Flag;
                    res1.Value = res.Value;
                    return res1;
                }
                
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                // Any exception, including a parse failure or a short grid, becomes a failed
                // result carrying the exception message, which `LoadCW` shows in a red row.
                return new FxResult() { Flag = false, Value = ex.Message };
            }
        }
        #endregion
    
        #region 一般企业

        #region 增值税
        private void LoadZZ()
        {
            Sys_Comp comp = PublicInfo.Sys_Comp;
            FxResult modZz = new FxResult() { Flag = false, Value = string.Empty };
            // `NSRLB` 1 downloads with `DownFromDz_ZZ_Yb` and then runs `SyncSurchargeSettings`. 2
            // uses `DownFromDz_ZZ_Xgm`. Any other value returns with no row added and no progress
            // change.
            if (comp.NSRLB == 1)
            {
                modZz = DownFromDz_ZZ_Yb();
                SyncSurchargeSettings();
            }
            else if (comp.NSRLB == 2)
            {
                modZz = DownFromDz_ZZ_Xgm();
            }
            else
            {
                return;
            }
            if (modZz.Flag)
            {
                progressBar1.Value = 60;
                AddDGVRow(string.Format("√提取增值税数据成功"), Color.Green);
            }
            else
            {
                // Long failure texts are cut to their first 200 characters, so a 350-character
                // service message shows only its first 200. The braces are doubled because the
                // text goes through `string.Format`, where a lone `{` or `}` would throw.
                if (modZz.Value.Length > 200)
                {
                    progressBar1.Value = 60;
                    AddDGVRow(string.Format("×提取增值税数据失败\r\n" + modZz.Value.Substring(0, 200).Replace("{", "{{").Replace("}", "}}")), Color.Red);
                }
                else
                {
                    progressBar1.Value = 60;
                    AddDGVRow(string.Format("×提取增值税数据失败\r\n" + modZz.Value.Replace("{", "{{").Replace("}", "}}")), Color.Red);
                }
            }
        }
        #endregion
        #region 所得税
        /// <summary>
        /// 所得税A/B
        /// </summary>
        private void LoadSD()
        {
            //处理A/B两种情况
            Sys_Comp comp = PublicInfo.Sys_Comp;
            // A company with `SFSDS` 0 skips this step entirely: no row is added.
            if (comp.SFSDS == 0) return;
            FxResult modSDS = new FxResult() { Flag = false, Value = string.Empty };
            // Only "A" and "B" call a download. Any other `QYSDSYJLB` leaves `Flag` false with an
            // empty `Value`, giving a red row with no detail text.
            if (comp.QYSDSYJLB == "A")
            {
                modSDS = DownFromDz_SD_A_YJ();
            }
            else if (comp.QYSDSYJLB == "B")
            {
                modSDS = DownFromDz_SD_B_YJ();
            }
            if (modSDS.Flag)
            {
                progressBar1.Value = 70;
                AddDGVRow(string.Format("√提取所得税月季" + comp.QYSDSYJLB + "数据成功"), Color.Green);
            }
            else
            {
                progressBar1.Value = 70;
                AddDGVRow(string.Format("×提取所得税月季" + comp.QYSDSYJLB + "数据失败\r\n" + modSDS.Value.Replace("{", "{{").Replace("}", "}}")), Color.Red);
            }
        }

        #endregion

           #region 所得税年报
        /// <summary>
        /// 所得税年报 A/B
        /// </summary>
        private void LoadSDNB()
        {
            //处理A/B两种情况
            Sys_Comp comp = PublicInfo.Sys_Comp;
            // `SFSDSNB` 0 skips the step. "A" uses `DownFromDz_SD_A_QCS`, and every other value
            // goes to `LoadCitAnnualReportB`.
            if (comp.SFSDSNB == 0) return;
            FxResult modSDS = new FxResult() { Flag = false, Value = string.Empty };
            if (comp.QYSDSNLB == "A")
            {
                modSDS = DownFromDz_SD_A_QCS();
            }
            else
            {
                modSDS = LoadCitAnnualReportB();
            }
            // Only success is reported here: a failed annual download adds no row and leaves the
            // bar unchanged.
            if (modSDS.Flag)
            {
                progressBar1.Value = 70;
                AddDGVRow(string.Format("√提取所得税年报数据成功"), Color.Green);
            }
        }

        #endregion

        #region 消费税
        /// <summary>
        /// 消费税
        /// </summary>
        private void LoadXF()
        {
            Sys_Comp comp = PublicInfo.Sys_Comp;
            if (comp.SFXFS == 0) return;
            FxResult modXfs = new FxResult() { Flag = false, Value = string.Empty };
            // `XF_LB` values 0 to 5, 7 and 8 each have their own download. 6 or any other value
            // falls to the default, e.g. 6 yields a failed result with text ending in "6".
            switch (PublicInfo.Sys_Comp.XF_LB)
            {
                case 0:
                    modXfs = DownFromDz_XF_CPY();
                    break;
                case 1://小汽车
                    modXfs = DownFromDz_XF_XQC();
                    break;
                case 2://酒及酒精
                    modXfs = DownFromDz_XF_JJJJ();
                    break;
                case 3://烟
                    modXfs = DownFromDz_XF_YL();
                    break;
                case 4://其他消费品
                    modXfs = DownFromDz_XF_QT();
                    break;
                case 5://金银珠宝
                    modXfs = DownFromDz_XF_JY();
                    break;
                case 7:
                    modXfs = DownFromDz_XF_DC();
                    break;
                case 8:
                    modXfs = DownFromDz_XF_TL();
                    break;
                default:
                    modXfs = new FxResult() { Flag = false, Value = "消费税编号错误：\r\n" + PublicInfo.Sys_Comp.XF_LB.ToString() };
                    break;
            }
            if (modXfs.Flag)
            {
                progressBar1.Value = 80;
                AddDGVRow(string.Format("√提取消费税数据成功"), Color.Green);
            }
            else
            {
                progressBar1.Value = 80;
                AddDGVRow(string.Format("×提取消费税数据失败\r\n" + modXfs.Value.Replace("{", "{{").Replace("}", "}}")), Color.Red);
            }
            // Runs after the result is shown, whatever the consumption tax download returned.
            ExtractConsumptionTaxSurcharges();
        }

        #endregion
    
        #region 财务报表
        #region 提取财务报表
        private void LoadCW()
        {
            Sys_Comp comp = PublicInfo.Sys_Comp;
            FxResult modCw = new FxResult() { Flag = false, Value = string.Empty };
            // `CW_LB` 0 and 9 share `DownFromDz_CW_YBQY`. Values such as 2, 7 or 8 reach the
            // default and produce a red row naming the code.
            switch (PublicInfo.Sys_Comp.CW_LB)
            {
                case 0://一般企业
                    modCw = DownFromDz_CW_YBQY();
                    break;
                case 1://小企业
                    modCw = DownFromDz_CW_XQY();
                    break;
                case 3://金融机构
                    modCw = DownFromDz_CW_YH();
                    break;
                case 4://保险企业
                    modCw = DownFromDz_CW_BX();
                    break;
                case 5://证券企业
                    modCw = DownFromDz_CW_ZQ();
                    break;
                case 6://单户
                    modCw = DownFromDz_CW_DB();
                    break;
                case 9://分支机构
                    modCw = DownFromDz_CW_YBQY();
                    break;
                default:
                    modCw = new FxResult() { Flag = false, Value = "财务报表编号错误：\r\n" + PublicInfo.Sys_Comp.CW_LB.ToString() };
                    break;
            }
            if (modCw.Flag)
            {
                progressBar1.Value = 80;
                AddDGVRow(string.Format("√提取财务报表数据成功"), Color.Green);
            }
            else
            {
                progressBar1.Value = 80;
                AddDGVRow(string.Format("×提取财务报表数据失败\r\n" + modCw.Value.Replace("{", "{{").Replace("}", "}}")), Color.Red);
            }
        }
        #endregion
        #endregion
        #endregion

        #region 原表单加载的函数
        /// <summary>
        /// Hiding headers and making the grid read-only lets `dgvInfo` serve as a plain message log
        /// for `AddDGVRow`.
        /// </summary>
        private void frmODFxExtract_Load(object sender, EventArgs e)
        {
            this.Text = "提取基础数据";
            dgvInfo.RowHeadersVisible = false;
            dgvInfo.ColumnHeadersVisible = false;
            dgvInfo.ReadOnly = true;
        }
        /// <summary>
        /// 提取数据要处理的文本数据
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        private decimal ChangeDataToD(string strData)
        {
            // Text containing "E" is parsed with `NumberStyles.Float` so exponent form is
            // accepted, e.g. "1.5E3" gives 1500. Other text goes through `Convert.ToDecimal`,
            // which throws on non-numeric input.
            Decimal res = 0.0M;
            if (strData.Contains("E"))
            {
                res = System.Convert.ToDecimal(decimal.Parse(strData.ToString(), System.Globalization.NumberStyles.Float));
            }
            else
            {
                res = System.Convert.ToDecimal(strData);
            }


            return res;
        }

        private decimal ChangeDataToDSDS(string strData)
        {
            Decimal res = 0.0M;
      
            if (strData.Contains("E"))
            {
                res = System.Convert.ToDecimal(decimal.Parse(strData.ToString(), System.Globalization.NumberStyles.Float));
            }
            
            return res;
        }

        /// <summary>
        /// 界面启动后加载文字
        /// </summary>
        private void frmODFxExtract_Shown(object sender, EventArgs e)
        {
            // The taxpayer number and Fx registration are copied into `FxParm` when the form is
            // first shown, before the user can start an extraction.
            Sys_Comp comp = PublicInfo.Sys_Comp;
            if (comp != null)
            {
                FxParm.SH = comp.NSRSBH;
                FxParm.DJXH = comp.FxDjxh;
            }
            else
            {
                MessageEx.ShowWarnMsg("请先进行登录，然后在进行其他操作。");
                this.Close();
            }
            AddDGVRow(string.Format("您将要提取申报基础数据，请点击提取按钮进行提取"), Color.Black);
        }
        #endregion

        #region 提取
        /// <summary>
        /// The button is disabled for the whole run and not re-enabled, because the handler closes
        /// the form when the chain ends.
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            //启用禁用按钮
            tsbExtract.Enabled = false;
            if (PublicInfo.RunAsMode == 1) ExtractLog.WriteLog();
            dgvInfo.Rows.Clear();
            // Three config flags are reset to "N" before any step runs, so a flag such as
            // `FZJGNB_SQBZ` is "Y" afterwards only if `LoadFzjg` sets it during this run.
            new OD_SB_Config().SetValue(EnumOD_SB_Config.FZJGNB_SQBZ, "N");
            new OD_SB_Config().SetValue(EnumOD_SB_Config.SDSKJ_SBBZ, "N");
            new OD_SB_Config().SetValue(EnumOD_SB_Config.HGYSBDM, "N");
            //切换默认期
            OD_SB_Date.Reset();

            // A failed step does not stop the chain. Each step adds its own row, and the progress
            // bar only moves forward to 100 at the end.
            //纳税人基本信息（登记序号、主管税务机关等），清册等后续步骤按其登记序号提取
            FxResult DownComp = UpdateFxComp();
            if (DownComp.Flag)
            {
                // Steps set fixed bar values rather than adding to it. The first three set 10, 20
                // and 20, `LoadZZ` 60, `LoadSD` 70, and `LoadXF` and `LoadCW` 80; a failed
                // `LoadZDSY` then sets 70, so the shown value can drop before the final 100.
                progressBar1.Value = 10;
                AddDGVRow(string.Format("√更新纳税人基本信息完成"), Color.Green);
            }
            else
            {
                progressBar1.Value = 10;
                // Braces in the service text are doubled so that `string.Format` treats them as
                // literal characters instead of format items.
                AddDGVRow(string.Format("×更新纳税人基本信息完成\r\n" + DownComp.Value.Replace("{", "{{").Replace("}", "}}")), Color.Red);
            }
            FxResult DownQq = LoadQingceNew();
            if (DownQq.Flag)
            {
                progressBar1.Value = 20;
                AddDGVRow(string.Format("√更新申报清册完成"), Color.Green);
            }
            else
            {
                progressBar1.Value = 20;
                AddDGVRow(string.Format("×更新申报清册完成\r\n" + DownQq.Value.Replace("{", "{{").Replace("}", "}}")), Color.Red);
            }
            //税费认定提取
            FxResult DownSfrd = LoadSfrdNew();
            if (DownSfrd.Flag)
            {
                progressBar1.Value = 20;
                AddDGVRow(string.Format("√更新税费认定信息完成"), Color.Green);
            }
            else
            {
                progressBar1.Value = 20;
                AddDGVRow(string.Format("×更新税费认定信息完成\r\n" + DownSfrd.Value.Replace("{", "{{").Replace("}", "}}")), Color.Red);
            }

            LoadZZ();
            LoadSD();
            LoadSDNB();//加载所得税年报
            LoadSDKJ();//所得税扣缴 

            LoadXF();
            LoadCW();
            LoadZDSY();
            LoadNonResidentCitQuarterly();
            LoadFJMJSND();
            LoadFJMHDJD();
            LoadNonResidentDeemedCit();
            LoadLiquidationCit();
            LoadTaxSurvey();
            LoadFzjg();
            Extract_Ysbdata();
            Extract_Sfzrd();
            UpdateComp_bz();

            progressBar1.Value = 100;
            AddDGVRow(string.Format("√基础数据提取完成"), Color.Green);
            MessageEx.ShowOkMsg("基础数据提取完成！");
            //刷新数据
            IFxRfsQingce frmODWelcome = FxObjTemp.FrmWelcome as IFxRfsQingce;
            IFxRfsQingce frmODbt = View_Temp.Temp_ODBT as IFxRfsQingce;
            IFxRfsQingce frmODQc = FxObjTemp.FrmQingce as IFxRfsQingce;
            if (frmODWelcome != null) frmODWelcome.RefreshQc();
            if (frmODbt != null) frmODbt.RefreshQc();
            if (frmODQc != null) frmODQc.RefreshQc();
            // The log is written here at the end of every run; the earlier write at the start
            // happens only when `RunAsMode` is 1.
            ExtractLog.WriteLog();
            this.Close();
        }
        #region 提取任务栏     
        /// <summary>
        /// 分支机构年度申报
        /// </summary>

        private void LoadFzjg()
        {

            // The request body is a template file under the startup folder whose `---name---`
            // placeholders are replaced by plain string substitution. `pzxh` and `sbuuid` are sent
            // empty, and the other fixed values are written into the template unchanged.
            string path2 = Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB10119Request.xml");
            XmlDocument aa1 = new XmlDocument();
            // There is no try/catch in this method, so a missing template or an unreadable
            // response throws out of `tsbExtract_Click`.
            aa1.Load(path2);
            string bb1 = aa1.InnerXml.ToString();
            bb1 = bb1.Replace("---djxh---", PublicInfo.Sys_Comp.FxDjxh);
            bb1 = bb1.Replace("---skssqq---", OD_SB_Date.YearStartString);
            bb1 = bb1.Replace("---skssqz---", OD_SB_Date.YearEndString);
            bb1 = bb1.Replace("---sbsxDm1---", "11");
            bb1 = bb1.Replace("---yzpzzlDm---", "BDA0611039");
            bb1 = bb1.Replace("---pzxh---", "");
            bb1 = bb1.Replace("---sbuuid---", "");

            // The request covers the whole current year, from `YearStartString` to
            // `YearEndString`.
            FxResult cc1 = new FxSoap().RunSbNew(FxServiceID.Fzjgndsq, bb1, EnumMonthSeasonYear.Year);
            if (cc1.Flag)
            {
                // `FZJGNB_SQBZ` is set to "Y" before the response is parsed, so it stays "Y" even
                // if `SDS_FZJG` then fails and only logs.
                new OD_SB_Config().SetValue(EnumOD_SB_Config.FZJGNB_SQBZ, "Y");
                aa1 = new XmlDocument() { XmlResolver = null, InnerXml = cc1.Value };
                SDS_FZJG(aa1);
                progressBar1.Value = 70;
                AddDGVRow(string.Format("√提取分支机构年报基础数据成功。"), Color.Green);

            }
            else if (cc1.Value.Contains("重复申报"))
            {
                new OD_SB_Config().SetValue(EnumOD_SB_Config.FZJGNB_SQBZ, "Y");
            }
            else
            {
                new OD_SB_Config().SetValue(EnumOD_SB_Config.FZJGNB_SQBZ, "N");

            }

        }
        private void SDS_FZJG(XmlDocument xmlDoc)
        {
           
                try
                {
                    // Reads the first `sqyjje` element's first child text and stores it as `LC`
                    // 13. It also writes `LC` 20 and 21 as zero, all under the year period's `BXH`
                    // for report code 543.
                    string sBxh = OD_SB_Date.YearStringL;
                    byte[] XmlDecByte = System.Text.Encoding.UTF8.GetBytes(xmlDoc.InnerXml);
                    XmlNodeList xnl = xmlDoc.GetElementsByTagName("sqyjje");
                    // If the response has no `sqyjje` element, `Item(0)` is null and the resulting
                    // exception is only logged, so nothing is saved.
                    string sqyjje = xnl.Item(0).ChildNodes.Item(0).InnerText;

                    List<OD_SD_ND_ZB_FZJG> sds_extendList = new List<OD_SD_ND_ZB_FZJG>();
           
                    OD_BB_BSY bsy = GetBsy(sBxh, 543);
                    for (int i = 0; i < 3; i++)
                    {
                        OD_SD_ND_ZB_FZJG sds_extend = new OD_SD_ND_ZB_FZJG();
                        sds_extend.BXH = bsy.BXH;

                        if (i == 0)
                        {
                            sds_extend.LC = 13;//行次 
                            sds_extend.LJJE = OD_DataConvert.GetDecimalFromCellText(sqyjje);
                        }        
                        else if (i == 1)
                        {
                            sds_extend.LC = 20;//行次 
                            sds_extend.LJJE = new Decimal(0);
                        }
                        else
                        {
                            sds_extend.LC = 21;//行次 
                            sds_extend.LJJE = new Decimal(0);
                        }
                                
                        sds_extendList.Add(sds_extend);
                    }

                    // The three-row list replaces whatever is stored under this `BXH`.
                    BLLInstance.CreateOD_SD_ND_ZB_FZJG().DeleteAddTran(bsy.BXH, sds_extendList);
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            

        }

        private void LoadSDKJ()
        {

            Sys_Comp comp = PublicInfo.Sys_Comp;
            FxResult modQyLiuY = new FxResult() { Flag = false, Value = string.Empty };
            // On success `SDSKJ_SQBZ` becomes "Y" with a green row. On failure it becomes "N" and
            // no row is shown.
            modQyLiuY = DownFrom_SD_KJ();
            if (modQyLiuY.Flag)
            {
                new OD_SB_Config().SetValue(EnumOD_SB_Config.SDSKJ_SQBZ, "Y");
                progressBar1.Value = 70;
                AddDGVRow(string.Format("√提取扣缴企业所得税报告表成功"), Color.Green);

            }
            else
            {
                new OD_SB_Config().SetValue(EnumOD_SB_Config.SDSKJ_SQBZ, "N");
            }
        }

        //扣缴
        private FxResult DownFrom_SD_KJ()
        {
            try
            {             
                FxResult res = new FxResult();
                // Today's date is sent as both the start and end of the query range.
                res = new FxSoap().GetInitSDSKJ(FxServiceID.HXZGSB01671Request, DateTime.Now.ToString("yyyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd"));
                if (res.Flag)//数据下载成功时
                {
                 
                }
                else
                {
                    Log.Error(res.Value);
                }
                return res;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new FxResult() { Flag = false, Value = ex.Message };
            }
        }

        /// <summary>
        /// Asks the service whether the company is flagged under this template; a `taxML/bz` value
        /// of "N" stops here, and anything else downloads via `Down_ZDSY`.
        /// </summary>
        private void LoadZDSY()
        {
            try
            {
                Sys_Comp comp = PublicInfo.Sys_Comp;
                string path2 = Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\sfzdsy.xml");
                XmlDocument aa1 = new XmlDocument();
                aa1.Load(path2);
                string bb1 = aa1.InnerXml.ToString();
                bb1 = bb1.Replace("---djxh---", comp.FxDjxh);

                // The period type sent comes from `GetYJN`.
                FxResult cc1 = new FxSoap().RunSbNew(FxServiceID.PD_Zdsy, bb1, GetYJN());
                if (cc1.Flag)
                {

                    XmlDocument dz13 = new XmlDocument();
                    dz13.XmlResolver = null;
                    dz13.InnerXml = cc1.Value;
                    XmlNodeList xnl1 = dz13.GetElementsByTagName("bz");
                    if (xnl1[0] != null)
                    {
                    }
                    XmlNode xn1 = XmlOpr.GetNodeByPath(dz13, "taxML/bz");
                    if (xn1.InnerXml == "N")
                    {
                        //不是重点税源企业
                    }
                    else
                    {
                        Down_ZDSY();
                    }
                }
                else
                {
                    progressBar1.Value = 70;
                    AddDGVRow(string.Format("×重点税源上期数据提取失败\r\n" + cc1.Value.Replace("{", "{{").Replace("}", "}}")), Color.Red);
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including a missing template or a response without `taxML/bz`, are
                // only logged. No row is added and the chain continues with the next step.
                Log.Error(ex);
            }

        }
        #endregion


        #endregion
    }
}
