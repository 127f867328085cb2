/*
 * Edits, validates and stores one withholding or self-declared enterprise income tax report that
 * is laid out as a sheet in an FpSpread control. On Shown, LoadOD_XMLFileInfo builds
 * pubXMLFileLst, which holds per-report flags that FpSOperater reads and writes. FpSOperater then
 * creates the sheets, and fpSpread1_ActiveSheetChanged calls Load_SB_Data to fill the active sheet
 * from storage or with defaults. Saving runs Check_Data over fixed cell coordinates and then
 * SaveOD_SDS_KJQYSDSBGB, which writes one header record plus four row lists keyed by that header's
 * BXH. Cell edits go through fpSpread1_Change. That handler reloads the sheet when the period date
 * changes, and re-locks cell blocks and opens the quick-fill contract dialog when the agent type
 * changes. The same cell coordinates are repeated in validation, saving, loading and locking, so a
 * layout change has to be made in every one of those places together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using SB_CompressStr = Pelbevio.eTax.Dalneren.ClassLib.SB_CompressStr;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_FJMQYSDS_ZXSB : Form, IFormState, IOD_SB_DeclareState
    {

        /// <summary>
        /// Only builds the controls. Report definitions and sheet data are not read until the Shown
        /// event, because LoadOD_XMLFileInfo needs the period date that the Load event sets first.
        /// </summary>
        public frmOD_FJMQYSDS_ZXSB()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Read by tqsqsj, both to choose the date range it sends and to decide whether the
        /// returned data is written to a local file. Until a caller assigns it, it holds the enum's
        /// default value.
        /// </summary>
        public EnumMonthSeasonYear MonthSeasonYear
        {
            get { return monthSeasonYear; }
            set { monthSeasonYear = value; }
        }
        /// <summary>
        /// Exposes Htxx. KSTXExtact overwrites Htxx with the dialog's record every time it runs, so
        /// a caller sees the most recent quick-fill result.
        /// </summary>
        public OD_SDS_KJQYSDSHTBAXX2 KSTXHtxx
        {
            get { return Htxx; }
            set { Htxx = value; }
        }
        /// <summary>
        /// Period key used as SSSQ when looking up the header record in LoadOD_SDS_KJQYSDSBGB and
        /// the selected reports in LoadOD_XMLFileInfo. Load sets it to OD_SB_Date.DayString, and
        /// fpSpread1_Change replaces it when the period start cell is edited. SaveOD_SDS_KJQYSDSBGB
        /// keys the record by OD_SB_Date.DayString instead of by this property.
        /// </summary>
        public string NowDayandXuanzheDay
        {
            get
            {
                return sqsjreal;
            }
            set
            {
                sqsjreal = value;
            }
        }
        /// <summary>
        /// The quick-fill contract dialog. It is created once in the Load handler and reused by
        /// tsbKSTX_Click and fpSpread1_Change, so its kjywlx, IsCloseflag and KSTXHtxx values carry
        /// over from one ShowDialog call to the next.
        /// </summary>
        public frmOD_SDS_KJQYSDSHTBAXX frmKSTXHtxx
        {
            get { return frmKSTXHtx; }
            set { frmKSTXHtx = value; }
        }
        /// <summary>
        /// The value "KJSB" or "ZXSB" chooses the sheet title and the declaration-method cell, and
        /// any other value gets the KJSB text. Saving calls ToString on it for the BY2 field of
        /// every row, so it must be set before any save.
        /// </summary>
        public string SBFS
        {
            get { return sbfs; }
            set { sbfs = value; }
        }
        EnumMonthSeasonYear monthSeasonYear;
        /// <summary>
        /// One entry per report definition, holding the load, visibility, editing and formula
        /// flags. tsbSelect_Click may replace the whole list object, so code must always read the
        /// field again rather than keep an earlier reference to the list.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        /// <summary>
        /// Backing field for KSTXHtxx. KSTXExtact assigns it from the dialog before copying its
        /// fields into cells.
        /// </summary>
        OD_SDS_KJQYSDSHTBAXX2 Htxx;
        string sqsjreal;
        /// <summary>
        /// Backing field for frmKSTXHtxx. tsbKSTX_Click reads this field directly, and it refers to
        /// the same dialog object as the property.
        /// </summary>
        frmOD_SDS_KJQYSDSHTBAXX frmKSTXHtx;
        string sbfs;

        /// <summary>
        /// 加载OD_XMLFileInfo
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Emptied first so that repeated calls do not add duplicate entries. tsbSelect_Click
            // also hands this method a new list object before calling it.
            pubXMLFileLst.Clear();
            // Fetches every report definition of the KJQYSDSBGB category. Sorting by OrderNo fixes
            // the order in which the entries, and so the sheets, appear.
            List<OD_BB_BXX> OD_BB_BXXLst = BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSBGB);
            //按序号排序
            OD_BB_BXXLst = OD_BB_BXXLst.OrderBy(r => r.OrderNo).ToList();
            //处理：申报需要的表
            for (int i = 0; i < OD_BB_BXXLst.Count; i++)
            {
                // The contract-filing report (BDH equal to OD_SDS_KJQYSDSHTBAXX2) is taken out, so
                // it never becomes an entry or a sheet on this form.
                if (OD_BB_BXXLst[i].BDH == (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSHTBAXX2)
                {
                    OD_BB_BXXLst.Remove(OD_BB_BXXLst[i]);
                }
            }
            //公共部分
            for (int i = 0; i < OD_BB_BXXLst.Count; i++)
            {
                // Each definition becomes an entry whose XML path is XmlPath joined under
                // StartupPath\OnlineDeclare\BBBY. IsMust equal to 1 makes the entry both required
                // and visible, and any other value leaves it hidden unless the selection loop
                // below matches it. Both load flags start false, because Load_SB_Data refuses to
                // fill a sheet until the XML has been loaded.
                OD_XMLFileInfoEx pubXMLFile = new OD_XMLFileInfoEx
                {
                    OD_BB_BXX = OD_BB_BXXLst[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", OD_BB_BXXLst[i].XmlPath),
                    IsMust = OD_BB_BXXLst[i].IsMust == 1 ? true : false,
                    IsVisible = OD_BB_BXXLst[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false

                };
                pubXMLFileLst.Add(pubXMLFile);
            }
            //有选择的报表
            string sssq = string.Empty;//税款所属期始
            // NowDayandXuanzheDay has already been set by the Load handler by the time Shown calls
            // this method, so the selection lookup uses the session's period.
            sssq = NowDayandXuanzheDay;
            // Gets the reports the taxpayer chose earlier for this NSRSBH, category and period.
            // These can make optional reports visible.
            List<OD_BB_BXXSel> OD_BB_BXXSelLst = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSBGB, sssq);
            //处理：申报需要的表
            for (int i = 0; i < OD_BB_BXXSelLst.Count; i++)
            {
                // The contract-filing report is dropped from the selection too, because it has no
                // entry to match against.
                if (OD_BB_BXXSelLst[i].BDH == (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSHTBAXX2)
                {
                    OD_BB_BXXSelLst.Remove(OD_BB_BXXSelLst[i]);
                }
            }
            // A selection is matched to an entry by BDH, and only the first entry with that BDH is
            // made visible. A selection with no matching entry changes nothing, and required
            // entries stay visible whatever was selected.
            for (int i = 0; i < OD_BB_BXXSelLst.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (OD_BB_BXXSelLst[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Checks the main report's fixed cells one at a time. It warns about the first failure and
        /// returns false. The branch is chosen by the active sheet's Tag while the cells are read
        /// from sv, so callers make sv the active sheet first, as tsbSave_Click and Save_SB_All do.
        /// For any other sheet it returns true without checking anything.
        /// </summary>
        private bool Check_Data(FarPoint.Win.Spread.SheetView sv)
        {
            // Commits the cell currently being edited, so that the Text values read below include
            // what the user just typed.
            fpSpread1.StopCellEditing();

            // Tag must hold a boxed int, otherwise the cast throws. This holds for every Tag
            // comparison in this form.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSBGB)
            {
                //判断税款所属期和申报日期
                DateTime swbzfDate = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[5, 1].Text));
                // The period start at [5,1] and the declaration date at [6,1] must both equal
                // today, so a sheet showing another period fails here before any other check.
                // These conversions run before the emptiness checks for the same two cells.
                DateTime swbzfDate1 = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[6, 1].Text));

                // Turning today into a short date string and back gives a DateTime with its time
                // set to zero, which the two parsed cell dates are compared against.
                DateTime swbzfDate2 = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                if (swbzfDate != swbzfDate2)
                {
                    MessageEx.ShowWarnMsg("保存报表时“税款所属期起”应为当前日期，保存失败");
                    return false;
                }

                if (swbzfDate1 != swbzfDate2)
                {
                    MessageEx.ShowWarnMsg("保存报表时“申报日期”应为当前日期，保存失败");
                    return false;
                }
                // The emptiness checks below each read a fixed row and column. Their order decides
                // which message the user sees first when several fields are blank.
                if (string.IsNullOrEmpty(sv.Cells[4, 1].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("纳税人基本信息“代扣代缴义务人识别号”不能为空，保存失败");
                    return false;
                }
                if (string.IsNullOrEmpty(sv.Cells[4, 4].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("纳税人基本信息“扣缴义务人名称”不能为空，保存失败");
                    return false;
                }
                if (string.IsNullOrEmpty(sv.Cells[5, 1].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("纳税人基本信息“税款所属期起”不能为空，保存失败");
                    return false;
                }
                if (string.IsNullOrEmpty(sv.Cells[6, 1].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("纳税人基本信息“申报日期”不能为空，保存失败");
                    return false;
                }
                if (string.IsNullOrEmpty(sv.Cells[7, 1].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("纳税人基本信息：“扣缴义务人类型”不能为空，保存失败");
                    return false;
                }
                if (string.IsNullOrEmpty(sv.Cells[8, 1].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("纳税人基本信息：“登记注册类型”不能为空，保存失败");
                    return false;
                }


                if (string.IsNullOrEmpty(sv.Cells[8, 4].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("纳税人基本信息：“行业”不能为空，保存失败");
                    return false;
                }

                //代扣代缴义务人识别号的格式校验
                if (!FP_Str_Check.FjmzznssbhIsFitRule(sv, 4, 1, 1))
                {
                    // FjmzznssbhIsFitRule validates the identifier at [4,1]. The message tells the
                    // user that a blank value or any character other than digits and upper-case
                    // letters is rejected.
                    MessageEx.ShowWarnMsg(sv.SheetName + "“纳税人基本信息”“代扣代缴义务人识别号”不符合验证规则的,纳税人识别号不能为空，且只能输入数字和大写字母，请重新录入。”");
                    return false;
                }

                //扣缴义务人纳税人识别号的格式校验
                if (!FP_Str_Check.FjmzznssbhIsFitRule(sv, 10, 1, 1))
                {
                    // The same identifier rule is applied to the withholding agent's own
                    // identifier at [10,1].
                    MessageEx.ShowWarnMsg(sv.SheetName + "“扣缴义务人基本信息：”“纳税人识别号”不符合验证规则的,纳税人识别号不能为空，且只能输入数字和大写字母，请重新录入。”");
                    return false;
                }
                // Only the Chinese name at [11,2] and the Chinese address at [13,2] are required.
                // The English versions in the rows below them may stay blank.
                if (string.IsNullOrEmpty(sv.Cells[11, 2].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("扣缴义务人基本信息：“名称,中：”不能为空，保存失败");
                    return false;
                }
                if (string.IsNullOrEmpty(sv.Cells[13, 2].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("扣缴义务人基本信息：“地址,中：”不能为空，保存失败");
                    return false;
                }
                //邮政编码只能为数字，可以为空
                if (!FP_Str_Check.IsFitRuleNumWithKong(sv.Cells[14, 4].Text.Trim()))
                {
                    // The postal code at [14,4] is the one optional field here. The comment above
                    // states that it may be blank but otherwise must be all digits.
                    MessageEx.ShowWarnMsg(sv.SheetName + "“扣缴义务人基本信息：”“邮政编码”不符合验证规则，邮政编码只能输入数字，请重新录入。”");
                    return false;
                }
                //被扣缴纳税人识别号的格式校验
                if (!FP_Str_Check.FjmzznssbhIsFitRule(sv, 16, 1, 1))
                {
                    // The identifier rule is applied a third time, to the withheld taxpayer at
                    // [16,1]. Saving also uses this cell to look up a remote value through JKDJXH.
                    MessageEx.ShowWarnMsg(sv.SheetName + "“纳税人基本信息：”“被扣缴纳税人识别号”不符合验证规则的,纳税人识别号不能为空，且只能输入数字和大写字母，请重新录入。”");
                    return false;
                }
                if (string.IsNullOrEmpty(sv.Cells[16, 4].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("纳税人基本信息：“被扣缴纳税人名称”不能为空，保存失败");
                    return false;
                }
                if (string.IsNullOrEmpty(sv.Cells[18, 1].Text.Trim()))
                {
                    // The country text at [18,1] is required. On save it is joined with a code
                    // found by looking the same text up in the country table.
                    MessageEx.ShowWarnMsg("纳税人基本信息：“居民国（地区）名称及代码”不能为空，保存失败");
                    return false;
                }

                // The checks are not in row order here: [18,1] comes before [17,5].
                if (string.IsNullOrEmpty(sv.Cells[17, 5].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("纳税人基本信息：“在中国境内名称，中：”不能为空，保存失败");
                    return false;
                }
                if (string.IsNullOrEmpty(sv.Cells[19, 2].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("纳税人基本信息：“在其居民国名称,中：”不能为空，保存失败");
                    return false;
                }
                if (string.IsNullOrEmpty(sv.Cells[19, 5].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("纳税人基本信息：“在其居民国地址,中：”不能为空，保存失败");
                    return false;
                }

                // The income type, the income date and the contract fields in rows 21 to 24 are
                // all required, whatever the agent type.
                if (string.IsNullOrEmpty(sv.Cells[21, 2].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("纳税人基本信息：“申报所得类型及代码”不能为空，保存失败");
                    return false;
                }
                if (string.IsNullOrEmpty(sv.Cells[21, 4].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("纳税人基本信息：“本次申报所得取得日期”不能为空，保存失败");
                    return false;
                }
                if (string.IsNullOrEmpty(sv.Cells[22, 1].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("纳税人基本信息：“合同名称”不能为空，保存失败");
                    return false;
                }
                if (string.IsNullOrEmpty(sv.Cells[22, 3].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("纳税人基本信息：“合同编号”不能为空，保存失败");
                    return false;
                }

                if (string.IsNullOrEmpty(sv.Cells[22, 5].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("纳税人基本信息：“合同登记编号”不能为空，保存失败");
                    return false;
                }

                if (string.IsNullOrEmpty(sv.Cells[23, 1].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("纳税人基本信息：“合同执行起始时间”不能为空，保存失败");
                    return false;
                }
                if (string.IsNullOrEmpty(sv.Cells[23, 4].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("纳税人基本信息：“合同执行终止时间”不能为空，保存失败");
                    return false;
                }
                if (string.IsNullOrEmpty(sv.Cells[24, 1].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("纳税人基本信息：“合同币种”不能为空，保存失败");
                    return false;
                }

                // This cell is tested by Value rather than Text, because save reads Value and
                // casts it to int. A stored -1, which loading writes back when no choice was
                // saved, is not null and so passes this check.
                if (sv.Cells[24, 3].Value == null)
                {
                    MessageEx.ShowWarnMsg("纳税人基本信息：“是否支付标准”不能为空，保存失败");
                    return false;
                }
                if (string.IsNullOrEmpty(sv.Cells[24, 5].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("纳税人基本信息：“合同总金额”不能为空，保存失败");
                    return false;
                }
                // BijiaoTime returns false only when both dates are present and the start is later
                // than the end. For example, a start one day after the end is rejected, while
                // equal dates pass.
                if (!BijiaoTime(sv.Cells[23, 1].Text.Trim(), sv.Cells[23, 4].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "“纳税人基本信息：”“合同执行起始时间”应小于等于“合同执行终止时间”，请重新录入。”");
                    return false;
                }
                //纳税人基本信息模块部分
                string IsXSSSXD = sv.Cells[25, 1].Text.Trim();
                // Rows 25 to 27 hold three treaty or preference flags in column 1 and their detail
                // text in column 4. They are checked in pairs below.
                string IsXSQT = sv.Cells[26, 1].Text.Trim();
                string IsXSGNSF = sv.Cells[27, 1].Text.Trim();

                string xsxdkmc = sv.Cells[25, 4].Text.Trim() as string;
                string qtkmc = sv.Cells[26, 4].Text.Trim() as string;
                string gnsfkmc = sv.Cells[27, 4].Text.Trim() as string;
                // For each flag, "是" requires its detail cell to be filled, "否" requires the
                // detail cell to be blank, and a blank flag is rejected. Any other non-empty flag
                // text passes without a check on its detail cell.
                if (IsXSSSXD == "是")
                {
                    if (string.IsNullOrEmpty(xsxdkmc))
                    {
                        MessageEx.ShowWarnMsg("“是否享受税收协定待遇”选择了是“适用税收协定条款”不能为空");
                        return false;
                    }
                }
                else if (IsXSSSXD == "否")
                {
                    if (!string.IsNullOrEmpty(xsxdkmc))
                    {
                        MessageEx.ShowWarnMsg("“是否享受税收协定待遇”选择了否“适用税收协定条款”必须为空");
                        return false;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(IsXSSSXD))
                    {
                        MessageEx.ShowWarnMsg("“是否享受税收协定待遇”不能为空");
                        return false;
                    }
                }

                // The same yes, no or blank rule is applied to the second flag and its detail cell
                // at [26,4].
                if (IsXSQT == "是")
                {
                    if (string.IsNullOrEmpty(qtkmc))
                    {
                        MessageEx.ShowWarnMsg("“是否享受其他类协定待遇”选择了是“其他类协定名称”不能为空");
                        return false;
                    }
                }
                else if (IsXSQT == "否")
                {

                    if (!string.IsNullOrEmpty(qtkmc))
                    {
                        MessageEx.ShowWarnMsg("“是否享受其他类协定待遇”选择了否“其他类协定名称”必须为空");
                        return false;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(IsXSQT))
                    {
                        MessageEx.ShowWarnMsg("“是否享受其他类协定待遇”不能为空");
                        return false;
                    }
                }
                // The same rule again for the third flag and [27,4].
                if (IsXSGNSF == "是")
                {
                    if (string.IsNullOrEmpty(gnsfkmc))
                    {
                        MessageEx.ShowWarnMsg("“是否享受国内税法优惠”选择了是“国内税法优惠项目”不能为空");
                        return false;
                    }

                }
                else if (IsXSGNSF == "否")
                {
                    if (!string.IsNullOrEmpty(gnsfkmc))
                    {
                        MessageEx.ShowWarnMsg("“是否享受国内税法优惠”选择了否“国内税法优惠项目”必须为空");
                        return false;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(IsXSGNSF))
                    {
                        MessageEx.ShowWarnMsg("“是否享受国内税法优惠”不能为空");
                        return false;
                    }
                }

                // Counts how many of the three flags are "是". For example, yes, yes, no gives a
                // count of 2 and is rejected, while yes, no, no gives 1 and passes.
                int ss = 0;
                for (int i = 25; i <= 27; i++)
                {
                    string strr = sv.Cells[i, 1].Text.Trim();
                    if (strr == "是")
                    {
                        ss++;
                    }

                }
                if (ss > 1)
                {
                    MessageEx.ShowWarnMsg("是否享受税收协定待遇，是否享受其他类协定待遇，是否享受国内税法优惠；不能同时选择“是”，请重新选择");
                    return false;
                }

                //处理：扣缴义务人类型不同
                string KJYWLX = sv.Cells[7, 1].Text.Trim();
                // The agent type in [7,1] decides which block must be filled. "法定源泉扣缴" requires
                // the currency at [31,4], the English names at [20,2] and [20,5], and non-zero
                // values at [32,4] and [33,4]. Every other type, including a value that is neither
                // choice, requires the industry at [46,4] and a non-zero value at [47,4].
                if (KJYWLX == "法定源泉扣缴")
                {
                    if (string.IsNullOrEmpty(sv.Cells[31, 4].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("扣缴义务人类型选择法定源泉扣缴时“以下内容适用于法定源泉扣缴和自行申报情况填写：”“本次申报收入,外币名称”不能为空，保存失败");
                        return false;
                    }
                    if (string.IsNullOrEmpty(sv.Cells[20, 2].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("扣缴义务人类型选择法定源泉扣缴时“在其居民国名称,英：”不能为空，保存失败");
                        return false;
                    }
                    if (string.IsNullOrEmpty(sv.Cells[20, 5].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("扣缴义务人类型选择法定源泉扣缴时“在其居民国地址,英：”不能为空，保存失败");
                        return false;
                    }
                    // A parse result of 0 counts as missing, so an amount the user actually
                    // entered as zero is rejected with the same message as a blank one.
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[32, 4].Text) == 0)
                    {
                        MessageEx.ShowWarnMsg("扣缴义务人类型选择法定源泉扣缴时“以下内容适用于主管税务机关指定扣缴情况填写：”第3行“金额”不能为空且不能为0，保存失败");
                        return false;
                    }
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[33, 4].Text) == 0)
                    {
                        MessageEx.ShowWarnMsg("扣缴义务人类型选择法定源泉扣缴时“以下内容适用于主管税务机关指定扣缴情况填写：”第4行“汇率”不能为空且不能为0，保存失败");
                        return false;
                    }


                }
                else
                {
                    // This branch mirrors the lock rules in LoadOD_SDS_KJQYSDSBGB: for the
                    // non-statutory type, rows 46 and 47 of column 4 are the unlocked cells that
                    // must be filled.
                    if (string.IsNullOrEmpty(sv.Cells[46, 4].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("扣缴义务人类型选择指定扣缴时“以下内容适用于主管税务机关指定扣缴情况填写：”第15行“行业”不能为空，保存失败");
                        return false;
                    }
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[47, 4].Text) == 0)
                    {
                        MessageEx.ShowWarnMsg("扣缴义务人类型选择指定扣缴时“以下内容适用于主管税务机关指定扣缴情况填写：”第16行“本次申报的收入总额”不能为空且不能为0，保存失败");
                        return false;
                    }
                }


            }

            // Reached when every check passed, or at once when the active sheet is not the main
            // report.
            return true;
        }
        /// <summary>
        /// 保存申报数据
        /// </summary>

        private void Save_SB_All()
        {
            // Walks through every sheet, makes each one active, validates and saves the main
            // report, and clears each sheet's editing flag. The first validation failure closes
            // the progress window and returns, so sheets earlier in the loop stay saved and later
            // ones are not touched.
            frmProgress frmpro = new frmProgress();
            frmpro.ProValue = 0;
            frmpro.Text = "正在保存报表...";
            try
            {
                frmpro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage of the sheets done so far. With two sheets it shows 0 and
                    // then 50, and the window closes before it reaches 100.
                    frmpro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmpro.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    try
                    {
                        // fpSpread1_ActiveSheetChanged does its work only while bIsClickSheet is
                        // true, and these calls do not set that flag. A sheet that is not yet
                        // loaded therefore keeps whatever cells it already has.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A sheet that throws while being activated is logged and skipped. Its
                        // editing flag stays set, so tsbDeclare_Click will still block.
                        Log.Error(ex);
                        continue;
                    }
                    // Only the main report sheet is validated and saved. Every sheet, saved or
                    // not, then has its editing flag cleared.
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSBGB)
                    {
                        if (!Check_Data(fpSpread1.Sheets[i]))
                        {
                            frmpro.Close();
                            return;
                        }
                        SaveOD_SDS_KJQYSDSBGB(fpSpread1.Sheets[i]);
                    }
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                frmpro.Close();
                // Brings the form back to the front after the progress window closes, so that the
                // success message appears over it.
                Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                // Any exception stops the loop. Sheets already saved stay saved, and the operation
                // log below is still written.
                frmpro.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // Reached after success and after a caught exception, but not after a validation
            // failure, which returns earlier.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月季报B-全部保存数据");
        }
        #region 保存一种表的一个合集
        /// <summary>
        /// Makes sure a header record exists for this taxpayer, category and OD_SB_Date.DayString,
        /// and updates its time and formula flag. It then builds the four row lists from fixed
        /// cells and replaces the stored rows of each table under the header's BXH.
        /// </summary>
        private void SaveOD_SDS_KJQYSDSBGB(FarPoint.Win.Spread.SheetView sv)
        {
            fpSpread1.StopCellEditing();

            // The sheet's Tag is used here only to read that sheet's formula-enabled state from
            // pubXMLFileLst.
            int inBDH = (int)sv.Tag;
            string sssq = OD_SB_Date.DayString;
            //根据BSY判断是否有保存过，保留BXH，没有保存过获取自增BXH
            OD_BB_BSY BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSBGB, sssq);
            // When no header exists, one is added and then read back, because BXH is only known
            // once storage has assigned it. If the read-back still finds nothing, the method
            // writes nothing and raises no error.
            if (BSYModel == null)
            {
                BSYModel = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSBGB,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    JZSJ = String.Empty,
                    QSSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                };
                BLLInstance.CreateOD_BB_BSY().Add(BSYModel);
                BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSBGB, sssq);
            }
            // The update runs even right after an insert, so LRSJ and SFGSJY are always refreshed
            // before the rows are replaced.
            if (BSYModel != null)
            {
                BSYModel.LRSJ = DateTime.Now;
                BSYModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLInstance.CreateOD_BB_BSY().Update(BSYModel);
                //保存表1
                List<OD_SDS_KJQYSDSBGB1> ShuZhiModelLst1 = new List<OD_SDS_KJQYSDSBGB1>();
                //保存表2
                List<OD_SDS_KJQYSDSBGB2> ShuZhiModelLst2 = new List<OD_SDS_KJQYSDSBGB2>();
                //保存表3
                List<OD_SDS_KJQYSDSBGB3> ShuZhiModelLst3 = new List<OD_SDS_KJQYSDSBGB3>();
                //保存表4
                List<OD_SDS_KJQYSDSBGB4> ShuZhiModelLst4 = new List<OD_SDS_KJQYSDSBGB4>();

                // Tables 1 to 3 each hold exactly one row, with LC set to 1.
                for (int j = 1; j <= 1; j++)
                {
                    OD_SDS_KJQYSDSBGB1 ShuZhiModel1 = new OD_SDS_KJQYSDSBGB1();
                    ShuZhiModel1.BXH = BSYModel.BXH;
                    ShuZhiModel1.LC = j;
                    ShuZhiModel1.DKDJYWRSBH = sv.Cells[4, 1].Text.Trim();
                    ShuZhiModel1.KJYWRMC = sv.Cells[4, 4].Text.Trim();
                    ShuZhiModel1.SKSSQQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[5, 1].Text.Trim());
                    // The period end is read from [5,4], which fpSpread1_Change copies from [5,1]
                    // whenever the start date is edited.
                    ShuZhiModel1.SKSSQZ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[5, 4].Text.Trim());
                    ShuZhiModel1.SBRQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[6, 1].Text.Trim());
                    ShuZhiModel1.SBLX = sv.Cells[6, 4].Text.Trim();
                    ShuZhiModel1.KJYWRLXMC = sv.Cells[7, 1].Text.Trim();
                    ShuZhiModel1.SBFS = sv.Cells[7, 4].Text.Trim();
                    ShuZhiModel1.DJZCLXMC = sv.Cells[8, 1].Text.Trim();
                    ShuZhiModel1.HYMC = sv.Cells[8, 4].Text.Trim();
                    //被扣缴纳税人识别号不为空时查询登记序号
                    if (!string.IsNullOrEmpty((sv.Cells[16, 1].Text.Trim())))
                    {
                        // JKDJXH sends a remote request during every save in which [16,1] is
                        // filled. It returns an empty string when the request or its parse finds
                        // nothing, so BY1 is empty in that case too.
                        object kjnsrzlxdm = JKDJXH((sv.Cells[16, 1].Text.Trim())) as object;
                        ShuZhiModel1.BY1 = kjnsrzlxdm.ToString();
                    }
                    else
                    {
                        ShuZhiModel1.BY1 = "";
                    }
                    // BY2 stores the SBFS value on every row of all four tables.
                    ShuZhiModel1.BY2 = SBFS.ToString();
                    ShuZhiModelLst1.Add(ShuZhiModel1);
                }
                for (int j = 1; j <= 1; j++)
                {
                    OD_SDS_KJQYSDSBGB2 ShuZhiModel2 = new OD_SDS_KJQYSDSBGB2();
                    ShuZhiModel2.BXH = BSYModel.BXH;
                    ShuZhiModel2.LC = j;
                    // Table 2 reads the agent block in rows 10 to 14. Chinese names and addresses
                    // come from rows 11 and 13 of column 2, and the English ones from rows 12 and
                    // 14.
                    ShuZhiModel2.NSRSBH = sv.Cells[10, 1].Text.Trim();
                    ShuZhiModel2.JJLXMC = sv.Cells[10, 4].Text.Trim();
                    ShuZhiModel2.MCZ = sv.Cells[11, 2].Text.Trim();
                    ShuZhiModel2.MCY = sv.Cells[12, 2].Text.Trim();
                    ShuZhiModel2.JJHYFLMC = sv.Cells[11, 4].Text.Trim();
                    ShuZhiModel2.LXR = sv.Cells[12, 4].Text.Trim();
                    ShuZhiModel2.DZZ = sv.Cells[13, 2].Text.Trim();
                    ShuZhiModel2.DZY = sv.Cells[14, 2].Text.Trim();
                    ShuZhiModel2.LXDH = sv.Cells[13, 4].Text.Trim();
                    ShuZhiModel2.YZBM = sv.Cells[14, 4].Text.Trim();
                    ShuZhiModel2.BY2 = SBFS.ToString();
                    ShuZhiModelLst2.Add(ShuZhiModel2);
                }
                for (int j = 1; j <= 1; j++)
                {
                    OD_SDS_KJQYSDSBGB3 ShuZhiModel3 = new OD_SDS_KJQYSDSBGB3();
                    ShuZhiModel3.BXH = BSYModel.BXH;
                    ShuZhiModel3.LC = j;
                    ShuZhiModel3.BKJNSRSBH = sv.Cells[16, 1].Text.Trim();
                    ShuZhiModel3.BKJNSRMC = sv.Cells[16, 4].Text.Trim();
                    ShuZhiModel3.ZQJMGNSRSBH = sv.Cells[17, 1].Text.Trim();
                    // The stored country value is the cell text, a space, and the code found for
                    // that text. Loading keeps only the part before the first space, so the round
                    // trip depends on the name itself containing no space.
                    ShuZhiModel3.JMGDQMC = sv.Cells[18, 1].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sv.Cells[18, 1].Text).gjdm;
                    ShuZhiModel3.ZZGJNMCZ = sv.Cells[17, 5].Text.Trim();
                    ShuZhiModel3.ZZGJNMCY = sv.Cells[18, 5].Text.Trim();
                    ShuZhiModel3.ZJMGMCZ = sv.Cells[19, 2].Text.Trim();
                    ShuZhiModel3.ZJMGMCY = sv.Cells[20, 2].Text.Trim();
                    ShuZhiModel3.ZJMCDZZ = sv.Cells[19, 5].Text.Trim();
                    ShuZhiModel3.ZJMCDZY = sv.Cells[20, 5].Text.Trim();
                    ShuZhiModel3.SBSDLXMC = sv.Cells[21, 2].Text.Trim();
                    ShuZhiModel3.BCSBSDQDRQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[21, 4].Text.Trim());
                    ShuZhiModel3.HTMC = sv.Cells[22, 1].Text.Trim();
                    ShuZhiModel3.HTBH = sv.Cells[22, 3].Text.Trim();
                    ShuZhiModel3.HTDJBH = sv.Cells[22, 5].Text.Trim();
                    ShuZhiModel3.HTZXQSSJ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[23, 1].Text.Trim());
                    ShuZhiModel3.HTZXZZSJ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[23, 4].Text.Trim());
                    // The contract currency is stored the same way, as the name, a space and its
                    // HBSZ_DM code. Loading splits it on the space in the same way.
                    ShuZhiModel3.HTBZMC = sv.Cells[24, 1].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_HBDM().GetModelMC(sv.Cells[24, 1].Text).HBSZ_DM;
                    // SFZFBZ becomes the cell's Value cast to int. A null Value, a value whose
                    // text is "-1", or a Value that is not a boxed int (the cast throws and is
                    // caught) all store -1 instead.
                    if (sv.Cells[24, 3].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[24, 3].Value.ToString() != "-1")
                            {
                                ShuZhiModel3.SFZFBZ = (int)(sv.Cells[24, 3].Value);
                            }
                            else
                            {
                                ShuZhiModel3.SFZFBZ = -1;
                            }
                        }
                        catch
                        {
                            ShuZhiModel3.SFZFBZ = -1;
                        }

                    }
                    else
                    {
                        ShuZhiModel3.SFZFBZ = -1;
                    }
                    // The contract total is parsed from text, so the stored number depends on how
                    // GetDecimalFromCellText reads the cell's formatted text.
                    ShuZhiModel3.HTZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, 5].Text.Trim());
                    ShuZhiModel3.SFXSSSXDDY = sv.Cells[25, 1].Text.Trim();
                    ShuZhiModel3.SFXSQTXDDY = sv.Cells[26, 1].Text.Trim();
                    ShuZhiModel3.SFXSGNSFYH = sv.Cells[27, 1].Text.Trim();
                    ShuZhiModel3.SYSSXDTK = sv.Cells[25, 4].Text.Trim();
                    ShuZhiModel3.QTLXDMC = sv.Cells[26, 4].Text.Trim();
                    ShuZhiModel3.GNSFYHXM = sv.Cells[27, 4].Text.Trim();
                    ShuZhiModel3.BY2 = SBFS.ToString();
                    ShuZhiModelLst3.Add(ShuZhiModel3);
                }
                // Table 4 has 22 rows. LC 1 to 14 map to rows LC+29 (30 to 43) and LC 15 to 22 map
                // to rows LC+31 (46 to 53), all in column 4. For example, LC 5 reads row 34 and LC
                // 16 reads row 47.
                for (int j = 1; j <= 22; j++)
                {
                    OD_SDS_KJQYSDSBGB4 ShuZhiModel4 = new OD_SDS_KJQYSDSBGB4();
                    ShuZhiModel4.BXH = BSYModel.BXH;
                    ShuZhiModel4.LC = j;
                    // LC 2 points at row 31, the currency cell, so its number is stored as 0.
                    // Every row from LC 1 to 14 also carries that currency name with its code, so
                    // loading can restore [31,4] from LC 2.
                    if (j >= 1 && j <= 14)
                    {
                        if (j != 2)
                        {
                            ShuZhiModel4.YFSBSJShuZhi = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 29, 4].Text.Trim());
                            ShuZhiModel4.YFSBSJWBMC = sv.Cells[31, 4].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_HBDM().GetModelMC(sv.Cells[31, 4].Text).HBSZ_DM;
                        }
                        else
                        {
                            ShuZhiModel4.YFSBSJShuZhi = 0;
                            ShuZhiModel4.YFSBSJWBMC = sv.Cells[31, 4].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_HBDM().GetModelMC(sv.Cells[31, 4].Text).HBSZ_DM;
                        }
                        ShuZhiModel4.BY2 = SBFS.ToString();
                    }
                    // Likewise LC 15 points at row 46, the industry cell, so its number is 0.
                    // Every row from LC 15 to 22 carries the industry text, and loading restores
                    // [46,4] from LC 15.
                    if (j >= 15 && j <= 22)
                    {
                        if (j != 15)
                        {
                            ShuZhiModel4.YFSBSJShuZhi = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 31, 4].Text.Trim());
                            ShuZhiModel4.YFSBSJHYMC = sv.Cells[46, 4].Text.Trim();
                        }
                        else
                        {
                            ShuZhiModel4.YFSBSJShuZhi = 0;
                            ShuZhiModel4.YFSBSJHYMC = sv.Cells[46, 4].Text.Trim();
                        }
                        ShuZhiModel4.BY2 = SBFS.ToString();
                    }
                    ShuZhiModelLst4.Add(ShuZhiModel4);
                }

                // The tables are written in order 1 to 4, each by its own call that replaces the
                // rows stored under this BXH.
                BLLInstance.CreateOD_SDS_KJQYSDSBGB1().DeleteAddTran(BSYModel.BXH, ShuZhiModelLst1);
                BLLInstance.CreateOD_SDS_KJQYSDSBGB2().DeleteAddTran(BSYModel.BXH, ShuZhiModelLst2);
                BLLInstance.CreateOD_SDS_KJQYSDSBGB3().DeleteAddTran(BSYModel.BXH, ShuZhiModelLst3);
                BLLInstance.CreateOD_SDS_KJQYSDSBGB4().DeleteAddTran(BSYModel.BXH, ShuZhiModelLst4);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-扣缴企业所得税报告表-保存数据");
            }

        }
        #endregion

        #region 加载数据
        /// <summary>
        /// 加载申报数据
        /// </summary>

        private void Load_SB_Data(int inBDH)
        {
            // Uses the last sheet whose Tag matches inBDH. If no sheet matches, the filling below
            // writes into a new SheetView that is not shown in the control.
            FarPoint.Win.Spread.SheetView sv = new FarPoint.Win.Spread.SheetView();
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = this.fpSpread1.Sheets[i];
                }
            }
            // Refuses to fill a sheet whose XML the loading code has not marked as loaded. The
            // exception reaches whoever started the load, such as fpSpread1_ActiveSheetChanged.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == (inBDH))
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // Applies the stored formula state for this report before its cells are
                    // filled. IsLoadData is set here but never checked to skip the fill, so every
                    // call reloads the sheet from storage.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (!pubXMLFileLst[i].IsLoadData)
                    {
                        //加载成功，isloaddata置为ture
                        pubXMLFileLst[i].IsLoadData = true;
                        break;
                    }
                }
            }
            // Only the main report has a filler here. Other BDH values stop after the flag
            // handling above.
            if (inBDH == (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSBGB)
            {
                LoadOD_SDS_KJQYSDSBGB(sv);
            }
        }
        #endregion
        /// <summary>
        /// Sets the title and declaration-method cell from SBFS, and the two header lines from the
        /// company record. If a header exists for NowDayandXuanzheDay, it restores the formula
        /// toggle and the four tables. Otherwise it fills defaults. Either way it then locks and
        /// clears the input block the agent type does not use.
        /// </summary>
        private void LoadOD_SDS_KJQYSDSBGB(FarPoint.Win.Spread.SheetView sv)
        {
            // Only "ZXSB" gets the self-declaration title. "KJSB", null and every other value get
            // the withholding title.
            if (SBFS == "KJSB")
            {
                sv.Cells[0, 0].Text = "《中华人民共和国扣缴企业所得税报告表》";
                sv.Cells[7, 4].Text = "扣缴申报";
            }
            else if (SBFS == "ZXSB")
            {
                sv.Cells[0, 0].Text = "《中华人民共和国非居民企业所得税自行申报表》";
                sv.Cells[7, 4].Text = "自行申报";
            }
            else
            {
                sv.Cells[0, 0].Text = "《中华人民共和国扣缴企业所得税报告表》";
                sv.Cells[7, 4].Text = "扣缴申报";
            }
            // Rows 1 and 2 are rewritten from the company record on every load, whether or not
            // stored data exists.
            sv.Cells[1, 0].Text = string.Format("纳税人识别号（统一社会信用代码）：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            // The lookup uses NowDayandXuanzheDay, so editing the date in fpSpread1_Change changes
            // which stored period this method shows.
            string sssq = NowDayandXuanzheDay;
            //获取税款BSY表中的当前日期和选择日期对应的BXH
            OD_BB_BSY BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSBGB, sssq);
            //BSY表中有数据，加载数据库数据；否则加载基础数据
            if (BSYModel != null)
            {
                //公式跳过
                if (BSYModel.SFGSJY == 1)
                {
                    // The handler is also called directly so that the formula and lock state is
                    // applied even when Checked already had this value and no CheckedChanged event
                    // is raised.
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //加载表数据


                List<OD_SDS_KJQYSDSBGB1> YuSuanLst1 = BLLInstance.CreateOD_SDS_KJQYSDSBGB1().GetModelList("BXH = " + BSYModel.BXH);
                // Rows are selected with a filter string on BXH. Each loop below writes every row
                // into the same fixed cells, so the last row of each table is the one that stays
                // on screen, which fits the single row that saving writes for tables 1 to 3.
                List<OD_SDS_KJQYSDSBGB2> YuSuanLst2 = BLLInstance.CreateOD_SDS_KJQYSDSBGB2().GetModelList("BXH = " + BSYModel.BXH);
                List<OD_SDS_KJQYSDSBGB3> YuSuanLst3 = BLLInstance.CreateOD_SDS_KJQYSDSBGB3().GetModelList("BXH = " + BSYModel.BXH);
                List<OD_SDS_KJQYSDSBGB4> YuSuanLst4 = BLLInstance.CreateOD_SDS_KJQYSDSBGB4().GetModelList("BXH = " + BSYModel.BXH);
                //源数据表

                for (int i = 0; i < YuSuanLst1.Count; i++)
                {
                    sv.Cells[4, 1].Text = YuSuanLst1[i].DKDJYWRSBH.ToString();
                    sv.Cells[4, 4].Text = YuSuanLst1[i].KJYWRMC.ToString();
                    // Both period cells are filled from the stored start date SKSSQQ. The stored
                    // end date SKSSQZ is not read back here.
                    sv.Cells[5, 1].Text = YuSuanLst1[i].SKSSQQ.ToString();
                    sv.Cells[5, 4].Text = YuSuanLst1[i].SKSSQQ.ToString();
                    sv.Cells[6, 1].Text = YuSuanLst1[i].SBRQ.ToString();
                    sv.Cells[6, 4].Text = YuSuanLst1[i].SBLX.ToString();
                    sv.Cells[7, 1].Text = YuSuanLst1[i].KJYWRLXMC.ToString();
                    sv.Cells[7, 4].Text = YuSuanLst1[i].SBFS.ToString();
                    sv.Cells[8, 1].Text = YuSuanLst1[i].DJZCLXMC.ToString();
                    sv.Cells[8, 4].Text = YuSuanLst1[i].HYMC.ToString();
                }
                for (int i = 0; i < YuSuanLst2.Count; i++)
                {
                    sv.Cells[10, 1].Text = YuSuanLst2[i].NSRSBH.ToString();
                    sv.Cells[10, 4].Text = YuSuanLst2[i].JJLXMC.ToString();
                    sv.Cells[11, 2].Text = YuSuanLst2[i].MCZ.ToString();
                    sv.Cells[12, 2].Text = YuSuanLst2[i].MCY.ToString();
                    sv.Cells[11, 4].Text = YuSuanLst2[i].JJHYFLMC.ToString();
                    sv.Cells[12, 4].Text = YuSuanLst2[i].LXR.ToString();
                    sv.Cells[13, 2].Text = YuSuanLst2[i].DZZ.ToString();
                    sv.Cells[14, 2].Text = YuSuanLst2[i].DZY.ToString();
                    sv.Cells[13, 4].Text = YuSuanLst2[i].LXDH.ToString();
                    sv.Cells[14, 4].Text = YuSuanLst2[i].YZBM.ToString();
                }
                for (int i = 0; i < YuSuanLst3.Count; i++)
                {
                    sv.Cells[16, 1].Text = YuSuanLst3[i].BKJNSRSBH.ToString();
                    sv.Cells[16, 4].Text = YuSuanLst3[i].BKJNSRMC.ToString();
                    sv.Cells[17, 1].Text = YuSuanLst3[i].ZQJMGNSRSBH.ToString();
                    // Keeps only the text before the first space, which drops the code that saving
                    // appended to the country name.
                    if (YuSuanLst3[i].JMGDQMC.ToString() != "")
                    {
                        string[] JMGDQMC = (YuSuanLst3[i].JMGDQMC.ToString()).Split(' ');
                        sv.Cells[18, 1].Text = JMGDQMC[0];
                    }
                    else
                    {
                        sv.Cells[18, 1].Text = "";
                    }
                    sv.Cells[17, 5].Text = YuSuanLst3[i].ZZGJNMCZ.ToString();
                    sv.Cells[18, 5].Text = YuSuanLst3[i].ZZGJNMCY.ToString();
                    sv.Cells[19, 2].Text = YuSuanLst3[i].ZJMGMCZ.ToString();
                    sv.Cells[20, 2].Text = YuSuanLst3[i].ZJMGMCY.ToString();
                    sv.Cells[19, 5].Text = YuSuanLst3[i].ZJMCDZZ.ToString();
                    sv.Cells[20, 5].Text = YuSuanLst3[i].ZJMCDZY.ToString();
                    sv.Cells[21, 2].Text = YuSuanLst3[i].SBSDLXMC.ToString();
                    //加载的时候 如果字符串包含1900年则过滤掉
                    if (!YuSuanLst3[i].BCSBSDQDRQ.ToString().Contains("1900"))
                    {
                        // When the stored date text contains 1900, the cell is left as it was
                        // rather than cleared.
                        sv.Cells[21, 4].Text = YuSuanLst3[i].BCSBSDQDRQ.ToString();
                    }

                    sv.Cells[22, 1].Text = YuSuanLst3[i].HTMC.ToString();
                    sv.Cells[22, 3].Text = YuSuanLst3[i].HTBH.ToString();
                    sv.Cells[22, 5].Text = YuSuanLst3[i].HTDJBH.ToString();
                    //加载的时候 如果字符串包含1900年则过滤掉
                    if (!YuSuanLst3[i].HTZXQSSJ.ToString().Contains("1900"))
                    {
                        sv.Cells[23, 1].Text = YuSuanLst3[i].HTZXQSSJ.ToString();
                    }
                    if (!YuSuanLst3[i].HTZXZZSJ.ToString().Contains("1900"))
                    {
                        sv.Cells[23, 4].Text = YuSuanLst3[i].HTZXZZSJ.ToString();
                    }
                    if (YuSuanLst3[i].HTBZMC.ToString() != "")
                    {
                        string[] HTBZMC = (YuSuanLst3[i].HTBZMC.ToString()).Split(' ');
                        sv.Cells[24, 1].Text = HTBZMC[0];
                    }
                    else
                    {
                        sv.Cells[24, 1].Text = "";
                    }


                    // Written to Value to match how Check_Data and saving read [24,3]. A saved -1
                    // therefore comes back as -1.
                    sv.Cells[24, 3].Value = YuSuanLst3[i].SFZFBZ;
                    sv.Cells[24, 5].Text = YuSuanLst3[i].HTZJE.ToString();
                    sv.Cells[25, 1].Text = YuSuanLst3[i].SFXSSSXDDY.ToString();
                    sv.Cells[26, 1].Text = YuSuanLst3[i].SFXSQTXDDY.ToString();
                    sv.Cells[27, 1].Text = YuSuanLst3[i].SFXSGNSFYH.ToString();
                    sv.Cells[25, 4].Text = YuSuanLst3[i].SYSSXDTK.ToString();
                    sv.Cells[26, 4].Text = YuSuanLst3[i].QTLXDMC.ToString();
                    sv.Cells[27, 4].Text = YuSuanLst3[i].GNSFYHXM.ToString();

                }
                for (int i = 0; i < YuSuanLst4.Count; i++)
                {
                    // Reverses the table 4 mapping: LC 1 to 14 go to row LC+29 and LC 15 to 22 go
                    // to row LC+31. LC 2 and LC 15 instead restore the currency and industry
                    // names, for example the first token of YFSBSJWBMC into [31,4].
                    if (YuSuanLst4[i].LC >= 1 && YuSuanLst4[i].LC <= 14)
                    {
                        if (YuSuanLst4[i].LC != 2)
                        {
                            sv.Cells[YuSuanLst4[i].LC + 29, 4].Text = YuSuanLst4[i].YFSBSJShuZhi.ToString();
                        }
                        else
                        {
                            if (YuSuanLst4[i].YFSBSJWBMC.ToString() != "")
                            {
                                string[] YFSBSJWBMC = (YuSuanLst4[i].YFSBSJWBMC.ToString()).Split(' ');
                                sv.Cells[31, 4].Text = YFSBSJWBMC[0];
                            }
                            else
                            {
                                sv.Cells[31, 4].Text = "";
                            }
                        }
                    }
                    // LC 15 restores the industry text into [46,4] unchanged, because saving
                    // stored it without an appended code.
                    if (YuSuanLst4[i].LC >= 15 && YuSuanLst4[i].LC <= 22)
                    {
                        if (YuSuanLst4[i].LC != 15)
                        {
                            sv.Cells[YuSuanLst4[i].LC + 31, 4].Text = YuSuanLst4[i].YFSBSJShuZhi.ToString();
                        }
                        else
                        {
                            sv.Cells[46, 4].Text = YuSuanLst4[i].YFSBSJHYMC.ToString();
                        }
                    }
                }

            }
            else
            {
                // With no stored header, formulas are switched on and the default cells are filled
                // instead of stored ones.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadkjqysdsSQSJDb();
                //行业的基础数据从数据库查询
                OD_BB_DM_HYDMMX HYDMLst2 = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                string HYMC = "";
                if (HYDMLst2 != null)
                {
                    HYMC = HYDMLst2.MC;
                    // Writes to the active sheet rather than to sv. The two are the same sheet
                    // when this runs from fpSpread1_ActiveSheetChanged. The text is the industry
                    // name, a space, and its code.
                    fpSpread1.ActiveSheet.Cells[8, 4].Text = HYMC + " " + HYDMLst2.DM;
                }

                //行6和24
                sv.Cells[5, 1].Text = DateTime.Now.ToString();
                // Both period cells and the declaration date get the current date and time, which
                // Check_Data then compares against today.
                sv.Cells[5, 4].Text = DateTime.Now.ToString();
                sv.Cells[6, 1].Text = DateTime.Now.ToString();
            }

            //处理：扣缴义务人类型不同
            if (sv.Cells[7, 1].Text == "法定源泉扣缴")
            {

                // For "法定源泉扣缴", rows 46 to 53 of column 4 are locked and cleared, except row 50,
                // which keeps the 0.25 that tsbClear_Click presets. Rows 30 to 33 and 36 to 37 are
                // unlocked. The same block appears in fpSpread1_Change, so the two must be changed
                // together.
                FpSOperater.LockBlock(sv, 46, 53, 4, 4);//单元格锁定
                for (int i = 46; i <= 53; i++)
                {
                    if (i == 50)
                    {

                    }
                    else
                    {
                        sv.Cells[i, 4].Text = "";
                    }
                }
                FpSOperater.UnLockBlock(sv, 30, 33, 4, 4);
                FpSOperater.UnLockBlock(sv, 36, 37, 4, 4);
            }
            else if (sv.Cells[7, 1].Text == "指定扣缴")
            {

                // For "指定扣缴", rows 30 to 43 are locked and cleared, except rows 39 and 41, which
                // keep their 0.1 presets. Rows 46, 47 and 52 are unlocked. Any other agent type
                // leaves the locks as they were.
                FpSOperater.LockBlock(sv, 30, 43, 4, 4);
                for (int i = 30; i <= 43; i++)
                {
                    if (i == 39 | i == 41)
                    {

                    }
                    else
                    {
                        sv.Cells[i, 4].Text = "";
                    }
                }
                FpSOperater.UnLockBlock(sv, 46, 47, 4, 4);
                FpSOperater.UnLockBlock(sv, 52, 52, 4, 4);
            }

        }

        #region 通用事件
        /// <summary>
        /// Sets the period key, hides the instruction panel, switches the grids to their declared
        /// columns and creates the quick-fill dialog. Setting tsbFormula.Checked to true raises no
        /// event, because InitializeComponent already checked the button before attaching
        /// CheckedChanged, so no sheet is touched before any exist.
        /// </summary>
        private void frmOD_SDS_KJQYSDS_Load(object sender, EventArgs e)
        {
            //税款所属期
            NowDayandXuanzheDay = OD_SB_Date.DayString;
            //启用公式
            tsbFormula.Checked = true;
            //填报说明
            scTBSM.Panel2Collapsed = true;
            // Integer arithmetic: a height of 414 gives 414/3 = 138, times 2 is 276 pixels for the
            // upper panel.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            //报表信息
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
            // Created here so that tsbKSTX_Click and fpSpread1_Change can use the dialog without a
            // null check.
            frmKSTXHtxx = new frmOD_SDS_KJQYSDSHTBAXX();
            string djzclxdm = PublicInfo.Sys_Comp.G3_djzclxDm;
            string nsrztdm = PublicInfo.Sys_Comp.G3_nsrztDm;
            // Only the pair djzclxdm "351" with nsrztdm "03" is accepted. Any other pair shows a
            // message and disables the whole toolbar, which leaves the sheet visible but unable to
            // save or declare.
            if (djzclxdm == "351" && nsrztdm == "03")
            {

            }
            else
            {
                MessageEx.ShowInfoMsg("你不是非居民企业纳税人，不能申报非居民企业所得税");
                toolStrip1.Enabled = false;
            }
        }

        /// <summary>
        /// Builds the report list and lets FpSOperater create the sheets, then opens the one-shot
        /// gate and loads the active sheet. This runs at Shown rather than Load, after the period
        /// key has been set.
        /// </summary>
        private void frmOD_SDS_KJQYSDS_Shown(object sender, EventArgs e)
        {
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            //功能：解决1：默认打开工作簿时不加载数据的，点击的时候才加载数据
            //      2：有参数打开的时候 下次打开的时候还是数据发生变化的。
            //      3：点击的时候显示税款所属期，
            bIsClickSheet = true;
            // Without the gate set to true just above, this call would return at once and the
            // first sheet would open empty.
            fpSpread1_ActiveSheetChanged(null, null);
        }

        /// <summary>
        /// Escape is sent to the same handler as the full-screen button, so it acts exactly like
        /// clicking that button.
        /// </summary>
        private void frmOD_SDS_KJQYSDS_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }

        #endregion

        #region 按钮事件

        /// <summary>
        /// One-shot gate: while it is true, the next fpSpread1_ActiveSheetChanged loads data and
        /// resets it to false. Shown and tsbSelect_Click set it, so later tab switches by the user
        /// do not reload the sheet.
        /// </summary>
        public bool bIsClickSheet = false;

        /// <summary>
        /// Validates and saves only the active sheet. Sheets other than the main report skip both
        /// steps but still show the success message and have their editing flag cleared.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();

            try
            {
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSBGB)
                {
                    SaveOD_SDS_KJQYSDSBGB(fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");
                // Clearing the editing flag here is what lets tsbDeclare_Click proceed. It comes
                // after a save that did not throw, so a failed save leaves the flag set.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }

            catch (Exception ex)
            {
                Log.Error(ex);
                // Unlike Save_SB_All, this message includes the exception text.
                MessageEx.ShowErrorMsg("保存过程中出现错误！" + "\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Builds a query for the given identifier, doubling any single quote and treating null as
        /// empty. It compresses the query and submits it through FxSoap. On success it returns the
        /// inner text of the first "aa" element of the reply, and otherwise an empty string, boxed
        /// as object.
        /// </summary>
        private object JKDJXH(string kjnsrsbh)
        {
            string djxh = "";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select djxh,'','','','','','','' from hx_dj.dj_nsrxx where");
            strSql.Append(" nsrsbh='" + (kjnsrsbh ?? "").Replace("'", "''") + "' ");
            FxResult tapeFlower = new FxSoap().Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(strSql.ToString()));
            if (tapeFlower.Flag)
            {
                XmlDocument xmlDoc = new XmlDocument();
                // A null XmlResolver stops the parser from fetching external entities or DTDs that
                // the reply might reference.
                xmlDoc.XmlResolver = null;
                xmlDoc.InnerXml = tapeFlower.Value;

                XmlNodeList xmlNode = xmlDoc.GetElementsByTagName("aa");
                // With no "aa" element the indexer yields null, and the empty default is returned.
                if (xmlNode[0] != null && xmlNode[0].ToString() != "")
                {
                    djxh = xmlNode[0].InnerText as string;
                }

            }
            return djxh;
        }
        #region 全部保存
        /// <summary>
        /// Commits the pending cell edit before Save_SB_All starts switching sheets.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        #endregion
        /// <summary>
        /// 清空当前打开工作簿数据
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Only an OK answer clears the sheet, and only the main report sheet is handled. The
            // cells filled by lookups are blanked by hand below, and the three rate presets are
            // put back.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sv1 = fpSpread1.ActiveSheet;
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSBGB)
                {
                    FpSOperater.ClearData(fpSpread1.ActiveSheet);
                    sv1.Cells[8, 4].Text = "";//行业代表
                    sv1.Cells[11, 4].Text = "";//境内纳税人资料类型中纳税人识别号-营业执照
                    sv1.Cells[31, 4].Text = "";//本次申报收入中的外币名称
                    sv1.Cells[46, 4].Text = "";//行业
                    // Rows 39, 41 and 50 are the preset cells that the agent-type lock loops skip
                    // when they clear their blocks.
                    sv1.Cells[39, 4].Text = "0.1";//比例中
                    sv1.Cells[41, 4].Text = "0.1";//税率中
                    sv1.Cells[50, 4].Text = "0.25";//税率中
                    // Unlocks the contract registration number, the start and end dates, and the
                    // total amount, which KSTXExtact fills and the user may edit.
                    FpSOperater.UnLockBlock(sv1, 22, 22, 5, 5);

                    FpSOperater.UnLockBlock(sv1, 23, 23, 1, 1);
                    FpSOperater.UnLockBlock(sv1, 23, 23, 4, 4);
                    FpSOperater.UnLockBlock(sv1, 24, 24, 5, 5);

                    // With null arguments fpSpread1_Change only commits the cell edit, because
                    // every branch that changes cells needs a non-null event argument.
                    fpSpread1_Change(null, null);


                }


            }

        }
        private void tsbExtract_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 开始申报，验证是否将所有报表保存
        /// </summary>

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is blocked while any report still has its editing flag set. Saving clears
            // the flag and EditChange sets it.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
            }
            else
            {
                string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
                // Passes the current report list to the extract check before the declaration
                // dialog opens modally.
                OD_SB_ExtractCheck.getXMLlist(pubXMLFileLst);
                frmOD_SB_Declare Form = new frmOD_SB_Declare()
                {
                    EnumOD_SB_SZ = EnumOD_SB_SZLB.OD_SDS_KJQYSDSBGB
                };
                Form.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the declaration result dialog modally. Its button is hidden in the Load handler.
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmOD_SB_Result Form = new frmOD_SB_Result();
            Form.ShowDialog();
        }
        #endregion

        #region 功能按钮事件

        /// <summary>
        /// Visits every sheet the way Save_SB_All does, without saving, and then exports the spread
        /// to Excel under the form's title.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frmpro = new frmProgress();
            frmpro.ProValue = 0;
            frmpro.Text = "正在保存报表...";
            try
            {
                frmpro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmpro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The progress text reads pubXMLFileLst by the sheet index, so the list and
                    // the sheets are expected to have the same order and count.
                    frmpro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A sheet that fails is logged and the loop continues. Only an exception
                        // outside that inner block stops the export with an error message.
                        Log.Error(ex);
                    }
                }
                frmpro.Close();
            }
            catch (Exception ex)
            {
                frmpro.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            // Reached only when the loop finished without an outer exception.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        /// <summary>
        /// Rebuilds the report list from storage, so the selection dialog starts from the saved
        /// selections. OK adopts the dialog's list and recreates the sheets; Cancel restores the
        /// previous list.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            string sssq = string.Empty;//税款所属期始
            sssq = NowDayandXuanzheDay;
            List<OD_XMLFileInfoEx> pubXMLFileLst2 = new List<OD_XMLFileInfoEx>();
            frmOD_BB_SelEx Form1 = new frmOD_BB_SelEx(sssq);
            // The old list is kept so that Cancel can restore it, with its editing and formula
            // flags intact. After OK those flags start again from the dialog's entries.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            Form1.pubXMLFileInfoLst = pubXMLFileLst;
            Form1.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.OD_SDS_KJQYSDSBGB;
            if (Form1.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> pubXMLFileLstEx = Form1.pubXMLFileInfoLst;
                for (int i = 0; i < pubXMLFileLstEx.Count; i++)
                {
                    if (pubXMLFileLstEx[i].IsVisible)
                    {
                        for (int j = 0; j < pubXMLFileLst.Count; j++)
                        {
                            if (pubXMLFileLst[j].OD_BB_BXX.BJC == pubXMLFileLstEx[i].OD_BB_BXX.BJC && pubXMLFileLst[i].IsVisible == false)
                            {
                                pubXMLFileLst2.Add(pubXMLFileLstEx[i]);
                                break;
                            }
                        }
                    }
                }
                // The dialog's list object becomes the form's list, so later FpSOperater calls
                // work on the entries the dialog edited.
                pubXMLFileLst = pubXMLFileLstEx;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);

                //功能：解决1：默认打开工作簿时不加载数据的，点击的时候才加载数据
                //      2：有参数打开的时候 下次打开的时候还是数据发生变化的。
                //      3：点击的时候显示税款所属期，
                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                // Cancel puts back the list that was current before the dialog opened.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// The button does not toggle itself on click, so the flip happens here and CheckedChanged
        /// applies it. The EditChange call then marks the sheet as edited, so a formula switch
        /// counts as an unsaved change.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// The panel is shown only while the button is checked. The button starts unchecked and
        /// Load collapses the panel, so the first click opens it.
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
        /// <summary>
        /// 打印
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints the active sheet only.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }
        #endregion

        #region 编辑菜单
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
        }

        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 启用公式
        /// </summary>

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the toggle in the active sheet's entry, applies it to that sheet's formulas
            // and changes the sheet's lock state. Loaders call this with null arguments, so it may
            // only rely on the spread, never on sender or e.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            FpSOperater.Changelockstate(fpSpread1.ActiveSheet, tsbFormula.Checked);
            // Red marks formula checking as on and black marks it off.
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = System.Drawing.Color.Black;
            }
        }
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Needs an agent type in [7,1]. It passes that type to the quick-fill dialog, shows it
        /// modally, and copies the chosen contract into the sheet when the dialog reports a close
        /// flag of 2.
        /// </summary>
        private void tsbKSTX_Click(object sender, EventArgs e)
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSBGB)
            {
                if (string.IsNullOrEmpty(sv.Cells[7, 1].Text))
                {
                    MessageEx.ShowInfoMsg("请选择扣缴义务人类型");
                }
                else
                {
                    if (!string.IsNullOrEmpty(sv.Cells[7, 1].Text))
                    {
                        frmKSTXHtxx.kjywlx = sv.Cells[7, 1].Text;
                        frmKSTXHtxx.ShowDialog();
                    }
                    // Only a close flag of 2 copies data. Any other value leaves the cells
                    // unchanged.
                    if (frmKSTXHtx.IsCloseflag == 2)
                    {
                        KSTXExtact();
                    }
                }
            }
        }
        #endregion

        #region 报表信息
        /// <summary>
        /// Each row must be bound to an OD_SB_SBReport. Any other item makes Model null and the
        /// first property access throws.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport Model = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;

                // The name column shows BJC followed by BSM in parentheses. It is filled here
                // because its DataPropertyName is a nested path.
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", Model.OD_BB_BXX.BJC, Model.OD_BB_BXX.BSM);
                if (Model.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }


                // Unsaved reports get a red cross, while a report that is not required gets an
                // empty cell rather than a cross.
                if (Model.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        #endregion

        #region 非通用事件

        /// <summary>
        /// 从服务器提取基础数据
        /// </summary>
        private void tqsqsj()
        {
            // Continues only when OD_SFTQSQSJ equals 1 and the certificate check passes. Both
            // guards return without any message.
            if (PublicInfo.Sys_Comp.OD_SFTQSQSJ != 1)
            {
                return;
            }
            if (!OD_SB_Veryfy.CAOrSafeVeryfy(this.Controls))
            {
                return;
            }
            string qssj = string.Empty;
            string jzsj = string.Empty;
            // The tax type sent to the server is taken from the YJJBB report definition.
            string sz = BLLInstance.CreateOD_BB_BXX().GetModel((int)EnumOD_SB_SZLB.OD_SDS_YJJBB).SZ;
            if (MonthSeasonYear == EnumMonthSeasonYear.Month || MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                // Month and Season both send a single month, from the first to the last day of
                // OD_SB_Date.MonthDate's month. For a 30-day month the end is day 30. Other values
                // send empty dates.
                DateTime firstDay = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1);
                qssj = firstDay.ToString("yyyy-MM-dd");
                jzsj = firstDay.AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
            }
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\wlpz.XML"));
            // The URL path is the text of the child at index 18 of the first SB_wlpzxx element in
            // wlpz.XML, appended to ExtractIP and ExtractPort.
            string url = "http://" + OD_SB_Method.ExtractIP + ":" + OD_SB_Method.ExtractPort + xmlDoc.GetElementsByTagName("SB_wlpzxx").Item(0).ChildNodes.Item(18).InnerText;
            string nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString();
            // The request body is built from the taxpayer identifier, the tax type and the two
            // date strings.
            List<JDataBody> bodyLst = new OD_SB_Declare().GetExtractFromServerParam(nsrsbh, sz, qssj, jzsj);
            JResult result = new JTransmit(url).PostData(bodyLst);
            if (result.Flag == EnumJFlag.Success)
            {
                xmlDoc.LoadXml(result.Value);
                string flag = xmlDoc.GetElementsByTagName("flag").Item(0).InnerText.ToString();
                // The reply's flag decides the result: "0" is success, "1" and "2" show their own
                // messages, and any other value shows nothing.
                if (flag == "0")
                {
                    MessageEx.ShowOkMsg("从服务器提取基础数据成功！");
                    // The sqsj element's text is itself an XML document, and it replaces the reply
                    // in xmlDoc.
                    xmlDoc.LoadXml(xmlDoc.GetElementsByTagName("sqsj").Item(0).InnerText.ToString());
                    string sqsjPath = Application.StartupPath + @"\OnlineDeclare\SQSJ";
                    if (!Directory.Exists(sqsjPath))
                    {
                        Directory.CreateDirectory(sqsjPath);
                    }
                    // The data is written to a file only for Month. The load below runs in every
                    // success case.
                    if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                    {
                        xmlDoc.Save(sqsjPath + @"\" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "_SD_HD.xml");
                    }
                    LoadsdsHDSQSJXml();
                }
                else if (flag == "1")
                {
                    MessageEx.ShowWarnMsg("基础数据不存在！");
                }
                else if (flag == "2")
                {
                    MessageEx.ShowErrorMsg("提取基础数据失败！");
                }
            }
            else
            {
                MessageEx.ShowErrorMsg("从服务器获取基础数据失败！");
            }
        }

        /// <summary>
        /// 从本地文件加载基础数据
        /// </summary>
        private void LoadsdsHDSQSJXml()
        {
            // Reads a local file and, when the active sheet is the YJJBB report, puts the yjje
            // attribute of the first child of the document's second top-level node into [19,4].
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            string path = Application.StartupPath + @"\OnlineDeclare\SQSJ\" + Report_CRC_Control_Name.sdssqsj;
            if (File.Exists(path))
            {
                xmlDoc.Load(path);
                // For any other active sheet the file is read but nothing is written.
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_SZLB.OD_SDS_YJJBB)
                {
                    fpSpread1.ActiveSheet.Cells[19, 4].Text = xmlDoc.ChildNodes[1].ChildNodes[0].Attributes["yjje"].Value.ToString();
                }
            }
        }

        private void LoadkjqysdsSQSJDb()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSBGB)
            {
            }
        }

        /// <summary>
        /// Raised while a cell is being edited. It flags the active report as edited, which blocks
        /// tsbDeclare_Click until the next save.
        /// </summary>
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// Uses the same check as tsbDeclare_Click, so callers of the interface see the same
        /// unsaved state.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }
        public void UpdateSBState()
        {
        }

        #endregion



        /// <summary>
        /// With a null argument it only commits the edit. An edit to [5,1] switches the period and
        /// may reload the sheet. An edit to [7,1] resets the registration-type choices, re-locks
        /// the input blocks and opens the quick-fill dialog. Exceptions are logged without a
        /// message.
        /// </summary>
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {

            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSBGB)
            {
                try
                {

                    // The date branch runs only for the period start cell, and it first copies the
                    // start into [5,4] so the end always mirrors it.
                    if (e != null)
                    {
                        // Because Check_Data rejects any start date other than today, a past
                        // period loaded through this branch can be viewed but cannot be saved from
                        // this sheet.
                        if (e.Row == 5 && e.Column == 1)
                        {
                            sv.Cells[5, 4].Text = sv.Cells[5, 1].Text;
                            if (!string.IsNullOrEmpty(sv.Cells[5, 1].Text.Trim()))
                            {
                                DateTime swbzfDate = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[5, 1].Text));
                                DateTime swbzfDate2 = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                                if (swbzfDate != swbzfDate2)
                                {
                                    // The key is the first ten characters of the parsed DateTime's
                                    // default string, which is the date part only when the current
                                    // culture writes dates in ten characters. NowDayandXuanzheDay
                                    // is changed before the lookup.
                                    NowDayandXuanzheDay = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[5, 1].Text).ToString().Substring(0, 10);
                                    string sssq = NowDayandXuanzheDay;
                                    NowDayandXuanzheDay = sssq;
                                    OD_BB_BSY BSYModel1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSBGB, sssq);
                                    // A stored header for that period clears the sheet and the
                                    // lookup-filled cells and reloads from storage. Otherwise a
                                    // warning is shown and the typed date stays, with the period
                                    // key already changed.
                                    if (BSYModel1 != null)
                                    {
                                        fpSpread1.StopCellEditing();
                                        FpSOperater.ClearData(fpSpread1.ActiveSheet);
                                        sv.Cells[8, 4].Text = "";//行业代表
                                        sv.Cells[11, 4].Text = "";//境内纳税人资料类型中纳税人识别号-营业执照
                                        sv.Cells[31, 4].Text = "";//本次申报收入中的外币名称
                                        sv.Cells[46, 4].Text = "";//行业代表
                                        if (BSYModel1 != null)
                                        {
                                            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
                                        }

                                    }
                                    else
                                    {
                                        // Returning here also skips the agent-type block below for
                                        // this change.
                                        MessageEx.ShowWarnMsg("没有查询到该税期的数据");
                                        return;
                                    }


                                }
                                else
                                {
                                    // For today's date the key is today's short date string. The
                                    // date cells are reset to now afterwards, because the reload
                                    // writes the stored start date into them.
                                    string sssq = DateTime.Now.ToShortDateString();
                                    NowDayandXuanzheDay = sssq;
                                    OD_BB_BSY BSYModel1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSBGB, sssq);
                                    if (BSYModel1 != null)
                                    {
                                        fpSpread1.StopCellEditing();
                                        FpSOperater.ClearData(fpSpread1.ActiveSheet);
                                        sv.Cells[8, 4].Text = "";//行业代表
                                        sv.Cells[11, 4].Text = "";//境内纳税人资料类型中纳税人识别号-营业执照
                                        sv.Cells[31, 4].Text = "";//本次申报收入中的外币名称
                                        sv.Cells[46, 4].Text = "";//行业代表
                                        Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);


                                        //行6和24
                                        sv.Cells[5, 1].Value = DateTime.Now;
                                        // Reached whether or not a stored header was found, so
                                        // today's period always shows the current time in both
                                        // period cells and the declaration date.
                                        sv.Cells[5, 4].Value = DateTime.Now;
                                        sv.Cells[6, 1].Value = DateTime.Now;
                                    }
                                    else
                                    {
                                        //行6和24
                                        sv.Cells[5, 1].Value = DateTime.Now;
                                        sv.Cells[5, 4].Value = DateTime.Now;
                                        sv.Cells[6, 1].Value = DateTime.Now;

                                    }
                                }
                            }

                        }
                    }
                    if (e != null)
                    {
                        // Any change to any cell passes the current agent type to the dialog, so
                        // it stays current before the dialog is next shown.
                        if (!string.IsNullOrEmpty(sv.Cells[7, 1].Text))
                        {
                            frmKSTXHtxx.kjywlx = sv.Cells[7, 1].Text;//当选中或者改变扣缴义务人的时候才调用这个值
                        }
                        // An agent-type edit replaces [8,1] with a fixed drop-down list and
                        // selects its first entry. The statutory type offers two registration
                        // types and the designated type offers one.
                        if (e.Row == 7 && e.Column == 1)//获取第8行第2列的单元格变化值
                        {
                            if (sv.Cells[7, 1].Text.Trim() == "法定源泉扣缴")
                            {
                                //登记注册类型只能选 253，353
                                List<string> listwbmc2 = new List<string>();
                                listwbmc2.Add("253 （港澳台商）缴纳预提所得税的企业");
                                listwbmc2.Add("353 缴纳预提所得税的企业");
                                if (listwbmc2.Count == 0)
                                {
                                    return;
                                }
                                // A new non-editable combo cell type is built on each change, so
                                // the user can only pick from the listed values.
                                FarPoint.Win.Spread.CellType.ComboBoxCellType lxcb2 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                                lxcb2.ItemData = listwbmc2.ToArray();
                                lxcb2.Items = listwbmc2.ToArray();
                                lxcb2.Editable = false;
                                sv.Cells[8, 1].CellType = lxcb2;
                                sv.Cells[8, 1].Text = "253 （港澳台商）缴纳预提所得税的企业";
                            }
                            else if (sv.Cells[7, 1].Text.Trim() == "指定扣缴")
                            {
                                //登记注册类型只能选 353
                                List<string> listwbmc = new List<string>();
                                listwbmc.Add("353 缴纳预提所得税的企业");
                                if (listwbmc.Count == 0)
                                {
                                    return;
                                }
                                FarPoint.Win.Spread.CellType.ComboBoxCellType lxcb = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                                lxcb.ItemData = listwbmc.ToArray();
                                lxcb.Items = listwbmc.ToArray();
                                lxcb.Editable = false;
                                sv.Cells[8, 1].CellType = lxcb;
                                sv.Cells[8, 1].Text = "353 缴纳预提所得税的企业";

                            }
                            // Same lock and clear rules as at the end of LoadOD_SDS_KJQYSDSBGB.
                            // Rows 50, 39 and 41 keep their presets.
                            if (sv.Cells[7, 1].Text == "法定源泉扣缴")
                            {

                                FpSOperater.LockBlock(sv, 46, 53, 4, 4);
                                for (int i = 46; i <= 53; i++)
                                {
                                    if (i == 50)
                                    {

                                    }
                                    else
                                    {
                                        sv.Cells[i, 4].Text = "";
                                    }
                                }
                                FpSOperater.UnLockBlock(sv, 30, 33, 4, 4);
                                FpSOperater.UnLockBlock(sv, 36, 37, 4, 4);
                            }
                            else if (sv.Cells[7, 1].Text == "指定扣缴")
                            {

                                FpSOperater.LockBlock(sv, 30, 43, 4, 4);
                                for (int i = 30; i <= 43; i++)
                                {
                                    if (i == 39 | i == 41)
                                    {

                                    }
                                    else
                                    {
                                        sv.Cells[i, 4].Text = "";
                                    }
                                }
                                FpSOperater.UnLockBlock(sv, 46, 47, 4, 4);
                                FpSOperater.UnLockBlock(sv, 52, 52, 4, 4);
                            }
                        }

                        // Any non-empty agent-type edit opens the quick-fill dialog at once. A
                        // close flag of 2 then copies its contract into the sheet.
                        if (e.Row == 7 && e.Column == 1 && !string.IsNullOrEmpty(sv.Cells[7, 1].Text))//获取第8行第2列的单元格变化值
                        {
                            //扣缴义务人类型变化时打开合同备案信息
                            frmKSTXHtxx.ShowDialog();
                            // SBFS is given to the dialog after ShowDialog returns, so the dialog
                            // sees the value assigned at the previous change while it is open.
                            frmKSTXHtxx.SBFS = SBFS;
                            if (frmKSTXHtxx.IsCloseflag == 2)
                            {
                                KSTXExtact();
                            }
                        }

                    }

                }
                catch (Exception ex)
                {
                    // Errors are only logged, so a failed reload or lookup leaves the sheet partly
                    // updated without telling the user.
                    Log.Error("扣缴企业所得税：", ex);
                }
            }


        }
        /// <summary>
        /// Clicks on lookup cells of the main report open modal pickers that receive the spread and
        /// the clicked coordinates. Saving later looks up the text in these cells to append a code.
        /// </summary>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSBGB)
            {
                if (e != null)
                {
                    // The country cell [18,1] gets the country picker.
                    if (e.Row == 18 && e.Column == 1)
                    {
                        frmOD_BB_DM_Country frm = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                    // The contract currency [24,1] and the income currency [31,4] share the
                    // currency picker.
                    if (e.Row == 24 && e.Column == 1 || e.Row == 31 && e.Column == 4)
                    {
                        frmOD_BB_DM_HBDM frm = new frmOD_BB_DM_HBDM(fpSpread1, e.Row, e.Column);
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                    // Both industry cells, [8,4] and [11,4], get the industry picker with hydmCD
                    // set to "4".
                    if (e.Row == 8 && e.Column == 4 || e.Row == 11 && e.Column == 4)
                    {
                        frmOD_BB_DM_HYDM frm = new frmOD_BB_DM_HYDM(fpSpread1, e.Row, e.Column);
                        frm.hydmCD = "4";
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                }
            }
        }
        /// <summary>
        /// Runs only while bIsClickSheet is true, and resets it before loading, so an exception
        /// during loading still leaves the gate closed. It then lets FpSOperater prepare the active
        /// sheet, fills its data and loads its instructions text.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null || bIsClickSheet == false)
            {
                return;
            }

            // The extract and row buttons are hidden for the YJJBB and KJQYSDSBGB sheets and shown
            // for every other sheet.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_SZLB.OD_SDS_YJJBB || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSBGB)
            {
                tsbExtract.Visible = false;
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            else//判断表名
            {
                tsbExtract.Visible = true;
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }

            // Cleared before loading so that a tab switch made later by the user does not reload
            // the sheet and overwrite unsaved edits.
            bIsClickSheet = false;

            // Prepares the active sheet before Load_SB_Data, which throws if the sheet's XML is
            // not marked as loaded.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            //主要功能：切换工作簿时进行数据加载
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            //加载填报说明
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
        }
        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {

        }



        #region 快速填报启用状态
        private void frm_ZDTXSaveAndDeclare(object sender, EventArgsMethod e)
        {
            fpSpread1.StopCellEditing();
        }
        private void frm_ZDTXSaveAndDeclareDZ(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
        }
        /// <summary>
        /// 将快速填写窗口选中的合同备案信息填入报表
        /// </summary>

        private void KSTXExtact()
        {
            // Takes the dialog's contract record into Htxx. When the active sheet is the main
            // report and the record exists, it copies the taxpayer names, addresses, contract data
            // and currency into their fixed cells.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            Htxx = frmKSTXHtxx.KSTXHtxx;
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSBGB)
            {
                if (Htxx != null)
                {
                    sv.Cells[16, 1].Text = Htxx.FJMZZNSSBH;
                    sv.Cells[18, 1].Text = Htxx.NSRZQJMGDQMC;
                    sv.Cells[17, 5].Text = Htxx.NSRZWMC;
                    sv.Cells[18, 5].Text = Htxx.NSRYWMC;
                    sv.Cells[19, 2].Text = Htxx.JMGNSRZWMC;
                    sv.Cells[20, 2].Text = Htxx.JMGNSRYWMC;
                    sv.Cells[19, 5].Text = Htxx.NSRZQJMGZWDZ;
                    sv.Cells[20, 5].Text = Htxx.NSRZQJMGYWDZ;
                    sv.Cells[22, 1].Text = Htxx.HTMC;
                    sv.Cells[22, 3].Text = Htxx.HTBH;
                    sv.Cells[22, 5].Text = Htxx.HTDJBH;
                    sv.Cells[23, 1].Text = Htxx.HTZXQSSJ.ToString();
                    // Starts as an empty model, so a record without BY1 shows the HBMC of a new,
                    // unfilled model.
                    OD_BB_DM_HBDM HBDMLst = new OD_BB_DM_HBDM();
                    if (Htxx.BY1 != null)
                    {
                        if (!string.IsNullOrEmpty(Htxx.BY1.ToString()))
                        {
                            HBDMLst = BLLInstance.CreateOD_BB_DM_HBDM().GetModelDM(Htxx.BY1.ToString());
                        }
                    }
                    // A code with no matching currency gives null, and the currency cell is
                    // cleared.
                    if (HBDMLst != null)
                    {
                        sv.Cells[24, 1].Text = HBDMLst.HBMC;
                    }
                    else
                    {
                        sv.Cells[24, 1].Text = "";
                    }
                    sv.Cells[23, 4].Text = Htxx.HTZXZZSJ.ToString();
                    sv.Cells[24, 5].Text = Htxx.HTZJE.ToString();

                }
            }
        }

        /// <summary>
        /// 保存合同备案信息
        /// </summary>
        private void SaveOD_SDS_KJQYSDSHTBAXXByXML(FarPoint.Win.Spread.SheetView sv)
        {
            // Saves the contract-filing rows under their own header record, keyed by
            // OD_SB_Date.DayString. It follows the same add-then-read-back pattern as
            // SaveOD_SDS_KJQYSDSBGB and replaces every row under that BXH.
            fpSpread1.StopCellEditing();

            int inBDH = (int)sv.Tag;
            string sssq = OD_SB_Date.DayString;
            //根据BSY判断是否有保存过，保留BXH，没有保存过获取自增BXH
            OD_BB_BSY BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSHTBAXX2, sssq);
            // As in the main save, a missing header is added and read back so that the BXH
            // assigned by storage can be used for the rows.
            if (BSYModel == null)
            {
                BSYModel = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSHTBAXX2,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    JZSJ = String.Empty,
                    QSSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                };
                BLLInstance.CreateOD_BB_BSY().Add(BSYModel);
                BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSHTBAXX2, sssq);
            }
            if (BSYModel != null)
            {
                BSYModel.LRSJ = DateTime.Now;
                BSYModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLInstance.CreateOD_BB_BSY().Update(BSYModel);
                //保存部分
                List<OD_SDS_KJQYSDSHTBAXX2> fhmodelSDSKJQYSDSHTBAXXlst = new List<OD_SDS_KJQYSDSHTBAXX2>();
                // The number of rows saved depends on where the heading is found: 0 when the
                // active sheet is not the contract-filing sheet, and 2 when no heading is found.
                int startrow = GetOD_SDS_KJQYSDSHTBAXXIndexHTBAXX();
                //避免关键字lock
                int locknum = sv.RowCount - startrow - 2;
                // Rows are read starting at row 4 whatever the heading index. For example,
                // RowCount 10 with a heading index of 2 gives 6 rows, which are sheet rows 4 to 9.
                for (int j = 1; j <= locknum; j++)
                {
                    OD_SDS_KJQYSDSHTBAXX2 modelSDSKJQYSDSHTBAXX2 = new OD_SDS_KJQYSDSHTBAXX2();

                    modelSDSKJQYSDSHTBAXX2.BXH = BSYModel.BXH;
                    modelSDSKJQYSDSHTBAXX2.LC = j;
                    // XZ1 is set only when the first column has a Value. Otherwise it keeps the
                    // model's default.
                    if (sv.Cells[j + 3, 0].Value != null)
                    {
                        modelSDSKJQYSDSHTBAXX2.XZ1 = sv.Cells[j + 3, 0].Value.ToString();
                    }
                    modelSDSKJQYSDSHTBAXX2.KJYWLX = sv.Cells[j + 3, 1].Text.Trim();
                    modelSDSKJQYSDSHTBAXX2.FJMZZNSSBH = sv.Cells[j + 3, 2].Text.Trim();
                    // As in the main save, the country name is stored with its looked-up code
                    // after a space.
                    modelSDSKJQYSDSHTBAXX2.NSRZQJMGDQMC = sv.Cells[j + 3, 3].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sv.Cells[j + 3, 3].Text).gjdm;
                    modelSDSKJQYSDSHTBAXX2.NSRZWMC = sv.Cells[j + 3, 4].Text.Trim();
                    modelSDSKJQYSDSHTBAXX2.NSRYWMC = sv.Cells[j + 3, 5].Text.Trim();
                    modelSDSKJQYSDSHTBAXX2.JMGNSRZWMC = sv.Cells[j + 3, 6].Text.Trim();
                    modelSDSKJQYSDSHTBAXX2.JMGNSRYWMC = sv.Cells[j + 3, 7].Text.Trim();
                    modelSDSKJQYSDSHTBAXX2.NSRZQJMGZWDZ = sv.Cells[j + 3, 8].Text.Trim();
                    modelSDSKJQYSDSHTBAXX2.NSRZQJMGYWDZ = sv.Cells[j + 3, 9].Text.Trim();
                    modelSDSKJQYSDSHTBAXX2.HTMC = sv.Cells[j + 3, 10].Text.Trim();
                    modelSDSKJQYSDSHTBAXX2.HTBH = sv.Cells[j + 3, 11].Text.Trim();
                    modelSDSKJQYSDSHTBAXX2.HTDJBH = sv.Cells[j + 3, 12].Text.Trim();
                    modelSDSKJQYSDSHTBAXX2.HTZXQSSJ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[j + 3, 13].Text.Trim());
                    modelSDSKJQYSDSHTBAXX2.HTZXZZSJ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[j + 3, 14].Text.Trim());
                    modelSDSKJQYSDSHTBAXX2.HTZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 3, 15].Text.Trim());
                    modelSDSKJQYSDSHTBAXX2.ZFSDXM = sv.Cells[j + 3, 16].Text.Trim();
                    fhmodelSDSKJQYSDSHTBAXXlst.Add(modelSDSKJQYSDSHTBAXX2);
                }
                // Replaces every contract row stored under this BXH with the rows built above.
                BLLInstance.CreateOD_SDS_KJQYSDSHTBAXX2().DeleteAddTran(BSYModel.BXH, fhmodelSDSKJQYSDSHTBAXXlst);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-扣缴企业所得税合同备案信息-提取基础数据时保存数据");
            }
        }
        //OD_SDS_KJQYSDSHTBAXX
        private int GetOD_SDS_KJQYSDSHTBAXXIndexHTBAXX()
        {
            // Gives the row index of the first cell in column 0 whose trimmed text is "合同备案信息". It
            // returns 0 when the active sheet is not the contract-filing sheet, and 2 when no row
            // has that text.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)fpSpread1.ActiveSheet.Tag != (int)EnumOD_SB_SZLB.OD_SDS_KJQYSDSHTBAXX2)
            {
                return 0;
            }
            for (int i = 0; i < sv.RowCount; i++)
            {
                // The first match wins, so a second heading further down the sheet is ignored.
                if (sv.Cells[i, 0].Text.Trim() == "合同备案信息")
                {
                    return i;
                }
            }
            return 2;
        }
        #endregion

        #region 工具操作
        /// <summary>
        /// Both end bounds are exclusive. For example, LockCell(sv, 30, 33, 4, 5) locks and greys
        /// rows 30 to 32 of column 4, and equal begin and end values lock nothing.
        /// </summary>
        private void LockCell(FarPoint.Win.Spread.SheetView sv, int row_begin, int row_end, int colum_begin, int colum_end)
        {
            for (int i = row_begin; i < row_end; i++)
            {
                for (int j = colum_begin; j < colum_end; j++)
                {
                    sv.Cells[i, j].Locked = true;
                    sv.Cells[i, j].BackColor = Color.FromArgb(238, 238, 238);
                }
            }
        }
        /// <summary>
        /// Runs the change logic for a given cell as though the user had edited it. For example,
        /// changeEventTrigger(7, 1) re-applies the agent-type rules and opens the quick-fill
        /// dialog.
        /// </summary>
        public void changeEventTrigger(int row, int col)
        {
            FarPoint.Win.Spread.ChangeEventArgs script = new FarPoint.Win.Spread.ChangeEventArgs(null, row, col);
            fpSpread1_Change(null, script);
        }
        /// <summary>
        /// 算表是否存在
        /// </summary>

        private string IFCZ(int bdh)
        {
            // Returns "Y" when any entry with this BDH is visible, and "N" otherwise, including
            // when there is no entry at all.
            string strr = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible)
                    {
                        strr = "Y";
                    }
                }
            }
            return strr;

        }
        /// <summary>
        /// 取最小值
        /// </summary>
        /// <param name="s1"></param>
        /// <param name="s2"></param>
        /// <returns></returns>
        private String MinData(decimal s1, decimal s2)
        {
            // Returns the smaller value rounded to two places as text, and s2 when the two are
            // equal. Decimal rounding here is to even, so 2.345 gives "2.34" and 3.456 gives
            // "3.46".
            if (s1 >= s2)
            {
                return Math.Round(s2, 2).ToString();
            }
            else
            {
                return Math.Round(s1, 2).ToString();
            }
        }

        /// <summary>
        /// 校验起始时间不大于终止时间
        /// </summary>
        /// <param name="kssj"></param>
        /// <param name="jssj"></param>
        /// <returns></returns>
        private bool BijiaoTime(string kssj, string jssj)
        {
            // Returns false only when both texts are present, both parse, and the start is later
            // than the end. A missing start, a missing end, or any exception during parsing
            // returns true.
            try
            {
                bool isok = true;
                if (!string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    DateTime qssj = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(kssj));
                    DateTime zzsj = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(jssj));
                    // Equal dates pass. Only a start strictly later than the end fails.
                    if (qssj > zzsj)
                    {
                        isok = false;
                    }
                    else
                    {
                        isok = true;
                    }

                }
                else if (string.IsNullOrEmpty(kssj) && string.IsNullOrEmpty(jssj))
                {
                    isok = true;
                }
                else if (string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    isok = true;
                }
                return isok;
            }
            catch (Exception ex)
            {
                Log.Error("比较时间" + ex);
                return true;
            }
        }

        #endregion
    }
}
