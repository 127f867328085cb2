/*
 * Turns the form's current choices into the values a declaration needs, then submits it.
 * AnalysisZspmdm maps an item name within a category to a code string. GetYJN and GetZZYBSq pick
 * the period from the selected tax type, the radio buttons and a stored config value. RunSbDz
 * sends the declaration through FxSoap and reads the comparison result from the returned XML. Only
 * when that check does not report "N" does it show success, record the result and refresh the list
 * form.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_DeclareYQ : System.Windows.Forms.Form
    {
        /// <summary>
        /// Its trimmed Text is compared against fixed tax-type strings in GetYJN and RunSbDz, so
        /// those comparisons depend on the exact item text in this combo box.
        /// </summary>
        private ComboBox cmbShuizhong;
        private RadioButton rbSeason;
        private RadioButton rbMonth;


        /// <summary>
        /// Returns string.Empty for an unknown name and for any XF_LB outside 0–4. Matching is
        /// exact after Trim, so full-width characters such as ＜ and （ must match character for
        /// character. A null zspmmc throws only when XF_LB is 0–4, because only those branches call
        /// Trim.
        /// </summary>
        private String AnalysisZspmdm(string zspmmc, int XF_LB)
        {
            if (XF_LB == 0)
            {
                switch (zspmmc.Trim())
                {
                    case "汽油":
                        return "101020609";
                    case "柴油":
                        return "101020603";
                    case "石脑油":
                        return "101020605";
                    case "溶剂油":
                        return "101020606";
                    case "燃料油":
                        return "101020608";
                    case "润滑油":
                        return "101020607";
                    case "航空煤油":
                        return "101020604";
                    default:
                        return string.Empty;
                }
            }
            else if (XF_LB == 1)
            {
                switch (zspmmc.Trim())
                {
                    case "气缸容量≤1.0升":
                        return "101020901";
                    case "1.0升＜气缸容量≤1.5升":
                        return "101020902";
                    case "1.5升＜气缸容量≤2.0升":
                        return "101020903";
                    case "2.0升＜气缸容量≤2.5升":
                        return "101020904";
                    case "2.5升＜气缸容量≤3.0升":
                        return "101020905";
                    case "3.0升＜气缸容量≤4.0升":
                        return "101020906";
                    case "气缸容量＞4.0升":
                        return "101020907";
                    case "中轻型商用客车":
                        return "101021000";
                    default:
                        return string.Empty;
                }
            }
            else if (XF_LB == 2)
            {
                switch (zspmmc.Trim())
                {
                    case "酒":
                        return "101020200";
                    case "粮食白酒（从价计算）":
                        return "101020201";
                    case "粮食白酒（从量计算）":
                        return "101020202";
                    case "薯类白酒（从价计算）":
                        return "101020203";
                    case "薯类白酒（从量计算）":
                        return "101020204";
                    case "黄酒":
                        return "101020205";
                    case "啤酒（3000元/吨以上）":
                        return "101020206";
                    case "啤酒（3000元/吨以下）":
                        return "101020207";
                    case "酒精":
                        return "101020208";
                    case "其他酒":
                        return "101020299";
                    default:
                        return string.Empty;
                }
            }
            else if (XF_LB == 3)
            {
                switch (zspmmc.Trim())
                {
                    // The two per-unit entries map to codes ending 105 and 104, while the two ad
                    // valorem entries map to 102 and 101, so the order differs from the order of
                    // the cases.
                    case "卷烟（调拨价70元（不含增值税）/条以下，从量计算）":
                        return "101020105";
                    case "卷烟（调拨价70元（不含增值税）/条以上（含70元），从量计算）":
                        return "101020104";
                    case "卷烟（调拨价70元（不含增值税）/条以下，从价计算）":
                        return "101020102";
                    case "卷烟（调拨价70元（不含增值税）/条以上（含70元），从价计算）":
                        return "101020101";
                    case "雪茄烟":
                        return "101020107";
                    case "烟丝":
                        return "101020108";
                    default:
                        return string.Empty;
                }
            }
            else if (XF_LB == 4)
            {
                switch (zspmmc.Trim())
                {
                    case "化妆品:30%":
                        return "101020300";
                    case "贵重首饰及珠宝宝石:10%":
                        return "101020499";
                    case "金银首饰(铂金首饰、钻石及钻石饰品):5%":
                        return "101020401";
                    case "鞭炮焰火:15%":
                        return "101020500";
                    case "汽车轮胎:17%":
                        return "101020700";
                    case "摩托车(排量＞250毫升):10%":
                        return "101020802";
                    case "摩托车(排量≤250毫升):3%":
                        return "101020803";
                    case "高尔夫及球具:10%":
                        return "101021100";
                    case "高档手表:20%":
                        return "101021200";
                    case "游艇:10%":
                        return "101021300";
                    case "木制一次性筷子:5%":
                        return "101021400";
                    case "实木地板:5%":
                        return "101021500";
                    default:
                        return string.Empty;
                }
            }
            return string.Empty;
        }

        private EnumMonthSeasonYear GetYJN()
        {
            #region MonthFirst
            // This runs before the radio buttons are read below, so for these two tax types a
            // config value of "30" marks rbSeason checked before the return value is chosen. It
            // also leaves the form in that state for later use.
            if (cmbShuizhong.Text == "增值税")
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.ZZSGSZ) == "30") { this.rbSeason.Checked = true; }
            if (cmbShuizhong.Text == "消费税")
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.XFSGSZ) == "30") { this.rbSeason.Checked = true; }
            
            if (cmbShuizhong.Text == "重点税源")
            {
                // In a "yyyy-MM-dd" string the two characters at index 5 are the month digits.
                string dateday = System.DateTime.Now.ToString("yyyy-MM-dd");
                int nowmonth = int.Parse(dateday.Substring(5, 2));
                // Both branches return Month, so for this tax type the result is Month in every
                // month.
                if ((nowmonth == 1) || (nowmonth == 4) || (nowmonth == 7) || (nowmonth == 10))
                {
                    return EnumMonthSeasonYear.Month;
                }
                else
                {
                    return EnumMonthSeasonYear.Month;
                }
            }
            else if (cmbShuizhong.Text == "扣缴企业所得税报告表")
            {
                // This type returns Times without looking at the radio buttons.
                return EnumMonthSeasonYear.Times;
            }
            else if (rbMonth.Checked) return EnumMonthSeasonYear.Month;
            else if (rbSeason.Checked) return EnumMonthSeasonYear.Season;
            else return EnumMonthSeasonYear.Year;
            #endregion
        }

        /// <summary>
        /// 获取增值税申报季
        /// </summary>
        /// <returns></returns>
        private string GetZZYBSq()
        {
            // Reads the same config key as GetYJN, so the period string matches the Season choice
            // that GetYJN forces for this tax type.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.ZZSGSZ) == "30")
            {
                return OD_SB_Date.SeasonString;
            }
            else
            {
                return OD_SB_Date.MonthString;
            }
        }

        private Boolean RunSbDz(string inSvrID, string inBw, EnumMonthSeasonYear inYJN)
        {
            try
            {
                #region 申报
                FxResult fr = new FxSoap().RunSb(inSvrID, inBw, inYJN);
                // A failed call returns false without showing any message here.
                if (fr.Flag == false) return false;
                #endregion

                #region 查看抵校
                // Any exception in this block is swallowed and falls through to the success path.
                // That includes a reply that is not XML and a missing bdjg node. Only an explicit
                // "N" stops the success path.
                try
                {
                    XmlDocument root = new XmlDocument { InnerXml = fr.Value };
                    XmlNode nbdjg = XmlOpr.GetNodeByPath(root, "taxML/SBWbcsHqbdxxJgVO/bdjg");
                    XmlNode nbdjgfx = XmlOpr.GetNodeByPath(root, "taxML/SBWbcsHqbdxxJgVO/SBWbcsHqbdxxJgNrGrid");
                    System.Text.StringBuilder bd = new System.Text.StringBuilder();
                    if (nbdjg.InnerText == "N")
                    {
                        // Each grid row must have at least four child nodes. A blank line comes
                        // first, then children 0 and 1 are joined on one line and children 2 and 3
                        // on the next.
                        for (int jg = 0; jg < nbdjgfx.ChildNodes.Count; jg++)
                        {
                            XmlNode node = nbdjgfx.ChildNodes[jg];
                            bd.AppendLine();
                            bd.Append(node.ChildNodes[0].InnerText);
                            bd.AppendLine(node.ChildNodes[1].InnerText);
                            bd.Append(node.ChildNodes[2].InnerText);
                            bd.AppendLine(node.ChildNodes[3].InnerText);
                        }
                        MessageEx.ShowErrorMsg("申报比对未通过！\r\n" + bd.ToString());
                        return false;
                    }
                }
                catch (Exception) { }
                #endregion

                // The success message comes before WriteSBGL and the refresh. If those later calls
                // throw, the outer catch also shows an error and returns false.
                MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                string sz = cmbShuizhong.Text.Trim();
                // The "1" and the period from GetSQ are passed for the trimmed tax type.
                WriteSBGL(sz, "1", GetSQ(sz));
                new frmODWelcome().ConstructFxQingce();
                // The list form is refreshed only if the stored object implements IFxRfsQingce.
                // Otherwise the refresh is skipped.
                IFxRfsQingce frmFx = FxObjTemp.FrmQingce as IFxRfsQingce;
                if (frmFx != null) frmFx.RefreshQc();
                return true;
            }
            catch (Exception err)
            {
                MessageEx.ShowErrorMsg("申报过程出错！\r\n" + err.Message + "\r\n");
                return false;
            }
        }
    }
}
