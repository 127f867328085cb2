/*
 * Shows the filing feedback for one declaration period, looked up by the period serial number in
 * QJLSH. The caller sets QJLSH before the form loads. The Load handler then calls LoadSBFKXX,
 * which fetches the declaration record through BLLFactory and writes it into fixed cells of the
 * first FarPoint sheet. Two cells act as links: clicking the comparison button fills the second
 * tab through ShowPBBDXX, and clicking the feedback-note cell shows the full note in the third
 * tab. Those two tabs are removed on load and added back on demand, and each handler fetches the
 * record again by qJLSH rather than sharing one instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using System.Xml;
using Pelbevio.eTax.Common.Public;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_Feedback : Form
    {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dgvJCXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNSRMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNR;
        /// <summary>
        /// Summary sheet whose cell coordinates are hard-coded in LoadSBFKXX and
        /// fpSpread1_CellClick, so moving rows or columns in its layout breaks both.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Invoice-to-return comparison sheet; ShowPBBDXX fills it from row 4 down and puts the
        /// general text in row 16.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        private FarPoint.Win.Spread.SheetView fpSpread2_Sheet1;
        private System.Windows.Forms.TabPage tabPage3;
        /// <summary>
        /// Holds the full feedback note, which can be too long to read in its summary cell.
        /// </summary>
        private System.Windows.Forms.RichTextBox richTextBox1;

        /// <summary>
        /// 申报月月 季度 年等
        /// </summary>
        private EnumMonthSeasonYear enumMonthSeasonYear;


        /// <summary>
        /// 申报税种类型
        /// </summary>
        private EnumOD_SB_SZLB enumOD_SB_SZ;

        /// <summary>
        /// 期间流水号
        /// </summary>
        private string qJLSH;

        /// <summary>
        /// Container released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 创建frmOD_SB_Feedback实例。
        /// </summary>
        public frmOD_SB_Feedback()
        {
            // Builds the controls declared above; the Load handler writes straight into them, so
            // this must run first.
            InitializeComponent();
        }

        /// <summary>
        /// Plain wrapper over enumMonthSeasonYear with no checks.
        /// </summary>
        public EnumMonthSeasonYear EnumMonthSeasonYear
        {
            get
            {
                return this.enumMonthSeasonYear;
            }

            set
            {
                this.enumMonthSeasonYear = value;
            }
        }

        /// <summary>
        /// Plain wrapper over enumOD_SB_SZ with no checks.
        /// </summary>
        public EnumOD_SB_SZLB EnumOD_SB_SZ
        {
            get
            {
                return this.enumOD_SB_SZ;
            }

            set
            {
                this.enumOD_SB_SZ = value;
            }
        }

        /// <summary>
        /// Must be set before the form is shown. Load passes it to LoadSBFKXX, and the click
        /// handler and ShowPBBDXX read the backing field to fetch the record again.
        /// </summary>
        public string QJLSH
        {
            get
            {
                return this.qJLSH;
            }

            set
            {
                this.qJLSH = value;
            }
        }

        /// <summary>
        /// Fills the summary sheet for one period. Company fields come from PublicInfo.Sys_Comp,
        /// and declaration fields come from the fetched record. When no record is found,
        /// record-based cells are blanked or left as designed, and the status reads not declared.
        /// </summary>
        private void LoadSBFKXX(string qjlsh)
        {
            //隐藏表比对和说明信息的tab
            tabControl1.TabPages.Remove(tabPage2);
            // Both tabs come back only through fpSpread1_CellClick, which checks Contains before
            // adding so that repeated clicks don't duplicate them.
            tabControl1.TabPages.Remove(tabPage3);

            string str_szlb = "";
            string str_sbzqz = "";
            string str_sbzqq = "";

            // May return null; every later read of SBFKXX is guarded, either by an if block or by
            // a ternary that writes an empty string.
            OD_SB_SBXX SBFKXX = BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelQJLSH(qjlsh);

            //纳税人识别号
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH;

            // The validity cell is always written as valid, whatever the record holds.
            fpSpread1.ActiveSheet.Cells[1, 3].Text = "有效";

            //申报所属期起
            if (SBFKXX != null)
            {
                if (SBFKXX.QSSQ != null)
                {
                    // Year is unpadded while month and day are left-padded to two digits, so month
                    // 3 shows as 03. A null start date leaves the cell unchanged.
                    str_sbzqq = SBFKXX.QSSQ.Value.Year.ToString() + "年" + SBFKXX.QSSQ.Value.Month.ToString().PadLeft(2, '0')
                         + "月" + SBFKXX.QSSQ.Value.Day.ToString().PadLeft(2, '0') + "日";
                    fpSpread1.ActiveSheet.Cells[2, 1].Text = str_sbzqq;
                }
            }

            //申报所属期止
            if (SBFKXX != null)
            {
                if (SBFKXX.ZZSQ != null)
                {
                    // Same format as the start date; a null end date leaves the cell unchanged.
                    str_sbzqz = SBFKXX.ZZSQ.Value.Year.ToString() + "年" + SBFKXX.ZZSQ.Value.Month.ToString().PadLeft(2, '0')
                         + "月" + SBFKXX.ZZSQ.Value.Day.ToString().PadLeft(2, '0') + "日";
                    fpSpread1.ActiveSheet.Cells[2, 3].Text = str_sbzqz;
                }
            }

            //纳税人名称
            fpSpread1.ActiveSheet.Cells[3, 1].Text = PublicInfo.Sys_Comp.NSRMC;

            //纳税人税务机关
            fpSpread1.ActiveSheet.Cells[4, 1].Text = PublicInfo.Sys_Comp.NSRSWJG;

            //纳税人所属主管税务机关
            fpSpread1.ActiveSheet.Cells[4, 3].Text = PublicInfo.Sys_Comp.ZGSWRY_DM;

            //申报表种类
            str_szlb = string.Empty;

            // The form label is chosen in two passes. SZLB sets a general tax-type label, then a
            // matching PZZL_DM replaces it with a more specific one. For example, SZLB 2 with
            // PZZL_DM "262" ends as the monthly/quarterly form A label. An unmatched PZZL_DM keeps
            // the SZLB label, and an unmatched SZLB gives an empty string.
            if (SBFKXX != null)
            {
                switch (SBFKXX.SZLB)
                {
                    case 1:
                        str_szlb = "增值税";
                        break;
                    case 2:
                        str_szlb = "所得税";
                        break;
                    case 3:
                        str_szlb = "消费税";
                        break;
                    case 4:
                        str_szlb = "财务报表";
                        break;
                    case 5:
                        str_szlb = "文化事业";
                        break;
                    case 6:
                        str_szlb = "文化扣缴";
                        break;
                    case 7:
                        str_szlb = "废弃电子";
                        break;
                    case 9:
                        str_szlb = "财务报表小企业附注";
                        break;
                    case 10:
                        str_szlb = "所得税分支年度";
                        break;
                    case 21:
                        str_szlb = "固定资产加速";
                        break;
                    case 999:
                        str_szlb = "海关完税凭证";
                        break;
                    default:
                        str_szlb = "";
                        break;
                }


                // The default branch does nothing, so the label from the first switch survives.
                switch (SBFKXX.PZZL_DM)
                {
                    case "262":
                        str_szlb = "所得税A 月季";
                        break;
                    case "324":
                        str_szlb = "所得税A 年";
                        break;
                    case "402":
                        str_szlb = "所得税A 年 分支机构";
                        break;
                    case "405":
                        str_szlb = "所得税固定资产加速折旧";
                        break;
                    case "264":
                        str_szlb = "所得税B 月季";
                        break;
                    case "305":
                        str_szlb = "所得税B 年";
                        break;
                    case "808":
                        str_szlb = "关联业务往来报告表";
                        break;
                    case "911":
                        str_szlb = "财务报表-小企业";
                        break;
                    case "912":
                        str_szlb = "财务报表-小企业附注";
                        break;
                    case "913":
                        str_szlb = "财务报表-一般企业";
                        break;
                    case "914":
                        str_szlb = "财务报表-银行";
                        break;
                    case "915":
                        str_szlb = "财务报表-保险";
                        break;
                    case "916":
                        str_szlb = "财务报表-担保";
                        break;
                    case "917":
                        str_szlb = "财务报表-证券";
                        break;
                    case "918":
                        str_szlb = "财务报表-事业";
                        break;
                    default:
                        break;
                }

            }


            // The exact text of str_szlb matters beyond display: the comparison-row check below
            // compares it with the VAT label.
            fpSpread1.ActiveSheet.Cells[5, 1].Text = str_szlb;

            //电子信息报送方式
            fpSpread1.ActiveSheet.Cells[5, 3].Text = SBFKXX == null ? "" : SBFKXX.SBFS_DM == "32" ? "网页申报" : "客户端申报";
            // The filing date is printed in DateTime's default string form for the current
            // culture.
            fpSpread1.ActiveSheet.Cells[6, 1].Text = SBFKXX == null ? "" : Convert.ToDateTime(SBFKXX.SBRQ).ToString();

            // SBBZ values 0 to 3 map to not declared, success, failed and processing. Any other
            // value leaves the cell as designed. The comparison logic below reads this cell back,
            // so it must be written first.
            if (SBFKXX != null)
            {
                if (SBFKXX.SBBZ == 0)
                {
                    fpSpread1.ActiveSheet.Cells[6, 3].Text = "未申报";
                }
                else if (SBFKXX.SBBZ == 1)
                {
                    fpSpread1.ActiveSheet.Cells[6, 3].Text = "申报成功";
                }
                else if (SBFKXX.SBBZ == 2)
                {
                    fpSpread1.ActiveSheet.Cells[6, 3].Text = "申报失败";
                }
                else if (SBFKXX.SBBZ == 3)
                {
                    fpSpread1.ActiveSheet.Cells[6, 3].Text = "申报处理中";
                }
            }
            else
            {
                fpSpread1.ActiveSheet.Cells[6, 3].Text = "未申报";
            }

            //反馈状态
            if (SBFKXX != null)
            {
                // FKBZ is compared as a string; values other than "0" and "1" leave the cell
                // unchanged.
                if (SBFKXX.FKBZ == "0")
                {
                    fpSpread1.ActiveSheet.Cells[8, 1].Text = "未取得反馈";
                }

                else if (SBFKXX.FKBZ == "1")
                {
                    fpSpread1.ActiveSheet.Cells[8, 1].Text = "已取得反馈";
                }
            }

            //是否补报
            if (SBFKXX != null)
            {
                // QZSB "1" marks a supplementary filing and "0" a normal one; other values leave
                // the cell unchanged.
                if (SBFKXX.QZSB == "0")
                {
                    fpSpread1.ActiveSheet.Cells[8, 3].Text = "否";
                }

                else if (SBFKXX.QZSB == "1")
                {
                    fpSpread1.ActiveSheet.Cells[8, 3].Text = "是";
                }
            }

            fpSpread1.ActiveSheet.Cells[9, 1].Text = SBFKXX == null ? "" : SBFKXX.FKSJ;
            // The note goes into both the cell text and its Note, because the cell may be too
            // narrow. Clicking this cell also opens the full note in the third tab.
            fpSpread1.ActiveSheet.Cells[9, 3].Text = SBFKXX == null ? "" : SBFKXX.FKNOTE;
            fpSpread1.ActiveSheet.Cells[9, 3].Note = SBFKXX == null ? "" : SBFKXX.FKNOTE;
            // Only KKJG "1" counts as deducted; every other value, including null, shows not
            // deducted.
            fpSpread1.ActiveSheet.Cells[10, 1].Text = SBFKXX == null ? "" : SBFKXX.KKJG == "1" ? "扣款成功" : "未扣款";
            fpSpread1.ActiveSheet.Cells[10, 3].Text = SBFKXX == null ? "" : SBFKXX.KKJE.ToString();
            // Only CSQK "0" shows transmission success; anything else leaves the cell empty.
            fpSpread1.ActiveSheet.Cells[12, 1].Text = SBFKXX == null ? "" : SBFKXX.CSQK == "0" ? "传输成功" : "";
            fpSpread1.ActiveSheet.Cells[12, 3].Text = SBFKXX == null ? "" : SBFKXX.JMZT;
            fpSpread1.ActiveSheet.Cells[13, 1].Text = SBFKXX == null ? "" : SBFKXX.YHMC.ToString();
            fpSpread1.ActiveSheet.Cells[13, 3].Text = SBFKXX == null ? "" : SBFKXX.KKZH.ToString();
            //如果是增值税纳税人 则显示票表比对情况，否则隐藏
            if (PublicInfo.Sys_Comp.NSRLB == 1 && str_szlb == "增值税" && PublicInfo.Sys_Comp.QYDM == 22)
            {
                // Comparison rows 14 and 15 are shown only when three conditions hold: taxpayer
                // category 1, the VAT label, and region code 22.
                if (SBFKXX != null)
                {
                    // PBBD_BZ is tested against the literal text "null" as well as the empty
                    // string. "0" means the comparison passed, and any other value means it
                    // failed.
                    if (SBFKXX.PBBD_BZ == "null" || SBFKXX.PBBD_BZ == "")
                    {
                        fpSpread1.ActiveSheet.Cells[15, 1].Text = "尚未比对";
                    }
                    else if (SBFKXX.PBBD_BZ == "0")
                    {
                        fpSpread1.ActiveSheet.Cells[15, 1].Text = "成功";
                    }
                    else
                    {
                        // Reads back the status cell set earlier from SBBZ. While a filing is
                        // still processing (SBBZ 3), a nonzero flag is shown as not yet compared
                        // instead of failed.
                        if (fpSpread1.ActiveSheet.Cells[6, 3].Text == "申报处理中")
                        {
                            fpSpread1.ActiveSheet.Cells[15, 1].Text = "尚未比对";
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[15, 1].Text = "失败";
                        }
                    }
                }
                // Turns cell (15, 3) into a button. fpSpread1_CellClick reacts to clicks at these
                // same coordinates.
                ButtonCellType btnCtl = new ButtonCellType();
                btnCtl.Text = "点击查看比对结果";
                fpSpread1.ActiveSheet.Cells[15, 3].CellType = btnCtl;
                // Rows 14 and 15 are the comparison heading and result row; they are hidden in the
                // else branch.
                for (int j = 14; j <= 15; j++)
                {
                    fpSpread1.ActiveSheet.Rows[j].Visible = true;
                }
            }
            else
            {
                for (int j = 14; j <= 15; j++)
                {
                    fpSpread1.ActiveSheet.Rows[j].Visible = false;
                }
            }
            //自动回车换行
            FarPoint.Win.Spread.SheetView Treated = this.fpSpread1.ActiveSheet;
            // Every row from 1 to the last is set to its preferred height, with a floor of 20, so
            // wrapped text shows in full. A row preferring 14 becomes 20, and one preferring 36
            // stays 36. Row 0 keeps its designed height.
            for (int t = 1; t < Treated.RowCount; t++)
            {
                Treated.Rows[t].Height = Treated.Rows[t].GetPreferredHeight() < 20 ? 20 : Treated.Rows[t].GetPreferredHeight();
            }
        }


        private void frmOD_SB_Feedback_Load(object sender, EventArgs e)
        {
            this.Text = "申报反馈";
            try
            {
                // Any exception raised while filling stops the remaining cells from being written.
                // The catch shows only a generic load-error message and logs nothing.
                LoadSBFKXX(QJLSH);
            }
            catch
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowErrorMsg("加载出错");
            }
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Exit button; it closes the form the same way as toolStripButton2.
            this.Close();
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Close button; same effect as the exit button.
            this.Close();
        }

        private void objectListView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 反馈
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvJCXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Only the last bound row is examined. Its content cell turns red for processing and
            // green for success, and any other value keeps the default colour.
            OD_SB_NameValuePair model = dgvJCXX.Rows[dgvJCXX.Rows.Count - 1].DataBoundItem as OD_SB_NameValuePair;
            if (model.Value.ToString() == "申报处理中")
            {
                dgvJCXX.Rows[dgvJCXX.Rows.Count - 1].Cells[this.colNR.Name].Style.ForeColor = System.Drawing.Color.Red;
            }
            if (model.Value.ToString() == "申报成功")
            {
                dgvJCXX.Rows[dgvJCXX.Rows.Count - 1].Cells[this.colNR.Name].Style.ForeColor = System.Drawing.Color.Green;
            }
        }

        /// <summary>
        /// 表内比对结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Fetched on every click anywhere in the sheet, before the coordinates are checked.
            OD_SB_SBXX SBFKXX = BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelQJLSH(this.qJLSH);
            if (e.Row == 15 && e.Column == 3)
            {
                // Clicking the button does nothing while the result reads not yet compared, so the
                // second tab stays hidden.
                if (fpSpread1.ActiveSheet.Cells[15, 1].Text == "尚未比对") return;
                if (SBFKXX != null)
                {
                    if (!tabControl1.TabPages.Contains(tabPage2))
                    {
                        tabControl1.TabPages.Add(tabPage2);
                    }
                    tabControl1.SelectTab(tabPage2);
                    try
                    {
                        // Failures while parsing the comparison content are logged and reported,
                        // leaving the tab partly filled.
                        ShowPBBDXX(this.fpSpread2.ActiveSheet);
                    }
                    catch (Exception ex)
                    {
                        Pelbevio.eTax.Common.Utility.MessageEx.ShowErrorMsg("加载票表比对明细出错!");
                        Pelbevio.eTax.Common.Utility.Log.Error(ex);
                        return;
                    }
                }
            }
            // Cell (9, 3) holds the feedback note; clicking it shows the full text in the third
            // tab.
            if (e.Row == 9 && e.Column == 3)
            {
                if (SBFKXX != null)
                {
                    if (!tabControl1.TabPages.Contains(tabPage3))
                    {
                        tabControl1.TabPages.Add(tabPage3);
                    }
                    tabControl1.SelectTab(tabPage3);
                    this.richTextBox1.Text = SBFKXX.FKNOTE;
                }
            }
        }



        /// <summary>
        /// Fills the comparison sheet from the record's PBBD_NR text, re-fetched by qJLSH. The
        /// caller catches and logs anything this throws.
        /// </summary>
        private void ShowPBBDXX(FarPoint.Win.Spread.SheetView sv)
        {
            OD_SB_SBXX SBFKXX = BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelQJLSH(this.qJLSH);
            if (SBFKXX != null)
            {
                sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH;
                sv.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRMC;
                sv.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRSWJG;
                XmlDocument doc = new XmlDocument();
                // With no resolver, no external resources such as DTDs are fetched while parsing.
                doc.XmlResolver = null;
                XmlNode node = null;
                // The header cells are already filled, so an empty content string returns with
                // only the taxpayer details shown.
                if (SBFKXX.PBBD_NR == string.Empty)
                {
                    return;
                }
                // Splits on both bracket characters and parses the third piece as XML. For
                // "x[y]<r/>", the pieces are "x", "y" and "<r/>", and "<r/>" is parsed. Fewer than
                // three pieces throws, which the caller reports.
                doc.LoadXml(SBFKXX.PBBD_NR.Split('[', ']')[2]);
                // Each cell element becomes row i + 4. Attributes are read by position, not by
                // name, so their order in the XML decides the columns.
                for (int i = 0; i < doc.GetElementsByTagName("cell").Count; i++)
                {
                    node = doc.GetElementsByTagName("cell")[i];
                    sv.Cells[i + 4, 0].Text = node.Attributes[0].InnerText;
                    sv.Cells[i + 4, 1].Text = node.Attributes[1].InnerText;
                    sv.Cells[i + 4, 2].Text = node.Attributes[2].InnerText;
                    sv.Cells[i + 4, 3].Text = node.Attributes[3].InnerText;
                    sv.Cells[i + 4, 4].Text = node.Attributes[4].InnerText;
                    sv.Cells[i + 4, 5].Text = node.Attributes[5].InnerText;
                    sv.Cells[i + 4, 6].Text = node.Attributes[6].InnerText;
                    // Attribute 7 is the status: 0 means passed and 2 means not compared. For 1,
                    // the row shows attribute 8 as the failure text. Any other value leaves column
                    // 7 blank.
                    if (OD_DataConvert.GetInt32FromCellText(node.Attributes[7].InnerText) == 0)
                    {
                        sv.Cells[i + 4, 7].Text = "比对通过";
                    }
                    else if (OD_DataConvert.GetInt32FromCellText(node.Attributes[7].InnerText) == 2)
                    {
                        sv.Cells[i + 4, 7].Text = "不比对";
                    }
                    else if (OD_DataConvert.GetInt32FromCellText(node.Attributes[7].InnerText) == 1)
                    {
                        sv.Cells[i + 4, 7].Text = node.Attributes[8].InnerText;
                    }
                }
                // Collapses unused rows to height 0, starting at row 8. With 4 cell elements, i
                // runs from 0 to 6, so rows 8 to 14 collapse. It writes to fpSpread2's active
                // sheet rather than sv; the click handler passes that same sheet.
                for (int i = 0; i < 11 - doc.GetElementsByTagName("cell").Count; i++)
                {
                    fpSpread2.ActiveSheet.SetRowHeight(i + 8, 0);
                }

                // Row 16 takes the text of the first gyxx element.
                sv.Cells[16, 0].Text = doc.GetElementsByTagName("gyxx")[0].InnerText;
                //自动回车换行
                for (int t = 4; t <= 16; t++)
                {
                    // Rows 4 to 16 take their preferred height, with a floor of 20, so long
                    // comparison text wraps into view.
                    fpSpread2.ActiveSheet.Rows[t].Height = fpSpread2.ActiveSheet.Rows[t].GetPreferredHeight() < 20 ? 20 : fpSpread2.ActiveSheet.Rows[t].GetPreferredHeight();
                }
            }

        }

        /// <summary>
        /// Releases the designer components, then lets Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
