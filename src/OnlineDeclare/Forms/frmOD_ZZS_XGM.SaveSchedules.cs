/*
 * Saves, clears, exports, prints and re-selects the FarPoint Spread sheets of a small-scale VAT
 * declaration form, working on whichever sheet is active and picking its handling from the integer
 * stored in that sheet's Tag. The two save methods shown follow the same steps. They find or
 * create an OD_BB_BSY header for the taxpayer, form code and period, and refresh its SFGSJY flag.
 * They then read fixed cell coordinates into model lists and hand those lists with the header's
 * BXH to DeleteAddTran. pubXMLFileLst is shared by most handlers and is expected to line up with
 * fpSpread1.Sheets by index. Several handlers pick a period of month or season from ZZ_XGMLX and
 * call FxIfCanEditMsg first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using System.Linq;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 网上申报-增值税小规模纳税人-月报
    /// </summary>
    public partial class frmOD_ZZS_XGM : System.Windows.Forms.Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// 保存增值税小规模-城建税、教育费附加、地方教育附加税（费）申报表数据
        /// </summary>
        /// <param name="sv"></param>
        private void SaveOD_ZZ_XGM_Com_Fjsfb(FarPoint.Win.Spread.SheetView sv)
        {
            // The sheet Tag holds the form number as a boxed int; it keys the Get_FormulaEn
            // lookup, while the header lookup below uses the enum code directly.
            int iBDH = (int)sv.Tag;
            // The period comes from GetSq here, whereas the periodic-quota save below works it out
            // inline from ZZ_XGMLX.
            string strSSSQ = GetSq();

            // The header is looked up by taxpayer ID, this form's enum code and the period; its
            // BXH links every record saved further down.
            OD_BB_BSY modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_BBDM.ZZS_XGM_Com_Fjsfb, strSSSQ);
            if (modelBSY == null)
            {
                // When no header exists, one is added with empty QSSJ/JZSJ and then read back with
                // the same key, so the code below works with the stored record and its BXH rather
                // than the unsaved object.
                OD_BB_BSY modelAddBSY = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumOD_SB_BBDM.ZZS_XGM_Com_Fjsfb,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(modelAddBSY);
                modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_BBDM.ZZS_XGM_Com_Fjsfb, strSSSQ);
            }
            //保存
            if (modelBSY != null)
            {
                // SFGSJY is recomputed and written on every save, for new and existing headers
                // alike.
                modelBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);
                BLLInstance.CreateOD_BB_BSY().Update(modelBSY);
                // The first list gets exactly one header-style record; the second gets one record
                // per detail row of the sheet.
                List<OD_ZZ_Com_Fjsfb_1> lstQYSDSZhongLei = new List<OD_ZZ_Com_Fjsfb_1>();
                List<OD_ZZ_Com_Fjsfb_2> lstQianYingSuanDeShui = new List<OD_ZZ_Com_Fjsfb_2>();
                //头部信息
                OD_ZZ_Com_Fjsfb_1 qychushouquanbu = new OD_ZZ_Com_Fjsfb_1();
                qychushouquanbu.BXH = modelBSY.BXH; //报次号
                // The header LC is the sheet row count minus 5; for a 24-row sheet that is 19.
                qychushouquanbu.LC = sv.RowCount - 5;           //明细行次
                qychushouquanbu.MC = sv.Cells[3, 6].Text;      //纳税人名称(企业名称)
                // A null Value, the text "-1", or any exception while unboxing Value as int (for
                // example when the cell holds a non-int value) all store DJLB as -1.
                if (sv.Cells[3, 17].Value != null)
                {
                    try
                    {
                        if (sv.Cells[3, 17].Value.ToString() != "-1")
                        {
                            qychushouquanbu.DJLB = (int)sv.Cells[3, 17].Value;//登记类别
                        }
                        else
                        {
                            qychushouquanbu.DJLB = -1;
                        }
                    }
                    catch
                    {
                        qychushouquanbu.DJLB = -1;
                    }
                }
                else
                {
                    qychushouquanbu.DJLB = -1;
                }
                // These header texts are trimmed, while MC above is stored untrimmed.
                qychushouquanbu.DJZCLXDM = sv.Cells[4, 6].Text.Trim();//登记注册类型代码
                qychushouquanbu.SSHYDM = sv.Cells[4, 14].Text.Trim();//所属行业
                qychushouquanbu.SFZJLXDM = sv.Cells[4, 18].Text.Trim();//身份证件类型代码
                qychushouquanbu.SFZJHM = sv.Cells[5, 6].Text.Trim();//身份证件号码
                qychushouquanbu.LXFS = sv.Cells[5, 15].Text.Trim();//联系电话
                // The signature row is found from the bottom of the sheet: with 24 rows it is row
                // 21, read at columns 1, 6 and 16.
                qychushouquanbu.NSRQZ = sv.Cells[sv.RowCount - 3, 1].Text.Trim();//纳税人签章
                qychushouquanbu.DLRQZ =  sv.Cells[sv.RowCount - 3, 6].Text.Trim();//受理人签章
                qychushouquanbu.DLRSFZH = sv.Cells[sv.RowCount - 3, 16].Text.Trim();//上传书面资料的受理人身份证号

                // Ends any in-progress cell edit before the detail rows are read; the header cells
                // above have already been read at this point.
                fpSpread1.StopCellEditing();

                lstQYSDSZhongLei.Add(qychushouquanbu);

                // Detail rows run from index 10 through RowCount-7 inclusive, and each LC is i+1;
                // a 24-row sheet gives rows 10 to 17, stored as LC 11 to 18.
                for (int i = 10; i <= (sv.RowCount - 7); i++)
                {
                    OD_ZZ_Com_Fjsfb_2 modelValue = new OD_ZZ_Com_Fjsfb_2();
                    modelValue.BXH = modelBSY.BXH; //报次号
                    modelValue.LC = i + 1;     //明细行次
                    // The type code is derived from the column 0 text through OD_DM_ZSPM, and that
                    // same text is also kept as the name.
                    modelValue.SFZLX = OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[i, 0].Text);  //税费种类型
                    modelValue.SFZMC = sv.Cells[i, 0].Text;    //税费种名称
                    modelValue.YBZZS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);//本期应交增值税额
                    modelValue.MDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i ,3].Text);//已缴纳的免抵税额   
                    modelValue.XFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text); //消费税额
                    modelValue.YYSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);//其它税额减除额
                    modelValue.HJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);//合计
                    // The rate cell is read as a percentage, divided by 100 and rounded to 6
                    // decimals away from zero: "7" becomes 0.07 and "1.5" becomes 0.015.
                    modelValue.SLHZSL = Math.Round(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text) / 100, 6, MidpointRounding.AwayFromZero);//适用税率
                    modelValue.BQYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);//本期应纳税额
                    modelValue.JMXZMC = sv.Cells[i, 15].Text;//减免性质名称
                    // JMXZMC and JMXZDM both receive the same column 15 text.
                    modelValue.JMXZDM = sv.Cells[i, 15].Text;//减免性质代码
                    modelValue.JME = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text);//减免税额
                    // BY1 to BY4 are read from the fixed row 14, not row i, so every detail record
                    // carries the same four values; BY1 uses the same -1 fallback as DJLB, as a
                    // string.
                    if (sv.Cells[14, 9].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[14, 9].Value.ToString() != "-1")
                            {
                                modelValue.BY1 = sv.Cells[14, 9].Value.ToString();//是否适用小微企业
                            }
                            else
                            {
                                modelValue.BY1 = "-1";
                            }
                        }
                        catch
                        {
                            modelValue.BY1 = "-1";
                        }
                    }
                    else
                    {
                        modelValue.BY1 = "-1";
                    }
                    // Thousands separators are removed after trimming, so "1,234.50" is stored as
                    // "1234.50"; text without commas is stored trimmed.
                    if (sv.Cells[14, 14].Text.Trim().Contains(","))
                    {
                        modelValue.BY2 = sv.Cells[14, 14].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        modelValue.BY2 = sv.Cells[14, 14].Text.Trim();
                    }
                    if (sv.Cells[14, 18].Text.Trim().Contains(","))
                    {
                        modelValue.BY3 = sv.Cells[14, 18].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        modelValue.BY3 = sv.Cells[14, 18].Text.Trim();
                    }
                    if (sv.Cells[14, 22].Text.Trim().Contains(","))
                    {
                        modelValue.BY4 = sv.Cells[14, 22].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        modelValue.BY4 = sv.Cells[14, 22].Text.Trim();
                    }
                    // BY5, unlike BY2 to BY4, comes from the current row i at column 20, with
                    // commas removed the same way.
                    if (sv.Cells[i, 20].Text.Trim().Contains(","))
                    {
                        modelValue.BY5 = sv.Cells[i, 20].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        modelValue.BY5 = sv.Cells[i, 20].Text.Trim();
                    }
                    modelValue.BQYJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 21].Text);//本期已缴税额
                    modelValue.BQYBTSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 22].Text); //本期应补（退）税额

                    // Cell editing is stopped again once per detail row before the record is
                    // added.
                    fpSpread1.StopCellEditing();
                    lstQianYingSuanDeShui.Add(modelValue);


                }

      


                //报送数据中要显示的每条记录
                #region 保存至数据库

                BLLInstance.CreateOD_ZZ_Com_Fjsfb_1().DeleteAddTran(modelBSY.BXH, lstQYSDSZhongLei);
                // The header-record list and the detail list are written by two separate
                // DeleteAddTran calls, each given the same BXH, the first list before the second.
                BLLInstance.CreateOD_ZZ_Com_Fjsfb_2().DeleteAddTran(modelBSY.BXH, lstQianYingSuanDeShui);

                #endregion 保存至数据库
            }

            //操作日志记录
            Pelbevio.eTax.Common.Public.PublicInfo info = new Pelbevio.eTax.Common.Public.PublicInfo();
            // The operation log is written after the save block, so it is recorded even when no
            // header could be obtained.
            info.AddOprLog("增值税小规模—城建税、教育费附加、地方教育附加税（费）申报表-保存数据");
        }
        /// <summary>
        /// 保存增值税小规模-定期定额征收申报表数据
        /// </summary>
        /// <param name="sv"></param>
        private void SaveOD_ZZ_XGM_DQDEZXSBB(FarPoint.Win.Spread.SheetView sv)
        {
            // This save ends cell editing before it reads anything, unlike the surcharge save,
            // which does so after reading the header cells.
            fpSpread1.StopCellEditing();
            int iBDH = (int)sv.Tag;
            // The period defaults to the month string, stays monthly for ZZ_XGMLX 20, and switches
            // to the season string for 30.
            string strSSSQ =  OD_SB_Date.MonthString;
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                strSSSQ = OD_SB_Date.MonthString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                strSSSQ = OD_SB_Date.SeasonString;
            }
            
           
            // The lookup uses the enum code, while the insert and the re-read use iBDH from the
            // Tag; tsbSave_Click calls this only when the Tag equals that enum value, so the two
            // agree.
            OD_BB_BSY modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_BBDM.ZZS_XGM_DQDE, strSSSQ);
            if (modelBSY == null)
            {
                modelBSY = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = iBDH,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(modelBSY);
                modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, iBDH, strSSSQ);
            }
            //保存
            if (modelBSY != null)
            {
                // Unlike the surcharge save, LRSJ is also reset to the current time on each save.
                modelBSY.LRSJ = DateTime.Now;
                modelBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);
                BLLInstance.CreateOD_BB_BSY().Update(modelBSY);
                List<OD_ZZ_XGM_DQDEZXSBB> lstDQDEZXSBB = new List<OD_ZZ_XGM_DQDEZXSBB>();



                //报送数据中要显示的每条记录
                for (int i = 1; i <= (sv.RowCount - 4); i++)
                {
                    // Records for i = 1 through RowCount-4 are read from sheet row i+3 and get LC
                    // = i; a 10-row sheet yields LC 1 to 6 from rows 4 to 9.
                    OD_ZZ_XGM_DQDEZXSBB modelValue = new OD_ZZ_XGM_DQDEZXSBB();
                    modelValue.BXH = modelBSY.BXH; //报次号
                    modelValue.LC = i;     //明细行次
                    modelValue.ZSXM = sv.Cells[i + 3, 0].Text.Trim();  //征收项目
                    modelValue.ZSPM = sv.Cells[i + 3, 1].Text.Trim();    //征收品目 
                    modelValue.ZSZM = sv.Cells[i + 3, 2].Text.Trim();//征收子目    
                    // A cell containing "--" marks a field that does not apply; the property is
                    // then left at its default instead of being parsed.
                    if (!sv.Cells[i + 3, 3].Text.Contains("--"))
                    {
                        modelValue.YSX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 3].Text);//原始额
                    }
                    if (!sv.Cells[i + 3, 4].Text.Contains("--"))
                    {
                        modelValue.JSYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 4].Text); //计税依据
                    }

                    if (!sv.Cells[i + 3, 5].Text.Contains("--"))
                    {
                        // Both tax-period dates are parsed with GetDatetimeFromCellText2 and
                        // skipped when the cell shows "--".
                        modelValue.SKSSQQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 5].Text);
                    }
                    if (!sv.Cells[i + 3, 6].Text.Contains("--"))
                    {
                        modelValue.SKSSQZ =OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 6].Text);
                    }
                    if (!sv.Cells[i + 3, 7].Text.Contains("--"))
                    {
                        modelValue.HDJSYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 7].Text);
                    }
                    if (!sv.Cells[i + 3, 8].Text.Contains("--"))
                    {
                        modelValue.SLZSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 8].Text);
                    }
                    if (!sv.Cells[i + 3, 9].Text.Contains("--"))
                    {
                        modelValue.BQYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 9].Text);
                    }
                    if (!sv.Cells[i + 3, 10].Text.Contains("--"))
                    {
                        modelValue.HDYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 10].Text);
                    }
                    // JMXZ is copied as trimmed text with no "--" check, so a "--" cell is stored
                    // as "--".
                    modelValue.JMXZ = sv.Cells[i + 3, 11].Text.Trim();
                    if (!sv.Cells[i + 3, 12].Text.Contains("--"))
                    {
                        modelValue.JMSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+3, 12].Text);
                    }
                    // BY2 is set only for non-empty text, is trimmed, and is cut to its first 50
                    // characters; a 60-character entry keeps characters 0 to 49.
                    if (!sv.Cells[i + 3, 13].Text.Contains("--"))
                    {
                        if (!string.IsNullOrEmpty(sv.Cells[i + 3, 13].Text.Trim()))
                        {
                            if (sv.Cells[i + 3, 13].Text.Trim().Length > 50)
                            {
                                modelValue.BY2 = sv.Cells[i + 3, 13].Text.Trim().Substring(0, 50);
                            }
                            else
                            {
                                modelValue.BY2 = sv.Cells[i + 3, 13].Text.Trim();
                            }
                        }
                    }
                    if (!sv.Cells[i + 3, 14].Text.Contains("--"))
                    {
                        modelValue.BY3 = sv.Cells[i + 3, 14].Text.Trim();
                    }

                    if (!sv.Cells[i + 3, 15].Text.Contains("--"))
                    {
                        // BY4 has commas removed after trimming, in the same way as the surcharge
                        // save's BY fields.
                        if (sv.Cells[i + 3, 15].Text.Contains(","))
                        {
                            modelValue.BY4 = sv.Cells[i + 3, 15].Text.Trim().Replace(",", "");
                        }
                        else
                        {
                            modelValue.BY4 = sv.Cells[i + 3, 15].Text.Trim();
                        }
                    }
                    if (!sv.Cells[i + 3, 16].Text.Contains("--"))
                    {
                        modelValue.BQYJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 16].Text);
                    }
                    if (!sv.Cells[i + 3, 17].Text.Contains("--"))
                    {
                        modelValue.BQYBTSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 17].Text);
                    }
                    if (!sv.Cells[i + 3, 18].Text.Contains("--"))
                    {
                        // BY1 takes the raw cell text without trimming.
                        modelValue.BY1 = sv.Cells[i + 3, 18].Text;
                    }
                    lstDQDEZXSBB.Add(modelValue);



                }

                #region 保存至数据库

                // The full row list for this BXH goes to a single DeleteAddTran call.
                BLLInstance.CreateOD_ZZ_XGM_DQDEZXSBB().DeleteAddTran(modelBSY.BXH, lstDQDEZXSBB);

                #endregion 保存至数据库

                //操作日志记录
                Pelbevio.eTax.Common.Public.PublicInfo info = new Pelbevio.eTax.Common.Public.PublicInfo();
                // Here the log is written only when a header record was obtained.
                info.AddOprLog("增值税-小规模纳税人- 定期定额自行申报表-保存数据");
            }
        }
        /// <summary>
        /// 判断是否可见
        /// </summary>
        /// <param name="bdh">表单号</param>
        /// <returns></returns>
        private string IFCZ(int bdh)
        {
            // Returns "Y" when any entry in pubXMLFileLst with this form number is visible,
            // otherwise "N"; an empty list or no matching BDH gives "N".
            string ifvis = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible == true)
                    {
                        ifvis = "Y";
                    }
                }
            }
            return ifvis;
        }

        /// <summary>
        /// Sets the caption, hides five toolbar buttons, and subscribes frm_SaveAndDeclareDZ to the
        /// IsClickSave event of the frm field; each Load adds one more subscription.
        /// </summary>
        private void frmOD_ZZS_XGM_Load(object sender, EventArgs e)
        {
            this.Text = "增值税小规模";
            tsbExtrSvr.Visible = false;
            tsbJmXZDMXZ.Visible = false;
            tsbJmHelp.Visible = false;
            tsbGetData.Visible = false;
            tsbYBSB.Visible = false;
            frm.IsClickSave += new frmOD_YBSB_ZZXGM_ZHCS.SaveAndDeclare(frm_SaveAndDeclareDZ);

        }

        /// <summary>
        /// The informational message is shown first. Then LoadOD_XMLFileInfo fills pubXMLFileLst,
        /// and LoadSpreadSheetEx builds the sheets from that list, so that order must be kept.
        /// </summary>
        private void frmOD_ZZS_XGM_Shown(object sender, EventArgs e)
        {
            MessageEx.ShowInfoMsg("尊敬的纳税人，您好！为全面贯彻党中央国务院减税降费决策部署，落实好提高增值税小规模纳税人起征点政策，申报系统会帮助您判断是否可以享受免征增值税政策，在您申报的过程中可能会出现一些提示信息，请您认真阅读，并按照相关指引进行操作，非常感谢您的支持配合！");
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // bIsClickSheet is set before the sheet-changed handler is called by hand with null
            // arguments, matching what a tab click does.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            scTBSM.Panel2Collapsed = true;
            // Integer division applies: a 600-pixel height gives 400, and a 100-pixel height gives
            // 66, not 67.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // With AutoGenerateColumns off, both grids show only their designer-defined columns
            // whatever their data source holds.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
        }
        private void tsbSave_Click(object sender, EventArgs e)
        {
            string strSSSQ = OD_SB_Date.MonthString;
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30) strSSSQ = OD_SB_Date.SeasonString;
            // Nothing is saved unless the edit check passes; the check shows its own message.
            if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_Prc.FxIfCanEditMsg_Edit))
                return;
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            // Ending the edit first lets Check_Data and the save methods read the committed cell
            // text.
            fpSpread1.StopCellEditing();

            try
            {
                // A failed check returns without saving and without clearing the editing flag.
                if (!Check_Data(sv))
                {
                    return;
                }

                // The Tag is tested by separate if statements: literals 120 to 124 plus the two
                // enum codes. A Tag matching none of them still reaches the success message and
                // the flag reset.
                if ((int)sv.Tag == 120)//增值税小规模纳税人优惠政策适用情况表
                {
                    SaveSheet1ZB(sv);
                }
                if ((int)sv.Tag == 121)//附列资料一
                {
                    
                    SaveSheet3Fb1(sv);
                }
                if ((int)sv.Tag == 122)//附列资料二
                {
                    SaveSheet3Fb2(sv);
                }
                if ((int)sv.Tag == 124)//附列资料六
                {
                    Save_SB_FLZL6(sv);
                }
                if ((int)sv.Tag == 123)//减免税明细
                {
                    Save_SB_Jmxmb(sv);
                }

                if ((int)sv.Tag == (int)EnumOD_SB_BBDM.ZZS_XGM_Com_Fjsfb)//附加税（费）申报表
                {
                    SaveOD_ZZ_XGM_Com_Fjsfb(sv);
                }

                if ((int)sv.Tag == (int)EnumOD_SB_BBDM.ZZS_XGM_DQDE)//定期定额自行申报表
                {
                    SaveOD_ZZ_XGM_DQDEZXSBB(sv);
                }
                // The success message and the Write_IsEditing reset for this form run only when no
                // save method threw.
                MessageEx.ShowOkMsg("保存成功！");
                //保存状态
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)sv.Tag, false);
            }
            catch (Exception ex)
            {
                // On any exception the error is logged and shown, and the sheet keeps its editing
                // flag.
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！\r\n" + ex.Message);

            }
        }
        /// <summary>
        /// Ends the current cell edit so Save_SB_All sees it, then saves every sheet.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Refilling is gated by the same edit check as saving and needs an OK answer to the
            // confirmation.
            if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_Prc.FxIfCanEditMsg_Edit))
                return;
            if (MessageEx.ShowAskMsg("确定要重填吗？") == System.Windows.Forms.DialogResult.OK)
            {
                this.fpSpread1.StopCellEditing();
                
                FarPoint.Win.Spread.SheetView svClear = this.fpSpread1.ActiveSheet;
                // FpSOperater.ClearData clears the active sheet first; the steps below add
                // form-specific resets on top.
                FpSOperater.ClearData(this.fpSpread1.ActiveSheet);
                // Form 120 also has columns 4 and 5 of its body rows blanked by ClearXGMZbData.
                if ((int)fpSpread1.ActiveSheet.Tag == 120)
                {
                    ClearXGMZbData(fpSpread1.ActiveSheet);
                }
                //增值税小规模免征增值税对合并报送相关的表样重填处理逻辑
                if ((int)svClear.Tag == (int)EnumOD_SB_BBDM.ZZS_XGM_Com_Fjsfb)
                {
                    // For the surcharge form, rows 10 to 13 and columns 2 to 22 are blanked except
                    // cells containing "--", then the default rates are written back.
                    int i;
                    for (i = 10; i <= 13; i++)
                    {
                        for (int j = 2; j <= 22; j++)
                        {
                            if (!svClear.Cells[i, j].Text.Contains("--"))
                            {
                                svClear.Cells[i, j].Text = "";
                            }
                        }
                    }
                    // The three rates come from OD_SB_Config and go into column 11 of rows 10, 11
                    // and 12, the column the surcharge save divides by 100.
                    string strSFSYXWQY = new OD_SB_Config().GetValue(EnumOD_SB_Config.城市建设维护税税率);
                    svClear.Cells[10, 11].Text = strSFSYXWQY;
                    string strSYZGJXS = new OD_SB_Config().GetValue(EnumOD_SB_Config.教育费附加税率);
                    svClear.Cells[11, 11].Text = strSYZGJXS;
                    string strSFBQYNXW = new OD_SB_Config().GetValue(EnumOD_SB_Config.地方教育附加税率);
                    svClear.Cells[12, 11].Text = strSFBQYNXW;
                    // Cell (14,9) is set to "是", the cell the surcharge save reads into BY1 for
                    // every detail record.
                    svClear.Cells[14, 9].Text = "是";
                }
                // LoadSQSJ runs after every refill, whatever form is active.
                LoadSQSJ();
                //增值税定期定额重填操作
                if ((int)svClear.Tag == (int)EnumOD_SB_BBDM.ZZS_XGM_DQDE)
                {
                    // The periodic-quota form additionally gets changeEventTrigger(4, 7) after
                    // clearing.
                    changeEventTrigger(4, 7);
                }
                    
            }
        }
        /// <summary>
        /// Blanks columns 4 and 5 of rows 6 through RowCount-8, keeping cells whose trimmed text is
        /// exactly "--"; a 20-row sheet covers rows 6 to 12.
        /// </summary>
        private void ClearXGMZbData(FarPoint.Win.Spread.SheetView sv)
        {
            for (int i = 6; i < sv.RowCount - 7; i++)
            {
                for (int j = 4; j < 6; j++)
                {
                    if (sv.Cells[i, j].Text.Trim() != "--")
                    {
                        sv.Cells[i, j].Text = "";
                    }
                }
            }
        }
        /// <summary>
        /// Each sheet is activated in turn through the tab-click and sheet-changed handlers before
        /// the whole spread is exported. The local frm hides the form's field of the same name
        /// inside this method.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            
            frmProgress frm = new frmProgress()
            {
                ProValue = 0,
                Text = "正在保存报表..."

            };
            try
            {
                frm.Show();
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    // Progress uses integer arithmetic: with 3 sheets it shows 0, 33 and 66.
                    frm.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The caption is taken from pubXMLFileLst[i], so the list must have at least
                    // as many entries as there are sheets.
                    frm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A failure on one sheet is logged and the loop continues with the next
                        // sheet.
                        Log.Error(ex);
                    }
                }
                frm.Close();
            }
            catch (Exception ex)
            {
                // A failure outside the per-sheet block closes the progress window, shows an error
                // and skips the export.
                frm.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            // Excel export runs only after every sheet has been visited, using the form caption as
            // the name.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            string strSSSQ = OD_SB_Date.MonthString;
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30) strSSSQ = OD_SB_Date.SeasonString;
            // Opens the result dialog modally once the edit check passes.
            if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_Prc.FxIfCanEditMsg_Edit))
                return;
            frmOD_SB_Result frm = new frmOD_SB_Result();
            frm.ShowDialog();
        }
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints only the active sheet.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        private void tsbSelectSheet_Click(object sender, EventArgs e)
        {
            string strSSSQ = OD_SB_Date.MonthString;
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30) strSSSQ = OD_SB_Date.SeasonString;
            // Changing the sheet set is gated by the same edit check as saving.
            if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_Prc.FxIfCanEditMsg_Edit))
                return;
            List<OD_XMLFileInfoEx> lstMonAddSbb = new List<OD_XMLFileInfoEx>();
            // The period passed to the selection dialog is the month string, or the season string
            // for ZZ_XGMLX 30.
            string sq= OD_SB_Date.MonthString;
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                sq = OD_SB_Date.MonthString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                sq = OD_SB_Date.SeasonString;
            }
            frmOD_BB_SelEx frmSbb = new frmOD_BB_SelEx(sq);
            // The current list is kept aside and a fresh list is loaded into pubXMLFileLst, which
            // the dialog edits in place.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            frmSbb.pubXMLFileInfoLst = pubXMLFileLst;
            frmSbb.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.FrmZZS_XGM;
            if (frmSbb.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> newFileInfolst = frmSbb.pubXMLFileInfoLst;
                for (int i = 0; i < newFileInfolst.Count; i++)
                {
                    if (newFileInfolst[i].IsVisible == false)
                        continue;
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == newFileInfolst[i].OD_BB_BXX.BJC
                            && pubXMLFileLst[i].IsVisible == false)
                        {
                            lstMonAddSbb.Add(newFileInfolst[i]);
                            break;
                        }
                    }
                }
                // On OK the dialog's list replaces the current one and the sheets are rebuilt from
                // it with false as the last argument; on cancel the saved list is restored and the
                // sheets are left as they were.
                pubXMLFileLst = newFileInfolst;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }

        }
        /// <summary>
        /// Clears every cell of the active sheet whose Tag reads "1"; cells with a null Tag are
        /// skipped.
        /// </summary>
        private void ClearData()
        {
            for (int i = 0; i < this.fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (this.fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
                    {
                        if (this.fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                        {

                            this.fpSpread1.ActiveSheet.Cells[i, j].Text = "";

                        }
                    }
                }
            }
            // The active cell is moved one row and column forward and then back, which returns it
            // to its starting position.
            this.fpSpread1.ActiveSheet.SetActiveCell(this.fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, this.fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            this.fpSpread1.ActiveSheet.SetActiveCell(this.fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, this.fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);

        }

        /// <summary>
        /// Raises the flag that the sheet-changed handler uses; the export loop also calls this
        /// directly with null arguments.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }
    }
}
