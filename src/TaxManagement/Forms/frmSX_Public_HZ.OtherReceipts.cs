/*
 * Builds the read-only "view receipt" screen for several tax filings using two FarPoint sheets.
 * fpSpread2 carries the acknowledgement, with a title and a thank-you message that includes
 * SubmitTime. fpSpread1 opens an XML sheet template from a folder under the application's startup
 * directory and is then filled from the form's header and item lists. The Fill methods that have
 * item rows write the first item into the template's existing row. Before each later item they
 * call a row-adding helper, so the template needs exactly one blank item row. The three buttons
 * close the form or print one of the two sheets.
 */
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_Public_HZ : Form
    {
        /// <summary>
        /// Fills the lost-invoice receipt from the first entry of LostInvoiceHeaders and every
        /// entry of LostInvoiceItems. Each value goes through ToString(), so a null field stops the
        /// fill with an exception. An empty header list fails on the [0] access.
        /// </summary>
        private void FillLostInvoiceReceipt()
        {
            this.fpSpread2.ActiveSheet.Cells[0, 0].Text = "发票丢失申请";
            this.Text = "发票丢失申请-查看回执";
            // SubmitTime is concatenated as it stands, with no formatting, so the message shows
            // whatever text that value renders to.
            this.fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《发票丢失》申请，系统已受理成功，系统确认接受时间：" + this.SubmitTime + " 感谢您的支持";
            // The folder is built by plain string concatenation onto StartupPath, so the template
            // is always looked up relative to the executable's directory, not the working
            // directory.
            string sheetsPath = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\FP", "SSSX_FPGS_MX.xml");
            this.fpSpread1.Open(sheetsPath);
            // Prepares the last row's column 2 with the "sfzjlx" code list. This runs before the
            // document-type value is written into that same cell further down.
            FpSOperater.SetComLstCodeNameTSDATA(this.fpSpread1.ActiveSheet, this.fpSpread1.ActiveSheet.RowCount - 1, 2, "sfzjlx");
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = this.LostInvoiceHeaders[0].nsrsbh.ToString();
            this.fpSpread1.ActiveSheet.Cells[1, 5].Text = this.LostInvoiceHeaders[0].nsrmc.ToString();
            // The footer cells are addressed from the end of the template, counted from RowCount
            // before any item rows are added.
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 5, 2].Text = this.LostInvoiceHeaders[0].gsshsm.ToString();
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 4, 2].Text = this.LostInvoiceHeaders[0].gssm.ToString();
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 2, 2].Text = this.LostInvoiceHeaders[0].jbr.ToString();
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 2, 7].Text = this.LostInvoiceHeaders[0].bgrq.ToString();
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 2].Text = this.LostInvoiceHeaders[0].zjlx.ToString();
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 7].Text = this.LostInvoiceHeaders[0].zjhm.ToString();
            // The test Count > 1 && i >= 1 is true exactly when i >= 1, so one row is added per
            // item after the first. For example, 3 items add 2 rows and land on rows 4, 5 and 6.
            for (int i = 0; i < this.LostInvoiceItems.Count; i++)
            {
                if (this.LostInvoiceItems.Count > 1 && i >= 1)
                {
                    this.AddLineFPGSCCX();
                }
                this.fpSpread1.ActiveSheet.Cells[i + 4, 0].Text = this.LostInvoiceItems[i].bglxmc.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 4, 1].Text = this.LostInvoiceItems[i].jxlxmc.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 4, 2].Text = this.LostInvoiceItems[i].fplxmc.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 4, 3].Text = this.LostInvoiceItems[i].fpDmmc.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 4, 4].Text = this.LostInvoiceItems[i].dsrq.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 4, 5].Text = this.LostInvoiceItems[i].dwDmmc.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 4, 6].Text = this.LostInvoiceItems[i].fs.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 4, 7].Text = this.LostInvoiceItems[i].fpqshm.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 4, 8].Text = this.LostInvoiceItems[i].fpzzhm.ToString();
            }
        }
        /// <summary>
        /// Fills the report on disposal of property or large assets, then locks and greys every
        /// item row so the receipt cannot be edited. This is the only Fill method here whose
        /// row-adding helper is shown, in AddAssetDisposalRow below.
        /// </summary>
        private void FillAssetDisposalReceipt()
        {
            this.fpSpread2.ActiveSheet.Cells[0, 0].Text = "欠税人处置不动产或者大额资产报告";
            this.Text = "欠税人处置不动产或者大额资产报告-查看回执";
            this.fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《发欠税人处置不动产或者大额资产报告》申请，系统已受理成功，系统确认接受时间：" + this.SubmitTime + " 感谢您的支持";
            string sheetsPath = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\QSRCZBDCDEZCBG", "SSSX_QSRCZBDCBG_MX.xml");
            this.fpSpread1.Open(sheetsPath);
            // Kept as a local because the locking pass at the end writes through it.
            // AddAssetDisposalRow works on Sheets[0], so both assume the opened template's active
            // sheet is its first sheet.
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            // The last row is written before any items are inserted. AddAssetDisposalRow inserts
            // above the final two rows, so this row stays last and keeps its values as the sheet
            // grows.
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 2].Text = this.AssetDisposalItems[0].sqrmc;
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 5].Text = this.AssetDisposalItems[0].sqrq;
            int i;
            // Item i goes to row i + 2. The test Count > 1 && i >= 1 reduces to i >= 1, so for 4
            // items three rows are added and the items fill rows 2 to 5.
            for (i = 0; i < this.AssetDisposalItems.Count; i++)
            {
                if (this.AssetDisposalItems.Count > 1 && i >= 1)
                {
                    this.AddAssetDisposalRow();
                }
                // Column 0 gets a 1-based sequence number rather than a value from the item, so
                // item 0 shows "1".
                this.fpSpread1.ActiveSheet.Cells[i + 2, 0].Text = Convert.ToString(i + 1);
                this.fpSpread1.ActiveSheet.Cells[i + 2, 1].Text = this.AssetDisposalItems[i].zczl;
                this.fpSpread1.ActiveSheet.Cells[i + 2, 2].Text = this.AssetDisposalItems[i].zcmc;
                this.fpSpread1.ActiveSheet.Cells[i + 2, 3].Text = this.AssetDisposalItems[i].bdccqzsh;
                this.fpSpread1.ActiveSheet.Cells[i + 2, 4].Text = this.AssetDisposalItems[i].bdczld;
                this.fpSpread1.ActiveSheet.Cells[i + 2, 5].Text = this.AssetDisposalItems[i].jzmj;
                this.fpSpread1.ActiveSheet.Cells[i + 2, 6].Text = this.AssetDisposalItems[i].zcxh;
                this.fpSpread1.ActiveSheet.Cells[i + 2, 7].Text = this.AssetDisposalItems[i].sl;
                this.fpSpread1.ActiveSheet.Cells[i + 2, 8].Text = this.AssetDisposalItems[i].zcyz;
                this.fpSpread1.ActiveSheet.Cells[i + 2, 9].Text = this.AssetDisposalItems[i].zcjz;
                this.fpSpread1.ActiveSheet.Cells[i + 2, 10].Text = this.AssetDisposalItems[i].cffs;
                this.fpSpread1.ActiveSheet.Cells[i + 2, 11].Text = this.AssetDisposalItems[i].cfjg;
                this.fpSpread1.ActiveSheet.Cells[i + 2, 12].Text = this.AssetDisposalItems[i].jsrnsrsbh;
                this.fpSpread1.ActiveSheet.Cells[i + 2, 13].Text = this.AssetDisposalItems[i].jsrnsrmc;
                this.fpSpread1.ActiveSheet.Cells[i + 2, 14].Text = this.AssetDisposalItems[i].jsrlxdh;
                this.fpSpread1.ActiveSheet.Cells[i + 2, 15].Text = this.AssetDisposalItems[i].jsrbgdz;
                this.fpSpread1.ActiveSheet.Cells[i + 2, 16].Text = this.AssetDisposalItems[i].jsrdzls;
                this.fpSpread1.ActiveSheet.Cells[i + 2, 17].Text = this.AssetDisposalItems[i].jsrzz;
            }
            // Locks every column of rows 2 through RowCount - 2, which covers all item rows after
            // insertion. The header rows above and the final row are left as the template set
            // them. The grey is RGB 239, 239, 239.
            i = 2;
            while (i <= this.fpSpread1.ActiveSheet.RowCount - 2)
            {
                for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    activeSheet.Cells[i, j].Locked = true;
                    activeSheet.Cells[i, j].BackColor = Color.FromArgb(239, 239, 239);
                }
                i++;
            }
        }
        /// <summary>
        /// Grows the asset-disposal item block by one blank, formatted row placed just above the
        /// sheet's last row. Item rows are taken to start at row 2.
        /// </summary>
        private void AddAssetDisposalRow()
        {
            SheetView sheetView = this.fpSpread1.Sheets[0];
            // The insert goes at the old RowCount - 2, which pushes the last two rows down by one
            // and raises RowCount by 1. For a 4-row sheet the new row is index 2 and the sheet now
            // has 5 rows.
            sheetView.AddRows(sheetView.RowCount - 2, 1);
            // After the insert, RowCount - 2 is the shifted last item row and RowCount - 3 is the
            // new empty row. With dataOnly false, this copies that row's contents and formatting
            // into the new row. In the 5-row example it copies row 3 into row 2.
            sheetView.CopyRange(sheetView.RowCount - 2, 0, sheetView.RowCount - 3, 0, 1, sheetView.ColumnCount, false);
            for (int i = 0; i < sheetView.ColumnCount; i++)
            {
                // The copy left the shifted row holding the previous item's text, so clearing it
                // makes the row just above the last one the blank row. The next item is written
                // there, at i + 2.
                sheetView.Cells[sheetView.RowCount - 2, i].Text = "";
            }
            // Resets the height of every row from 2 to RowCount - 2, so inserted rows match the
            // existing ones at 28.
            for (int i = 2; i <= sheetView.RowCount - 2; i++)
            {
                sheetView.Cells[i, 0].Row.Height = 28f;
            }
        }
        /// <summary>
        /// Fills the enterprise income-tax liquidation filing, mostly from the logged-in company in
        /// PublicInfo.Sys_Comp. Only the first LiquidationFilingRecords entry is used, and no item
        /// rows are added.
        /// </summary>
        private void FillLiquidationFilingReceipt()
        {
            this.fpSpread2.ActiveSheet.Cells[0, 0].Text = "企业所得税清算报备";
            this.Text = "企业所得税清算报备-查看回执";
            this.fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《企业所得税清算报备》申请，系统已受理成功，系统确认接受时间：" + this.SubmitTime + " 感谢您的支持";
            string sheetsPath = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\QYSDSQSBA", "SSSX_QYSDSQSBA_MX.xml");
            this.fpSpread1.Open(sheetsPath);
            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            this.fpSpread1.ActiveSheet.Cells[1, 3].Text = sys_Comp.NSRSBH;
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = sys_Comp.NSRMC;
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = sys_Comp.G3_fddbrxm;
            this.fpSpread1.ActiveSheet.Cells[2, 3].Text = sys_Comp.YYDZ;
            // Code fields such as the registration type and the liquidation reason are turned into
            // display text through TS_SX_CodeToText, not written as raw codes.
            this.fpSpread1.ActiveSheet.Cells[3, 1].Text = TS_SX_CodeToText.TS_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm);
            this.fpSpread1.ActiveSheet.Cells[3, 3].Text = this.LiquidationFilingRecords[0].qsdjr;
            this.fpSpread1.ActiveSheet.Cells[4, 1].Text = this.LiquidationFilingRecords[0].jbr;
            this.fpSpread1.ActiveSheet.Cells[4, 3].Text = this.LiquidationFilingRecords[0].jbrlxfs;
            this.fpSpread1.ActiveSheet.Cells[5, 1].Text = TS_SX_CodeToText.TS_DM_QSYY(this.LiquidationFilingRecords[0].qsyyDm);
        }
        /// <summary>
        /// Fills the tax reduction, exemption and refund request. It writes the header, adds one
        /// row per item after the first, and then replaces the total cells with formulas sized to
        /// the final row count.
        /// </summary>
        private void FillReductionReceipt()
        {
            this.fpSpread2.ActiveSheet.Cells[0, 0].Text = "入库减免退抵税";
            this.Text = "入库减免退抵税-查看回执";
            this.fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《入库减免退抵税》申请，系统已受理成功，系统确认接受时间：" + this.SubmitTime + " 感谢您的支持";
            string sheetsPath = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\RKJMTDS", "SSSX_RKJMTDS_MX.xml");
            this.fpSpread1.Open(sheetsPath);
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            activeSheet.Cells[1, 1].Text = this.ReductionHeaders[0].sqrmc;
            activeSheet.Cells[1, 4].Text = this.ReductionHeaders[0].sqrlx;
            activeSheet.Cells[2, 1].Text = this.ReductionHeaders[0].lxrxm;
            activeSheet.Cells[2, 4].Text = this.ReductionHeaders[0].lxdh;
            // This text is written into the same cell that later receives a SUM formula. Once that
            // formula is set, the cell shows the computed sum instead.
            activeSheet.Cells[activeSheet.RowCount - 3, 2].Text = this.ReductionHeaders[0].sqjehj;
            activeSheet.Cells[activeSheet.RowCount - 1, 3].Text = this.ReductionHeaders[0].jbr;
            activeSheet.Cells[activeSheet.RowCount - 2, 2].Text = this.ReductionHeaders[0].bz;
            activeSheet.Cells[3, 4].Text = sys_Comp.NSRSBH;
            activeSheet.Cells[3, 1].Text = sys_Comp.NSRMC;
            // Item j goes to row j + 5, which is spreadsheet row j + 6 in A1 terms. That is why
            // the SUM range below starts at G6.
            for (int j = 0; j < this.ReductionItems.Count; j++)
            {
                if (j > 0)
                {
                    this.AddLine_rkjmtds();
                }
                activeSheet.Cells[j + 5, 0].Text = this.ReductionItems[j].zsxm_mc;
                activeSheet.Cells[j + 5, 2].Text = this.ReductionItems[j].zspm_mc;
                activeSheet.Cells[j + 5, 3].Text = this.ReductionItems[j].sksssqq;
                activeSheet.Cells[j + 5, 4].Text = this.ReductionItems[j].sksssqz;
                activeSheet.Cells[j + 5, 5].Text = this.ReductionItems[j].sphm;
                activeSheet.Cells[j + 5, 6].Text = this.ReductionItems[j].sjje;
            }
            // 合计 and 申请金额合计 over every item row, and the 申请日期, as the confirm form (frmSX_RKJMTDS_MX) shows them
            activeSheet.Cells[activeSheet.RowCount - 4, 6].Formula = "SUM(G6:G" + (activeSheet.RowCount - 4).ToString() + ")";
            // Set after the item loop so the range follows the final RowCount. A1 row RowCount - 4
            // is index RowCount - 5, the last item row just above the total row. For example, with
            // 10 rows the formula is SUM(G6:G6) and covers the single item at index 5.
            activeSheet.Cells[activeSheet.RowCount - 3, 2].Formula = "SUM(G6:G" + (activeSheet.RowCount - 4).ToString() + ")";
            // Uses the local clock when the receipt is displayed, not SubmitTime, so the date is
            // the viewing date.
            activeSheet.Cells[activeSheet.RowCount - 1, 5].Text = DateTime.Now.ToString("yyyy-MM-dd");
        }
        /// <summary>
        /// Fills the withholding-tax registration. The company details come from
        /// PublicInfo.Sys_Comp, the tax office name is looked up in one of two XML code lists, and
        /// the items are written from row 8 on.
        /// </summary>
        private void FillWithholdingRegReceipt()
        {
            this.fpSpread2.ActiveSheet.Cells[0, 0].Text = "扣缴税款登记";
            this.Text = "扣缴税款登记-查看回执";
            this.fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《扣缴税款登记》申请，系统已受理成功，系统确认接受时间：" + this.SubmitTime + " 感谢您的支持";
            string sheetsPath = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\KJSKDJ", "SSSX_KJSKDJ_MX.xml");
            this.fpSpread1.Open(sheetsPath);
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = sys_Comp.NSRSBH;
            this.fpSpread1.ActiveSheet.Cells[1, 3].Text = sys_Comp.NSRMC;
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = sys_Comp.G3_fddbrxm;
            this.fpSpread1.ActiveSheet.Cells[2, 3].Text = TS_SX_CodeToText.TS_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm);
            // The industry name is fetched through the BLL model for Sys_Comp.HYDM. Its MC value
            // is converted with ToString(), so a missing MC stops the fill.
            this.fpSpread1.ActiveSheet.Cells[3, 1].Text = new BLL.TS_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM).MC.ToString();
            this.fpSpread1.ActiveSheet.Cells[6, 1].Text = sys_Comp.G3_scjydz;
            // Both code-list files are loaded on every call, whichever one the flow check below
            // ends up reading. A missing file therefore fails here even if its list would not be
            // used.
            string filename = Path.Combine(Application.StartupPath, "TaxManagement\\XMLDB\\XML_TS_SX_ComLst.xml");
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, Load does not fetch external resources such as DTDs referenced by
            // the file.
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(filename);
            string filename2 = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst.xml");
            XmlDocument xmlDocument2 = new XmlDocument();
            xmlDocument2.XmlResolver = null;
            xmlDocument2.Load(filename2);
            // Only "1" and "2" are handled. Any other flow value leaves the tax-office cell at [3,
            // 3] as the template has it.
            if (SxParm.flow == "1")
            {
                foreach (object childNode in xmlDocument.ChildNodes[1].ChildNodes)
                {
                    XmlNode xmlNode = (XmlNode)childNode;
                    // The entries are read from the document's second top-level node, and every
                    // child must carry Type and Code1 attributes. The loop does not stop at a
                    // match, so the last matching entry sets the name.
                    if (xmlNode.Attributes["Type"].Value.Trim() == "DM_GY_SWJG" && xmlNode.Attributes["Code1"].Value.Trim() == sys_Comp.G3_zgswjDm)
                    {
                        this.fpSpread1.ActiveSheet.Cells[3, 3].Text = xmlNode.Attributes["Name"].Value.Trim();
                    }
                }
            }
            else if (SxParm.flow == "2")
            {
                foreach (object childNode in xmlDocument2.ChildNodes[1].ChildNodes)
                {
                    XmlNode xmlNode = (XmlNode)childNode;
                    if (xmlNode.Attributes["Type"].Value.Trim() == "DM_GY_ZGSWJG_FJ" && xmlNode.Attributes["Code1"].Value.Trim() == sys_Comp.G3_zgswjDm)
                    {
                        this.fpSpread1.ActiveSheet.Cells[3, 3].Text = xmlNode.Attributes["Name"].Value.Trim();
                    }
                }
            }
            activeSheet.Cells[4, 1].Text = this.WithholdingRegHeaders[0].kjfsrq;
            // Assigned through Value rather than Text, so the cell's own type decides how this
            // value is shown.
            activeSheet.Cells[4, 3].Value = this.WithholdingRegHeaders[0].sflsfskjyw;
            for (int j = 0; j <= this.WithholdingRegItems.Count - 1; j++)
            {
                if (j >= 1)
                {
                    this.AddLine_kjskdj();
                }
                // The Tag keeps the code behind the displayed name, so each row carries both the
                // code and its text.
                activeSheet.Cells[j + 8, 2].Tag = this.WithholdingRegItems[j].zsxm;
                activeSheet.Cells[j + 8, 2].Text = this.WithholdingRegItems[j].zsxm_mc;
                activeSheet.Cells[j + 8, 0].Text = this.WithholdingRegItems[j].nr;
            }
        }
        /// <summary>
        /// Fills the cancellation of withholding registration in two item blocks. The first block
        /// starts at row 7. The second is positioned by cj_count after location_kjsk has run again,
        /// because the first block may have grown.
        /// </summary>
        private void FillCancelWithholdingReceipt()
        {
            this.fpSpread2.ActiveSheet.Cells[0, 0].Text = "注销扣款税款登记";
            this.Text = "注销扣款税款登记-查看回执";
            this.fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《注销扣款税款登记》申请，系统已受理成功，系统确认接受时间：" + this.SubmitTime + " 感谢您的支持";
            string sheetsPath = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\ZXDJ", "SSSX_ZXDJ_KJSKDJ_MX.xml");
            this.fpSpread1.Open(sheetsPath);
            FpSOperater.SetComLstCodeNameTSDATA(this.fpSpread1.ActiveSheet, this.fpSpread1.ActiveSheet.RowCount - 1, 2, "sfzjlx");
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = this.CancelWithholdingHeaders[0].nsrsbh.ToString();
            this.fpSpread1.ActiveSheet.Cells[1, 4].Text = this.CancelWithholdingHeaders[0].nsrmc.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = this.CancelWithholdingHeaders[0].zxyy.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 4].Text = this.CancelWithholdingHeaders[0].pzjgmc.ToString();
            this.fpSpread1.ActiveSheet.Cells[3, 1].Text = this.CancelWithholdingHeaders[0].pzrq.ToString();
            this.fpSpread1.ActiveSheet.Cells[3, 4].Text = this.CancelWithholdingHeaders[0].pzwh.ToString();
            this.fpSpread1.ActiveSheet.Cells[4, 1].Text = this.CancelWithholdingHeaders[0].yjsm.ToString();
            // Run before each block is filled. The second block's rows are computed from cj_count,
            // so its call must come after the first loop has added its rows.
            this.location_kjsk();
            int i = 0;
            while (i < this.CancelWithholdingItems.Count)
            {
                if (this.CancelWithholdingItems.Count > 1 && i >= 1)
                {
                    this.AddLine_kjsk();
                }
                this.fpSpread1.ActiveSheet.Cells[i + 7, 0].Text = this.CancelWithholdingItems[i].lx.ToString();
                // As in the withholding registration, the Tag keeps the type code beside the
                // displayed name.
                this.fpSpread1.ActiveSheet.Cells[i + 7, 0].Tag = this.CancelWithholdingItems[i].lx_dm.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 7, 3].Text = this.CancelWithholdingItems[i].hm.ToString();
                i++;
            }
            this.location_kjsk();
            i = 0;
            while (i < this.CancelWithholdingItemsExtra.Count)
            {
                if (this.CancelWithholdingItemsExtra.Count > 1 && i >= 1)
                {
                    this.AddLine_kjsk1();
                }
                // The second block writes at cj_count + 1 and raises cj_count after each item.
                // Each item therefore lands one row below the previous one, starting just after
                // whatever row cj_count holds at this point.
                this.fpSpread1.ActiveSheet.Cells[this.cj_count + 1, 0].Text = this.CancelWithholdingItemsExtra[i].lx.ToString();
                this.fpSpread1.ActiveSheet.Cells[this.cj_count + 1, 3].Text = this.CancelWithholdingItemsExtra[i].sl.ToString();
                this.cj_count++;
                i++;
            }
        }
        /// <summary>
        /// Fills the red-invoice request. Cells on rows 1 and 2 in columns 3 and 7 hold the two
        /// parties' names and identification numbers (销售方 left, 购买方 right, as the confirm form fills them). Item i goes to row i + 5.
        /// </summary>
        private void FillRedInvoiceReceipt()
        {
            this.fpSpread2.ActiveSheet.Cells[0, 0].Text = "红字增值税专用发票开具申请";
            this.Text = "红字增值税专用发票开具申请-查看回执";
            this.fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《红字增值税专用发票开具》申请，系统已受理成功，系统确认接受时间：" + this.SubmitTime + " 感谢您的支持";
            string sheetsPath = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\FP", "SSSX_KJHZFP_MX.xml");
            this.fpSpread1.Open(sheetsPath);
            this.fpSpread1.ActiveSheet.Cells[1, 3].Text = this.RedInvoiceHeaders[0].nsrmc;
            this.fpSpread1.ActiveSheet.Cells[2, 3].Text = this.RedInvoiceHeaders[0].nsrsbh;
            this.fpSpread1.ActiveSheet.Cells[1, 7].Text = this.RedInvoiceHeaders[0].nsrmc1;
            this.fpSpread1.ActiveSheet.Cells[2, 7].Text = this.RedInvoiceHeaders[0].nsrsbh1;
            // Item i goes to row i + 5. AddLineKjhzfp runs before each item after the first, so
            // the totals below are filled only after all item rows exist.
            for (int i = 0; i < this.RedInvoiceItems.Count; i++)
            {
                if (this.RedInvoiceItems.Count > 1 && i >= 1)
                {
                    this.AddLineKjhzfp();
                }
                this.fpSpread1.ActiveSheet.Cells[i + 5, 0].Text = this.RedInvoiceItems[i].mc.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 5, 3].Text = this.RedInvoiceItems[i].sl.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 5, 4].Text = this.RedInvoiceItems[i].dj.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 5, 5].Text = this.RedInvoiceItems[i].je.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 5, 6].Text = this.RedInvoiceItems[i].sll.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 5, 7].Text = this.RedInvoiceItems[i].se.ToString();
            }
            // 合计 (金额, 税额) over the items, as the confirm form shows them
            frmSX_KJHZFP_MX.FillTotalRow(this.fpSpread1.ActiveSheet, this.RedInvoiceItems);
        }
        /// <summary>
        /// Fills the tax-agent firm's registration form. Its two staff blocks are filled in the
        /// same way as the cancellation form's two blocks.
        /// </summary>
        private void FillFirmRegistrationReceipt()
        {
            this.fpSpread2.ActiveSheet.Cells[0, 0].Text = "税务师事务所行政登记表";
            this.Text = "税务师事务所行政登记表-查看回执";
            this.fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《税务师事务所行政登记表》申请，系统已受理成功，系统确认接受时间：" + this.SubmitTime + " 感谢您的支持";
            string sheetsPath = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\SWSWS", "SSSX_SWSDJB_MX.xml");
            this.fpSpread1.Open(sheetsPath);
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = this.FirmRegistrationHeaders[0].nsrsbh.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 3].Text = this.FirmRegistrationHeaders[0].nsrmc.ToString();
            this.fpSpread1.ActiveSheet.Cells[3, 1].Text = this.FirmRegistrationHeaders[0].zzxs.ToString();
            this.fpSpread1.ActiveSheet.Cells[3, 3].Text = this.FirmRegistrationHeaders[0].fr.ToString();
            this.fpSpread1.ActiveSheet.Cells[4, 1].Text = this.FirmRegistrationHeaders[0].jydz.ToString();
            // These cells are addressed from the template's bottom rows, counted from RowCount
            // before any staff rows are inserted.
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 4, 1].Text = this.FirmRegistrationHeaders[0].gdqm.ToString();
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 4, 3].Text = this.FirmRegistrationHeaders[0].lxr.ToString();
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 4, 5].Text = this.FirmRegistrationHeaders[0].lxdh.ToString();
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 3, 1].Text = this.FirmRegistrationHeaders[0].swsqz.ToString();
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 3, 3].Text = this.FirmRegistrationHeaders[0].tbrq.ToString();
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 1].Text = this.FirmRegistrationHeaders[0].qtryqz.ToString();
            int i = 0;
            while (i < this.FirmStaffItems.Count)
            {
                if (this.FirmStaffItems.Count > 1 && i >= 1)
                {
                    this.AddLineswsw();
                }
                // The first staff block starts at row 7.
                this.fpSpread1.ActiveSheet.Cells[i + 7, 0].Text = this.FirmStaffItems[i].xm.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 7, 1].Text = this.FirmStaffItems[i].sfzhm.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 7, 2].Text = this.FirmStaffItems[i].zyzgzs.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 7, 3].Text = this.FirmStaffItems[i].zyzgzssj.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 7, 4].Text = this.FirmStaffItems[i].zyzbh.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 7, 5].Text = this.FirmStaffItems[i].hybh.ToString();
                i++;
            }
            // The second block is located after the first has grown.
            this.location_swsw1();
            i = 0;
            while (i < this.FirmStaffItemsExtra.Count)
            {
                if (this.FirmStaffItemsExtra.Count > 1 && i >= 1)
                {
                    this.AddLineswsw1();
                }
                // Unlike the cancellation form, cj_count1 is not changed here. Rows advance
                // through i, so item i of the second block goes to row cj_count1 + 2 + i.
                this.fpSpread1.ActiveSheet.Cells[i + this.cj_count1 + 2, 0].Text = this.FirmStaffItemsExtra[i].xm.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + this.cj_count1 + 2, 1].Text = this.FirmStaffItemsExtra[i].sfzhm.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + this.cj_count1 + 2, 2].Text = this.FirmStaffItemsExtra[i].zyzgzs.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + this.cj_count1 + 2, 3].Text = this.FirmStaffItemsExtra[i].zyzgzssj.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + this.cj_count1 + 2, 4].Text = this.FirmStaffItemsExtra[i].zyzbh.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + this.cj_count1 + 2, 5].Text = this.FirmStaffItemsExtra[i].hybh.ToString();
                i++;
            }
        }
        /// <summary>
        /// Fills the firm change or termination registration: header cells, bottom cells counted
        /// from RowCount, and one item row per change starting at row 5.
        /// </summary>
        private void FillFirmChangeReceipt()
        {
            this.fpSpread2.ActiveSheet.Cells[0, 0].Text = "税务师事务所变更/终止行政登记";
            this.Text = "税务师事务所变更/终止行政登记表-查看回执";
            this.fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《税务师事务所变更/终止行政登记表》申请，系统已受理成功，系统确认接受时间：" + this.SubmitTime + " 感谢您的支持";
            string sheetsPath = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\SWSWS", "SSSX_SWSWSBG_MX.xml");
            this.fpSpread1.Open(sheetsPath);
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            activeSheet.Cells[1, 2].Text = this.FirmChangeHeaders[0].swswsmc;
            // An empty zfsbs leaves the template's own value in [1, 4]. Any other value is written
            // through Value so the cell's type interprets it.
            if (this.FirmChangeHeaders[0].zfsbs != "")
            {
                activeSheet.Cells[1, 4].Value = this.FirmChangeHeaders[0].zfsbs;
            }
            activeSheet.Cells[2, 2].Text = this.FirmChangeHeaders[0].xzdjpzwh;
            activeSheet.Cells[2, 4].Text = this.FirmChangeHeaders[0].jycs;
            // Footer fields are addressed from the bottom of the template, six rows up at most,
            // and are written before any change rows are inserted.
            activeSheet.Cells[activeSheet.RowCount - 6, 1].Text = this.FirmChangeHeaders[0].zzyy;
            activeSheet.Cells[activeSheet.RowCount - 5, 1].Text = this.FirmChangeHeaders[0].fsdjqk;
            activeSheet.Cells[activeSheet.RowCount - 3, 2].Text = this.FirmChangeHeaders[0].gdqm;
            activeSheet.Cells[activeSheet.RowCount - 2, 2].Text = this.FirmChangeHeaders[0].lxr;
            activeSheet.Cells[activeSheet.RowCount - 1, 2].Text = this.FirmChangeHeaders[0].lxdh;
            activeSheet.Cells[activeSheet.RowCount - 1, 4].Text = this.FirmChangeHeaders[0].lrrq;
            // Change i goes to row i + 5. AddLine_swswsbg runs for every change after the first.
            for (int i = 0; i < this.FirmChangeItems.Count; i++)
            {
                if (i > 0)
                {
                    this.AddLine_swswsbg();
                }
                activeSheet.Cells[i + 5, 0].Text = this.FirmChangeItems[i].lc;
                activeSheet.Cells[i + 5, 1].Text = this.FirmChangeItems[i].bgxm;
                activeSheet.Cells[i + 5, 2].Text = this.FirmChangeItems[i].bgqxx;
                activeSheet.Cells[i + 5, 3].Text = this.FirmChangeItems[i].bghxx;
                activeSheet.Cells[i + 5, 4].Text = this.FirmChangeItems[i].gsdjbgrq;
            }
        }
        private void tsbJC_Click(object sender, EventArgs e)
        {
        }
        private void tsbPrint_Click(object sender, EventArgs e)
        {
        }
        private void tsbExport_Click(object sender, EventArgs e)
        {
        }
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
        }
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
        }
        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
        }
        private void fpSpread1_CellClick_1(object sender, CellClickEventArgs e)
        {
        }
        private void button3_Click(object sender, EventArgs e)
        {
            // Closes the receipt form.
            base.Close();
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Prints the filled detail sheet, fpSpread1.
            FpSOperater.PrintFPActiveSheet(this.fpSpread1);
        }
        private void button2_Click(object sender, EventArgs e)
        {
            // Prints the acknowledgement sheet, fpSpread2, separately from the detail sheet.
            FpSOperater.PrintFPActiveSheet(this.fpSpread2);
        }
    }
}
