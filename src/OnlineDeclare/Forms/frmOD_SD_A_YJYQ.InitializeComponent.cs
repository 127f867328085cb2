/*
 * Builds the form's layout: a toolbar over a split view with a spreadsheet above three tabbed
 * panels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.ClassLib;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// Layout is suspended during setup and resumed at the end, so controls are arranged only
        /// once.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmOD_SD_A_YJYQ));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.toolStrip1 = new ToolStrip();
            this.tsbSelect = new ToolStripButton();
            this.tsbGetData = new ToolStripButton();
            this.tsbExtract = new ToolStripButton();
            this.tsbAddLine = new ToolStripButton();
            this.tsbDeleteLine = new ToolStripButton();
            this.tsbClear = new ToolStripButton();
            this.tsbSave = new ToolStripButton();
            this.tsbDeclare = new ToolStripButton();
            this.gzsbDeclare_Click = new ToolStripButton();
            this.tsbFeedback = new ToolStripButton();
            this.tsbFormula = new ToolStripButton();
            this.tsbTBSM = new ToolStripButton();
            this.tsbPrint = new ToolStripButton();
            this.tsbExport = new ToolStripButton();
            this.tsbFullScreen = new ToolStripButton();
            this.saveFileDialog1 = new SaveFileDialog();
            this.scTBSM = new SplitContainer();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.tcInfo = new TabControl();
            this.tpTBSM = new TabPage();
            this.txtTBSM = new TextBox();
            this.tpBXX = new TabPage();
            this.dgvBXX = new DataGridView();
            this.colOrderNo = new DataGridViewTextBoxColumn();
            this.colOD_BB_BXXBSM = new DataGridViewTextBoxColumn();
            this.colIsMust = new DataGridViewTextBoxColumn();
            this.colIsSaved = new DataGridViewTextBoxColumn();
            this.tpSHJG = new TabPage();
            this.dgvSHJG = new DataGridView();
            this.colResultBSM = new DataGridViewTextBoxColumn();
            this.colResultLC = new DataGridViewTextBoxColumn();
            this.colResultSHGX = new DataGridViewTextBoxColumn();
            this.colResultGZMS = new DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.scTBSM)).BeginInit();
            this.scTBSM.Panel1.SuspendLayout();
            this.scTBSM.Panel2.SuspendLayout();
            this.scTBSM.SuspendLayout();
            ((ISupportInitialize)(this.fpSpread1)).BeginInit();
            this.tcInfo.SuspendLayout();
            this.tpTBSM.SuspendLayout();
            this.tpBXX.SuspendLayout();
            ((ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.tpSHJG.SuspendLayout();
            ((ISupportInitialize)(this.dgvSHJG)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new Size(20, 20);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.tsbSelect,
                this.tsbGetData,
                this.tsbExtract,
                this.tsbAddLine,
                this.tsbDeleteLine,
                this.tsbClear,
                this.tsbSave,
                this.tsbDeclare,
                this.gzsbDeclare_Click,
                this.tsbFeedback,
                this.tsbFormula,
                this.tsbTBSM,
                this.tsbPrint,
                this.tsbExport,
                this.tsbFullScreen});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(996, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSelect
            // 
            this.tsbSelect.Image = ((Image)(resources.GetObject("tsbSelect.Image")));
            this.tsbSelect.ImageTransparentColor = Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new Size(80, 24);
            this.tsbSelect.Text = "选择报表";
            this.tsbSelect.Click += new EventHandler(this.tsbSelect_Click);
            // 
            // tsbGetData
            // 
            this.tsbGetData.Image = Properties.Resources.记账取数1;
            this.tsbGetData.ImageTransparentColor = Color.Magenta;
            this.tsbGetData.Name = "tsbGetData";
            this.tsbGetData.Size = new Size(80, 24);
            this.tsbGetData.Text = "记账取数";
            // 
            // tsbExtract
            // 
            this.tsbExtract.Image = ((Image)(resources.GetObject("tsbExtract.Image")));
            this.tsbExtract.ImageTransparentColor = Color.Magenta;
            this.tsbExtract.Name = "tsbExtract";
            this.tsbExtract.Size = new Size(80, 24);
            this.tsbExtract.Text = "提取表间";
            this.tsbExtract.Click += new EventHandler(this.tsbExtract_Click);
            // 
            // tsbAddLine
            // 
            this.tsbAddLine.Image = ((Image)(resources.GetObject("tsbAddLine.Image")));
            this.tsbAddLine.ImageTransparentColor = Color.Magenta;
            this.tsbAddLine.Name = "tsbAddLine";
            this.tsbAddLine.Size = new Size(68, 24);
            this.tsbAddLine.Text = "增加行";
            this.tsbAddLine.Click += new EventHandler(this.tsbAddLine_Click);
            // 
            // tsbDeleteLine
            // 
            this.tsbDeleteLine.Image = ((Image)(resources.GetObject("tsbDeleteLine.Image")));
            this.tsbDeleteLine.ImageTransparentColor = Color.Magenta;
            this.tsbDeleteLine.Name = "tsbDeleteLine";
            this.tsbDeleteLine.Size = new Size(68, 24);
            this.tsbDeleteLine.Text = "删除行";
            this.tsbDeleteLine.Click += new EventHandler(this.tsbDeleteLine_Click);
            // 
            // tsbClear
            // 
            this.tsbClear.Image = ((Image)(resources.GetObject("tsbClear.Image")));
            this.tsbClear.ImageTransparentColor = Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new Size(56, 24);
            this.tsbClear.Text = "重填";
            this.tsbClear.Click += new EventHandler(this.tsbClear_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = ((Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new Size(56, 24);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new EventHandler(this.tsbSave_Click);
            // 
            // tsbDeclare
            // 
            this.tsbDeclare.Image = ((Image)(resources.GetObject("tsbDeclare.Image")));
            this.tsbDeclare.ImageTransparentColor = Color.Magenta;
            this.tsbDeclare.Name = "tsbDeclare";
            this.tsbDeclare.Size = new Size(80, 24);
            this.tsbDeclare.Text = "逾期申报";
            this.tsbDeclare.ToolTipText = "申报";
            this.tsbDeclare.Click += new EventHandler(this.tsbDeclare_Click);
            // 
            // gzsbDeclare_Click
            // 
            this.gzsbDeclare_Click.Image = Properties.Resources._10;
            this.gzsbDeclare_Click.ImageTransparentColor = Color.Magenta;
            this.gzsbDeclare_Click.Name = "gzsbDeclare_Click";
            this.gzsbDeclare_Click.Size = new Size(80, 24);
            this.gzsbDeclare_Click.Text = "更正申报";
            this.gzsbDeclare_Click.Visible = false;
            this.gzsbDeclare_Click.Click += new EventHandler(this.gzsbDeclare_Click_Click);
            // 
            // tsbFeedback
            // 
            this.tsbFeedback.Image = ((Image)(resources.GetObject("tsbFeedback.Image")));
            this.tsbFeedback.ImageTransparentColor = Color.Magenta;
            this.tsbFeedback.Name = "tsbFeedback";
            this.tsbFeedback.Size = new Size(56, 24);
            this.tsbFeedback.Text = "反馈";
            this.tsbFeedback.Click += new EventHandler(this.tsbFeedback_Click);
            // 
            // tsbFormula
            // 
            this.tsbFormula.Checked = true;
            this.tsbFormula.CheckState = CheckState.Checked;
            this.tsbFormula.Image = Properties.Resources.Formula;
            this.tsbFormula.ImageTransparentColor = Color.Magenta;
            this.tsbFormula.Name = "tsbFormula";
            this.tsbFormula.Size = new Size(80, 24);
            this.tsbFormula.Text = "公式校验";
            this.tsbFormula.Visible = false;
            this.tsbFormula.CheckedChanged += new EventHandler(this.tsbFormula_CheckedChanged);
            this.tsbFormula.Click += new EventHandler(this.tsbFormula_Click);
            // 
            // tsbTBSM
            // 
            this.tsbTBSM.Image = Properties.Resources._15;
            this.tsbTBSM.ImageTransparentColor = Color.Magenta;
            this.tsbTBSM.Name = "tsbTBSM";
            this.tsbTBSM.Size = new Size(80, 24);
            this.tsbTBSM.Text = "填报说明";
            this.tsbTBSM.Click += new EventHandler(this.tsbTBSM_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Image = ((Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new Size(56, 24);
            this.tsbPrint.Text = "打印";
            this.tsbPrint.Click += new EventHandler(this.tsbPrint_Click);
            // 
            // tsbExport
            // 
            this.tsbExport.Image = ((Image)(resources.GetObject("tsbExport.Image")));
            this.tsbExport.ImageTransparentColor = Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new Size(56, 24);
            this.tsbExport.Text = "导出";
            this.tsbExport.Click += new EventHandler(this.tsbExport_Click);
            // 
            // tsbFullScreen
            // 
            this.tsbFullScreen.Image = Properties.Resources._29;
            this.tsbFullScreen.ImageTransparentColor = Color.Magenta;
            this.tsbFullScreen.Name = "tsbFullScreen";
            this.tsbFullScreen.Size = new Size(56, 24);
            this.tsbFullScreen.Text = "全屏";
            this.tsbFullScreen.Click += new EventHandler(this.tsbFullScreen_Click);
            // 
            // scTBSM
            // 
            this.scTBSM.Dock = DockStyle.Fill;
            this.scTBSM.Location = new Point(0, 27);
            this.scTBSM.Name = "scTBSM";
            this.scTBSM.Orientation = Orientation.Horizontal;
            // 
            // scTBSM.Panel1
            // 
            this.scTBSM.Panel1.Controls.Add(this.fpSpread1);
            // 
            // scTBSM.Panel2
            // 
            this.scTBSM.Panel2.Controls.Add(this.tcInfo);
            this.scTBSM.Size = new Size(996, 575);
            this.scTBSM.SplitterDistance = 324;
            this.scTBSM.TabIndex = 20;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, 运输发票, Row 0, Column 0, ";
            this.fpSpread1.Dock = DockStyle.Fill;
            this.fpSpread1.Location = new Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new Size(996, 324);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.TabStripRatio = 0.8D;
            this.fpSpread1.DialogKey += new FarPoint.Win.Spread.DialogKeyEventHandler(this.fpSpread1_DialogKey);
            this.fpSpread1.SheetTabClick += new FarPoint.Win.Spread.SheetTabClickEventHandler(this.fpSpread1_SheetTabClick);
            this.fpSpread1.ActiveSheetChanged += new EventHandler(this.fpSpread1_ActiveSheetChanged);
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.LeaveCell += new FarPoint.Win.Spread.LeaveCellEventHandler(this.fpSpread1_LeaveCell);
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_EditChange);
            // 
            // tcInfo
            // 
            this.tcInfo.Alignment = TabAlignment.Bottom;
            this.tcInfo.Controls.Add(this.tpTBSM);
            this.tcInfo.Controls.Add(this.tpBXX);
            this.tcInfo.Controls.Add(this.tpSHJG);
            this.tcInfo.Dock = DockStyle.Fill;
            this.tcInfo.Location = new Point(0, 0);
            this.tcInfo.Name = "tcInfo";
            this.tcInfo.SelectedIndex = 0;
            this.tcInfo.Size = new Size(996, 247);
            this.tcInfo.TabIndex = 2;
            // 
            // tpTBSM
            // 
            this.tpTBSM.Controls.Add(this.txtTBSM);
            this.tpTBSM.Location = new Point(4, 4);
            this.tpTBSM.Name = "tpTBSM";
            this.tpTBSM.Padding = new Padding(3, 3, 3, 3);
            this.tpTBSM.Size = new Size(988, 221);
            this.tpTBSM.TabIndex = 0;
            this.tpTBSM.Text = "填报说明";
            this.tpTBSM.UseVisualStyleBackColor = true;
            // 
            // txtTBSM
            // 
            this.txtTBSM.BackColor = Color.WhiteSmoke;
            this.txtTBSM.Dock = DockStyle.Fill;
            this.txtTBSM.Location = new Point(3, 3);
            this.txtTBSM.Multiline = true;
            this.txtTBSM.Name = "txtTBSM";
            this.txtTBSM.ReadOnly = true;
            this.txtTBSM.ScrollBars = ScrollBars.Vertical;
            this.txtTBSM.Size = new Size(982, 215);
            this.txtTBSM.TabIndex = 0;
            // 
            // tpBXX
            // 
            this.tpBXX.Controls.Add(this.dgvBXX);
            this.tpBXX.Location = new Point(4, 4);
            this.tpBXX.Name = "tpBXX";
            this.tpBXX.Padding = new Padding(3, 3, 3, 3);
            this.tpBXX.Size = new Size(988, 223);
            this.tpBXX.TabIndex = 2;
            this.tpBXX.Text = "表信息";
            this.tpBXX.UseVisualStyleBackColor = true;
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = Color.FromArgb(181, 203, 227);
            this.dgvBXX.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new DataGridViewColumn[] {
                this.colOrderNo,
                this.colOD_BB_BXXBSM,
                this.colIsMust,
                this.colIsSaved});
            this.dgvBXX.Dock = DockStyle.Fill;
            this.dgvBXX.Location = new Point(3, 3);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new Size(982, 217);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            // 
            // colOrderNo
            // 
            this.colOrderNo.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colOrderNo.DataPropertyName = "OrderNo";
            this.colOrderNo.HeaderText = "序号";
            this.colOrderNo.Name = "colOrderNo";
            this.colOrderNo.ReadOnly = true;
            this.colOrderNo.Width = 54;
            // 
            // colOD_BB_BXXBSM
            // 
            this.colOD_BB_BXXBSM.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colOD_BB_BXXBSM.DataPropertyName = "OD_BB_BXX.BSM";
            this.colOD_BB_BXXBSM.HeaderText = "报表名称";
            this.colOD_BB_BXXBSM.Name = "colOD_BB_BXXBSM";
            this.colOD_BB_BXXBSM.ReadOnly = true;
            this.colOD_BB_BXXBSM.Width = 78;
            // 
            // colIsMust
            // 
            this.colIsMust.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsMust.HeaderText = "是否必填表";
            this.colIsMust.Name = "colIsMust";
            this.colIsMust.ReadOnly = true;
            this.colIsMust.Width = 90;
            // 
            // colIsSaved
            // 
            this.colIsSaved.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsSaved.HeaderText = "是否已保存";
            this.colIsSaved.Name = "colIsSaved";
            this.colIsSaved.ReadOnly = true;
            this.colIsSaved.Width = 90;
            // 
            // tpSHJG
            // 
            this.tpSHJG.Controls.Add(this.dgvSHJG);
            this.tpSHJG.Location = new Point(4, 4);
            this.tpSHJG.Name = "tpSHJG";
            this.tpSHJG.Padding = new Padding(3, 3, 3, 3);
            this.tpSHJG.Size = new Size(988, 223);
            this.tpSHJG.TabIndex = 1;
            this.tpSHJG.Text = "审核结果";
            this.tpSHJG.UseVisualStyleBackColor = true;
            // 
            // dgvSHJG
            // 
            this.dgvSHJG.AllowUserToAddRows = false;
            this.dgvSHJG.AllowUserToDeleteRows = false;
            this.dgvSHJG.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgvSHJG.BackgroundColor = Color.FromArgb(181, 203, 227);
            this.dgvSHJG.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSHJG.Columns.AddRange(new DataGridViewColumn[] {
                this.colResultBSM,
                this.colResultLC,
                this.colResultSHGX,
                this.colResultGZMS});
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvSHJG.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSHJG.Dock = DockStyle.Fill;
            this.dgvSHJG.Location = new Point(3, 3);
            this.dgvSHJG.MultiSelect = false;
            this.dgvSHJG.Name = "dgvSHJG";
            this.dgvSHJG.ReadOnly = true;
            this.dgvSHJG.RowTemplate.Height = 23;
            this.dgvSHJG.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSHJG.Size = new Size(982, 217);
            this.dgvSHJG.TabIndex = 30;
            // 
            // colResultBSM
            // 
            this.colResultBSM.DataPropertyName = "BSM";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.colResultBSM.DefaultCellStyle = dataGridViewCellStyle2;
            this.colResultBSM.HeaderText = "报表名称";
            this.colResultBSM.Name = "colResultBSM";
            this.colResultBSM.ReadOnly = true;
            this.colResultBSM.Width = 133;
            // 
            // colResultLC
            // 
            this.colResultLC.DataPropertyName = "LC";
            this.colResultLC.HeaderText = "栏次";
            this.colResultLC.Name = "colResultLC";
            this.colResultLC.ReadOnly = true;
            this.colResultLC.Width = 60;
            // 
            // colResultSHGX
            // 
            this.colResultSHGX.DataPropertyName = "SHGX";
            this.colResultSHGX.HeaderText = "审核关系";
            this.colResultSHGX.Name = "colResultSHGX";
            this.colResultSHGX.ReadOnly = true;
            this.colResultSHGX.Width = 80;
            // 
            // colResultGZMS
            // 
            this.colResultGZMS.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colResultGZMS.DataPropertyName = "GZMS";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.colResultGZMS.DefaultCellStyle = dataGridViewCellStyle3;
            this.colResultGZMS.HeaderText = "公式";
            this.colResultGZMS.Name = "colResultGZMS";
            this.colResultGZMS.ReadOnly = true;
            // 
            // frmOD_SD_A_YJYQ
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(996, 602);
            this.Controls.Add(this.scTBSM);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmOD_SD_A_YJYQ";
            this.Text = "frmOD_SD_A_YJYQ";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.frmOD_SD_A_YJYQ_Load);
            this.Shown += new EventHandler(this.frmOD_SD_A_YJYQ_Shown);
            this.PreviewKeyDown += new PreviewKeyDownEventHandler(this.frmOD_SD_A_YJYQ_PreviewKeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.scTBSM.Panel1.ResumeLayout(false);
            this.scTBSM.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.scTBSM)).EndInit();
            this.scTBSM.ResumeLayout(false);
            ((ISupportInitialize)(this.fpSpread1)).EndInit();
            this.tcInfo.ResumeLayout(false);
            this.tpTBSM.ResumeLayout(false);
            this.tpTBSM.PerformLayout();
            this.tpBXX.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvBXX)).EndInit();
            this.tpSHJG.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvSHJG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
