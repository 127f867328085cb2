/*
 * Loads, validates and saves sheets of the land appreciation tax return. The loader fills one
 * sheet either from the record stored for the current month or, when none exists, from the company
 * profile in PublicInfo.Sys_Comp. The validator picks its required-cell rules from the template
 * number held in sv.Tag, and only while tsbFormula is checked. The saver finds or creates a header
 * record keyed by DJXH, template number, period strSQ and project code. It then rebuilds the
 * detail lines and one main record from fixed cell positions and replaces what is stored under the
 * header's BXH. All three work on fpSpread1 and its sheets and share form state such as strSQ,
 * periodStart, periodEnd and pubXMLFileLst.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using System.Xml.Serialization;
using FarPoint.Win.Spread;
using Ionic.Zip;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 土地增值税申报窗体
    /// </summary>
    public partial class frmTS_TDZZS : Form, IFormState, ITS_SB_DeclareState
    {
        #region 土地增值税附表2
        //附表二-房地产开发企业土地增值税清算附表
        private void LoadReport21307001(FarPoint.Win.Spread.SheetView sv)
        {
            // MonthString is the period key used to look up the stored header, while
            // MonthSpanString is only displayed, in cell [1,0] of the active sheet rather than of
            // sv.
            string strBBZQ = TS_SB_Date.MonthString;
            string strTime = TS_SB_Date.MonthSpanString;
            fpSpread1.ActiveSheet.Cells[1, 0].Text = strTime;
            // The stored header for this taxpayer, template 21307001 and month. Null means nothing
            // was saved yet, which selects the initialisation branch below.
            TS_BB_BSY _tbb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21307001, strBBZQ);
            if (_tbb != null)
            {
                // SFGSJY == 1 restores formula checking. The handler is called directly so the
                // dependent state is applied even when Checked already held that value and no
                // CheckedChanged event would be raised.
                if (_tbb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //取得模型数据
                IList<TS_TDZZS_21307001> lst_tdzzs = BLLInstance.CreateTS_TDZZS_21307001().GetModelList("BXH=" + _tbb.BXH);
                if (lst_tdzzs.Count > 0)
                {
                    //填充界面
                    sv.Cells[2, 0].Text = "纳税人识别号：" + lst_tdzzs[0].nsrsbh;
                    // tbrq is read as a yyyyMMdd string of at least eight characters, so
                    // "YYYYMMDD" is shown as "YYYY年-MM月-DD日".
                    sv.Cells[2, 9].Text = lst_tdzzs[0].tbrq.Substring(0, 4) + "年-" + lst_tdzzs[0].tbrq.Substring(4, 2) + "月-" + lst_tdzzs[0].tbrq.Substring(6, 2) + "日";
                    sv.Cells[3, 2].Text = lst_tdzzs[0].nsrmc.ToString();
                    sv.Cells[3, 7].Text = lst_tdzzs[0].xmmc.ToString();
                    // The registration type code and the industry code are turned into display
                    // text through lookups rather than shown raw.
                    sv.Cells[5, 7].Text = TS_BB_CodeToText.TS_DM_DJZCLX(lst_tdzzs[0].zclx.ToString());
                    sv.Cells[5, 2].Text = BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(lst_tdzzs[0].hy.ToString()).MC.ToString();
                    sv.Cells[7, 14].Text = lst_tdzzs[0].lxfs.ToString();

                    sv.Cells[5, 11].Text = lst_tdzzs[0].nsrdz.ToString();
                    sv.Cells[3, 12].Text = lst_tdzzs[0].xmdz.ToString();
                    sv.Cells[5, 14].Text = lst_tdzzs[0].yzbm.ToString();
                    sv.Cells[7, 2].Text = lst_tdzzs[0].khyh.ToString();
                    sv.Cells[7, 7].Text = lst_tdzzs[0].yhzh.ToString();
                    sv.Cells[7, 11].Text = lst_tdzzs[0].zgbm.ToString();
                    //填充金额栏位
                    sv.Cells[10, 11].Text = lst_tdzzs[0].srze.ToString();
                    sv.Cells[11, 11].Text = lst_tdzzs[0].hbsr.ToString();
                    sv.Cells[12, 11].Text = lst_tdzzs[0].swsr.ToString();
                    sv.Cells[13, 11].Text = lst_tdzzs[0].qtsr.ToString();
                    sv.Cells[14, 11].Text = lst_tdzzs[0].kchj.ToString();
                    sv.Cells[17, 11].Text = lst_tdzzs[0].qdtdje.ToString();
                    sv.Cells[18, 11].Text = lst_tdzzs[0].jfpgjg.ToString();
                    sv.Cells[19, 11].Text = lst_tdzzs[0].jfczcbj.ToString();
                    sv.Cells[20, 11].Text = lst_tdzzs[0].cxdzkl.ToString();
                    sv.Cells[21, 11].Text = lst_tdzzs[0].pgfy.ToString();
                    sv.Cells[22, 11].Text = lst_tdzzs[0].gffpje.ToString();
                    sv.Cells[23, 11].Text = lst_tdzzs[0].fpkcje.ToString();
                    sv.Cells[24, 11].Text = lst_tdzzs[0].fcns.ToString();
                    sv.Cells[25, 11].Text = lst_tdzzs[0].gfqs.ToString();
                    sv.Cells[26, 11].Text = lst_tdzzs[0].sjsr.ToString();
                    sv.Cells[27, 11].Text = lst_tdzzs[0].yys.ToString();
                    sv.Cells[28, 11].Text = lst_tdzzs[0].cjs.ToString();
                    sv.Cells[29, 11].Text = lst_tdzzs[0].yhs.ToString();
                    sv.Cells[30, 11].Text = lst_tdzzs[0].jyffj.ToString();
                    sv.Cells[31, 11].Text = lst_tdzzs[0].zze.ToString();
                    // The ratio and rate fields are stored as fractions and shown as percentages,
                    // so a stored 0.3 appears as 30. The save path for 21301001 does the reverse,
                    // dividing its percentage cell by 100.
                    sv.Cells[32, 11].Text = (lst_tdzzs[0].jebl * 100).ToString();
                    sv.Cells[33, 11].Text = (lst_tdzzs[0].sysl * 100).ToString();
                    sv.Cells[34, 11].Text = (lst_tdzzs[0].sskcxs * 100).ToString();
                    sv.Cells[35, 11].Text = lst_tdzzs[0].ynse.ToString();
                    sv.Cells[36, 7].Text = lst_tdzzs[0].jmxzdm.ToString();
                    sv.Cells[36, 11].Text = lst_tdzzs[0].jmse.ToString();

                    sv.Cells[37, 11].Text = lst_tdzzs[0].yjse.ToString();
                    sv.Cells[38, 11].Text = lst_tdzzs[0].ybse.ToString();
                }
            }
            else
            {
                //初始化操作
                sv.Cells[2, 9].Text = DateTime.Now.ToString("yyyy-MM-dd");

                sv.Cells[2, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
                sv.Cells[3, 2].Text = PublicInfo.Sys_Comp.NSRMC;
                sv.Cells[5, 2].Text = BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM).MC.ToString();
                sv.Cells[5, 7].Text = TS_BB_CodeToText.TS_DM_DJZCLX(PublicInfo.Sys_Comp.DJLX);
                sv.Cells[5, 11].Text = PublicInfo.Sys_Comp.ZCDZ;
                sv.Cells[5, 14].Text = PublicInfo.Sys_Comp.YB;

                sv.Cells[7, 2].Text = PublicInfo.Sys_Comp.KHYH;
                sv.Cells[7, 7].Text = PublicInfo.Sys_Comp.KHZH;
                sv.Cells[7, 11].Text = PublicInfo.Sys_Comp.ZGSWJG;
                sv.Cells[7, 14].Text = PublicInfo.Sys_Comp.DHHM;
                // New sheets start with formula checking switched on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            //设置表样式栏目
            FpSOperater.DisplayBBZT(fpSpread1, strBBZQ);
        }

        //附表二-房地产开发企业土地增值税清算附表常量检验
        private bool Check_Data(FarPoint.Win.Spread.SheetView sv)
        {
            // Commits any in-progress cell edit so the checks below read the text the user just
            // typed rather than the previous value.
            fpSpread1.StopCellEditing();
            // Every rule is gated on formula checking. With it off, or with a Tag matching no
            // branch, the method returns true without looking at any cell.
            if (tsbFormula.Checked)
            {
                // sv.Tag must hold a boxed int template number. The cast unboxes it, and each
                // branch checks the cells that its template lays out.
                if ((int)sv.Tag == 21301001)
                {
                    //比如房产类型必选
                    if (sv.Cells[2, 6].Text == "" || sv.Cells[2, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "请先选择待申报的土地增值税项目！");
                        return false;
                    }
                    //非空，根据行判断
                    for (int i = 1; i <= sv.RowCount - 18; i++)
                    {
                        // A line counts as in use when its sub-item cell has text or its column-10
                        // amount is above zero. Only in-use lines must have a sub-item, and the
                        // warning numbers the line by i, not by sheet row.
                        if (((sv.Cells[i + 5, 2].Text != "" && sv.Cells[i + 5, 2].Text != null) || ((TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 10].Text) > 0))))
                        {
                            if (sv.Cells[i + 5, 2].Text == "" || sv.Cells[i + 5, 2].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + i.ToString() + "行房产类型子目不能为空，请核实！");
                                return false;
                            }
                        }
                    }
                }
                else if ((int)sv.Tag == 21302001)
                {
                    // For this template, the project, department, area and sold-area cells are
                    // required in this order, and only the first gap is reported.
                    if (sv.Cells[3, 7].Text == "" || sv.Cells[3, 7].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "项目编号不能为空，请核实！"); return false; }
                    if (sv.Cells[7, 7].Text == "" || sv.Cells[7, 7].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "主管部门不能为空，请核实！"); return false; }
                    if (sv.Cells[9, 3].Text == "" || sv.Cells[9, 3].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "总可售面积不能为空，请核实！"); return false; }
                    if (sv.Cells[9, 11].Text == "" || sv.Cells[9, 11].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "自用和出租面积不能为空，请核实！"); return false; }
                    if (sv.Cells[10, 5].Text == "" || sv.Cells[10, 5].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "普通住宅已售面积不能为空，请核实！"); return false; }
                    if (sv.Cells[10, 8].Text == "" || sv.Cells[10, 8].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "非普通住宅已售面积不能为空，请核实！"); return false; }
                    if (sv.Cells[10, 13].Text == "" || sv.Cells[10, 13].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "其他类型房地产已售面积不能为空，请核实！"); return false; }
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[9, 3].Text) < TS_DataConvert.GetDecimalFromCellText(sv.Cells[10, 1].Text))
                    { MessageEx.ShowWarnMsg("系统提示", "已售面积不能大于总可售面积，请核实！"); return false; }
                }
                else if ((int)sv.Tag == 21303001)
                {
                    if (sv.Cells[3, 7].Text == "" || sv.Cells[3, 7].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "项目名称不能为空，请核实！"); return false; }
                    if (sv.Cells[3, 12].Text == "" || sv.Cells[3, 12].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "项目地址不能为空，请核实！"); return false; }
                    if (sv.Cells[7, 11].Text == "" || sv.Cells[7, 11].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "主管部门不能为空，请核实！"); return false; }
                }
                else if ((int)sv.Tag == 21304001)
                {
                    if (sv.Cells[3, 5].Text == "" || sv.Cells[3, 5].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "项目名称不能为空，请核实！"); return false; }
                    if (sv.Cells[3, 8].Text == "" || sv.Cells[3, 8].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "项目编号不能为空，请核实！"); return false; }
                    if (sv.Cells[3, 10].Text == "" || sv.Cells[3, 10].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "项目地址不能为空，请核实！"); return false; }
                    if (sv.Cells[7, 8].Text == "" || sv.Cells[7, 8].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "主管部门不能为空，请核实！"); return false; }
                }
                else if ((int)sv.Tag == 21304002)
                {
                    if (sv.Cells[4, 8].Text == "" || sv.Cells[4, 8].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "项目编号不能为空，请核实！"); return false; }
                    if (sv.Cells[8, 8].Text == "" || sv.Cells[8, 8].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "主管部门不能为空，请核实！"); return false; }
                    if (sv.Cells[10, 1].Text == "" || sv.Cells[10, 1].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "项目总可售面积不能为空，请核实！"); return false; }
                    if (sv.Cells[10, 5].Text == "" || sv.Cells[10, 5].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "清算时已售面积不能为空，请核实！"); return false; }
                    // Total saleable area in [10,1] must not be below the area sold at settlement
                    // in [10,5]. For example, 1000 against 1200 fails.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[10, 1].Text) < TS_DataConvert.GetDecimalFromCellText(sv.Cells[10, 5].Text))
                    { MessageEx.ShowWarnMsg("系统提示", "清算时已售面积不能大于总可售面积，请核实！"); return false; }
                    // Remaining saleable area in [10,8] must not be below the post-settlement
                    // sales total in [12,11].
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[10, 8].Text) < TS_DataConvert.GetDecimalFromCellText(sv.Cells[12, 11].Text))
                    { MessageEx.ShowWarnMsg("系统提示", "清算后剩余可售面积不能小于本次清算后销售面积合计，请核实！"); return false; }
                    // The three tax amounts tied to the transfer must each be filled in, even if
                    // the value is zero.
                    if (sv.Cells[15, 2].Text == "" || sv.Cells[15, 2].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "本次与转让房地产有关的营业税不能为空，请核实！"); return false; }
                    if (sv.Cells[15, 7].Text == "" || sv.Cells[15, 7].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "本次与转让房地产有关的城市维护建设税不能为空，请核实！"); return false; }
                    if (sv.Cells[15, 11].Text == "" || sv.Cells[15, 11].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "本次与转让房地产有关的教育费附加不能为空，请核实！"); return false; }
                }
                else if ((int)sv.Tag == 21305001)
                {
                    if (sv.Cells[3, 8].Text == "" || sv.Cells[3, 8].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "项目编号不能为空，请核实！"); return false; }
                    if (sv.Cells[7, 8].Text == "" || sv.Cells[7, 8].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "主管部门不能为空，请核实！"); return false; }
                }
                else if ((int)sv.Tag == 21306001)
                {
                    if (sv.Cells[3, 8].Text == "" || sv.Cells[3, 8].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "项目编号不能为空，请核实！"); return false; }
                    if (sv.Cells[7, 8].Text == "" || sv.Cells[7, 8].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "主管部门不能为空，请核实！"); return false; }
                }
                else if ((int)sv.Tag == 21307001)
                {
                    if (sv.Cells[3, 7].Text == "" || sv.Cells[3, 7].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "项目名称不能为空，请核实！"); return false; }
                    if (sv.Cells[3, 12].Text == "" || sv.Cells[3, 12].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "项目地址不能为空，请核实！"); return false; }
                    if (sv.Cells[7, 11].Text == "" || sv.Cells[7, 11].Text == null)
                    { MessageEx.ShowWarnMsg("系统提示", "主管部门不能为空，请核实！"); return false; }
                }
            }

            // Reached when checking is off, the template has no rules, or every rule passed.
            return true;
        }
        #endregion

        #region 土地增值税

        //表无主键的保存
        private void SaveTDZZS21301001(FarPoint.Win.Spread.SheetView sheet)
        {
            // The template number from Tag selects the formula setting in pubXMLFileLst. The
            // header itself is always stored under 21301001.
            int templateNo = (int)sheet.Tag;
            // The project code is part of the header key, so each project gets its own header and
            // data set within the same period.
            string xmdm = sheet.Cells[2, 6].Text;   //项目代码，2012-09-12新增
            // The lookup uses the same four-part key as the insert below, so a second save of the
            // same project and period reuses the existing header.
            TS_BB_BSY tbb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21301001, strSQ, xmdm);
            // With no header yet, one is inserted with empty start and end times. The re-read
            // afterwards gives tbb the stored record, including the BXH that every detail and main
            // row references.
            if (tbb == null)
            {
                //生成报表主表数据
                TS_BB_BSY tbb_new = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 21301001,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, templateNo),
                    XMDM = xmdm,            //项目代码，2012-09-12新增
                    DJXH = PublicInfo.Sys_Comp.G3_djxh    //2013-09-09添加此信息
                };
                BLLInstance.CreateTS_BB_BSY().Add(tbb_new);

                // Reads back the header that Add just stored, so its BXH can be used for the rows
                // below.
                tbb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21301001, strSQ, xmdm);
            }

            // If the header still cannot be read, no rows are written, but the log entry and
            // status refresh below still run.
            if (tbb != null)
            {
                // The formula flag is refreshed from the template settings on every save, not only
                // when the header is first created.
                tbb.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, templateNo);
                BLLInstance.CreateTS_BB_BSY().Update(tbb);
                //开始保存信息
                List<TS_TDZZS_21301001> lst = new List<TS_TDZZS_21301001>();
                #region 转让额明细
                // The carried-forward tags start as null, so a first line without tags stores
                // empty type codes. The chained assignments update the carry on every row, even
                // when the row has its own tag.
                TS_BB_ComLst typeAbove = null, subitemAbove = null;
                for (int i = 1; i <= sheet.RowCount - 18; i++)
                {
                    TS_TDZZS_21301001 czgye = new TS_TDZZS_21301001();
                    // The type and sub-item cells carry TS_BB_ComLst tags, whose Code values are stored
                    // for each line; a line 增加行 added has none and takes those of the line above.
                    TS_BB_ComLst fclx = typeAbove = sheet.Cells[i + 5, 0].Tag as TS_BB_ComLst ?? typeAbove;
                    TS_BB_ComLst fclxzm = subitemAbove = sheet.Cells[i + 5, 2].Tag as TS_BB_ComLst ?? subitemAbove;
                    // Each line takes its number lc from i. The rate cell drops its % sign and is
                    // divided by 100, so "3%" is stored as 0.03.
                    czgye = new TS_TDZZS_21301001
                    {
                        bxh = tbb.BXH,
                        lc = i,
                        fclxdm = "10113",
                        fclx = fclx == null ? "" : fclx.Code.ToString(),
                        fclxzm = fclxzm == null ? "" : fclxzm.Code.ToString(),
                        yssr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text),
                        hbsr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text),
                        swsr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 6].Text),
                        xssr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 7].Text),
                        yzl = (TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 8].Text.Replace("%", String.Empty))) / 100,
                        ynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 9].Text),
                        yjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 10].Text),
                        ybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 11].Text)
                    };
                    fpSpread1.StopCellEditing();
                    lst.Add(czgye);
                }
                #endregion
                #region 明细
                // Project details are looked up by the trimmed project code. When no match is
                // found, every field taken from mxxx is stored as an empty string instead of
                // failing.
                TS_TDZZSXMXX mxxx = BLLInstance.CreateTS_TDZZSXMXX().GetModel(sheet.Cells[2, 6].Text.Trim());
                List<TS_DSSBB_MAIN> lstm = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN mxsj = new TS_DSSBB_MAIN();
                // Exactly one main record is written, with lc 1. Its area figures come from row
                // RowCount − 12, directly below the last detail row at RowCount − 13, and its
                // signatures and remark come from row RowCount − 8. For example, RowCount 30 gives
                // rows 18 and 22.
                mxsj = new TS_DSSBB_MAIN
                {
                    bxh = tbb.BXH,
                    lc = 1,
                    bdh = templateNo,
                    glbm = mxxx == null ? "" : mxxx.JDXZ_DM,    //2013-10-09替换为街道乡镇代码
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH,
                    nsrmc = PublicInfo.Sys_Comp.NSRMC,
                    xmdm = sheet.Cells[2, 6].Text.Trim(),
                    xmmc = mxxx == null ? "" : mxxx.TDZZSXMMC,
                    sqq = periodStart,
                    sqz = periodEnd,
                    tbrq = DateTime.Now.ToString("yyyyMMdd"),
                    nsrlb = "",
                    zclx = "",
                    hy = "",
                    sfzjlx = "",
                    sfzjmc = "",
                    sfzjhm = "",
                    lxr = "",
                    lxfs = "",
                    nsrdz = "",
                    xmdz = mxxx == null ? "" : mxxx.XXDZ,
                    yzbm = "",
                    khyh = mxxx == null ? "" : mxxx.KHYH,
                    yhzh = mxxx == null ? "" : mxxx.YHZH,
                    zgbm = mxxx == null ? "" : mxxx.XMSZDDFSWJG_DM,
                    sfqswp = "",
                    ksmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 12, 4].Text),
                    zyczmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 12, 5].Text),
                    ysmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 12, 6].Text),
                    ptysmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 12, 7].Text),
                    fptysmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 12, 9].Text),
                    qtysmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 12, 10].Text),
                    sbclsl = 0,
                    sbcbsl = 0,
                    sgsl = 0,
                    sgjk = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 12, 11].Text),
                    qccjlx = 0,
                    yslxzj = 0,
                    bsqr = "",
                    sqr = sheet.Cells[sheet.RowCount - 8, 1].Text.Trim(),
                    bsqrdz = "",
                    smr = "",
                    bsry = "",
                    cwfzr = "",
                    fddbr = sheet.Cells[sheet.RowCount - 8, 4].Text.Trim(),
                    fddbrlxdh = "",
                    dlr = sheet.Cells[sheet.RowCount - 8, 7].Text.Trim(),
                    dlrsfzh = "",
                    dlrdz = "",
                    jbr = "",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = "",
                    slrq = "",
                    sljg = mxxx == null ? "" : mxxx.ZGSWSKFJ_DM,
                    bz = sheet.Cells[sheet.RowCount - 8, 11].Text.Trim()
                };
                fpSpread1.StopCellEditing();
                lstm.Add(mxsj);
                #endregion
                // Detail lines are replaced before the main record, each in its own call keyed by
                // BXH. Lines the user removed from the sheet therefore no longer appear among the
                // stored rows after a save.
                BLLInstance.CreateTS_TDZZS_21301001().DeleteAddTran(tbb.BXH, lst);//清空所有，把当前窗体的放进去
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(tbb.BXH, lstm);//清空所有，把当前窗体的放进去
            }
            // The operation log and the status display refresh run whether or not the rows were
            // written.
            Pelbevio.eTax.Common.Public.PublicInfo pInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            pInfo.AddOprLog("信息采集-土地增值税-土地增值税纳税申报表（一）-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }
        #endregion
    }
}
