/*
 * Shows the registration record returned by the service in a spreadsheet template. The Load
 * handler opens the template from disk and selects its first sheet. The load button then fetches
 * the record as XML, saves it under the program folder, reads that file back and writes each field
 * into fixed cells of the active sheet. Several code fields become labels through chains in code,
 * and the hyDm code through a lookup file on disk. Print and export pass the whole control to a
 * helper, and five private helpers each append a copy of row 1 to one of sheets 1 to 5.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using System.IO;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.Xml;
using System.Collections.Generic;

namespace Pelbevio.eTax.FoundationInfomation.Forms
{
    /// <summary>
    /// Form that shows a taxpayer's registration record in a spreadsheet template. It fetches the
    /// record from the service, saves it to the OnlineDeclare folder, and fills fixed cells,
    /// turning codes into readable names.
    /// </summary>
    public class frmFI_DJXX : Form
    {
        #region 初始化

        ToolStrip toolStrip1;
        private ToolStripButton tsbLoadJbxx;
        private FpSpread fpSpread1;
        /// <summary>
        /// fpSpread1_Sheet1 is the sheet added at design time. Apart from InitializeComponent,
        /// nothing in this class reads this field: the fill works through ActiveSheet, and the row
        /// helpers use the Sheets collection by index.
        /// </summary>
        private SheetView fpSpread1_Sheet1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private System.ComponentModel.IContainer components = null;
        IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        public bool bIsClickSheet = false;
        /// <summary>
        /// The constructor only builds the controls. The cell positions used by the fill exist only
        /// after the Load handler has opened the template, so the load button relies on Load having
        /// run first.
        /// </summary>
        public frmFI_DJXX()
        {
            InitializeComponent();
        }
        /// <summary>
        /// InitializeComponent never assigns components, so the controls are released through
        /// base.Dispose as children of the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This wires the three toolbar buttons and the form's Load event to the handlers below.
        /// The spreadsheet starts at y = 30, just under the 27-pixel toolbar. It is anchored on all
        /// four sides, so it resizes with the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFI_DJXX));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbLoadJbxx = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbLoadJbxx,
            this.toolStripButton1,
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(253, 27);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbLoadJbxx
            // 
            this.tsbLoadJbxx.Image = ((System.Drawing.Image)(resources.GetObject("tsbLoadJbxx.Image")));
            this.tsbLoadJbxx.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLoadJbxx.Name = "tsbLoadJbxx";
            this.tsbLoadJbxx.Size = new System.Drawing.Size(93, 24);
            this.tsbLoadJbxx.Text = "加载信息";
            this.tsbLoadJbxx.Click += new System.EventHandler(this.tsbLoadJbxx_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(63, 24);
            this.toolStripButton1.Text = "打印";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(63, 24);
            this.toolStripButton2.Text = "导出";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "";
            this.fpSpread1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fpSpread1.Location = new System.Drawing.Point(0, 30);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(1321, 376);
            this.fpSpread1.TabIndex = 2;
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // 
            // frmFI_DJXX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1333, 406);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.toolStrip1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmFI_DJXX";
            this.Text = "frmFI_DJXX";
            this.Load += new System.EventHandler(this.frmFI_DJXX_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion initial

        /// <summary>
        /// Loads the template when the form opens. Filling happens only when the load button is
        /// clicked.
        /// </summary>
        private void frmFI_DJXX_Load(object sender, EventArgs e)
        {
            // The template sits in the BBBY folder under the program folder. Open replaces the
            // control's sheets with those in the file, so every sheet index and cell position used
            // in this form depends on that file.
            string xmlPath = Path.Combine(Application.StartupPath + "\\BBBY", "djxxb.xml");//模板路径
            fpSpread1.Open(xmlPath);
            // The fill writes to the active sheet, so the first sheet of the template is selected
            // here.
            fpSpread1.ActiveSheetIndex = 0;
        }
        //下载基本信息
        private void tsbLoadJbxx_Click(object sender, EventArgs e)
        {
            #region 基本信息
            // The service call runs on the UI thread, so the form does not respond until it
            // returns. A failed call, parse or save ends the load with a warning.
            try
            {
            // Only result.Value is used from the service reply, and it must hold the complete XML
            // text. Nothing else in the result is checked before parsing.
            FxResult result = new FxSoap().GetQYJbxxNew();
            // Every XmlDocument in this handler is local. The only things one click passes to the
            // next are the saved file and the text already in the sheet's cells.
            XmlDocument xmlDoc = new XmlDocument();
            // Setting InnerXml parses the whole response, so a value that is not well-formed XML
            // throws here.
            xmlDoc.InnerXml = result.Value;
            // This is the same XmlDocument object as xmlDoc, not a copy.
            XmlDocument xmlOrign = xmlDoc;
            // The response is written to disk and then read back from that file below, so the
            // sheet reflects the saved copy. Save throws if the OnlineDeclare folder does not
            // exist under the program folder.
            xmlOrign.Save(Application.StartupPath + @"\OnlineDeclare\csh_qyjcxxModel.xml");
            }
            catch (Exception ex)
            {
                // Returning here matters. Without it, the second block would find a file saved by
                // an earlier click and fill the sheet from that stale copy after a failed fetch.
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg(ex.Message);
                return;
            }
            // Everything from here on runs under a catch that shows the error. A node that is not
            // found, an unparsable date or an absent lookup file stops the fill with a warning,
            // and the cells already written stay on the sheet.
            try
            {
            XmlDocument xmlNew = new XmlDocument();
            // This path must stay identical to the one the first block saves to. Both are built
            // from Application.StartupPath with the same relative part.
            string xmlFilePath = Application.StartupPath + @"\OnlineDeclare\csh_qyjcxxModel.xml";
            // If the file is absent, the method returns before any cell is touched.
            if (!File.Exists(xmlFilePath))
            {
                // This return shows no message. The Save above has just written this path, so the
                // return is reached only if the file disappears in between.
                return;
            }
            // Load reads the file afresh, so what is filled is exactly what was written to disk,
            // including any changes Save made to its layout.
            xmlNew.Load(xmlFilePath);
            // sv refers to the live active sheet, not a copy, so each Text assignment below
            // changes the displayed cell at once.
            SheetView sv = new SheetView();
            // All writes go to the active sheet, which the Load handler sets to index 0.
            sv = fpSpread1.ActiveSheet;
            // The path is looked up from the document root. Each child of nsrjbxx is then treated
            // as one record, and the field names below are looked up under that child or under its
            // nsrxxkz node.
            XmlNode nodensrjbxx = XmlOpr.GetNodeByPath(xmlNew, "taxML/nsrjbxx");
            // Every child of nsrjbxx writes to the same fixed cells, so with more than one child
            // the last child's values are what remain. With no children nothing is written and the
            // template stays as loaded.
            for (int i = 0; i < nodensrjbxx.ChildNodes.Count; i++)
            {
                #region 获取节点值
                // Rows 1 to 5 each hold three values, in columns 1, 4 and 7. The three values of
                // row 1 come straight from the record, trimmed.
                XmlNode nodeNSRSBH = XmlOpr.GetNodeByPath(nodensrjbxx.ChildNodes[i], "nsrsbh");
                // Cell positions are zero-based (row, column) and must match the template's
                // layout. For example, (1,1) is the second row, second column.
                sv.Cells[1, 1].Text = nodeNSRSBH.InnerText.Trim();
                XmlNode nodeSSDABH = XmlOpr.GetNodeByPath(nodensrjbxx.ChildNodes[i], "ssdabh");
                sv.Cells[1, 4].Text = nodeSSDABH.InnerText.Trim();
                XmlNode nodeNSRMC = XmlOpr.GetNodeByPath(nodensrjbxx.ChildNodes[i], "nsrmc");
                sv.Cells[1, 7].Text = nodeNSRMC.InnerText.Trim();
                // zzjgDm is copied untranslated, unlike djzclxDm in the next cell.
                XmlNode nodeZZJGDM = XmlOpr.GetNodeByPath(nodensrjbxx.ChildNodes[i], "zzjgDm");
                sv.Cells[2, 1].Text = nodeZZJGDM.InnerText.Trim();
                // djzclxDm is translated into a label for cell (2,4). For example, "150" becomes
                // 有限责任公司 and "141" becomes 国有联营企业, while a shorter code such as "15" matches no
                // branch and falls through to the blank at the end.
                XmlNode nodeDJZCLXDM = XmlOpr.GetNodeByPath(nodensrjbxx.ChildNodes[i], "djzclxDm");
                // String.Equals here is an ordinal, case-sensitive comparison, and InnerText is
                // trimmed again for each branch. A code with inner spaces or leading zeros added
                // therefore matches nothing.
                if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("100"))
                {
                    // Codes 100 to 190 form one block. Heading codes such as 100, 140 and 160 have
                    // labels of their own, as do their members such as 141 to 149, so a record
                    // coded at either level gets a name.
                    sv.Cells[2, 4].Text = "内资企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("110"))
                {
                    sv.Cells[2, 4].Text = "国有企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("120"))
                {
                    sv.Cells[2, 4].Text = "集体企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("130"))
                {
                    sv.Cells[2, 4].Text = "股份合作企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("140"))
                {
                    sv.Cells[2, 4].Text = "联营企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("141"))
                {
                    sv.Cells[2, 4].Text = "国有联营企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("142"))
                {
                    sv.Cells[2, 4].Text = "集体联营企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("143"))
                {
                    sv.Cells[2, 4].Text = "国有与集体联营企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("149"))
                {
                    sv.Cells[2, 4].Text = "其他联营企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("150"))
                {
                    // 150 covers the group, and 151 and 159 are its only members listed. A code
                    // such as 152 therefore shows as blank, not as the group label.
                    sv.Cells[2, 4].Text = "有限责任公司";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("151"))
                {
                    sv.Cells[2, 4].Text = "国有独资公司";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("159"))
                {
                    sv.Cells[2, 4].Text = "其他有限责任公司";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("160"))
                {
                    sv.Cells[2, 4].Text = "股份有限公司";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("161"))
                {
                    sv.Cells[2, 4].Text = "国有绝对控股上市企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("162"))
                {
                    sv.Cells[2, 4].Text = "国有相对控股上市企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("163"))
                {
                    sv.Cells[2, 4].Text = "非国有控股上市企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("164"))
                {
                    sv.Cells[2, 4].Text = "国有绝对控股非上市企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("165"))
                {
                    sv.Cells[2, 4].Text = "国有相对控股非上市企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("166"))
                {
                    sv.Cells[2, 4].Text = "非国有控股非上市企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("170"))
                {
                    sv.Cells[2, 4].Text = "私营企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("171"))
                {
                    sv.Cells[2, 4].Text = "私营独资企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("172"))
                {
                    sv.Cells[2, 4].Text = "私营合伙企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("173"))
                {
                    sv.Cells[2, 4].Text = "私营有限责任公司";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("174"))
                {
                    sv.Cells[2, 4].Text = "私营股份有限公司";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("175"))
                {
                    sv.Cells[2, 4].Text = "个人独资及合伙企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("190"))
                {
                    sv.Cells[2, 4].Text = "其他内资企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("200"))
                {
                    // Codes 200 to 259 form the next block, with 250 and its members 251 to 255
                    // nested inside it, and 290 is handled further down.
                    sv.Cells[2, 4].Text = "港、澳、台商投资企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("210"))
                {
                    sv.Cells[2, 4].Text = "（港澳台商）合资经营企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("220"))
                {
                    sv.Cells[2, 4].Text = "（港澳台商）合作经营企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("230"))
                {
                    sv.Cells[2, 4].Text = "（港澳台商）独资经营公司";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("240"))
                {
                    sv.Cells[2, 4].Text = "（港澳台商）投资股份有限公司";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("250"))
                {
                    sv.Cells[2, 4].Text = "（港澳台商）企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("251"))
                {
                    sv.Cells[2, 4].Text = "（港澳台商）企业常驻代表机构";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("252"))
                {
                    sv.Cells[2, 4].Text = "（港澳台商）提供劳务承包工程作业企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("253"))
                {
                    sv.Cells[2, 4].Text = "（港澳台商）缴纳预提所得税的企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("254"))
                {
                    sv.Cells[2, 4].Text = "（港澳台商）国际运输企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("255"))
                {
                    sv.Cells[2, 4].Text = "（港澳台商）金融和保险企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("259"))
                {
                    sv.Cells[2, 4].Text = "其他港澳台商企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("300"))
                {
                    // The 300 block mirrors the 200 block code for code: 310 to 350, 351 to 355,
                    // and 359, with 390 again placed near the end of the chain.
                    sv.Cells[2, 4].Text = "外商投资企业和外国企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("310"))
                {
                    sv.Cells[2, 4].Text = "中外合资经营企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("320"))
                {
                    sv.Cells[2, 4].Text = "中外合作经营企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("330"))
                {
                    sv.Cells[2, 4].Text = "外资企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("340"))
                {
                    sv.Cells[2, 4].Text = "外商投资股份有限公司";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("350"))
                {
                    sv.Cells[2, 4].Text = "外国企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("351"))
                {
                    sv.Cells[2, 4].Text = "外国企业常驻代表机构";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("352"))
                {
                    sv.Cells[2, 4].Text = "提供劳务、承包工程作业企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("353"))
                {
                    sv.Cells[2, 4].Text = "缴纳预提所得税的企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("354"))
                {
                    sv.Cells[2, 4].Text = "国际运输企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("355"))
                {
                    sv.Cells[2, 4].Text = "金融和保险企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("359"))
                {
                    sv.Cells[2, 4].Text = "其他外国企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("400"))
                {
                    // In the 400 block each group code (410, 420, 430) is followed by members
                    // ending in 1 to 3.
                    sv.Cells[2, 4].Text = "个体经营";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("410"))
                {
                    sv.Cells[2, 4].Text = "个体工商户";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("411"))
                {
                    sv.Cells[2, 4].Text = "内资个体";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("412"))
                {
                    sv.Cells[2, 4].Text = "港澳台个体";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("413"))
                {
                    sv.Cells[2, 4].Text = "外资个体";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("420"))
                {
                    sv.Cells[2, 4].Text = "个人合伙";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("421"))
                {
                    sv.Cells[2, 4].Text = "内资合伙";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("422"))
                {
                    sv.Cells[2, 4].Text = "港澳台合伙";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("423"))
                {
                    sv.Cells[2, 4].Text = "外资合伙";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("430"))
                {
                    sv.Cells[2, 4].Text = "个人";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("431"))
                {
                    sv.Cells[2, 4].Text = "内资个人";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("432"))
                {
                    sv.Cells[2, 4].Text = "港澳台个人";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("433"))
                {
                    sv.Cells[2, 4].Text = "外资个人";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("500"))
                {
                    // The 500 block also covers 520 and its members 521 to 523. Codes above 560
                    // reach only the final branches: 900, 290, 390 or the blank.
                    sv.Cells[2, 4].Text = "非企业单位";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("510"))
                {
                    sv.Cells[2, 4].Text = "事业单位";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("520"))
                {
                    sv.Cells[2, 4].Text = "民办非企业单位";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("521"))
                {
                    sv.Cells[2, 4].Text = "民办非企业单位（法人）";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("522"))
                {
                    sv.Cells[2, 4].Text = "民办非企业单位（合伙）";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("523"))
                {
                    sv.Cells[2, 4].Text = "民办非企业单位（个人）";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("530"))
                {
                    sv.Cells[2, 4].Text = "国家机关";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("540"))
                {
                    sv.Cells[2, 4].Text = "政党机关";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("550"))
                {
                    sv.Cells[2, 4].Text = "社会团体";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("560"))
                {
                    sv.Cells[2, 4].Text = "基层群众自治组织";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("900"))
                {
                    sv.Cells[2, 4].Text = "其他";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("290"))
                {
                    sv.Cells[2, 4].Text = "其他港澳台商投资企业";
                }
                else if (nodeDJZCLXDM.InnerText.Trim().ToString().Equals("390"))
                {
                    sv.Cells[2, 4].Text = "其他外商投资企业";
                }
                else
                {
                    // An unlisted or empty code blanks the cell, so text from an earlier load does
                    // not remain. Every test is an exact string match on the trimmed text, so the
                    // branch order has no effect, and 290 and 390 placed last behave like any
                    // other code.
                    sv.Cells[2, 4].Text = "";
                }
                
                // swdjlxDm is shown as the raw trimmed code in (2,7), with no translation table.
                XmlNode nodeswdjlxdm = XmlOpr.GetNodeByPath(nodensrjbxx.ChildNodes[i], "swdjlxDm");
                sv.Cells[2, 7].Text = nodeswdjlxdm.InnerText.Trim();

                // nsrztDm fills (3,1) through the two-character chain below.
                XmlNode nodenssrztdm = XmlOpr.GetNodeByPath(nodensrjbxx.ChildNodes[i], "nsrztDm");
                // Status codes are compared as two-character strings, so a value of "1" does not
                // match "01" and ends up blank.
                if (nodenssrztdm.InnerText.Trim().ToString().Equals("01"))
                {
                    // The listed status codes run from "01" to "12", then "99". Anything between
                    // "13" and "98" falls to the blank else.
                    sv.Cells[3, 1].Text = "受理";
                }
                else if (nodenssrztdm.InnerText.Trim().ToString().Equals("02"))
                {
                    sv.Cells[3, 1].Text = "筹建期";
                }
                else if (nodenssrztdm.InnerText.Trim().ToString().Equals("03"))
                {
                    sv.Cells[3, 1].Text = "正常";
                }
                else if (nodenssrztdm.InnerText.Trim().ToString().Equals("04"))
                {
                    sv.Cells[3, 1].Text = "停业";
                }
                else if (nodenssrztdm.InnerText.Trim().ToString().Equals("05"))
                {
                    sv.Cells[3, 1].Text = "非正常";
                }
                else if (nodenssrztdm.InnerText.Trim().ToString().Equals("06"))
                {
                    sv.Cells[3, 1].Text = "清算";
                }
                else if (nodenssrztdm.InnerText.Trim().ToString().Equals("07"))
                {
                    sv.Cells[3, 1].Text = "注销";
                }
                else if (nodenssrztdm.InnerText.Trim().ToString().Equals("08"))
                {
                    sv.Cells[3, 1].Text = "非正常户注销";
                }
                else if (nodenssrztdm.InnerText.Trim().ToString().Equals("09"))
                {
                    sv.Cells[3, 1].Text = "报验";
                }
                else if (nodenssrztdm.InnerText.Trim().ToString().Equals("10"))
                {
                    sv.Cells[3, 1].Text = "核销报验";
                }
                else if (nodenssrztdm.InnerText.Trim().ToString().Equals("11"))
                {
                    sv.Cells[3, 1].Text = "中断缴费";
                }
                else if (nodenssrztdm.InnerText.Trim().ToString().Equals("12"))
                {
                    sv.Cells[3, 1].Text = "恢复缴费";
                }
                else if (nodenssrztdm.InnerText.Trim().ToString().Equals("99"))
                {
                    // "99" is the only code outside the 01 to 12 run that gets a label.
                    sv.Cells[3, 1].Text = "其他";
                }
                else
                {
                    sv.Cells[3, 1].Text = "";
                }

                // The industry code is resolved through an XML table on disk rather than a list in
                // code.
                XmlNode nodehydm = XmlOpr.GetNodeByPath(nodensrjbxx.ChildNodes[i], "hyDm");
                // The industry table is read from disk and rebuilt on every pass of the record
                // loop, not once per click.
                string pathhydm=Path.Combine(Application.StartupPath, @"OnlineDeclare\XMLDB\XML_OD_BB_DM_HYDMMX.xml");
               
                    // The table file is opened with a relative path under the program folder. A
                    // missing file throws on Load, and the catch then shows the error, leaving
                    // cells (3,4) onward unfilled for this record.
                    XmlDocument xmlDoc3 = new XmlDocument();
                    
                    xmlDoc3.Load(pathhydm);
                    // This holds one code and name pair per row of the table, built again for each
                    // record and discarded at the end of the pass.
                    List<OD_BB_DM_HYDMMX> xmlLst3 = new List<OD_BB_DM_HYDMMX>();
                    xmlDoc3.Load(pathhydm);
                    // ChildNodes[1] treats the second top-level node as the table root, which
                    // relies on exactly one node, such as the XML declaration, preceding the root
                    // element. Every row must carry HYDM and HYMC attributes, or the Value access
                    // throws and the catch ends the fill.
                    foreach (XmlNode xmlNode3 in xmlDoc3.ChildNodes[1].ChildNodes)
                    {
                        // DM is trimmed but MC is not, so any spaces around a name in the file
                        // appear in the cell as they are.
                        OD_BB_DM_HYDMMX xmlInfo3 = new OD_BB_DM_HYDMMX()
                        {
                            DM = xmlNode3.Attributes["HYDM"].Value.Trim(),
                            MC = xmlNode3.Attributes["HYMC"].Value
                        };
                        // Rows are kept in file order, which is what lets a later duplicate code
                        // win in the scan below.
                        xmlLst3.Add(xmlInfo3);
                    }
                    // The scan does not stop at the first match, so if the table holds a code
                    // twice, the last name wins. If no code matches, cell (3,4) keeps the text it
                    // already had, unlike the coded fields that blank their cell.
                    for (int j = 0; j < xmlLst3.Count; j++)
                    {
                        // Both sides are trimmed before the ordinal comparison. For example, a
                        // node text of " X " becomes "X" and matches a row whose HYDM attribute
                        // trims to "X".
                        if (nodehydm.InnerText.Trim().ToString().Equals(xmlLst3[j].DM))
                        {
                            // Each match overwrites the cell, so with one match the cell ends up
                            // with that row's name.
                            sv.Cells[3, 4].Text = xmlLst3[j].MC;
                        }
                    }

                // nsrxxkz is fetched once per record. The accounting code, head or branch type,
                // capital, staff count and several contact fields below all read from it.
                XmlNode nodensrxxkz = XmlOpr.GetNodeByPath(nodensrjbxx.ChildNodes[i], "nsrxxkz");
                // The accounting standard code, and the later fields read from nodensrxxkz, come
                // from the nsrxxkz child of the record, not from the record itself.
                XmlNode nodekjzdzzdm = XmlOpr.GetNodeByPath(nodensrxxkz, "kjzdzzDm");
                // kjzdzzDm fills (3,7). Codes 100 to 103 and 200 to 236 run almost without gaps,
                // then 260 to 268 and 900.
                if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("100"))
                {
                    sv.Cells[3, 7].Text = "会计准则";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("101"))
                {
                    sv.Cells[3, 7].Text = "企业会计准则";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("102"))
                {
                    sv.Cells[3, 7].Text = "小企业会计准则";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("103"))
                {
                    // Cell Text is never trimmed, so this label's trailing spaces are part of what
                    // the cell shows.
                    sv.Cells[3, 7].Text = "事业单位会计准则   ";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("200"))
                {
                    sv.Cells[3, 7].Text = "会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("201"))
                {
                    // In the 200 block, 205 has no branch. A record coded 205 therefore falls
                    // through and gets a blank cell, as does any code from 237 to 259.
                    sv.Cells[3, 7].Text = "企业会计制度（2001）";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("202"))
                {
                    sv.Cells[3, 7].Text = "工业企业会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("203"))
                {
                    sv.Cells[3, 7].Text = "商品流通企业会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("204"))
                {
                    sv.Cells[3, 7].Text = "保险中介公司会计核算办法";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("206"))
                {
                    sv.Cells[3, 7].Text = "勘察设计企业会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("207"))
                {
                    sv.Cells[3, 7].Text = "旅游、饮食服务企业会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("208"))
                {
                    sv.Cells[3, 7].Text = "邮电通信企业会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("209"))
                {
                    sv.Cells[3, 7].Text = "运输（民用航空）企业会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("210"))
                {
                    sv.Cells[3, 7].Text = "运输（铁路）企业会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("211"))
                {
                    sv.Cells[3, 7].Text = "运输（交通）企业会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("212"))
                {
                    sv.Cells[3, 7].Text = "房地产开发企业会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("213"))
                {
                    sv.Cells[3, 7].Text = "对外经济合作企业会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("214"))
                {
                    sv.Cells[3, 7].Text = "农业企业会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("215"))
                {
                    sv.Cells[3, 7].Text = "个体工商户会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("216"))
                {
                    sv.Cells[3, 7].Text = "事业单位会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("217"))
                {
                    sv.Cells[3, 7].Text = "社会保险基金会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("218"))
                {
                    sv.Cells[3, 7].Text = "测绘事业单位会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("219"))
                {
                    sv.Cells[3, 7].Text = "高等学校会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("220"))
                {
                    sv.Cells[3, 7].Text = "中小学校会计制度（试行）";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("221"))
                {
                    sv.Cells[3, 7].Text = "医院会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("222"))
                {
                    sv.Cells[3, 7].Text = "民间非营利组织会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("223"))
                {
                    sv.Cells[3, 7].Text = "农民专业合作社财务会计制度（试行）";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("224"))
                {
                    sv.Cells[3, 7].Text = "村集体经济组织会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("225"))
                {
                    sv.Cells[3, 7].Text = "农业综合开发资金会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("226"))
                {
                    sv.Cells[3, 7].Text = "新型农村合作医疗基金会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("227"))
                {
                    sv.Cells[3, 7].Text = "行政单位会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("228"))
                {
                    sv.Cells[3, 7].Text = "三峡工程库区移民资金会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("229"))
                {
                    sv.Cells[3, 7].Text = "科学事业单位会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("230"))
                {
                    sv.Cells[3, 7].Text = "彩票机构会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("231"))
                {
                    sv.Cells[3, 7].Text = "金融资产管理公司会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("232"))
                {
                    sv.Cells[3, 7].Text = "基层医疗卫生机构会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("233"))
                {
                    sv.Cells[3, 7].Text = "工会会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("234"))
                {
                    sv.Cells[3, 7].Text = "国有建设单位会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("235"))
                {
                    sv.Cells[3, 7].Text = "公路经营企业会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("236"))
                {
                    sv.Cells[3, 7].Text = "地质勘察单位会计制度";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("260"))
                {
                    // 260 to 268 form a separate run, so there is no label for anything between
                    // 237 and 259 or above 268 except 900.
                    sv.Cells[3, 7].Text = "水运企业会计核算办法";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("261"))
                {
                    sv.Cells[3, 7].Text = "电影企业会计核算办法";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("262"))
                {
                    sv.Cells[3, 7].Text = "投资公司会计核算办法";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("263"))
                {
                    sv.Cells[3, 7].Text = "铁路运输企业会计核算办法";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("264"))
                {
                    sv.Cells[3, 7].Text = "农业企业会计核算办法";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("265"))
                {
                    sv.Cells[3, 7].Text = "新闻出版业会计核算办法";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("266"))
                {
                    sv.Cells[3, 7].Text = "社会保险经办机构会计核算办法";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("267"))
                {
                    sv.Cells[3, 7].Text = "信托业务会计核算办法";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("268"))
                {
                    sv.Cells[3, 7].Text = "民航企业会计核算办法";
                }
                else if (nodekjzdzzdm.InnerText.Trim().ToString().Equals("900"))
                {
                    // 900 is the only code above 268 that is labelled. Every unlisted code reaches
                    // the blank else after it.
                    sv.Cells[3, 7].Text = "其他";
                }
                else
                {
                    // Blanking here means a record whose code is unlisted clears the label from an
                    // earlier record or click.
                    sv.Cells[3, 7].Text = "";
                }
               
                // The VAT enterprise type is read from the record itself, not from nsrxxkz.
                XmlNode nodezzsqylxdm = XmlOpr.GetNodeByPath(nodensrjbxx.ChildNodes[i], "zzsqylxDm");
                // zzsqylxDm codes are single characters "1", "2", "3" and "9". A value such as "4"
                // or "01" goes to the blank else.
                if (nodezzsqylxdm.InnerText.Trim().ToString().Equals("1"))
                {
                    sv.Cells[4, 1].Text = "生产型";
                }
                else if (nodezzsqylxdm.InnerText.Trim().ToString().Equals("2"))
                {
                    sv.Cells[4, 1].Text = "流通型";
                }
                else if (nodezzsqylxdm.InnerText.Trim().ToString().Equals("3"))
                {
                    sv.Cells[4, 1].Text = "劳务型";
                }
                else if (nodezzsqylxdm.InnerText.Trim().ToString().Equals("9"))
                {
                    // "9" is the last labelled value. Codes 4 to 8 have no branch.
                    sv.Cells[4, 1].Text = "其他型";
                }
                else
                {
                    sv.Cells[4, 1].Text = "";
                }

                // The head or branch type is read from nsrxxkz.
                XmlNode nodezfjglxdm = XmlOpr.GetNodeByPath(nodensrxxkz, "zfjglxDm");
                // zfjglxDm uses "0" as well as "1" to "3", so a zero is labelled rather than
                // treated as empty.
                if (nodezfjglxdm.InnerText.Trim().ToString().Equals("1"))
                {
                    sv.Cells[4, 4].Text = "总机构";
                }
                else if (nodezfjglxdm.InnerText.Trim().ToString().Equals("2"))
                {
                    sv.Cells[4, 4].Text = "分支机构";
                }
                else if (nodezfjglxdm.InnerText.Trim().ToString().Equals("3"))
                {
                    sv.Cells[4, 4].Text = "分总机构";
                }
                else if (nodezfjglxdm.InnerText.Trim().ToString().Equals("0"))
                {
                    // "0" is checked last, but since the matches are exact the order has no
                    // effect.
                    sv.Cells[4, 4].Text = "非总分机构";
                }
                else
                {
                    // Unlike the other coded fields, an unlisted head or branch code is shown as
                    // the raw trimmed code rather than blanked.
                    sv.Cells[4, 4].Text = nodezfjglxdm.InnerText.Trim();
                }

                // This flag is shown as received, without translation.
                XmlNode nodedkdjbz = XmlOpr.GetNodeByPath(nodensrjbxx.ChildNodes[i], "dkdjbz");
                // dkdjbz fills (4,7), closing row 4.
                sv.Cells[4, 7].Text = nodedkdjbz.InnerText.Trim();

                // Convert.ToDateTime and ToShortDateString both follow the current culture, and
                // the cell shows the short date alone, whatever its length.
                string strtempdjrq = Convert.ToDateTime(XmlOpr.GetNodeByPath(nodensrjbxx.ChildNodes[i], "djrq").InnerText.Trim()).ToShortDateString();
                // An empty djrq throws rather than leaving the cell blank. Capital, staff count,
                // the address rows, all three contact rows and rows 13 and 14 are then left as
                // they were.
                sv.Cells[5, 1].Text = strtempdjrq;

                // Registered capital and staff count are copied as text, so no number formatting
                // is applied.
                XmlNode nodeczzb = XmlOpr.GetNodeByPath(nodensrxxkz, "zczb");
                // zczb comes from nsrxxkz, not from the record, and its text keeps whatever digits
                // and separators the service sent.
                sv.Cells[5, 4].Text = nodeczzb.InnerText.Trim();

                XmlNode nodecyrs = XmlOpr.GetNodeByPath(nodensrxxkz, "cyrs");
                // cyrs, also from nsrxxkz, closes row 5.
                sv.Cells[5, 7].Text = nodecyrs.InnerText.Trim();

                XmlNode nodejyfw = XmlOpr.GetNodeByPath(nodensrjbxx.ChildNodes[i], "jyfw");
                // From row 6 on, only column 1 is used for the long text fields jyfw and scjydz.
                sv.Cells[6, 1].Text = nodejyfw.InnerText.Trim();

                XmlNode nodeScjydz = XmlOpr.GetNodeByPath(nodensrjbxx.ChildNodes[i], "scjydz");
                // The method writes nothing in row 8, so that row keeps whatever the template
                // holds there.
                sv.Cells[7, 1].Text = nodeScjydz.InnerText.Trim();

                XmlNode nodefddbr = XmlOpr.GetNodeByPath(nodensrjbxx.ChildNodes[i], "fddbrhfzrhyzxm");
                // Rows 9 to 11 share one layout: name in column 1, document type in 3, document
                // number in 5, phone in 7.
                sv.Cells[9, 1].Text = nodefddbr.InnerText.Trim();

                XmlNode nodefddsfzjzldm = XmlOpr.GetNodeByPath(nodensrjbxx.ChildNodes[i], "fddbrhfzrhyzsfzjzlDm");
                // These are separate ifs rather than an else chain. The five codes differ, so at
                // most one matches. An unlisted or empty code leaves cell (9,3) unchanged, whereas
                // the fields above clear their cell.
                if (nodefddsfzjzldm.InnerText.Trim().ToString().Equals("119"))
                {
                    sv.Cells[9, 3].Text = "其他单位证件";
                }
                if (nodefddsfzjzldm.InnerText.Trim().ToString().Equals("201"))
                {
                    sv.Cells[9, 3].Text = "身份证";
                }
                if (nodefddsfzjzldm.InnerText.Trim().ToString().Equals("227"))
                {
                    sv.Cells[9, 3].Text = "护照";
                }
                if (nodefddsfzjzldm.InnerText.Trim().ToString().Equals("202"))
                {
                    sv.Cells[9, 3].Text = "军官证";
                }
                if (nodefddsfzjzldm.InnerText.Trim().ToString().Equals("101"))
                {
                    sv.Cells[9, 3].Text = "组织机构代码证";
                }

                // The document number in (9,5) is shown as received, whether or not the document
                // type code above matched.
                XmlNode nodefddsfzjhm = XmlOpr.GetNodeByPath(nodensrjbxx.ChildNodes[i], "fddbrhfzrhyzsfzjhm");
                sv.Cells[9, 5].Text = nodefddsfzjhm.InnerText.Trim();

                XmlNode nodefddyddh = XmlOpr.GetNodeByPath(nodensrxxkz, "fddbrhfzrhyzyddh");
                // The phone for row 9 comes from nsrxxkz, while the name, document type and number
                // come from the record itself.
                sv.Cells[9, 7].Text = nodefddyddh.InnerText.Trim();

                XmlNode nodecwfzr = XmlOpr.GetNodeByPath(nodensrxxkz, "cwfzrxm");
                // Unlike row 9, every value in row 10 is read from nsrxxkz.
                sv.Cells[10, 1].Text = nodecwfzr.InnerText.Trim();

                XmlNode nodecwfzrjzldm = XmlOpr.GetNodeByPath(nodensrxxkz, "cwfzrsfzjzlDm");
                // Same five identity document codes as for the legal representative. An unlisted
                // code leaves cell (10,3) unchanged.
                if (nodecwfzrjzldm.InnerText.Trim().ToString().Equals("119"))
                {
                    sv.Cells[10, 3].Text = "其他单位证件";
                }
                if (nodecwfzrjzldm.InnerText.Trim().ToString().Equals("201"))
                {
                    sv.Cells[10, 3].Text = "身份证";
                }
                if (nodecwfzrjzldm.InnerText.Trim().ToString().Equals("227"))
                {
                    sv.Cells[10, 3].Text = "护照";
                }
                if (nodecwfzrjzldm.InnerText.Trim().ToString().Equals("202"))
                {
                    sv.Cells[10, 3].Text = "军官证";
                }
                if (nodecwfzrjzldm.InnerText.Trim().ToString().Equals("101"))
                {
                    sv.Cells[10, 3].Text = "组织机构代码证";
                }

                XmlNode nodecwfzrsfzjzlHm = XmlOpr.GetNodeByPath(nodensrxxkz, "cwfzrsfzjhm");
                // The number is copied regardless of the type code, which may have left (10,3)
                // unchanged.
                sv.Cells[10, 5].Text = nodecwfzrsfzjzlHm.InnerText.Trim();

                XmlNode nodeCwfzrDddh = XmlOpr.GetNodeByPath(nodensrxxkz, "cwfzryddh");
                // cwfzryddh closes row 10 in column 7.
                sv.Cells[10, 7].Text = nodeCwfzrDddh.InnerText.Trim();

                XmlNode nodebsr = XmlOpr.GetNodeByPath(nodensrxxkz, "bsrxm");
                // Row 11 also reads all four of its values from nsrxxkz.
                sv.Cells[11, 1].Text = nodebsr.InnerText.Trim();

                XmlNode nodebsrsfzjzl = XmlOpr.GetNodeByPath(nodensrxxkz, "bsrsfzjzlDm");
                // Same five identity document codes again. An unlisted code leaves cell (11,3)
                // unchanged.
                if (nodebsrsfzjzl.InnerText.Trim().ToString().Equals("119"))
                {
                    sv.Cells[11, 3].Text = "其他单位证件";
                }
                if (nodebsrsfzjzl.InnerText.Trim().ToString().Equals("201"))
                {
                    sv.Cells[11, 3].Text = "身份证";
                }
                if (nodebsrsfzjzl.InnerText.Trim().ToString().Equals("227"))
                {
                    sv.Cells[11, 3].Text = "护照";
                }
                if (nodebsrsfzjzl.InnerText.Trim().ToString().Equals("202"))
                {
                    sv.Cells[11, 3].Text = "军官证";
                }
                if (nodebsrsfzjzl.InnerText.Trim().ToString().Equals("101"))
                {
                    sv.Cells[11, 3].Text = "组织机构代码证";
                }

                XmlNode nodebsrsfzjhm = XmlOpr.GetNodeByPath(nodensrxxkz, "bsrsfzjhm");
                // bsrsfzjhm is written even when no type label was set in (11,3).
                sv.Cells[11, 5].Text = nodebsrsfzjhm.InnerText.Trim();


                XmlNode nodebsrddh = XmlOpr.GetNodeByPath(nodensrxxkz, "bsryddh");
                // bsryddh closes row 11. Row 12 is never written, like row 8.
                sv.Cells[11, 7].Text = nodebsrddh.InnerText.Trim();

                // The registration arrangement code is read from the record itself.
                XmlNode nodegdglx = XmlOpr.GetNodeByPath(nodensrjbxx.ChildNodes[i], "gdghlxDm");
                // gdghlxDm codes are the single characters "1" to "3", each compared exactly after
                // trimming.
                if (nodegdglx.InnerText.Trim().ToString().Equals("1"))
                {
                    sv.Cells[13, 1].Text = "国税独立办证";
                }
                else if (nodegdglx.InnerText.Trim().ToString().Equals("2"))
                {
                    sv.Cells[13, 1].Text = "地税独立办证";
                }
                else if (nodegdglx.InnerText.Trim().ToString().Equals("3"))
                {
                    sv.Cells[13, 1].Text = "国地税联合办证";
                }
                else
                {
                    // Any other value, including an empty one, shows as 其他 rather than a blank
                    // cell.
                    sv.Cells[13, 1].Text = "其他";
                }

                XmlNode nodegsswjmc = XmlOpr.GetNodeByPath(nodensrjbxx.ChildNodes[i], "zgswjMc");
                // zgswjMc in (14,1) is the last field written for a record, just before the focus
                // loop.
                sv.Cells[14, 1].Text = nodegsswjmc.InnerText.Trim();
                #endregion
                #region 冻结列
                // This runs inside the record loop, so it repeats once per child. It makes every
                // cell of the active sheet unable to take focus, so the loaded values cannot be
                // edited in place. StopCellEditing first ends any edit in progress, so no cell is
                // left in edit mode when it loses focus.
                for (int k = 0; k < sv.RowCount; k++)
                {
                    // sv and fpSpread1.ActiveSheet are the same sheet here. The body runs RowCount
                    // × ColumnCount times per record: for example, 20 rows and 8 columns give 160
                    // StopCellEditing calls and 160 CanFocus writes for each child of nsrjbxx.
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        fpSpread1.StopCellEditing();
                        // CanFocus is set on every cell, including any the template already
                        // marked, so focus stays off the whole sheet for the life of the form.
                        fpSpread1.ActiveSheet.Cells[k, j].CanFocus = false;
                    }
                } 
                #endregion
            }
            }
            catch (Exception ex)
            {
                // This catch does not return, but nothing follows it. The saved XML stays on disk
                // either way, and the next successful fetch overwrites it.
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg(ex.Message);
            }
            #endregion
        }

        /// <summary>
        /// Appends one row at the bottom of sheet 3 and copies row 1 into it across every column.
        /// Because the last argument is false, formatting is copied as well as data. Columns 0 to 6
        /// are then cleared. Row 1 serves as the pattern row, and the template must contain at
        /// least four sheets or the indexer throws.
        /// </summary>
        private void AddLineSFZRDB()
        {
            // Passing RowCount as the index adds the row after the last one. For a sheet of 5
            // rows, AddRows(5,1) gives 6 rows, RowCount - 1 is 5, and CopyRange copies row 1 into
            // row 5. With one row before the call, the new row is row 1 itself, so the copy reads
            // the row it writes.
            fpSpread1.Sheets[3].AddRows(fpSpread1.Sheets[3].RowCount, 1);
            // The arguments are: copy from row 1, column 0, to the new last row, column 0, for one
            // row and the sheet's full column count.
            fpSpread1.Sheets[3].CopyRange(1, 0, fpSpread1.Sheets[3].RowCount - 1, 0, 1, fpSpread1.Sheets[3].ColumnCount, false);
            // Only Text is cleared, so the formatting copied from row 1 stays on the new row, and
            // columns 7 and beyond keep row 1's text.
            fpSpread1.Sheets[3].Cells[fpSpread1.Sheets[3].RowCount - 1, 0].Text = "";
            fpSpread1.Sheets[3].Cells[fpSpread1.Sheets[3].RowCount - 1, 1].Text = "";
            fpSpread1.Sheets[3].Cells[fpSpread1.Sheets[3].RowCount - 1, 2].Text = "";
            fpSpread1.Sheets[3].Cells[fpSpread1.Sheets[3].RowCount - 1, 3].Text = "";
            fpSpread1.Sheets[3].Cells[fpSpread1.Sheets[3].RowCount - 1, 4].Text = "";
            fpSpread1.Sheets[3].Cells[fpSpread1.Sheets[3].RowCount - 1, 5].Text = "";
            fpSpread1.Sheets[3].Cells[fpSpread1.Sheets[3].RowCount - 1, 6].Text = "";
        }
        /// <summary>
        /// Same pattern on sheet 2: appends a copy of row 1 at the bottom and clears only columns 0
        /// to 2, so any further columns keep row 1's content.
        /// </summary>
        private void AddLineJMXXB()
        {
            // Same steps as AddLineSFZRDB on sheet 2: RowCount is read again after AddRows, so
            // RowCount - 1 is always the new row.
            fpSpread1.Sheets[2].AddRows(fpSpread1.Sheets[2].RowCount, 1);
            fpSpread1.Sheets[2].CopyRange(1, 0, fpSpread1.Sheets[2].RowCount - 1, 0, 1, fpSpread1.Sheets[2].ColumnCount, false);
            fpSpread1.Sheets[2].Cells[fpSpread1.Sheets[2].RowCount - 1, 0].Text = "";
            fpSpread1.Sheets[2].Cells[fpSpread1.Sheets[2].RowCount - 1, 1].Text = "";
            fpSpread1.Sheets[2].Cells[fpSpread1.Sheets[2].RowCount - 1, 2].Text = "";
        }
        /// <summary>
        /// Same pattern on sheet 4: appends a copy of row 1 and clears only columns 0 and 1.
        /// </summary>
        private void AddLineYJXXB()
        {
            // On sheet 4 only two columns are cleared, so row 1's content from column 2 onward
            // repeats on the new row.
            fpSpread1.Sheets[4].AddRows(fpSpread1.Sheets[4].RowCount, 1);
            fpSpread1.Sheets[4].CopyRange(1, 0, fpSpread1.Sheets[4].RowCount - 1, 0, 1, fpSpread1.Sheets[4].ColumnCount, false);
            fpSpread1.Sheets[4].Cells[fpSpread1.Sheets[4].RowCount - 1, 0].Text = "";
            fpSpread1.Sheets[4].Cells[fpSpread1.Sheets[4].RowCount - 1, 1].Text = "";
        }
        /// <summary>
        /// Same pattern on sheet 1: appends a copy of row 1 and clears columns 0 to 2.
        /// </summary>
        private void AddLineFPKCB()
        {
            // Sheet 1 follows the same steps, and it needs at least two sheets in the template.
            fpSpread1.Sheets[1].AddRows(fpSpread1.Sheets[1].RowCount, 1);
            fpSpread1.Sheets[1].CopyRange(1, 0, fpSpread1.Sheets[1].RowCount - 1, 0, 1, fpSpread1.Sheets[1].ColumnCount, false);
            fpSpread1.Sheets[1].Cells[fpSpread1.Sheets[1].RowCount - 1, 0].Text = "";
            fpSpread1.Sheets[1].Cells[fpSpread1.Sheets[1].RowCount - 1, 1].Text = "";
            fpSpread1.Sheets[1].Cells[fpSpread1.Sheets[1].RowCount - 1, 2].Text = "";
        }

        /// <summary>
        /// Same pattern on sheet 5: appends a copy of row 1 and clears columns 0 to 3. The template
        /// must contain at least six sheets for this index.
        /// </summary>
        private void AddLineZGRDB()
        {
            // Sheet 5 needs the template to have at least six sheets. Columns 0 to 3 are cleared,
            // and later columns keep row 1's copy.
            fpSpread1.Sheets[5].AddRows(fpSpread1.Sheets[5].RowCount, 1);
            fpSpread1.Sheets[5].CopyRange(1, 0, fpSpread1.Sheets[5].RowCount - 1, 0, 1, fpSpread1.Sheets[5].ColumnCount, false);
            fpSpread1.Sheets[5].Cells[fpSpread1.Sheets[5].RowCount - 1, 0].Text = "";
            fpSpread1.Sheets[5].Cells[fpSpread1.Sheets[5].RowCount - 1, 1].Text = "";
            fpSpread1.Sheets[5].Cells[fpSpread1.Sheets[5].RowCount - 1, 2].Text = "";
            fpSpread1.Sheets[5].Cells[fpSpread1.Sheets[5].RowCount - 1, 3].Text = "";
        }

       


        /// <summary>
        /// Prints only the active sheet, not the whole workbook.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // The control is passed whole, and the helper uses whichever sheet is active at click
            // time. After Load that is sheet 0 unless the user has switched sheets.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// The second argument is passed to the export helper as the name used for the exported
        /// file.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Unlike printing, nothing here names a sheet, so which sheets go into the file is up
            // to the helper.
            FpSOperater.ExportToExcel(fpSpread1, @"企业基本信息");
        }






    }
}
