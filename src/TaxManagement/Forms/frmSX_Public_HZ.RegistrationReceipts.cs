/*
 * Builds the read-only receipt view for six kinds of submitted tax registration and filing forms.
 * Each Show method puts a title and an acceptance message that includes SubmitTime into fpSpread2,
 * sets the window caption, then loads a form template from an XML file under the application's
 * startup folder into fpSpread1 and copies values from the form's models and lists into fixed
 * cells. For sections with a variable number of entries, the first entry goes to the section's
 * starting row, and a row helper (AddLine_Jmsbn, Add_Lin_ZXDJ, AddLine_Nsrbhfl or
 * Add_Cwkjzdba_Lin) is called before each later entry. Where one such section follows another, the
 * later section's start is found by scanning column 0 for its label text. That scan runs after the
 * earlier rows have been added, so it must keep that order. Every method except
 * ShowGeneralTaxpayerReceipt reads element 0 of its header list, so that list must hold at least
 * one entry.
 */
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_Public_HZ : Form
    {
        /// <summary>
        /// Fills the relief filing receipt. The code in the first detail entry picks the title used
        /// in both sheets and in the caption. With a code other than the three checked, the title
        /// cells keep their template text and the message names an empty title. Values from
        /// reliefFilingHeaders[0] go into fixed cells, and each detail entry fills one row from row
        /// 6 down, across columns 0 to 14. Both lists need at least one entry, or the first index
        /// throws.
        /// </summary>
        private void ShowReliefFilingReceipt()
        {
            string strtishi = "";
            // The template is loaded before any cell of fpSpread1 is written, so the title writes
            // below and every later write land on the loaded sheet.
            string strFile2 = System.IO.Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\JMSBN", "SSSX_JMSBN_MX.xml");
            fpSpread1.Open(strFile2);
            if (reliefFilingDetails[0].zsxm_dm.ToString() == "10101")
            {
                strtishi = "增值税优惠事项备案表";
                fpSpread2.ActiveSheet.Cells[0, 0].Text = "增值税优惠事项备案表";
                fpSpread1.ActiveSheet.Cells[0, 0].Text = "增值税优惠事项备案表";
                this.Text = "增值税优惠事项备案表-查看回执";
            }
            if (reliefFilingDetails[0].zsxm_dm.ToString() == "10102")
            {
                strtishi = "消费税优惠事项备案表";
                fpSpread2.ActiveSheet.Cells[0, 0].Text = "消费税优惠事项备案表";
                fpSpread1.ActiveSheet.Cells[0, 0].Text = "消费税优惠事项备案表";
                this.Text = "消费税优惠事项备案表-查看回执";
            }
            if (reliefFilingDetails[0].zsxm_dm.ToString() == "10104")
            {
                strtishi = "企业所得税优惠事项备案表";
                fpSpread2.ActiveSheet.Cells[0, 0].Text = "企业所得税优惠事项备案表";
                fpSpread1.ActiveSheet.Cells[0, 0].Text = "企业所得税优惠事项备案表";
                this.Text = "企业所得税优惠事项备案表-查看回执";
            }
            // strtishi is still empty here when none of the three codes matched. In that case the
            // message is built with nothing between the title brackets.
            fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《" + strtishi + "》申请，系统已受理成功，系统确认接受时间：" + this.SubmitTime + " 感谢您的支持";
            fpSpread1.ActiveSheet.Cells[1, 7].Text = reliefFilingHeaders[0].nsrmc.ToString();
            fpSpread1.ActiveSheet.Cells[1, 1].Text = reliefFilingHeaders[0].nsrsbh.ToString();

            fpSpread1.ActiveSheet.Cells[2, 1].Text = reliefFilingHeaders[0].nd.ToString();
            fpSpread1.ActiveSheet.Cells[2, 12].Text = "正常备案";
            fpSpread1.ActiveSheet.Cells[3, 1].Text = reliefFilingHeaders[0].jbxgspzgws.ToString();
            fpSpread1.ActiveSheet.Cells[3, 6].Text = reliefFilingHeaders[0].wsyxqq.ToString();
            fpSpread1.ActiveSheet.Cells[3, 12].Text = reliefFilingHeaders[0].wsyxqz.ToString();
            fpSpread1.ActiveSheet.Cells[4, 1].Text = reliefFilingHeaders[0].sbscrq.ToString();
            fpSpread1.ActiveSheet.Cells[4, 6].Text = reliefFilingHeaders[0].schlnd.ToString();
            // These signature and approval cells are addressed from the end of the sheet. They are
            // written before the detail loop calls AddLine_Jmsbn, so RowCount here is the count of
            // the sheet as loaded.
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 12].Text = reliefFilingHeaders[0].jbr.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 1].Text = reliefFilingHeaders[0].cwfzr.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 6].Text = reliefFilingHeaders[0].fddbr.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 1].Text = reliefFilingHeaders[0].lxdh.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 6].Text = reliefFilingHeaders[0].sqrq.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 12].Text = reliefFilingHeaders[0].bnr.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 6].Text = reliefFilingHeaders[0].bnrq.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 1].Text = reliefFilingHeaders[0].bnswjg.ToString();
            for (int i = 0; i < this.reliefFilingDetails.Count; i++)
            {
                // Count > 1 always holds when i >= 1, so the helper is called once for each entry
                // after the first. With three entries it is called twice, and the entries are
                // written to rows 6, 7 and 8.
                if (this.reliefFilingDetails.Count > 1 && i >= 1)
                    AddLine_Jmsbn();
                fpSpread1.ActiveSheet.Cells[i + 6, 0].Text = reliefFilingDetails[i].jmbn_mc.ToString();
                fpSpread1.ActiveSheet.Cells[i + 6, 1].Text = reliefFilingDetails[i].zsxm_mc.ToString();
                fpSpread1.ActiveSheet.Cells[i + 6, 2].Text = reliefFilingDetails[i].yxqq.ToString();
                fpSpread1.ActiveSheet.Cells[i + 6, 3].Text = reliefFilingDetails[i].yxqz.ToString();
                fpSpread1.ActiveSheet.Cells[i + 6, 4].Text = reliefFilingDetails[i].zspm_mc.ToString();
                fpSpread1.ActiveSheet.Cells[i + 6, 5].Text = reliefFilingDetails[i].jmxz_mc.ToString();
                fpSpread1.ActiveSheet.Cells[i + 6, 6].Text = reliefFilingDetails[i].jmdl_mc.ToString();
                fpSpread1.ActiveSheet.Cells[i + 6, 7].Text = reliefFilingDetails[i].jmxl_mc.ToString();
                fpSpread1.ActiveSheet.Cells[i + 6, 8].Text = reliefFilingDetails[i].jmyhlx_mc.ToString();
                fpSpread1.ActiveSheet.Cells[i + 6, 9].Text = reliefFilingDetails[i].jmzlx_mc.ToString();
                fpSpread1.ActiveSheet.Cells[i + 6, 10].Text = reliefFilingDetails[i].jmlx_mc.ToString();
                fpSpread1.ActiveSheet.Cells[i + 6, 11].Text = reliefFilingDetails[i].jmfs_mc.ToString();
                fpSpread1.ActiveSheet.Cells[i + 6, 12].Text = reliefFilingDetails[i].jzl.ToString();
                fpSpread1.ActiveSheet.Cells[i + 6, 13].Text = reliefFilingDetails[i].jzfd.ToString();
                fpSpread1.ActiveSheet.Cells[i + 6, 14].Text = reliefFilingDetails[i].jzed.ToString();
            }
        }
        /// <summary>
        /// Fills the general taxpayer qualification receipt from the single model2 object. It has
        /// no variable-length section, so every value goes into a fixed row and column of the
        /// loaded template.
        /// </summary>
        private void ShowGeneralTaxpayerReceipt()
        {
            // These writes go to fpSpread2, which this method does not reload, so they can come
            // before the template is opened into fpSpread1.
            fpSpread2.ActiveSheet.Cells[0, 0].Text = "增值税一般纳税人资格登记表";
            this.Text = "增值税一般纳税人资格登记表-查看回执";
            fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《增值税一般纳税人资格登记表》申请，系统已受理成功，系统确认接受时间：" + this.SubmitTime + " 感谢您的支持";
            string strFile2 = System.IO.Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\ZZS", "SS_YBNSRZGDJ_mx.xml");
            fpSpread1.Open(strFile2);
            // Each value is converted with ToString, so a field holding a null reference throws
            // here instead of leaving the cell blank.
            fpSpread1.ActiveSheet.Cells[1, 1].Text = model2.nsrsbh.ToString();
            fpSpread1.ActiveSheet.Cells[1, 4].Text = model2.nsrmc.ToString();
            fpSpread1.ActiveSheet.Cells[4, 0].Text = model2.fddbrxm.ToString();
            fpSpread1.ActiveSheet.Cells[4, 1].Text = model2.fddbrsfzjlxDm.ToString();

            fpSpread1.ActiveSheet.Cells[4, 3].Text = model2.fddbrsfzjhm.ToString();
            fpSpread1.ActiveSheet.Cells[4, 4].Text = model2.fddbryddh.ToString();
            fpSpread1.ActiveSheet.Cells[7, 0].Text = model2.cwfzrxm.ToString();
            fpSpread1.ActiveSheet.Cells[7, 1].Text = model2.cwfzrsfzjzlDm.ToString();
            fpSpread1.ActiveSheet.Cells[7, 3].Text = model2.cwfzrsfzjhm.ToString();
            fpSpread1.ActiveSheet.Cells[7, 4].Text = model2.cwfzryddh.ToString();
            fpSpread1.ActiveSheet.Cells[10, 0].Text = model2.bsrxm.ToString();
            fpSpread1.ActiveSheet.Cells[10, 1].Text = model2.bsrsfzjzlDm.ToString();
            fpSpread1.ActiveSheet.Cells[10, 3].Text = model2.bsrsfzjhm.ToString();
            fpSpread1.ActiveSheet.Cells[10, 4].Text = model2.bsrgddh.ToString();
            fpSpread1.ActiveSheet.Cells[11, 1].Text = model2.djrq.ToString();
            fpSpread1.ActiveSheet.Cells[12, 1].Text = model2.scjydz.ToString();
            fpSpread1.ActiveSheet.Cells[13, 1].Text = model2.hsdz.ToString();
            fpSpread1.ActiveSheet.Cells[14, 1].Text = model2.nsrlb.ToString();
            fpSpread1.ActiveSheet.Cells[14, 3].Text = model2.nsrzy.ToString();
            fpSpread1.ActiveSheet.Cells[14, 5].Text = model2.sqrq.ToString();
            fpSpread1.ActiveSheet.Cells[15, 1].Text = model2.kjhsjq.ToString();
            fpSpread1.ActiveSheet.Cells[15, 4].Text = model2.sxzr.ToString();
        }
        /// <summary>
        /// Fills the tax registration cancellation receipt. The taxpayer identifier and name come
        /// from PublicInfo.Sys_Comp rather than the form's lists. The certificate and
        /// other-document sections are skipped when their lists are null, but cancelRegBasicInfos
        /// must hold an entry.
        /// </summary>
        private void ShowCancelRegReceipt()
        {
            fpSpread2.ActiveSheet.Cells[0, 0].Text = "注销税务登记";
            this.Text = "注销税务登记-查看回执";
            fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《注销税务登记》申请，系统已受理成功，系统确认接受时间：" + this.SubmitTime + " 感谢您的支持";
            string strFile2 = System.IO.Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\ZXDJ", "SSSX_ZXDJ_MX.xml");
            fpSpread1.Open(strFile2);
            // sheet is taken after Open, so it refers to the loaded template. It is used for the
            // label scan and for the last-row address below.
            SheetView sheet = fpSpread1.ActiveSheet;
            
            Sys_Comp model1 = PublicInfo.Sys_Comp;
            if (this.cancelRegCertificates != null)
            {
                // Certificates start at row 11, and the helper is called with the section name for
                // each one after the first. The certificate type code is shown as text through
                // TS_DM_TYDJ_SWDJZL, and column 4 is set to "1" for every certificate.
                for (int i = 0; i <= this.cancelRegCertificates.Count - 1; i++)
                {
                    if (i > 0)
                        this.Add_Lin_ZXDJ("税务证件");
                    fpSpread1.ActiveSheet.Cells[i + 11, 0].Text = TS_SX_CodeToText.TS_DM_TYDJ_SWDJZL(this.cancelRegCertificates[i].swzjzlDm);
                    fpSpread1.ActiveSheet.Cells[i + 11, 2].Text = this.cancelRegCertificates[i].swzjhm;
                    fpSpread1.ActiveSheet.Cells[i + 11, 4].Text = "1";
                }
            }
            if (this.cancelRegOtherDocuments != null)
            {
                int j = 0;
                // The scan runs after the certificate rows are added, so the label row it finds
                // already reflects that growth. It checks rows 0 through RowCount - 2, and j is
                // the row just under the label. For example, a label at row 13 gives j = 14, and
                // three documents land on rows 14, 15 and 16. If the label is not found, j stays 0
                // and the documents are written from the top row.
                for (int k = 0; k <= sheet.RowCount - 2; k++)
                {
                    if (sheet.Cells[k, 0].Text == "税务资料种类")
                    {
                        j = k + 1;
                        break;
                    }
                }
                for (int k = 0; k <= this.cancelRegOtherDocuments.Count - 1; k++)
                {
                    if (k > 0)
                        this.Add_Lin_ZXDJ("其他税务资料");
                    fpSpread1.ActiveSheet.Cells[k + j, 0].Text = this.cancelRegOtherDocuments[k].sjtaswzlzl;
                    fpSpread1.ActiveSheet.Cells[k + j, 4].Text = this.cancelRegOtherDocuments[k].sjqtswzlsl;
                }
            }
            // The basic-info values go into fixed upper rows that sit above both list sections, so
            // writing them after the lists does not move them.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = this.cancelRegBasicInfos[0].zxyy;
            fpSpread1.ActiveSheet.Cells[2, 3].Text = this.cancelRegBasicInfos[0].hblx; ;
            fpSpread1.ActiveSheet.Cells[2, 5].Text = this.cancelRegBasicInfos[0].sfbdfxs; ;
            fpSpread1.ActiveSheet.Cells[3, 1].Text = this.cancelRegBasicInfos[0].zxyysm; ;
            fpSpread1.ActiveSheet.Cells[4, 1].Text = this.cancelRegBasicInfos[0].xzqhmc;
            fpSpread1.ActiveSheet.Cells[4, 3].Text = this.cancelRegBasicInfos[0].qddzgswjgmc;
            fpSpread1.ActiveSheet.Cells[5, 1].Text = this.cancelRegBasicInfos[0].bdhdz;
            fpSpread1.ActiveSheet.Cells[6, 1].Text = this.cancelRegBasicInfos[0].pzjg;
            fpSpread1.ActiveSheet.Cells[6, 3].Text = this.cancelRegBasicInfos[0].pzwh;
            fpSpread1.ActiveSheet.Cells[6, 5].Text = this.cancelRegBasicInfos[0].pzrq;
            fpSpread1.ActiveSheet.Cells[7, 1].Text = this.cancelRegBasicInfos[0].xnsrsbh;
            fpSpread1.ActiveSheet.Cells[7, 4].Text = this.cancelRegBasicInfos[0].xnsrmc;
            fpSpread1.ActiveSheet.Cells[8, 1].Text = this.cancelRegBasicInfos[0].xnsrzgswjg;
            // The last row is computed here, after every helper call, so it points at the final
            // row of the sheet as it now stands.
            fpSpread1.ActiveSheet.Cells[sheet.RowCount - 1, 1].Text = this.cancelRegBasicInfos[0].jbr;
            fpSpread1.ActiveSheet.Cells[sheet.RowCount - 1, 4].Text = this.cancelRegBasicInfos[0].sqrq;
            // The identifier and name in row 1 come from the shared company record that was read
            // at the start of the method.
            fpSpread1.ActiveSheet.Cells[1, 1].Text = model1.NSRSBH;
            fpSpread1.ActiveSheet.Cells[1, 4].Text = model1.NSRMC;
        }
        /// <summary>
        /// Fills the small-scale taxpayer registration receipt. The identifier and name come from
        /// PublicInfo.Sys_Comp, and all other values come from smallTaxpayerRegBasicInfos[0]. Every
        /// value goes into a fixed cell, so there are no row helpers or scans.
        /// </summary>
        private void ShowSmallTaxpayerReceipt()
        {
            fpSpread2.ActiveSheet.Cells[0, 0].Text = "选择按小规模纳税人纳税登记";
            this.Text = "选择按小规模纳税人纳税登记-查看回执";
            fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《选择按小规模纳税人纳税登记》申请，系统已受理成功，系统确认接受时间：" + this.SubmitTime + " 感谢您的支持";
            string strFile2 = System.IO.Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\XGMNSRDJ", "SSSX_XGMNSRDJ_MX.xml");
            fpSpread1.Open(strFile2);
            Sys_Comp model1 = PublicInfo.Sys_Comp;
            fpSpread1.ActiveSheet.Cells[1, 1].Text = model1.NSRSBH;
            fpSpread1.ActiveSheet.Cells[1, 3].Text = model1.NSRMC;
            fpSpread1.ActiveSheet.Cells[2, 1].Text = this.smallTaxpayerRegBasicInfos[0].nslx;
            fpSpread1.ActiveSheet.Cells[2, 3].Text = this.smallTaxpayerRegBasicInfos[0].yshh_xse; ;
            fpSpread1.ActiveSheet.Cells[3, 1].Text = this.smallTaxpayerRegBasicInfos[0].yshh_rqq;
            fpSpread1.ActiveSheet.Cells[3, 3].Text = this.smallTaxpayerRegBasicInfos[0].yshh_rqz;
            // The cells are written out of row order here. Each cell is written once, so the order
            // has no effect on the result.
            fpSpread1.ActiveSheet.Cells[5, 1].Text = this.smallTaxpayerRegBasicInfos[0].ysfw_xse; ;
            fpSpread1.ActiveSheet.Cells[4, 1].Text = this.smallTaxpayerRegBasicInfos[0].ysfw_rqq;
            fpSpread1.ActiveSheet.Cells[4, 3].Text = this.smallTaxpayerRegBasicInfos[0].ysfw_rqz;
            fpSpread1.ActiveSheet.Cells[5, 3].Text = this.smallTaxpayerRegBasicInfos[0].qksm; ;
            fpSpread1.ActiveSheet.Cells[6, 1].Text = this.smallTaxpayerRegBasicInfos[0].sqrq; ;
            fpSpread1.ActiveSheet.Cells[6, 3].Text = this.smallTaxpayerRegBasicInfos[0].jbr;
            fpSpread1.ActiveSheet.Cells[7, 1].Text = this.smallTaxpayerRegBasicInfos[0].fddbr;
            fpSpread1.ActiveSheet.Cells[7, 3].Text = this.smallTaxpayerRegBasicInfos[0].dlr;
        }
        /// <summary>
        /// Fills the merger or split receipt, which has three variable sections in sheet order:
        /// previous taxpayers, arrears at the time of the merger, and resulting taxpayers. The
        /// later two sections are located by label scans that run after the earlier sections have
        /// added their rows. The arrears section is optional (skipped when null), while the other
        /// two lists and mergerBasicInfos are used without a null check.
        /// </summary>
        private void ShowMergerReceipt()
        {
            fpSpread2.ActiveSheet.Cells[0, 0].Text = "纳税人合并（分立）情况登记表";
            this.Text = "纳税人合并（分立）情况登记表-查看回执";
            fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《纳税人合并（分立）情况登记表》申请，系统已受理成功，系统确认接受时间：" + this.SubmitTime + " 感谢您的支持";
            string strFile2 = System.IO.Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\NSRHBFL", "SSSX_NSRHBFL_MX.xml");
            fpSpread1.Open(strFile2);

            // Previous taxpayers start at row 8. AddLine_Nsrbhfl is called with 8 before each
            // entry after the first.
            for (int j = 0; j < this.mergerPreviousTaxpayers.Count; j++)
            {
                if (this.mergerPreviousTaxpayers.Count > 1 && j >= 1)
                    AddLine_Nsrbhfl(8);
                fpSpread1.ActiveSheet.Cells[j + 8, 0].Text = mergerPreviousTaxpayers[j].nsrsbh.ToString();
                fpSpread1.ActiveSheet.Cells[j + 8, 1].Text = mergerPreviousTaxpayers[j].nsrmc.ToString();
                fpSpread1.ActiveSheet.Cells[j + 8, 2].Text = mergerPreviousTaxpayers[j].fzr.ToString();
                fpSpread1.ActiveSheet.Cells[j + 8, 3].Text = mergerPreviousTaxpayers[j].scjydz.ToString();
                // The Tag on the identifier cell keeps djxh alongside the visible text, for any
                // code that reads the sheet back.
                fpSpread1.ActiveSheet.Cells[j + 8, 0].Tag = mergerPreviousTaxpayers[j].djxh.ToString();
                // Column 5 takes a boolean value. Only the exact string "Y" gives true, and any
                // other value, including "y" or an empty string, gives false.
                if (mergerPreviousTaxpayers[j].sfqs.ToString() == "Y")
                {
                    fpSpread1.ActiveSheet.Cells[j + 8, 5].Value = true;
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[j + 8, 5].Value = false;
                }
            }
            // t stays 0 when the arrears list is null, and in that case it is not used.
            int t = 0;
            if (this.mergerArrearsInfos != null)
            {
                // The scan starts at row 9, below the first previous-taxpayer row. Arrears rows
                // start two rows below the label, so a label at row 12 puts entries at rows 14, 15
                // and so on. If the label is missing, t stays 0 and the entries are written from
                // row 0.
                for (int k = 9; k < fpSpread1.ActiveSheet.RowCount; k++)
                {
                    if (fpSpread1.ActiveSheet.Cells[k, 0].Text == "合并（分立）时欠缴税款情况")
                    {
                        t = k + 2;
                        break;
                    }
                }
                for (int j = 0; j < this.mergerArrearsInfos.Count; j++)
                {
                    // The helper gets 5 for this section and is called once for each arrears entry
                    // after the first.
                    if (this.mergerArrearsInfos.Count > 1 && j >= 1)
                        AddLine_Nsrbhfl(5);
                    fpSpread1.ActiveSheet.Cells[j + t, 0].Text = mergerArrearsInfos[j].nsrsbh.ToString();
                    fpSpread1.ActiveSheet.Cells[j + t, 1].Text = mergerArrearsInfos[j].nsrmc.ToString();
                    // The sz code is shown as text through TS_DM_ZSXM, while the other columns
                    // show the raw values.
                    fpSpread1.ActiveSheet.Cells[j + t, 2].Text = TS_SX_CodeToText.TS_DM_ZSXM(mergerArrearsInfos[j].sz.ToString());
                    fpSpread1.ActiveSheet.Cells[j + t, 3].Text = mergerArrearsInfos[j].se.ToString();
                    fpSpread1.ActiveSheet.Cells[j + t, 4].Text = mergerArrearsInfos[j].sqq.ToString();
                    fpSpread1.ActiveSheet.Cells[j + t, 5].Text = mergerArrearsInfos[j].sqz.ToString();
                }
            }
            // t is reset so that a value left from the arrears scan cannot carry over. The scan
            // for the resulting section runs even when there were no arrears, and it comes after
            // any arrears rows were added. A missing label leaves t at 0, and the rows are then
            // written from row 0.
            t = 0;
            for (int k = 9; k < fpSpread1.ActiveSheet.RowCount; k++)
            {
                if (fpSpread1.ActiveSheet.Cells[k, 0].Text == "合并（分立）后基本情况")
                {
                    t = k + 2;
                    break;
                }
            }
            // Resulting taxpayers are written from two rows below their label, with 2 passed to
            // the helper. Column 4 is not written for these rows, and djxh again goes into the Tag
            // of column 0.
            for (int j = 0; j < this.mergerResultingTaxpayers.Count; j++)
            {
                if (this.mergerResultingTaxpayers.Count > 1 && j >= 1)
                    AddLine_Nsrbhfl(2);
                fpSpread1.ActiveSheet.Cells[j + t, 0].Text = mergerResultingTaxpayers[j].nsrsbh.ToString();
                fpSpread1.ActiveSheet.Cells[j + t, 0].Tag = mergerResultingTaxpayers[j].djxh.ToString();
                fpSpread1.ActiveSheet.Cells[j + t, 1].Text = mergerResultingTaxpayers[j].nsrmc.ToString();
                fpSpread1.ActiveSheet.Cells[j + t, 2].Text = mergerResultingTaxpayers[j].fzr.ToString();
                fpSpread1.ActiveSheet.Cells[j + t, 3].Text = mergerResultingTaxpayers[j].scjydz.ToString();

                fpSpread1.ActiveSheet.Cells[j + t, 5].Text = mergerResultingTaxpayers[j].bz.ToString();
            }
            // The header block is written last and uses only fixed top rows and the final row.
            fpSpread1.ActiveSheet.Cells[1, 1].Text = this.mergerBasicInfos[0].nsrsbh.ToString();
            fpSpread1.ActiveSheet.Cells[1, 4].Text = this.mergerBasicInfos[0].nsrmc.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = this.mergerBasicInfos[0].hbflsj.ToString();
            fpSpread1.ActiveSheet.Cells[2, 4].Text = this.mergerBasicInfos[0].bglx.ToString();
            fpSpread1.ActiveSheet.Cells[3, 1].Text = this.mergerBasicInfos[0].hbflyy.ToString();
            fpSpread1.ActiveSheet.Cells[4, 1].Text = this.mergerBasicInfos[0].pzhbjy.ToString();
            fpSpread1.ActiveSheet.Cells[5, 1].Text = this.mergerBasicInfos[0].wjsy.ToString();
            // RowCount is read after every helper call in this method, so these values go on the
            // sheet's current last row.
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 1].Text = this.mergerBasicInfos[0].sqr.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 4].Text = this.mergerBasicInfos[0].bgrq.ToString();
        }
        /// <summary>
        /// Fills the accounting system filing receipt. The fixed upper cells and the two footer
        /// rows are written first, and the footer is addressed from the RowCount of the template as
        /// loaded. After that come the report-status rows and the optional other-document rows.
        /// Their positions are found again before every entry, because each helper call can move
        /// the labels they depend on. accountingReportStatuses is used without a null check.
        /// </summary>
        private void ShowAccountingSystemReceipt()
        {
            fpSpread2.ActiveSheet.Cells[0, 0].Text = "财务会计制度及核算软件备案报告";
            this.Text = "财务会计制度及核算软件备案报告-查看回执";
            fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《财务会计制度及核算软件备案报告》申请，系统已受理成功，系统确认接受时间：" + this.SubmitTime + " 感谢您的支持";
            string strFile2 = System.IO.Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\CWKJZDBA", "SSSX_CWKJZDBA_MX.xml");
            fpSpread1.Open(strFile2);

            // h1 and h2 hold the row positions from the label scans and are shared by both loops.
            // If a label is not found, the variable keeps its previous value, and 0 at first.
            int h1 = 0, h2 = 0;
            Sys_Comp model1 = PublicInfo.Sys_Comp;
            fpSpread1.ActiveSheet.Cells[1, 2].Text = model1.NSRSBH;
            fpSpread1.ActiveSheet.Cells[2, 2].Text = model1.NSRMC;
            fpSpread1.ActiveSheet.Cells[3, 2].Text = this.accountingSystemBasicInfos[0].sqq; ;
            fpSpread1.ActiveSheet.Cells[3, 4].Text = this.accountingSystemBasicInfos[0].sqz; ;
            fpSpread1.ActiveSheet.Cells[5, 2].Text = this.accountingSystemBasicInfos[0].kjzd_mc;
            fpSpread1.ActiveSheet.Cells[5, 4].Text = this.accountingSystemBasicInfos[0].kjzd_bz;
            fpSpread1.ActiveSheet.Cells[6, 2].Text = this.accountingSystemBasicInfos[0].cwzd_mc;
            fpSpread1.ActiveSheet.Cells[6, 4].Text = this.accountingSystemBasicInfos[0].cwzd_bz;
            fpSpread1.ActiveSheet.Cells[7, 2].Text = this.accountingSystemBasicInfos[0].dzyhptxff_mc;
            fpSpread1.ActiveSheet.Cells[7, 4].Text = this.accountingSystemBasicInfos[0].dzyhptxff_bz;
            fpSpread1.ActiveSheet.Cells[8, 2].Text = this.accountingSystemBasicInfos[0].zjff_dl_mc;
            fpSpread1.ActiveSheet.Cells[8, 4].Text = this.accountingSystemBasicInfos[0].zjff_dl_bz;
            fpSpread1.ActiveSheet.Cells[9, 2].Text = this.accountingSystemBasicInfos[0].zjff_xl_mc;
            fpSpread1.ActiveSheet.Cells[10, 2].Text = this.accountingSystemBasicInfos[0].cbhsf_mc;
            fpSpread1.ActiveSheet.Cells[10, 4].Text = this.accountingSystemBasicInfos[0].cbhsf_bz;
            fpSpread1.ActiveSheet.Cells[11, 2].Text = this.accountingSystemBasicInfos[0].cwbbbsxl_mc;
            fpSpread1.ActiveSheet.Cells[14, 0].Text = this.accountingSystemBasicInfos[0].kjhsrj_mc;
            fpSpread1.ActiveSheet.Cells[14, 1].Text = this.accountingSystemBasicInfos[0].kjhsrj_bbh;
            fpSpread1.ActiveSheet.Cells[14, 2].Text = this.accountingSystemBasicInfos[0].kjhsrj_qysj;
            fpSpread1.ActiveSheet.Cells[14, 3].Text = this.accountingSystemBasicInfos[0].kjhsrj_sjklx_mc;
            fpSpread1.ActiveSheet.Cells[14, 4].Text = this.accountingSystemBasicInfos[0].kjhsrj_bz;
            // These footer cells are written before either loop adds rows, so they use the
            // template's row count.
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 0].Text = this.accountingSystemBasicInfos[0].kcyq_kqqyzczhff_mc;
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 1].Text = this.accountingSystemBasicInfos[0].kcyq_ktzctxff_mc;
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 3].Text = this.accountingSystemBasicInfos[0].kcyq_kfzczjff_mc;
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 1].Text = this.accountingSystemBasicInfos[0].jbr;
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 3].Text = this.accountingSystemBasicInfos[0].fzr;
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 5].Text = this.accountingSystemBasicInfos[0].bgrq;
            // Report statuses are written from row 17 down. Before each one, the scan from row 18
            // sets h1 to the row just above the other-documents label and h2 to the row just above
            // the oil and gas label, and stops at the latter. For example, a label at row 20 gives
            // h1 = 19. For each status after the first, the helper is called with h1.
            for (int j = 0; j < this.accountingReportStatuses.Count; j++)
            {
                for (int h = 18; h < fpSpread1.ActiveSheet.RowCount; h++)
                {
                    if (fpSpread1.ActiveSheet.Cells[h, 0].Text == "其他资料")
                        h1 = h - 1;
                    if (fpSpread1.ActiveSheet.Cells[h, 0].Text == "开采油（气）资源企业")
                    {
                        h2 = h - 1;
                        break;
                    }
                }
                if (j > 0)
                    Add_Cwkjzdba_Lin(h1);
                fpSpread1.ActiveSheet.Cells[j + 17, 0].Text = this.accountingReportStatuses[j].kjbb_mc;
                fpSpread1.ActiveSheet.Cells[j + 17, 1].Text = this.accountingReportStatuses[j].bssj_mc;
                fpSpread1.ActiveSheet.Cells[j + 17, 2].Text = this.accountingReportStatuses[j].bsqx_mc;
                fpSpread1.ActiveSheet.Cells[j + 17, 3].Text = this.accountingReportStatuses[j].kjbblx_mc;
                fpSpread1.ActiveSheet.Cells[j + 17, 4].Text = this.accountingReportStatuses[j].bz;
            }
            // Other documents are skipped when the list is null. Here the scan sets h1 to two rows
            // below the other-documents label, so a label at row 21 puts the documents at rows 23,
            // 24 and so on. The helper is called with h2, the row above the oil and gas label. If
            // the label is not found, h1 keeps the row-above value from the earlier loop.
            if (this.accountingOtherDocuments != null)
            {
                for (int j = 0; j < this.accountingOtherDocuments.Count; j++)
                {
                    for (int h = 18; h < fpSpread1.ActiveSheet.RowCount; h++)
                    {
                        if (fpSpread1.ActiveSheet.Cells[h, 0].Text == "其他资料")
                            h1 = h + 2;
                        if (fpSpread1.ActiveSheet.Cells[h, 0].Text == "开采油（气）资源企业")
                        {
                            h2 = h - 1;
                            break;
                        }
                    }
                    if (j > 0)
                        Add_Cwkjzdba_Lin(h2);
                    fpSpread1.ActiveSheet.Cells[j + h1, 0].Text = this.accountingOtherDocuments[j].qtzlmc;
                    fpSpread1.ActiveSheet.Cells[j + h1, 2].Text = this.accountingOtherDocuments[j].bz;
                }
            }

        }
    }
}
