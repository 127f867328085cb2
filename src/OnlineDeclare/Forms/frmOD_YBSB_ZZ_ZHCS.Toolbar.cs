/*
 * Fills and recalculates a tax return held in a FarPoint spreadsheet, and wires its toolbar
 * buttons. The fetch handler reads a monthly or quarterly period setting, asks the service for the
 * return, and copies the returned XML values by position into fixed cells of the active sheet. It
 * then replays change events so the sheet's own change handler can recompute the dependent cells.
 * Export first walks every sheet through the tab-switch handlers, then writes the workbook to
 * Excel. The formula method multiplies amounts by a per-row rate from getsl, and SetZZSshuilvweizi
 * rewrites rate labels for periods that end before a fixed cutoff.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Microsoft.VisualBasic;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_YBSB_ZZ_ZHCS : Form
    {
        /// <summary>
        /// Handler signature for save and declare actions; the action is carried in
        /// EventArgsMethod.Kind, as tsbDeclare_Click does with "Declare".
        /// </summary>
        public delegate void SaveAndDeclare(object sender, EventArgsMethod e);

        #region ===== 事件 =====
        /// <summary>
        /// Pulls the return for the current period from the service and writes it into the active
        /// sheet. On success it writes the fixed cell map and fires one recalculation. On failure
        /// it shows the service message instead. In both cases it then fires a further set of
        /// recalculations.
        /// </summary>
        private void tsbTQFPSJ_Click(object sender, EventArgs e)
        {
            #region  提取数据  20190102 新需求
            // Stays as constructed when the period setting is neither "20" nor "30", because
            // neither request branch below runs.
            var t = new FxResult();
            // Setting "20" selects the monthly request ("Y"). Setting "30" selects the quarterly
            // request ("J"). The lookup is repeated for each test.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.ToBeConfirmedA) == "20"
                )
            {

                var gettime = OD_SB_Date.MonthString;
                var count1 = gettime.Count();
                // A six-character month string such as "2019-1" has its dash turned into a zero,
                // giving "201901". A longer one such as "2019-01" has the dash dropped, giving the
                // same "201901".
                if (count1 == 6)
                {
                    gettime = gettime.Replace("-", "0");
                }
                else
                {
                    gettime = gettime.Replace("-", "");
                }
                // Month start and end are sent with their dashes removed, so "2019-01-01" becomes
                // "20190101".
                var stime = OD_SB_Date.MonthStartString.Replace("-", "");
                var etime = OD_SB_Date.MonthEndString.Replace("-", "");
                t = new FxSoap().GetYbSb(gettime, "Y", stime, etime);

            }
            else if (new OD_SB_Config().GetValue(EnumOD_SB_Config.ToBeConfirmedA) == "30")
            {
                // The season string is split into a four-character year (chars 0–3) and a
                // two-character quarter code (chars 5–6). The code must be "S1" to "S4" to be
                // remapped below.
                var gettime = OD_SB_Date.SeasonString;
                var gettimey = gettime.Substring(0, 4).ToString();
                var gettimes = gettime.Substring(5, 2).ToString();

                // A quarter code is rewritten to a two-digit number, so "2019-S1" becomes "2019" +
                // "13" = "201913". Any other code is appended unchanged.
                if (gettimes == "S1")
                { gettimes = "13"; }
                else if (gettimes == "S2")
                { gettimes = "14"; }
                else if (gettimes == "S3")
                { gettimes = "15"; }
                else if (gettimes == "S4")
                { gettimes = "16"; }
                gettime = gettimey + gettimes;
                // Quarter start and end keep only year and month: "2019-01-01" becomes "20190101",
                // then the first 6 characters give "201901".
                var stime = OD_SB_Date.SeasonStartString.Replace("-", "").Substring(0, 6).ToString();
                var etime = OD_SB_Date.SeasonEndString.Replace("-", "").Substring(0, 6).ToString();
                t = new FxSoap().GetYbSb(gettime, "J", stime, etime);
            }
            // Everything up to StopCellEditing runs only on success. The recalculation calls after
            // this block run whatever the result.
            if (t.Flag == true)
            {
                // Loading t.Value through InnerXml needs well-formed XML; a malformed payload
                // raises XmlException out of this click handler.
                var xmljd = new System.Xml.XmlDocument { InnerXml = t.Value };
                var fpage = Encoding.UTF8.GetBytes(xmljd.InnerXml);
                // Only the first hzxxList element and its first child are read. Every value below
                // is taken by child position, not by tag name, so the service must return the
                // children in this exact order. The first child needs at least 133 children for
                // every read to find a node.
                var nodypeList = xmljd.GetElementsByTagName("hzxxList");
                // Children 0–5 are the header fields, written to rows 5, 6 and 11 in columns 1 and
                // 7.
                fpSpread1.ActiveSheet.Cells[5, 1].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(0).InnerText;//纳税人识别号


            fpSpread1.ActiveSheet.Cells[5, 7].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(1).InnerText;//申报类型

            fpSpread1.ActiveSheet.Cells[6, 1].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(2).InnerText;//纳税人名称
            fpSpread1.ActiveSheet.Cells[6, 7].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(3).InnerText;//税款所属期

            fpSpread1.ActiveSheet.Cells[11, 1].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(4).InnerText;//登记注册类型
            fpSpread1.ActiveSheet.Cells[11, 7].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(5).InnerText;//纳税申报日期

            // Rows 27–38 take four consecutive children each, written into columns 3 to 6.
            fpSpread1.ActiveSheet.Cells[27, 3].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(6).InnerText;//期初未缴税额-自产货物及劳务
            fpSpread1.ActiveSheet.Cells[27, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(7).InnerText;
            fpSpread1.ActiveSheet.Cells[27, 5].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(8).InnerText;//本期发生额
            fpSpread1.ActiveSheet.Cells[27, 6].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(9).InnerText;
            fpSpread1.ActiveSheet.Cells[28, 3].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(10).InnerText;//期初未缴税额-服务、不动产和无形产
            fpSpread1.ActiveSheet.Cells[28, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(11).InnerText;
            fpSpread1.ActiveSheet.Cells[28, 5].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(12).InnerText;//本期发生额
            fpSpread1.ActiveSheet.Cells[28, 6].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(13).InnerText;

            fpSpread1.ActiveSheet.Cells[29, 3].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(14).InnerText;//13%税率的货物及加工修理修配劳务
            fpSpread1.ActiveSheet.Cells[29, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(15).InnerText;
            fpSpread1.ActiveSheet.Cells[29, 5].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(16).InnerText;
            fpSpread1.ActiveSheet.Cells[29, 6].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(17).InnerText;

            fpSpread1.ActiveSheet.Cells[30, 3].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(18).InnerText;//17%税率的货物及加工修理修配劳务
            fpSpread1.ActiveSheet.Cells[30, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(19).InnerText;
            fpSpread1.ActiveSheet.Cells[30, 5].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(20).InnerText;
            fpSpread1.ActiveSheet.Cells[30, 6].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(21).InnerText;

            fpSpread1.ActiveSheet.Cells[31, 3].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(22).InnerText;//9%税率的货物及加工修理修配劳务
            fpSpread1.ActiveSheet.Cells[31, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(23).InnerText;
            fpSpread1.ActiveSheet.Cells[31, 5].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(24).InnerText;
            fpSpread1.ActiveSheet.Cells[31, 6].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(25).InnerText;

            fpSpread1.ActiveSheet.Cells[32, 3].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(26).InnerText;//11%税率的货物及加工修理修配劳务
            fpSpread1.ActiveSheet.Cells[32, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(27).InnerText;
            fpSpread1.ActiveSheet.Cells[32, 5].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(28).InnerText;
            fpSpread1.ActiveSheet.Cells[32, 6].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(29).InnerText;

            // Children 30–37 are not read and row 33 is not written here, so the positions jump
            // from 29 to 38.
            fpSpread1.ActiveSheet.Cells[34, 3].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(38).InnerText;//6%税率的增值电信服务
            fpSpread1.ActiveSheet.Cells[34, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(39).InnerText;
            fpSpread1.ActiveSheet.Cells[34, 5].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(40).InnerText;
            fpSpread1.ActiveSheet.Cells[34, 6].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(41).InnerText;

            fpSpread1.ActiveSheet.Cells[35, 3].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(42).InnerText;//6%税率的金融业携带服务
            fpSpread1.ActiveSheet.Cells[35, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(43).InnerText;
            fpSpread1.ActiveSheet.Cells[35, 5].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(44).InnerText;
            fpSpread1.ActiveSheet.Cells[35, 6].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(45).InnerText;

            fpSpread1.ActiveSheet.Cells[36, 3].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(46).InnerText;//现代服务
            fpSpread1.ActiveSheet.Cells[36, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(47).InnerText;
            fpSpread1.ActiveSheet.Cells[36, 5].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(48).InnerText;
            fpSpread1.ActiveSheet.Cells[36, 6].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(49).InnerText;

            fpSpread1.ActiveSheet.Cells[37, 3].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(50).InnerText;//6%简易征收
            fpSpread1.ActiveSheet.Cells[37, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(51).InnerText;
            fpSpread1.ActiveSheet.Cells[37, 5].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(52).InnerText;
            fpSpread1.ActiveSheet.Cells[37, 6].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(53).InnerText;

            fpSpread1.ActiveSheet.Cells[38, 3].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(54).InnerText;//5%简易征收
            fpSpread1.ActiveSheet.Cells[38, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(55).InnerText;
            fpSpread1.ActiveSheet.Cells[38, 5].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(56).InnerText;
            fpSpread1.ActiveSheet.Cells[38, 6].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(57).InnerText;

            // Rows 48 and 49 take only two values each, children 58–61, written into columns 3 and
            // 4.
            fpSpread1.ActiveSheet.Cells[48, 3].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(58).InnerText;//代扣代缴-增值税
            fpSpread1.ActiveSheet.Cells[48, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(59).InnerText;

            fpSpread1.ActiveSheet.Cells[49, 3].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(60).InnerText;//代扣代缴-增值税
            fpSpread1.ActiveSheet.Cells[49, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(61).InnerText;

            // Children 62–65 are not read. Children 66 and 67 fill column 5 of rows 44 and 45,
            // which sit above rows 48–49 in the sheet even though they come later in the response.
            fpSpread1.ActiveSheet.Cells[44, 5].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(66).InnerText;//代扣代缴-增值税
            fpSpread1.ActiveSheet.Cells[45, 5].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(67).InnerText;//代扣代缴-增值税

            fpSpread1.ActiveSheet.Cells[53, 2].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(68).InnerText;//进项税额
            fpSpread1.ActiveSheet.Cells[53, 3].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(69).InnerText;
            fpSpread1.ActiveSheet.Cells[53, 5].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(70).InnerText;
            fpSpread1.ActiveSheet.Cells[55, 2].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(71).InnerText;//进项税额转出
            fpSpread1.ActiveSheet.Cells[55, 3].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(72).InnerText;
            fpSpread1.ActiveSheet.Cells[55, 5].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(73).InnerText;
            fpSpread1.ActiveSheet.Cells[56, 2].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(74).InnerText;//免税货物及加工修理修配劳务销售额
            fpSpread1.ActiveSheet.Cells[56, 3].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(75).InnerText;
            fpSpread1.ActiveSheet.Cells[56, 5].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(76).InnerText;
            // Child 77 is parsed as a decimal. Convert.ToDecimal throws on non-numeric text.
            var sss = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(77).InnerText.ToString();
            var sssInt = Convert.ToDecimal(sss);
            // Positive values are written as they are; zero and negative values are negated, so
            // the cell shows the magnitude. For example, -250 is written as "250" and 0 as "0".
            if (sssInt > 0)
            {
                fpSpread1.ActiveSheet.Cells[60, 10].Text = sssInt.ToString();
            }
            else { var sssInts = 0 - sssInt; fpSpread1.ActiveSheet.Cells[60, 10].Text = (0 - sssInt).ToString(); }

            fpSpread1.ActiveSheet.Cells[66, 2].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(78).InnerText;//销项税额
            fpSpread1.ActiveSheet.Cells[66, 3].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(79).InnerText;
            fpSpread1.ActiveSheet.Cells[66, 5].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(80).InnerText;//价税合计
            // cs walks the remaining children in order. From 81, the 14 rows 94–107 take two each
            // (columns 1 and 4), ending at child 108. Then rows 96–107 take children 109–132 in
            // columns 7 and 10. cs ends at 133, which is not read.
            int cs = 81;
            fpSpread1.ActiveSheet.Cells[94, 1].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//销项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[94, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//价税合计
            cs++;
            fpSpread1.ActiveSheet.Cells[95, 1].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//销项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[95, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//价税合计
            cs++;
            fpSpread1.ActiveSheet.Cells[96, 1].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//销项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[96, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//价税合计
            cs++;
            fpSpread1.ActiveSheet.Cells[97, 1].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//销项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[97, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//价税合计
            cs++;
            fpSpread1.ActiveSheet.Cells[98, 1].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//销项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[98, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//价税合计
            cs++;
            fpSpread1.ActiveSheet.Cells[99, 1].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//销项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[99, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//价税合计
            cs++;
            fpSpread1.ActiveSheet.Cells[100, 1].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//销项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[100, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//价税合计
            cs++;
            fpSpread1.ActiveSheet.Cells[101, 1].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//销项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[101, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//价税合计
            cs++;
            fpSpread1.ActiveSheet.Cells[102, 1].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//销项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[102, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//价税合计
            cs++;
            fpSpread1.ActiveSheet.Cells[103, 1].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//销项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[103, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//价税合计
            cs++;
            fpSpread1.ActiveSheet.Cells[104, 1].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//销项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[104, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//价税合计
            cs++;
            fpSpread1.ActiveSheet.Cells[105, 1].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//销项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[105, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//价税合计
            cs++;
            fpSpread1.ActiveSheet.Cells[106, 1].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//销项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[106, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//价税合计
            cs++;
            fpSpread1.ActiveSheet.Cells[107, 1].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//销项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[107, 4].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//价税合计
            cs++;

            // This block reuses rows 96–107 in columns 7 and 10, beside the values just written in
            // columns 1 and 4.
            fpSpread1.ActiveSheet.Cells[96, 7].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//进项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[96, 10].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;
            cs++;
            fpSpread1.ActiveSheet.Cells[97, 7].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//进项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[97, 10].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;
            cs++;
            fpSpread1.ActiveSheet.Cells[98, 7].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//进项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[98, 10].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;
            cs++;
            fpSpread1.ActiveSheet.Cells[99, 7].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//进项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[99, 10].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;
            cs++;
            fpSpread1.ActiveSheet.Cells[100, 7].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//进项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[100, 10].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;
            cs++;
            fpSpread1.ActiveSheet.Cells[101, 7].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//进项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[101, 10].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;
            cs++;
            fpSpread1.ActiveSheet.Cells[102, 7].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//进项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[102, 10].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;
            cs++;
            fpSpread1.ActiveSheet.Cells[103, 7].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//进项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[103, 10].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;
            cs++;
            fpSpread1.ActiveSheet.Cells[104, 7].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//进项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[104, 10].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;
            cs++;
            fpSpread1.ActiveSheet.Cells[105, 7].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//进项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[105, 10].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;
            cs++;
            fpSpread1.ActiveSheet.Cells[106, 7].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//进项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[106, 10].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;
            cs++;
            fpSpread1.ActiveSheet.Cells[107, 7].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;//进项税额
            cs++;
            fpSpread1.ActiveSheet.Cells[107, 10].Text = nodypeList[0].ChildNodes.Item(0).ChildNodes.Item(cs).InnerText;
            cs++;
            //*************人工调用事件*************//
            FarPoint.Win.Spread.ChangeEventArgs y = new FarPoint.Win.Spread.ChangeEventArgs(null, 53, 2);
            // Calls the sheet's change handler as if cell (53,2) had been edited, so any values
            // derived from it are recomputed after the bulk write. A null sender is passed because
            // no control raised the event.
            fpSpread1_Change(null, y);
            // Lets queued UI messages run before editing is stopped, so the recalculated cells can
            // repaint.
            Application.DoEvents();
            fpSpread1.StopCellEditing(); //停止在活动单元格的
            }
            else
            {
                // On failure, t.Value is shown as the warning text, so the service's error message
                // reaches the user and no cells are touched.
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg(t.Value);
            }
            // This runs whether or not the fetch succeeded, so cell (53,3) is recomputed even when
            // the sheet still holds earlier data.
            FarPoint.Win.Spread.ChangeEventArgs yy = new FarPoint.Win.Spread.ChangeEventArgs(null, 53, 3);
            fpSpread1_Change(null, yy);
            // Recalculation starts four rows after the row number returned by
            // GetYBSBYgzsffxcsmxbNo. It then fires a column-1 change for every row from there to
            // the end of the active sheet.
            int yblyy = GetYBSBYgzsffxcsmxbNo() + 4;
            for (int j = yblyy; j < fpSpread1.ActiveSheet.RowCount; j++)
            {
                FarPoint.Win.Spread.ChangeEventArgs yyy = new FarPoint.Win.Spread.ChangeEventArgs(null, j, 1);
                fpSpread1_Change(null, yyy);
            }
            #endregion
        }
        private void tsbFullScreen_Click_1(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Visits each sheet in turn so the tab-switch handlers can run for it, then exports the
        /// whole workbook to Excel.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // The progress window shows the save step as it moves through the sheets.
            frmProgress pfrm = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                pfrm.Show();
                int i = 0;
                for (; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage of sheets done; with 3 sheets the bar reads 0, 33 and 66,
                    // and it closes before reaching 100.
                    pfrm.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    // pubXMLFileLst is indexed with the same i as Sheets, so the list must hold at
                    // least as many entries as there are sheets.
                    pfrm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // Calls the same handlers a tab click would, in the order tab click, sheet
                        // switch, sheet-changed. Each sheet is made active, so whatever those
                        // handlers do for the active sheet happens for every sheet.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // An error on one sheet is only logged, and the loop goes on to the next
                        // sheet.
                        Log.Error(ex);
                    }
                }
                pfrm.Close();
            }
            catch (Exception ex)
            {
                // Any error outside the per-sheet step closes the progress window, reports it, and
                // returns before the export, so no file is written.
                pfrm.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            // Runs after the loop, when the last sheet is the active one; the form title is passed
            // as the export name.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }
        /// <summary>
        /// Turns the toolbar click into a Kind = "Declare" request and passes it to avo with this
        /// form as the sender.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            EventArgsMethod ea = new EventArgsMethod();
            ea.Kind = "Declare";
            avo(this, ea);
        }
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }
        private void frmOD_YBSB_ZZ_ZHCS_FormClosed(object sender, FormClosedEventArgs e)
        {

        }
        /// <summary>
        /// Sets IsCloseflag on each close attempt; it does not set e.Cancel, so the close goes
        /// ahead.
        /// </summary>
        private void frmOD_YBSB_ZZ_ZHCS_FormClosing(object sender, FormClosingEventArgs e)
        {
            IsCloseflag = 2;

        }
        private void tsbGetData_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #region ====计算事件===
        /// <summary>
        /// Recomputes the amount next to an edited cell in rows 27–38. An amount typed into column
        /// 3, 5, 7 or 9 is multiplied by the row's rate from getsl, and the result is written into
        /// the column to its right.
        /// </summary>
        private void YBSB_FLZL1Formula(FarPoint.Win.Spread.ChangeEventArgs e)
        {
            FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
            OD_SB_Confg sb_Confg = null;
            // The sheet Tag must hold a boxed int; 1002 marks the sheet for which the config model
            // is loaded.
            if ((int)sheetView.Tag == 1002)
            {

                sb_Confg = BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.ToBeConfirmed.ToString());
            }
            if (e != null)
            {
                // Only rows 27–38 have a rate in getsl; other rows skip the multiplication.
                if (e.Row >= 27 && e.Row <= 38)
                {
                    string ph = sheetView.Cells[e.Row, e.Column - 1].Text;
                    decimal lastValue = OD_DataConvert.GetDecimalFromCellText(ph);
                    decimal currValue = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[e.Row, e.Column].Text);
                    // Odd columns 3–9 hold amounts, and each one drives the even column to its
                    // right.
                    if (e.Column == 3 || e.Column == 5 || e.Column == 7 || e.Column == 9)
                    {
                        // For example, 1000 typed into row 29, column 3 gives 1000 × 0.13 = 130.00
                        // in column 4. Cell text is read through GetDecimalFromCellText, and the
                        // decimal result is written back as text.
                        sheetView.Cells[e.Row, e.Column + 1].Text = (currValue * getsl(e.Row)).ToString();
                    }
                    else if (e.Column == 4 || e.Column == 6 || e.Column == 8 || e.Column == 10)
                    {
                       
                    }
                }
                if (e.Column == 3 || e.Column == 5 || e.Column == 7 || e.Column == 9)
                {
                    
                }
                if (e.Column >= 4 && e.Column <= 11)
                {

                }

            }

            string yhh = null;
            if ((int)sheetView.Tag == 1002)
            {
                yhh = new OD_SB_Config().GetValue(EnumOD_SB_Config.ToBeConfirmed);
            }
            if (!string.IsNullOrEmpty(yhh))
            {
            }
            
           
        }
        /// <summary>
        /// Maps a sheet row to its rate. Rows 27 and 28 give 16%, row 29 gives 13%, rows 30 and 31
        /// give 10%, rows 32 and 33 give 6%, rows 34 and 35 give 5%, row 36 gives 4%, and rows 37
        /// and 38 give 3%.
        /// </summary>
        private decimal getsl(int i)
        {
            switch (i)
            {
                case 27:
                    return 0.16m;
                case 28:
                    return 0.16m;
                case 29:
                    return 0.13m;
                case 30:
                    return 0.1m;
                case 31:
                    return 0.1m;
                case 32:
                    return 0.06m;
                case 33:
                    return 0.06m;
                case 34:
                    return 0.05m;
                case 35:
                    return 0.05m;
                case 36:
                    return 0.04m;
                case 37:
                    return 0.03m;
                case 38:
                    return 0.03m;
                // A row outside 27–38 gets 0, so any product computed with it is 0.
                default:
                    return 0;
            }
        }
        #endregion
        #region ==增值税税率文字===
        /// <summary>
        /// Replaces the rate labels on the active sheet with older rate texts when the declared
        /// period ends before a fixed cutoff. The sheet's Tag decides which cells are relabelled.
        /// </summary>
        private void SetZZSshuilvweizi()
        {
            FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
            // GetSq gives the default period. The monthly ("20") or quarterly ("30") setting
            // replaces it with the month or season end date.
            var Sqq = GetSq();
            bool bSqq = false;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.ToBeConfirmedA) == "20")
            {
                Sqq = OD_SB_Date.MonthEndString;
            }
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.ToBeConfirmedA) == "30")
            {
                Sqq = OD_SB_Date.SeasonEndString;
            }

            // An empty or unparsable period, or an unparsable cutoff, leaves bSqq false, so no
            // labels change.
            if (!string.IsNullOrEmpty(Sqq))
            {
                DateTime? time = OD_DataConvert.GetDatetimeFromCellText2(Sqq);
                DateTime? time2 = OD_DataConvert.GetDatetimeFromCellText2("2018-05-31");
                if (time != null && time2 != null)
                {
                    
                    // The test is strict, so a period ending on the cutoff date itself keeps the
                    // current labels; only earlier period ends are relabelled.
                    if (time < time2)
                    {
                        bSqq = true;
                    }

                }
            }
            if (bSqq)
            {
                // Tag 101 relabels rows 7, 8, 10 and 11 in column 2.
                if ((int)sheetView.Tag == 101)
                {

                    sheetView.Cells[7, 2].Text = "17%税率的货物及加工修理修配劳务";
                    sheetView.Cells[8, 2].Text = "17%税率的服务、不动产和无形资产";
                    sheetView.Cells[10, 2].Text = "11%税率的货物及加工修理修配劳务";
                    sheetView.Cells[11, 2].Text = "11%税率的货物及加工修理修配劳务";
                }
                // Tag 103 relabels rows 7 and 8 in column 0.
                if ((int)sheetView.Tag == 103)
                {

                    sheetView.Cells[7, 0].Text = "17%税率的项目";
                    sheetView.Cells[8, 0].Text = "11%税率的项目";
                }

                // Tags 1001 and 1002 write the same texts to the same cells: rows 27, 28, 30 and
                // 31 in column 1, and rows 76 and 77 in column 0. Sheets with any other Tag are
                // left unchanged.
                if ((int)sheetView.Tag == 1001)
                {
                    //一般纳税人
                    sheetView.Cells[27, 1].Text = "17%税率的货物及加工修理修配劳务";
                    sheetView.Cells[28, 1].Text = "17%税率的服务、不动产和无形资产";
                    sheetView.Cells[30, 1].Text = "11%税率的货物及加工修理修配劳务";
                    sheetView.Cells[31, 1].Text = "11%税率的货物及加工修理修配劳务";
                    sheetView.Cells[76, 0].Text = "17%税率的项目";
                    sheetView.Cells[77, 0].Text = "11%税率的项目";
                }
                if ((int)sheetView.Tag == 1002)
                {
                    //小规模纳税人
                    sheetView.Cells[27, 1].Text = "17%税率的货物及加工修理修配劳务";
                    sheetView.Cells[28, 1].Text = "17%税率的服务、不动产和无形资产";
                    sheetView.Cells[30, 1].Text = "11%税率的货物及加工修理修配劳务";
                    sheetView.Cells[31, 1].Text = "11%税率的货物及加工修理修配劳务";
                    sheetView.Cells[76, 0].Text = "17%税率的项目";
                    sheetView.Cells[77, 0].Text = "11%税率的项目";
                }
            }
            
        }
        #endregion
    }
}
