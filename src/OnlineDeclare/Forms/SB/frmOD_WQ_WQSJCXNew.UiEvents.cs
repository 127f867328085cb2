/*
 * Drives a Windows Forms screen that queries earlier tax declaration data and shows each form as a
 * FarPoint spread sheet. The form keeps pubXMLFileLst aligned index by index with
 * fpSpread1.Sheets, and each sheet's Tag holds an int code that is passed to FpSOperater and
 * compared with UISZDM values. Choosing a tax type, a subtype radio button or a cmbSZLB entry
 * rebuilds that list and the sheets, then calls fpSpread1_ActiveSheetChanged directly with null
 * arguments. Helpers turn the selected tax-type name into a UISZDM code or a project code, and the
 * two date pickers snap the query period to month or quarter ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.Model.WQSJCX;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Public;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;
using Pelbevio.eTax.OnlineDeclare.Model.SB.SBB09;
using System.Data;
using Pelbevio.eTax.TaxService.BLLFactory;
using Ionic.Zip;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Common.DBUtility;
namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        //&&&& 导出
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Nothing is exported unless a sheet is active. Every sheet is visited first, so each
            // runs its sheet-change handling before the workbook goes to Excel.
            if (fpSpread1.ActiveSheet != null)
            {
                // The progress window is shown modeless. It is closed on both the normal path and
                // the error path.
                frmProgress pro = new frmProgress();    //创建进度条
                pro.ProValue = 0;
                pro.Text = "正在保存报表...";
                try
                {
                    pro.Show();
                    for (int i = 0; i < fpSpread1.Sheets.Count; i++)              //一个报表循环一次
                    {
                        // Integer percentage of sheets already done. With 3 sheets it shows 0, 33
                        // and 66, and the window closes before it reaches 100.
                        pro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                        // Sheet i's caption comes from pubXMLFileLst[i], so the list must have at
                        // least as many entries as there are sheets. An out-of-range index here is
                        // outside the inner try, so the outer catch ends the export with a
                        // warning.
                        pro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                        try
                        {
                            // The tab-click, activate and ActiveSheetChanged sequence repeats what
                            // a user switch does, so those handlers must accept null sender and
                            // args. A failure on one sheet is logged and the loop moves on to the
                            // next.
                            fpSpread1_SheetTabClick(null, null);
                            fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                            fpSpread1_ActiveSheetChanged(null, null);
                        }
                        catch (Exception exc)
                        {
                            Log.Error(exc);
                        }

                    }
                    pro.Close();
                }
                catch (Exception exc)
                {
                    pro.Close();
                    Log.Error(exc);
                    MessageEx.ShowWarnMsg("保存过程中出现错误！");
                    return;
                }
                // Runs only after the loop, so the last sheet is left active. The form's Text is
                // passed along with the spread.
                FpSOperater.ExportToExcel(fpSpread1, Text);
            }

        }

        /// <summary>
        /// An empty tax type hides the subtype panel. Any other value rebuilds the subtype options,
        /// the form list and all sheets.
        /// </summary>
        private void cmbShuizhong_TextChanged(object sender, EventArgs e)
        {
            if (cmbShuizhong.Text.Trim() != "")
            {
                panel5.Visible = true;
                try
                {
                    // The select button is shown in both branches. Only a type other than "附加税费"
                    // resets DJXH to the company's G3_djxh, so for "附加税费" the DJXH picked earlier
                    // through btnXuanzheDJXH is kept.
                    if (cmbShuizhong.Text.Trim() == "附加税费")
                    {
                        btnXuanzheDJXH.Visible = true;
                    }
                    else
                    {
                        btnXuanzheDJXH.Visible = true;
                        DJXH = PublicInfo.Sys_Comp.G3_djxh;
                        // radJdcx_CheckedChanged reads this label back by splitting on the
                        // full-width colon, so the "：" separator must stay in the text.
                        labDJXH.Text = "当前登记序号：" + DJXH;
                    }
                    // SetRadio can hide panel5 again for types without subtypes, undoing the
                    // Visible = true set above.
                    SetRadio(cmbShuizhong.Text);
                    rbLB0.Checked = true;
                    // Order matters: the list and sheets are cleared, LoadOD_XMLFileInfo refills
                    // pubXMLFileLst, and only then are sheets built from that list.
                    pubXMLFileLst.Clear();
                    fpSpread1.Sheets.Clear();
                    LoadOD_XMLFileInfo();
                    FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
                    // bIsClickSheet is set before the active-sheet handler is called by hand, so
                    // that handler runs its click-sheet path for the new first sheet.
                    bIsClickSheet = true;
                    fpSpread1_ActiveSheetChanged(null, null);
                }
                catch (Exception exc)
                {
                    Log.Error(exc);
                    // The error is logged and rethrown to the caller of the TextChanged event.
                    throw exc;
                }
            }
            else
            {
                panel5.Visible = false;
            }
        }
        /// <summary>
        /// 设置租目
        /// </summary>
        /// <param name="SZ"></param>
        private void SetRadio(string SZ)
        {
            // Only changes the text and visibility of rbLB0 to rbLB7 and panel5, and an unlisted
            // name changes nothing. For "增值税" and "所得税", rbLB0 and rbLB1 keep whatever visibility
            // they had. For "财务报表", texts are set for seven buttons but only rbLB0 and rbLB1 stay
            // visible.
            switch (SZ)
            {
                case "增值税":
                    rbLB0.Text = "一般纳税人";
                    rbLB1.Text = "小规模纳税人";
                    rbLB2.Visible = false;
                    rbLB3.Visible = false;
                    rbLB4.Visible = false;
                    rbLB5.Visible = false;
                    rbLB6.Visible = false;
                    rbLB7.Visible = false;
                    break;
                case "所得税":
                    rbLB0.Text = "所得税A类";
                    rbLB1.Text = "所得税B类";
                    rbLB2.Visible = false;
                    rbLB3.Visible = false;
                    rbLB4.Visible = false;
                    rbLB5.Visible = false;
                    rbLB6.Visible = false;
                    rbLB7.Visible = false;
                    break;
                case "分支机构年报":
                    panel5.Visible = false;
                    break;
                case "固定资产加速折旧":
                    panel5.Visible = false;
                    break;
                case "文化事业":
                    panel5.Visible = false;
                    break;
                case "文化扣缴":
                    panel5.Visible = false;
                    break;
                case "废弃电子":
                    panel5.Visible = false;
                    break;
                case "重点税源":
                    panel5.Visible = false;
                    break;
                case "委托代征":
                    panel5.Visible = false;
                    break;
                case "增值税预缴税款":
                    panel5.Visible = false;
                    break;
                case "财务报表":
                    rbLB0.Visible = true;
                    rbLB1.Visible = true;
                    rbLB2.Visible = false;
                    rbLB3.Visible = false;
                    rbLB4.Visible = false;
                    rbLB5.Visible = false;
                    rbLB6.Visible = false;
                    rbLB0.Text = "一般企业";
                    rbLB1.Text = "小企业";
                    rbLB2.Text = "银行类";
                    rbLB3.Text = "保险类";
                    rbLB4.Text = "证券类";
                    rbLB5.Text = "担保类";
                    rbLB6.Text = "事业";
                    rbLB6.Visible = false;
                    rbLB7.Visible = false;
                    break;
                case "附加税费":
                    panel5.Visible = false;
                    break;
                case "消费税":
                    rbLB0.Visible = true;
                    rbLB1.Visible = true;
                    rbLB2.Visible = true;
                    rbLB3.Visible = true;
                    rbLB4.Visible = true;
                    rbLB5.Visible = true;
                    rbLB6.Visible = true;
                    rbLB7.Visible = true;
                    rbLB0.Text = "成品油";
                    rbLB1.Text = "小汽车";
                    rbLB2.Text = "烟类";
                    rbLB3.Text = "卷烟批发";
                    rbLB4.Text = "酒及酒精";
                    rbLB5.Text = "电池";
                    rbLB6.Text = "涂料";
                    rbLB7.Text = "其他";
                    break;
            }
        }
        /// <summary>
        /// 租目按钮
        /// </summary>
        /// <param name="SZ"></param>
        private void SetcmbSZLB(string SZ)
        {
            // Items are only appended here, so the caller must clear cmbSZLB first or entries
            // repeat. With rabBdcx checked, "财务报表" offers seven kinds and "消费税" eight; otherwise
            // "财务报表" offers two and "消费税" none.
            if (rabBdcx.Checked)
            {
                switch (SZ)
                {
                    case "增值税":
                        cmbSZLB.Items.Add("一般纳税人");
                        cmbSZLB.Items.Add("小规模纳税人");
                        break;
                    case "所得税":
                        cmbSZLB.Items.Add("所得税A类");
                        cmbSZLB.Items.Add("所得税B类");
                        break;
                    case "分支机构年报":
                        panel5.Visible = false;
                        break;
                    case "固定资产加速折旧":
                        panel5.Visible = false;
                        break;
                    case "文化事业":
                        panel5.Visible = false;
                        break;
                    case "文化扣缴":
                        panel5.Visible = false;
                        break;
                    case "废弃电子":
                        panel5.Visible = false;
                        break;
                    case "重点税源":
                        panel5.Visible = false;
                        break;
                    case "委托代征":
                        panel5.Visible = false;
                        break;
                    case "增值税预缴税款":
                        panel5.Visible = false;
                        break;
                    case "财务报表":
                        cmbSZLB.Items.Add("一般企业");
                        cmbSZLB.Items.Add("小企业");
                        cmbSZLB.Items.Add("银行类");
                        cmbSZLB.Items.Add("保险类");
                        cmbSZLB.Items.Add("证券类");
                        cmbSZLB.Items.Add("担保类");
                        cmbSZLB.Items.Add("事业");
                        break;
                    case "附加税费":
                        panel5.Visible = false;
                        break;
                    case "消费税":
                        cmbSZLB.Items.Add("成品油");
                        cmbSZLB.Items.Add("小汽车");
                        cmbSZLB.Items.Add("烟类");
                        cmbSZLB.Items.Add("卷烟批发");
                        cmbSZLB.Items.Add("酒及酒精");
                        cmbSZLB.Items.Add("电池");
                        cmbSZLB.Items.Add("涂料");
                        cmbSZLB.Items.Add("其他");
                        break;
                }
            }
            else
            {
                switch (SZ)
                {
                    case "增值税":
                        cmbSZLB.Items.Add("一般纳税人");
                        cmbSZLB.Items.Add("小规模纳税人");
                        break;
                    case "所得税":
                        cmbSZLB.Items.Add("所得税A类");
                        cmbSZLB.Items.Add("所得税B类");
                        break;
                    case "分支机构年报":
                        panel5.Visible = false;
                        break;
                    case "固定资产加速折旧":
                        panel5.Visible = false;
                        break;
                    case "文化事业":
                        panel5.Visible = false;
                        break;
                    case "文化扣缴":
                        panel5.Visible = false;
                        break;
                    case "废弃电子":
                        panel5.Visible = false;
                        break;
                    case "重点税源":
                        panel5.Visible = false;
                        break;
                    case "委托代征":
                        panel5.Visible = false;
                        break;
                    case "增值税预缴税款":
                        panel5.Visible = false;
                        break;
                    case "财务报表":
                        cmbSZLB.Items.Add("一般企业");
                        cmbSZLB.Items.Add("小企业");
                        break;
                    case "附加税费":
                        panel5.Visible = false;
                        break;
                    case "消费税":
                        break;
                }
            }
        }
        /// <summary>
        /// 清除公式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // The active sheet's Tag is cast to int and tells FpSOperater which form's formulas to
            // handle. The guard skips the call when no forms or no active sheet exist.
            if (pubXMLFileLst != null && pubXMLFileLst.Count > 0 && fpSpread1 != null && fpSpread1.ActiveSheet != null)
            {
                FpSOperater.WangQiClearFormula(pubXMLFileLst, this.fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            }
        }
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Performs the same guarded call as the toolbar click.
            if (pubXMLFileLst != null && pubXMLFileLst.Count > 0 && fpSpread1 != null && fpSpread1.ActiveSheet != null)
            {
                FpSOperater.WangQiClearFormula(pubXMLFileLst, this.fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            }
        }
        /// <summary>
        /// 将固定列的单元格锁定
        /// </summary>
        /// <param name="sv">active sheet</param>
        /// <param name="row_begin"></param>
        /// <param name="row_end"></param>
        /// <param name="colum_begin"></param>
        /// <param name="colum_end"></param>
        private void LockCell(SheetView sv, int row_begin, int row_end, int colum_begin, int colum_end)
        {
            // End bounds are exclusive: row_begin 2 and row_end 5 lock rows 2, 3 and 4, and equal
            // bounds lock nothing.
            for (int i = row_begin; i < row_end; i++)
            {
                for (int j = colum_begin; j < colum_end; j++)
                {
                    sv.Cells[i, j].Locked = true;
                }
            }
        }

        private void cmbShuizhong_DropDownClosed(object sender, EventArgs e)
        {
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Check_Data must pass before any load. Data is loaded for the form code in the
                // active sheet's Tag.
                if (!Check_Data()) return;
                if (cmbShuizhong.Text.Trim() != "")
                {
                    Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
                }
            }
            catch (Exception ex)
            {
                // Rethrows to the event caller; nothing is logged here.
                throw ex;
            }
        }

        private void radJdcx_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilds the tax-type list with a blank first entry and clears the text. That fires
            // cmbShuizhong_TextChanged with an empty value, which hides panel5 and leaves the
            // sheets as they were.
            if (radJdcx.Checked)
            {
                cmbShuizhong.Items.Clear();
                cmbShuizhong.Items.Add("");
                cmbShuizhong.Text = string.Empty;
                string temp = labDJXH.Text.Trim();
                string strDJXH = "";
                int gdslxdm = PublicInfo.Sys_Comp.G3_gdslxDm;
                if (!string.IsNullOrEmpty(temp))
                {
                    // Needs a full-width colon in the label text; a non-empty label without one
                    // makes sArray[1] throw.
                    string[] sArray = temp.Split('：');
                    strDJXH = sArray[1];
                }
                // All three G3_gdslxDm branches add the same three entries, so the offered list
                // does not depend on that value.
                if (gdslxdm == 1)
                {
                    cmbShuizhong.Items.Add("增值税");
                    cmbShuizhong.Items.Add("所得税");
                    cmbShuizhong.Items.Add("附加税费");
                }
                else if (gdslxdm == 2)
                {
                    cmbShuizhong.Items.Add("增值税");
                    cmbShuizhong.Items.Add("所得税");
                    cmbShuizhong.Items.Add("附加税费");
                }
                else
                {
                    cmbShuizhong.Items.Add("增值税");
                    cmbShuizhong.Items.Add("所得税");
                    cmbShuizhong.Items.Add("附加税费");
                }
            }

        }

        private void rabBdcx_CheckedChanged(object sender, EventArgs e)
        {
            // Offers a blank entry plus twelve tax types, without "附加税费". Unlike
            // radJdcx_CheckedChanged, the current combo text is not reset.
            if (rabBdcx.Checked)
            {
                cmbShuizhong.Items.Clear();
                cmbShuizhong.Items.Add("");
                cmbShuizhong.Items.Add("增值税");
                cmbShuizhong.Items.Add("增值税预缴税款");
                cmbShuizhong.Items.Add("所得税");
                cmbShuizhong.Items.Add("固定资产加速折旧");
                cmbShuizhong.Items.Add("分支机构年报");
                cmbShuizhong.Items.Add("消费税");
                cmbShuizhong.Items.Add("财务报表");
                cmbShuizhong.Items.Add("文化事业");
                cmbShuizhong.Items.Add("文化扣缴");
                cmbShuizhong.Items.Add("废弃电子");
                cmbShuizhong.Items.Add("重点税源");
                cmbShuizhong.Items.Add("委托代征");
            }

        }

        /// <summary>
        /// 税种名称获取对应的申报类型
        /// </summary>
        /// <returns></returns>
        private int GetUISZDM(string SZ)
        {
            // Returns 0 for any name not listed. An empty name maps to UISZDM.全部, and "增值税" uses
            // the company's NSRLB, where 1 means general and any other value means small-scale.
            int bdh = 0;
            switch (SZ)
            {
                case "":
                    bdh = (int)UISZDM.全部;
                    break;
                case "增值税":
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        bdh = (int)UISZDM.增值税一般;
                    }
                    else
                        bdh = (int)UISZDM.增值税小规模;
                    break;
                case "增值税预缴税款":
                    bdh = (int)UISZDM.建筑企业异地增值税;
                    break;
                case "所得税":  //A类年报，A类月(季)报，B类年报
                    // Year versus period is decided by the month span, years included. More than
                    // 3 months (e.g. Jan to Dec, 11) selects the annual return, and a quarter such
                    // as Jan to Mar (2) selects the monthly/quarterly one.
                    if (GetMonthSpan() > 3)
                    {
                        if (PublicInfo.Sys_Comp.QYSDSNLB == "A")
                        {
                            bdh = (int)UISZDM.企业所得税A类年度纳税申报表;
                        }
                        else
                        {
                            bdh = (int)UISZDM.企业所得税B类年度纳税申报表;
                        }
                    }
                    else
                    {
                        if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                        {
                            bdh = (int)UISZDM.企业所得税月季度纳税申报表A类;
                        }
                        else
                        {
                            bdh = (int)UISZDM.企业所得税月季度纳税申报表B类;
                        }
                    }
                    break;
                case "固定资产加速折旧":
                    bdh = (int)UISZDM.固定资产加速折旧优惠年报;
                    break;
                case "分支机构年报":
                    bdh = (int)UISZDM.企业所得税年度汇总分支机构纳税申报表新;
                    break;
                case "财务报表":
                    // These checks are independent ifs, not else-ifs. A CW_LB value matching none
                    // of the six categories leaves bdh at 0.
                    if (PublicInfo.Sys_Comp.CW_LB == (int)财务报表类别.一般企业)
                    {
                        bdh = (int)UISZDM.财务一般企业;
                    }
                    if (PublicInfo.Sys_Comp.CW_LB == (int)财务报表类别.小企业)
                    {
                        bdh = (int)UISZDM.财务小企业;
                    }
                    if (PublicInfo.Sys_Comp.CW_LB == (int)财务报表类别.证券行业)
                    {
                        bdh = (int)UISZDM.财务证券类;
                    }
                    if (PublicInfo.Sys_Comp.CW_LB == (int)财务报表类别.保险行业)
                    {
                        bdh = (int)UISZDM.财务保险类;
                    }
                    if (PublicInfo.Sys_Comp.CW_LB == (int)财务报表类别.银行行业)
                    {
                        bdh = (int)UISZDM.财务银行类;
                    }
                    if (PublicInfo.Sys_Comp.CW_LB == (int)财务报表类别.事业单位)
                    {
                        bdh = (int)UISZDM.财务事业类;
                    }
                    break;
                case "消费税":
                    // Same pattern as above: an XF_LB value outside the eight listed categories
                    // returns 0.
                    if (PublicInfo.Sys_Comp.XF_LB == (int)消费税主表类别.成品油表LB)
                    {
                        bdh = (int)UISZDM.消费税成品油;
                    }
                    if (PublicInfo.Sys_Comp.XF_LB == (int)消费税主表类别.小汽车表LB)
                    {
                        bdh = (int)UISZDM.消费税小汽车;
                    }
                    if (PublicInfo.Sys_Comp.XF_LB == (int)消费税主表类别.烟类应税消费品表LB)
                    {
                        bdh = (int)UISZDM.消费税烟类;
                    }
                    if (PublicInfo.Sys_Comp.XF_LB == (int)消费税主表类别.卷烟批发表LB)
                    {
                        bdh = (int)UISZDM.消费税卷烟批发;
                    }
                    if (PublicInfo.Sys_Comp.XF_LB == (int)消费税主表类别.酒及酒精表LB)
                    {
                        bdh = (int)UISZDM.消费税酒及酒精;
                    }
                    if (PublicInfo.Sys_Comp.XF_LB == (int)消费税主表类别.电池表LB)
                    {
                        bdh = (int)UISZDM.消费税电池;
                    }
                    if (PublicInfo.Sys_Comp.XF_LB == (int)消费税主表类别.涂料表LB)
                    {
                        bdh = (int)UISZDM.消费税涂料;
                    }
                    if (PublicInfo.Sys_Comp.XF_LB == (int)消费税主表类别.其他)
                    {
                        bdh = (int)UISZDM.消费税其他;
                    }
                    break;
                case "文化事业":
                    bdh = (int)UISZDM.文化事业建设费缴纳情况月度报告;
                    break;
                case "文化扣缴":
                    bdh = (int)UISZDM.文化事业建设费扣缴情况月度报告;
                    break;
                case "废弃电子":
                    bdh = (int)UISZDM.电子产品生产企业销售收入申报;
                    break;
                case "重点税源":
                    bdh = (int)UISZDM.重点税源调查月报重新设计版表;
                    break;
                case "委托代征":
                    bdh = (int)UISZDM.委托代征;
                    break;
                case "关联业务往来":
                    bdh = (int)UISZDM.特别纳税调整月季报税务机关用填报;
                    break;
                case "扣缴企业所得税":
                    bdh = (int)UISZDM.非征管范围代征税款;
                    break;
                case "附加税费":
                    bdh = (int)UISZDM.城建税;
                    break;
            }
            return bdh;
        }
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            // Moves the end date to the last day of the start month, so a start of 2024-02-10
            // gives 2024-02-29. Start and end then share a month, so dateTimePicker2_ValueChanged
            // makes no further change.
            DateTime dtS = dateTimePicker1.Value;
            int year = dtS.Year;
            int moth = dtS.Month;
            int days = DateTime.DaysInMonth(year, moth);

            dateTimePicker2.Value = DateTime.Parse(string.Format("{0}-{1}-{2}", year, moth, days));//将计算好的时间赋值给右边界控件
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void rbLB_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Search is disabled while the list and sheets are rebuilt, then re-enabled on
                // both the success and error paths. The 100 ms sleep blocks the UI thread between
                // loading the list and building the sheets.
                btnSearch.Enabled = false;
                pubXMLFileLst.Clear();
                fpSpread1.Sheets.Clear();
                LoadOD_XMLFileInfo();
                System.Threading.Thread.Sleep(100);
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
                btnSearch.Enabled = true;
            }
            catch (Exception exc)
            {
                btnSearch.Enabled = true;
                Log.Error(exc);
            }
        }
        private void btnXuanzheDJXH_Click(object sender, EventArgs e)
        {
            // The chosen registration number comes back through PublicInfo.Sys_Comp.FxDjxh, not
            // through a return value.
            ImportCompanyInfo im = new ImportCompanyInfo();
            im.SelectDjxh(0);
            DJXH = PublicInfo.Sys_Comp.FxDjxh;
            labDJXH.Text = "当前登记序号：" + DJXH;
            // Reuses the query-mode handler with null arguments to refill the tax-type list. It
            // does nothing unless radJdcx is checked.
            radJdcx_CheckedChanged(null, null);
        }
        //根据税种名称获得征管项目代码
        public string SzmcToZSXMDM()
        {
            // mc starts as the combo text and is refined by whichever checked radio button shows
            // the expected label. For example, "增值税" with rbLB1 checked and labelled "小规模纳税人"
            // becomes "增值税小规模" and returns "10101".
            string XMDM = "";
            string Sz = cmbShuizhong.Text.Trim();
            string mc = cmbShuizhong.Text.Trim();
            if (rbLB0.Checked && rbLB0.Text == "所得税A类" && Sz == "所得税")
            {
                mc = "所得税A类";
            }
            if (rbLB1.Checked && rbLB1.Text == "所得税B类" && Sz == "所得税")
            {
                mc = "所得税B类";
            }
            if (rbLB0.Checked && rbLB0.Text == "一般纳税人" && Sz == "增值税")
            {
                mc = "增值税一般";
            }
            if (rbLB1.Checked && rbLB1.Text == "小规模纳税人" && Sz == "增值税")
            {
                mc = "增值税小规模";
            }
            if (Sz == "附加税费")
            {
                mc = "附加税费";
            }
            if (rbLB0.Checked && rbLB0.Text == "一般企业" && Sz == "财务报表")
            {
                mc = "财务报表一般企业";
            }
            if (rbLB1.Checked && rbLB1.Text == "小企业" && Sz == "财务报表")
            {
                mc = "财务报表小企业";
            }
            if (rbLB2.Checked && rbLB2.Text == "银行类" && Sz == "财务报表")
            {
                mc = "财务报表银行类";
            }
            if (rbLB3.Checked && rbLB3.Text == "保险类" && Sz == "财务报表")
            {
                mc = "财务报表保险类";
            }
            if (rbLB4.Checked && rbLB4.Text == "证券类" && Sz == "财务报表")
            {
                mc = "财务报表证券类";
            }
            if (rbLB5.Checked && rbLB5.Text == "担保类" && Sz == "财务报表")
            {
                mc = "财务报表担保类";
            }
            if (rbLB6.Checked && rbLB6.Text == "事业类" && Sz == "财务报表")
            {
                mc = "财务报表事业类";
            }
            // Both VAT subtypes share one code, and both income-tax subtypes share another. Any
            // name that is not refined, such as "消费税", falls to the default and returns "".
            switch (mc)
            {
                case "增值税一般":
                    XMDM = "10101";
                    break;
                case "增值税小规模":
                    XMDM = "10101";
                    break;
                case "所得税A类":
                    XMDM = "10104";
                    break;
                case "所得税B类":
                    XMDM = "10104";
                    break;
                case "附加税费":
                    XMDM = "10109";
                    break;
                case "财务报表一般企业":
                    XMDM = "ZLA0610202";
                    break;
                case "财务报表小企业":
                    XMDM = "ZLA0610219 ";
                    break;
                case "财务报表银行类":
                    XMDM = "ZLA0610095 ";
                    break;
                case "财务报表保险类":
                    XMDM = "ZLA0610117 ";
                    break;
                case "财务报表证券类":
                    XMDM = "ZLA0610107 ";
                    break;
                case "财务报表担保类":
                    XMDM = "ZLA0610127 ";
                    break;
                case "财务报表事业类":
                    XMDM = "ZLA0610087 ";
                    break;
                default:
                    XMDM = "";
                    break;
            }
            return XMDM;
        }
        public List<int> GetBDHList()
        {
            // An empty combo leaves bdh_BXX as the empty list created above, so an empty result
            // comes back with no message. The prompt appears only when LoadAllOD_XMLFileInfo
            // returns null.
            List<OD_BB_BXX> bdh_BXX = new List<OD_BB_BXX>();
            List<int> listBDH = new List<int>();
            if (cmbShuizhong.Text.Trim() != "")
            {
                bdh_BXX = LoadAllOD_XMLFileInfo(cmbShuizhong.Text.Trim());
            }
            if (bdh_BXX != null)
            {
                foreach (OD_BB_BXX modBDH in bdh_BXX)
                {
                    listBDH.Add(modBDH.BDH);
                }
            }
            else
            {
                MessageEx.ShowInfoMsg("请选择要查询的税种");
            }
            return listBDH;
        }
        public bool CheckBDH(List<WQSJCX_JD_MOD> modList)
        {
            // Returns false with a prompt when no tax type is chosen. It also returns false for
            // any type other than "增值税" when modList is null or empty; "增值税" passes even with no
            // rows.
            List<OD_BB_BXX> bdh_BXX = new List<OD_BB_BXX>();
            bool IsHas = true;
            if (pubXMLFileLst.Count == 0 || pubXMLFileLst == null)
            {
                bdh_BXX = LoadAllOD_XMLFileInfo(cmbShuizhong.Text.Trim());

            }
            if (cmbShuizhong.Text.Trim() != "")
            {

            }
            else
            {
                MessageEx.ShowInfoMsg("请选择要查询的税种");
                return false;
            }

            if (cmbShuizhong.Text.Trim() != "" && cmbShuizhong.Text.Trim() != "增值税")
            {
                if (modList == null || modList.Count <= 0)
                {
                    return false;
                }
            }
            return IsHas;
        }
        //加载同所属期综合报表BSY
        public OD_BB_BSY GetBsy(string strSQ, int BDH)
        {
            // Looks up the record by taxpayer number, BDH and period. If none exists, a default
            // with SFGSJY NO is inserted and read back, so the caller gets the stored copy.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
            if (bsy == null)
            {
                if (bsy == null)
                {
                    bsy = new OD_BB_BSY
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = BDH,
                        SSSQ = strSQ,
                        LRSJ = DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = YESORNO.NO
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(bsy);
                    bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
                }
            }
            return bsy;

        }
        //触发每个比对项的事件
        public void changeEventTrigger(int row, int col)
        {
            // Builds change args with a null view and passes a null sender, so fpSpread1_Change
            // must work out the sheet itself and accept nulls.
            ChangeEventArgs e = new ChangeEventArgs(null, row, col);
            fpSpread1_Change(null, e);
        }
        //判断报表是否存在
        private string IFCZ(int bdh)
        {
            // Scans the whole list and returns "Y" if any entry with this BDH is visible.
            // Otherwise, including for an empty list, it returns "N".
            string IS = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible)
                    {
                        IS = "Y";
                    }
                }
            }
            return IS;
        }
        /// <summary>
        /// Returns the smaller value rounded to 2 places as a culture-formatted string; ties return
        /// s2. Math.Round defaults to banker's rounding, so MinData(3.456m, 2.345m) gives "2.34".
        /// </summary>
        private string MinData(decimal s1, decimal s2)
        {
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
        /// 比较时间
        /// </summary>
        /// <param name="kssj"></param>
        /// <param name="jssj"></param>
        /// <returns></returns>
        private bool BijiaoTime(string kssj, string jssj)
        {
            try
            {
                // Result is false only when both strings are given and the start parses later than
                // the end. A start with an empty end falls through every branch and stays true,
                // and any conversion error is logged and also gives true.
                bool IsZq = true;//启用标准周期填写值
                if (!string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {

                    DateTime tsj = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(kssj));
                    DateTime tsjs = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(jssj));
                    if (tsj > tsjs)
                    {
                        IsZq = false; //禁用标准周期填写框内容；
                    }
                    else
                    {
                        IsZq = true;
                    }
                }
                else if (string.IsNullOrEmpty(kssj) && string.IsNullOrEmpty(jssj))
                {
                    IsZq = true;
                }
                else if (string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    IsZq = true;
                }
                return IsZq;

            }
            catch (Exception ex)
            {
                Log.Error("比较时间" + ex);
                return true;
            }

        }
        private void AddlineandDeleteLineJisuan()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // Only acts on the branch-allocation sheet and only when formulas are switched on. It
            // recalculates by firing a change at two rows below the index returned by
            // GetHZNSFZJGFPBIndex, so index 5 triggers row 7, column 1.
            if ((int)sv.Tag == (int)UISZDM.企业所得税汇总纳税分支机构所得税分配表)
            {//总机构修改情况
                int index = GetHZNSFZJGFPBIndex();
                if (tsbFormula.Checked)
                {
                    changeEventTrigger(index + 2, 1);
                }
            }
        }
        /// <summary>
        /// 判断行业代码属于银行、保险、还是典当行业。
        /// </summary>
        /// <param name="inHydm">行业代码</param>
        /// <returns>4700至7099之间</returns>
        bool hydmIsin4700to7099(string inHydm)
        {
            try
            {
                // True for codes 4700 to 5099 and 7000 to 7099 inclusive, so "4800" is true and
                // "6000" is false. Non-numeric text and null both land in the catch and return
                // false.
                int hydm = Convert.ToInt32(inHydm.ToString());
                if ((hydm >= 4700 && hydm <= 5099) || (hydm >= 7000 && hydm <= 7099)) return true;
                return false;
            }
            catch
            {
                return false;
            }
        }

        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            DateTime dtS = dateTimePicker1.Value;
            DateTime dtE = dateTimePicker2.Value;
            // Snapping applies only when the start month opens a quarter (1, 4, 7 or 10) and the
            // end month differs. Months are compared without years, and Math.Abs means an end
            // month before the start month is treated the same way.
            if (Math.Abs(dtE.Month - dtS.Month) > 0 && (dtS.Month == 1 || dtS.Month == 4 || dtS.Month == 7 || dtS.Month == 10))
            {
                // A span under three months is pushed to the end of the start's quarter in the
                // start's year: a 2024-04-01 start with a 2024-05-31 end becomes 2024-06-30.
                // Setting Value raises this event again, but the end month then matches and the
                // second pass stops.
                if (Math.Abs(dtE.Month - dtS.Month) < 3)
                {
                    if (dtS.Month == 1 && dtE.Month != 3)
                    {
                        dateTimePicker2.Value = DateTime.Parse(string.Format("{0}-03-{1}", dtS.Year,
                               31));//将计算好的时间赋值给右边界控件
                    }
                    else if (dtS.Month == 4 && dtE.Month != 6)
                    {
                        dateTimePicker2.Value = DateTime.Parse(string.Format("{0}-06-{1}", dtS.Year,
                               30));//将计算好的时间赋值给右边界控件
                    }
                    else if (dtS.Month == 7 && dtE.Month != 9)
                    {
                        dateTimePicker2.Value = DateTime.Parse(string.Format("{0}-09-{1}", dtS.Year,
                           30));//将计算好的时间赋值给右边界控件
                    }
                    else if (dtS.Month == 10 && dtE.Month != 12)
                    {
                        dateTimePicker2.Value = DateTime.Parse(string.Format("{0}-12-{1}", dtS.Year,
                           31));//将计算好的时间赋值给右边界控件
                    }
                }
                else
                {
                    // A longer span starting in January is widened to the whole year, so Jan to
                    // Aug becomes Dec 31. Longer spans from April, July or October are left
                    // unchanged.
                    if (dtS.Month == 1 && dtE.Month != 12)
                    {
                        dateTimePicker2.Value = DateTime.Parse(string.Format("{0}-12-{1}", dtS.Year,
                          31));//将计算好的时间赋值给右边界控件
                    }
                }
            }
        }

        #region Spread事件
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {

        }

        public bool IsEditing()
        {
            // Reports whether any loaded sheet has been marked as edited, as tracked by
            // FpSOperater on pubXMLFileLst.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        //单元格改变数据时，将此Sheet的IsEditing设为true   //理论上应该是在Change事件中处理，但Change事件无法返回到实际激活的sheet
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Marks the list entry whose code matches the active sheet's Tag.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        #endregion

        //根据商品类型 表修改时间
        private void cmbSZLB_TextChanged(object sender, EventArgs e)
        {
            // Rebuilds the sheets for the newly chosen subtype, using the same load-then-build
            // order and manual active-sheet call as the tax-type change.
            fpSpread1.Sheets.Clear();
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

        }

        //根据切换月份按照插入税率位置  17% 和11%  
        public void SetZZSshuilvweizi()
        {
            // Decides whether the active VAT sheet should show the older 17% and 11% rate labels.
            // The period comes from GetShuiQi, unless configuration value "20" replaces it with
            // the month end or "30" with the season end.
            SheetView sv = fpSpread1.ActiveSheet;
            string Strkjqj = GetShuiQi();
            bool IsSH = false;               //判断是否是三档税率
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.增值税风俗保存格式声明样式_202) == "20")
            {
                Strkjqj = OD_SB_Date.MonthEndString;
            }
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.增值税风俗保存格式声明样式_202) == "30")
            {
                Strkjqj = OD_SB_Date.SeasonEndString;
            }
            if (!string.IsNullOrEmpty(Strkjqj))
            {
                DateTime? ksrq = OD_DataConvert.GetDatetimeFromCellText2(Strkjqj);//比较日期
                DateTime? jzrq = OD_DataConvert.GetDatetimeFromCellText2("2018-05-31");
                // Lifted comparison on nullable dates: if either side fails to convert, the result
                // is false and the labels stay as they are. A period of 2018-04-30 relabels the
                // cells, while 2018-05-31 does not.
                if (ksrq < jzrq)
                {
                    IsSH = true;
                }
            }
            if (IsSH)
            {
                // Cell positions are fixed per form layout and checked against the sheet's Tag, so
                // they must change if a form's row layout changes.
                if ((int)sv.Tag == (int)UISZDM.增值税一般纳税人_0161)
                {
                    sv.Cells[7, 2].Text = "17%税率的货物及加工修理修配劳务";
                    sv.Cells[8, 2].Text = "17%税率的服务、不动产和无形资产";
                    sv.Cells[10, 2].Text = "11%税率的货物及加工修理修配劳务";
                    sv.Cells[11, 2].Text = "11%税率的货物及加工修理修配劳务";
                }
                if ((int)sv.Tag == (int)UISZDM.增值税小规模纳税人_0161)
                {
                    sv.Cells[7, 0].Text = "17%税率的项目";
                    sv.Cells[8, 0].Text = "11%税率的项目";
                }
                if ((int)sv.Tag == (int)UISZDM.增值税及附加税费申报表一般纳税人)
                {
                    sv.Cells[27, 1].Text = "17%税率的货物及加工修理修配劳务";
                    sv.Cells[28, 1].Text = "17%税率的服务、不动产和无形资产";
                    sv.Cells[30, 1].Text = "11%税率的货物及加工修理修配劳务";
                    sv.Cells[31, 1].Text = "11%税率的货物及加工修理修配劳务";
                    sv.Cells[76, 0].Text = "17%税率的项目";
                    sv.Cells[77, 0].Text = "11%税率的项目";
                }
                if ((int)sv.Tag == (int)UISZDM.增值税及附加税费申报表小规模纳税人)
                {
                    sv.Cells[27, 1].Text = "17%税率的货物及加工修理修配劳务";
                    sv.Cells[28, 1].Text = "17%税率的服务、不动产和无形资产";
                    sv.Cells[30, 1].Text = "11%税率的货物及加工修理修配劳务";
                    sv.Cells[31, 1].Text = "11%税率的货物及加工修理修配劳务";
                    sv.Cells[76, 0].Text = "17%税率的项目";
                    sv.Cells[77, 0].Text = "11%税率的项目";
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit dispose, then lets
            // the base form release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
