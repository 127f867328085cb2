/*
 * Shows the feedback for one tax declaration on a form. On load, the declaration record keyed by
 * QJLSH is fetched. Its fields, plus taxpayer details from PublicInfo.Sys_Comp, are written as
 * display text into fixed cells of the first spreadsheet, and the comparison rows 14–15 are shown
 * only for one taxpayer case. The second and third tabs start removed: clicking the comparison
 * button cell adds the second tab and fills it from XML stored in the record, and clicking the
 * receipt cell adds the third tab with the full receipt text. Each of these steps fetches the
 * record again, so QJLSH must be set before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Xml;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SB_Feedback : Form
    {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dgvJCXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNSRMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNR;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.TabPage tabPage2;
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        private FarPoint.Win.Spread.SheetView fpSpread2_Sheet1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.RichTextBox richTextBox1;
        /// <summary>
        /// Designer container for non-control components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmTS_SB_Feedback()
        {
            InitializeComponent();
        }


        #region 申报细分类别
        OnlineDeclare.ClassLib.EnumMonthSeasonYear monthSeasonYear;/// <summary>
        /// 按月按年按季申报
        /// </summary>
        public OnlineDeclare.ClassLib.EnumMonthSeasonYear EnumMonthSeasonYear
        {
            get { return monthSeasonYear; }
            set { monthSeasonYear = value; }
        }
        ClassLib.EnumTS_SB_SZLB taxCategory;/// <summary>
        /// 申报方式，所得税月季度或者所得税年月度
        /// </summary>
        public ClassLib.EnumTS_SB_SZLB EnumTS_SB_SZ
        {
            get { return taxCategory; }
            set { taxCategory = value; }
        }
        #endregion
        /// <summary>
        /// Key of the declaration record. The load handler, the click handler and ShowPBBDXX each
        /// look the record up by this field, so it has to be set before the form loads.
        /// </summary>
        private string periodSerialNumber;
        public string QJLSH
        {
            get { return periodSerialNumber; }
            set { periodSerialNumber = value; }
        }
        /// <summary>
        /// 绑定申报反馈信息
        /// </summary>
        /// <param name="qjlsh"></param>
        private void LoadSBFKXX(string qjlsh)
        {
            // The detail tabs are taken out on every load, and fpSpread1_CellClick adds them back
            // when the matching cell is clicked.
            tabControl1.TabPages.Remove(tabPage2);
            tabControl1.TabPages.Remove(tabPage3);
            int i = 0;
            string sbsj = string.Empty;
            string sszq = string.Empty;
            
            // The record is looked up by the periodSerialNumber field, and the load handler passes
            // that same value in as qjlsh. tm is null when no record matches; the record-based
            // cells then get empty text or "未申报", or stay as they are.
            Model.DeclarationInfo tm = BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetModelQJLSH(periodSerialNumber);


            //纳税人识别号
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH;
            //状态
            fpSpread1.ActiveSheet.Cells[1, 3].Text = "有效";

          
                //起始日
                if (tm != null)
                {
                    if (tm.QSSQ!=null)
                    {
                        // Builds the Chinese date form with month and day padded to two digits, so
                        // month 3, day 5 gives "…03月05日". A null start date leaves cell [2,1]
                        // untouched.
                        sbsj = tm.QSSQ.Value.Year.ToString() + "年" + tm.QSSQ.Value.Month.ToString().PadLeft(2, '0') + "月" + tm.QSSQ.Value.Day.ToString().PadLeft(2, '0')+"日";
                        fpSpread1.ActiveSheet.Cells[2, 1].Text = sbsj;
                    }
                    
                }
              
                //终止日
                if (tm != null)
                {
                    if (tm.ZZSQ != null)
                    {
                        // Same format for the end date, written to the right-hand value column of
                        // the same row.
                        sszq = tm.ZZSQ.Value.Year.ToString() + "年" + tm.ZZSQ.Value.Month.ToString().PadLeft(2, '0') + "月" + tm.ZZSQ.Value.Day.ToString().PadLeft(2, '0') + "日";
                         fpSpread1.ActiveSheet.Cells[2, 3].Text = sszq;
                    }
                    
                }
                
            //纳税人名称
            fpSpread1.ActiveSheet.Cells[3, 1].Text = PublicInfo.Sys_Comp.NSRMC;
            //税务机关
            fpSpread1.ActiveSheet.Cells[4, 1].Text = PublicInfo.Sys_Comp.NSRSWJG;
            //管理员
            fpSpread1.ActiveSheet.Cells[4, 3].Text = PublicInfo.Sys_Comp.ZGSWRY_DM;
            //申报事项细分类别
            string sssx = string.Empty;
            if (tm != null)
            {
                // SZLB 1 gives "增值税". That text, together with NSRLB 1 and QYDM 22, is the only
                // case that shows the comparison rows 14–15. SZLB 8 leaves the label empty; a local
                // category is named by its levy item.
                switch (tm.SZLB)
                {
                    case 1: sssx = "增值税"; break;
                    case 2: sssx = "所得税"; break;
                    case 3: sssx = "消费税"; break;
                    case 4: sssx = "财务报表"; break;
                    case 5: sssx = "文化事业"; break;
                    case 6: sssx = "文化扣缴"; break;
                    case 7: sssx = "废弃电子"; break;
                    case 8: break;
                    case 9: sssx = "财务报表小企业附注"; break;
                    case 10: sssx = "所得税分支年度"; break;
                    case 21: sssx = "固定资产加速"; break;
                    case 999: sssx = "海关完税凭证"; break;
                    default: sssx = TS_BB_CodeToText.TS_SB_SZMC(tm); break;
                }
                // This switch runs second, so a listed PZZL_DM replaces the SZLB label. For
                // example, SZLB 2 with PZZL_DM "262" ends as "所得税A 月季" and not "所得税". An unlisted
                // code keeps the SZLB label.
                switch (tm.PZZL_DM)
                {
                    case "262": sssx = "所得税A 月季"; break;
                    case "324": sssx = "所得税A 年"; break;
                    case "402": sssx = "所得税A 年 分支机构"; break;
                    case "405": sssx = "所得税固定资产加速折旧"; break;
                    case "264": sssx = "所得税B 月季"; break;
                    case "305": sssx = "所得税B 年"; break;
                    case "808": sssx = "关联业务往来报告表"; break;
                    case "911": sssx = "财务报表-小企业"; break;
                    case "912": sssx = "财务报表-小企业附注"; break;
                    case "913": sssx = "财务报表-一般企业"; break;
                    case "914": sssx = "财务报表-银行"; break;
                    case "915": sssx = "财务报表-保险"; break;
                    case "916": sssx = "财务报表-担保"; break;
                    case "917": sssx = "财务报表-证券"; break;
                    case "918": sssx = "财务报表-事业"; break;
                    default: break;
                }
            }
            fpSpread1.ActiveSheet.Cells[5, 1].Text = sssx;
            //报送方式

            fpSpread1.ActiveSheet.Cells[5, 3].Text = tm == null ? "" : tm.SBFS_DM == "32" ? "网页申报" : "客户端申报";

            //申报日期
            fpSpread1.ActiveSheet.Cells[6, 1].Text = tm == null ? "" : Convert.ToDateTime(tm.SBRQ).ToString();
            //申报状态
            if (tm != null)
            {
                // SBBZ values outside 0–3 leave the status cell as it is. The text written here is
                // read again by the comparison branch below, so this step must come first.
                if (tm.SBBZ == 0)
                {
                    fpSpread1.ActiveSheet.Cells[6, 3].Text = "未申报";
                }
               else if (tm.SBBZ == 1)
                {
                    fpSpread1.ActiveSheet.Cells[6, 3].Text = "申报成功";
                }
                else if (tm.SBBZ == 2)
                {
                    fpSpread1.ActiveSheet.Cells[6, 3].Text = "申报失败";
                }
                else if (tm.SBBZ == 3)
                {
                    fpSpread1.ActiveSheet.Cells[6, 3].Text = "申报处理中";
                }
            }
            else
            {
                fpSpread1.ActiveSheet.Cells[6, 3].Text = "未申报";
            }
            // 反馈状态
            if (tm != null)
            {
                // Only the strings "0" and "1" are recognised here and in the QZSB step below; any
                // other value leaves the cell unchanged.
                if (tm.FKBZ == "0")
                {
                    fpSpread1.ActiveSheet.Cells[8, 1].Text = "未取得反馈";
                }
                else if (tm.FKBZ == "1")
                {
                    fpSpread1.ActiveSheet.Cells[8, 1].Text = "已取得反馈";
                }
            }
            //是否清卓
            if (tm != null)
            {
                if (tm.QZSB == "0")
                {
                    fpSpread1.ActiveSheet.Cells[8, 3].Text = "否";
                }
                else if (tm.QZSB == "1")
                {
                    fpSpread1.ActiveSheet.Cells[8, 3].Text = "是";
                }
            }

            //处理时间
            fpSpread1.ActiveSheet.Cells[9, 1].Text = tm == null ? "" : tm.FKSJ;
            //回执内容和审核回执内容
            fpSpread1.ActiveSheet.Cells[9, 3].Text = tm == null ? "" : tm.FKNOTE;
            // The receipt text is also set as the cell's note so it can be read in full, and
            // clicking this cell opens it on the third tab.
            fpSpread1.ActiveSheet.Cells[9, 3].Note = tm == null ? "" : tm.FKNOTE;

            //扣款结果
            fpSpread1.ActiveSheet.Cells[10, 1].Text = tm == null ? "" : tm.KKJG == "1" ? "扣款成功" : "未扣款";
            //扣款金额
            fpSpread1.ActiveSheet.Cells[10, 3].Text = tm == null ? "" : tm.KKJE.ToString();

            //传输结果
            fpSpread1.ActiveSheet.Cells[12, 1].Text = tm == null ? "" : tm.CSQK == "0" ? "传输成功" : "";
            //电子专用转账凭证
            fpSpread1.ActiveSheet.Cells[12, 3].Text = tm == null ? "" : tm.JMZT;


            //银行代理名称
            fpSpread1.ActiveSheet.Cells[13, 1].Text = tm == null ? "" : tm.YHMC ?? "";
            //扣款账号
            fpSpread1.ActiveSheet.Cells[13, 3].Text = tm == null ? "" : tm.KKZH ?? "";
            //比对状态
            if (PublicInfo.Sys_Comp.NSRLB == 1 && sssx == "增值税" && PublicInfo.Sys_Comp.QYDM == 22)
            {
                if (tm != null)
                {
                    // PBBD_BZ holding the literal text "null" or an empty string means not yet
                    // compared, and "0" means success. Any other value counts as failure, unless
                    // the status cell written above reads "申报处理中", in which case it still shows as
                    // not compared.
                    if (tm.PBBD_BZ == "null" || tm.PBBD_BZ == "")
                    {
                        fpSpread1.ActiveSheet.Cells[15, 1].Text = "尚未比对";
                    }

                    else if (tm.PBBD_BZ == "0")
                    {
                        fpSpread1.ActiveSheet.Cells[15, 1].Text = "成功";
                    }

                    else
                    {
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
                //比对结果细节
                ButtonCellType btnCached = new ButtonCellType();

                btnCached.Text = "点击查看比对结果";
                // Turns cell [15,3] into a button, and its clicks arrive in fpSpread1_CellClick at
                // row 15, column 3.
                fpSpread1.ActiveSheet.Cells[15, 3].CellType = btnCached;
                // Rows 14 and 15 hold the comparison status and button; they are shown here and
                // hidden in the else branch.
                for (i = 14; i <= 15; i++)
                {
                    fpSpread1.ActiveSheet.Rows[i].Visible = true;
                }
            }
            else
            {
                for (i = 14; i <= 15; i++)
                {
                    fpSpread1.ActiveSheet.Rows[i].Visible = false;
                }
            }

            //自动调整行高
            FpSpread fs = this.fpSpread1;
            SheetView sheetView = fs.ActiveSheet;

            // Starts at row 1 and gives each row its preferred height, but never less than 20.
            for (int row = 1; row < sheetView.RowCount; row++)
            {
                sheetView.Rows[row].Height = sheetView.Rows[row].GetPreferredHeight()<20?20:sheetView.Rows[row].GetPreferredHeight();
            }
        }

        private void frmTS_SB_Feedback_Load(object sender, EventArgs e)
        {
            this.Text = "申报反馈";
            try
            {
                // Any exception from loading is caught and reported only as a generic warning. The
                // form stays open with whatever cells were already filled.
                LoadSBFKXX(QJLSH);
            }
            catch
            {
                MessageEx.ShowWarnMsg("加载出错");
            }
        }

        /// <summary>
        /// Both toolbar handlers do nothing but close the form.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void objectListView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 对申报处理中和申报成功的进行颜色显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvJCXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Colours only the last grid row after binding, by the text of its bound
            // TS_SB_NameValuePair value: red for processing, green for success, otherwise
            // unchanged. It expects at least one row whose bound item is that type.
            TS_SB_NameValuePair tsbv = dgvJCXX.Rows[dgvJCXX.Rows.Count - 1].DataBoundItem as TS_SB_NameValuePair;

            if (tsbv.Value.ToString() == "申报处理中")
            {
                dgvJCXX.Rows[dgvJCXX.Rows.Count - 1].Cells[colNR.Name].Style.ForeColor = System.Drawing.Color.Red;
            }
            if (tsbv.Value.ToString() == "申报成功")
            {
                dgvJCXX.Rows[dgvJCXX.Rows.Count - 1].Cells[colNR.Name].Style.ForeColor = System.Drawing.Color.Green;
            }
        }
        #region 比对结果
        /// <summary>
        /// 显示比对结果和回执内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // Fetches the record again on every click of any cell, so the tabs show the stored
            // state at click time.
            Model.DeclarationInfo tm = BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetModelQJLSH(periodSerialNumber);
            #region  比对结果
            // Cell [15,3] is the button added by LoadSBFKXX. While the comparison status reads
            // "尚未比对", the click does nothing.
            if (e.Row == 15 && e.Column == 3)
            {
                
                    if (fpSpread1.ActiveSheet.Cells[15, 1].Text == "尚未比对")
                        return;
                if (tm != null)
                {
                    // The tab is added only if it is absent, so repeated clicks do not add it
                    // twice.
                    if (!tabControl1.TabPages.Contains(tabPage2))
                    {
                        tabControl1.TabPages.Add(tabPage2);
                    }
                    tabControl1.SelectTab(tabPage2);
                   
                    try
                    {
                        // Errors while filling, such as malformed XML or missing attributes, are
                        // logged and shown as a warning. The tab stays added and selected.
                        ShowPBBDXX(fpSpread2.ActiveSheet);

                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowWarnMsg("加载票表比对明细出错!");
                        Log.Error(ex);
                        return;
                    }                 
                    
                }
            }
            // Cell [9,3] holds the receipt text, and this click shows its full content on the
            // third tab.
            if (e.Row == 9 && e.Column == 3)
            {
                            if (tm != null)
                            {
                                if (!tabControl1.TabPages.Contains(tabPage3))
                                {
                                    tabControl1.TabPages.Add(tabPage3);
                                }
                                tabControl1.SelectTab(tabPage3);
                                richTextBox1.Text = tm.FKNOTE;
                            }
                        
                    
                  
                }
            #endregion
         }
        #region 比对结果插入
        private void ShowPBBDXX(FarPoint.Win.Spread.SheetView sv)
        {
            // Header cells come from the taxpayer settings, then the comparison rows come from the
            // XML in PBBD_NR.
            Model.DeclarationInfo tm=BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetModelQJLSH(periodSerialNumber);
            if (tm != null)
            {
                sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH;
                sv.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRMC;
                sv.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRSWJG;

                XmlDocument xd = new XmlDocument();
                // With no resolver, external resources referenced by the XML are not fetched.
                xd.XmlResolver = null;
                XmlNode xn = null;
                // An empty PBBD_NR stops after the header cells. A null value passes this check
                // and throws at the Split, which the caller reports.
                if (tm.PBBD_NR == string.Empty)
                {
                    return;
                }
                // Splitting on '[' and ']' and taking piece 2 keeps the text between the first ']'
                // and the next bracket. "a[b]<r/>" splits into "a", "b" and "<r/>", and "<r/>" is
                // parsed. With fewer than two bracket characters, index 2 is out of range.
                xd.LoadXml(tm.PBBD_NR.Split('[', ']')[2]);
                

                // Each "cell" element fills row i + 4, so the first lands on row 4. Attributes are
                // read by position, not by name: 0–6 go to columns 0–6, and attribute 7 is a
                // result code. The element needs at least eight attributes, or nine when the code
                // is 1.
                for (int i = 0; i < xd.GetElementsByTagName("cell").Count; i++)
                {
                    xn = xd.GetElementsByTagName("cell")[i];
                    sv.Cells[i + 4, 0].Text = xn.Attributes[0].InnerText;
                    sv.Cells[i + 4, 1].Text = xn.Attributes[1].InnerText;
                    sv.Cells[i + 4, 2].Text = xn.Attributes[2].InnerText;
                    sv.Cells[i + 4, 3].Text = xn.Attributes[3].InnerText;
                    sv.Cells[i + 4, 4].Text = xn.Attributes[4].InnerText;
                    sv.Cells[i + 4, 5].Text = xn.Attributes[5].InnerText;
                    sv.Cells[i + 4, 6].Text = xn.Attributes[6].InnerText;
                    // Code 0 shows as passed, 2 as not compared, and 1 shows attribute 8's text.
                    // Any other code leaves column 7 unchanged.
                    if (TS_DataConvert.GetInt32FromCellText(xn.Attributes[7].InnerText) == 0)
                    {
                        sv.Cells[i + 4, 7].Text = "比对通过";
                    }
                    else if (TS_DataConvert.GetInt32FromCellText(xn.Attributes[7].InnerText) == 2)
                    {
                        sv.Cells[i + 4, 7].Text = "不比对";
                    }
                    else if (TS_DataConvert.GetInt32FromCellText(xn.Attributes[7].InnerText) == 1)
                    {
                        sv.Cells[i + 4, 7].Text = xn.Attributes[8].InnerText;
                    }
                }

                // Sets height 0 on (11 minus the cell count) rows, starting at row 8. With 3
                // cells, j runs 0–7 and rows 8–15 are zeroed; with 11 or more cells, the loop does
                // not run. It writes to fpSpread2's active sheet, which is the sheet the click
                // handler passes in as sv.
                for (int j = 0; j < 11 - xd.GetElementsByTagName("cell").Count; j++)
                {
                    fpSpread2.ActiveSheet.SetRowHeight(j + 8, 0);
                }


                // The text of the first "gyxx" element goes to row 16. If there is none, the node
                // list yields null, the InnerText read throws, and the caller reports it.
                sv.Cells[16, 0].Text = xd.GetElementsByTagName("gyxx")[0].InnerText;

                // Rows 4–16 then get their preferred height with a floor of 20, the same rule
                // LoadSBFKXX applies to fpSpread1.
                for (int i = 4; i <= 16; i++)
                {
                    fpSpread2.ActiveSheet.Rows[i].Height = fpSpread2.ActiveSheet.Rows[i].GetPreferredHeight()<20?20: fpSpread2.ActiveSheet.Rows[i].GetPreferredHeight();
                }
            }
            
        }
        #endregion
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only when disposing is true, before the base
            // form releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
