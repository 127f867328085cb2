namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_HG23_DKQD
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOD_HG23_DKQD));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbAddLine = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteLine = new System.Windows.Forms.ToolStripButton();
            this.tsbExtract = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveAll = new System.Windows.Forms.ToolStripButton();
            this.tsbFormula = new System.Windows.Forms.ToolStripButton();
            this.tsbTBSM = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.tsbFullScreen = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.scTBSM = new System.Windows.Forms.SplitContainer();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.txtTBSM = new System.Windows.Forms.TextBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scTBSM)).BeginInit();
            this.scTBSM.Panel1.SuspendLayout();
            this.scTBSM.Panel2.SuspendLayout();
            this.scTBSM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSelect,
            this.tsbAddLine,
            this.tsbDeleteLine,
            this.tsbExtract,
            this.tsbClear,
            this.tsbSave,
            this.tsbSaveAll,
            this.tsbFormula,
            this.tsbTBSM,
            this.tsbPrint,
            this.tsbExport,
            this.tsbFullScreen,
            this.toolStripLabel1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1327, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSelect
            // 
            this.tsbSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelect.Image")));
            this.tsbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new System.Drawing.Size(93, 24);
            this.tsbSelect.Text = "选择报表";
            this.tsbSelect.Click += new System.EventHandler(this.tsbSelect_Click);
            // 
            // tsbAddLine
            // 
            this.tsbAddLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddLine.Image")));
            this.tsbAddLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddLine.Name = "tsbAddLine";
            this.tsbAddLine.Size = new System.Drawing.Size(78, 24);
            this.tsbAddLine.Text = "增加行";
            this.tsbAddLine.Click += new System.EventHandler(this.tsbAddLine_Click);
            // 
            // tsbDeleteLine
            // 
            this.tsbDeleteLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteLine.Image")));
            this.tsbDeleteLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteLine.Name = "tsbDeleteLine";
            this.tsbDeleteLine.Size = new System.Drawing.Size(78, 24);
            this.tsbDeleteLine.Text = "删除行";
            this.tsbDeleteLine.Click += new System.EventHandler(this.tsbDeleteLine_Click);
            // 
            // tsbExtract
            // 
            this.tsbExtract.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._30;
            this.tsbExtract.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExtract.Name = "tsbExtract";
            this.tsbExtract.Size = new System.Drawing.Size(63, 24);
            this.tsbExtract.Text = "导入";
            this.tsbExtract.Click += new System.EventHandler(this.tsbExtract_Click);
            // 
            // tsbClear
            // 
            this.tsbClear.Image = ((System.Drawing.Image)(resources.GetObject("tsbClear.Image")));
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(63, 24);
            this.tsbClear.Text = "重填";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._11;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(63, 24);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click_1);
            // 
            // tsbSaveAll
            // 
            this.tsbSaveAll.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._10;
            this.tsbSaveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveAll.Name = "tsbSaveAll";
            this.tsbSaveAll.Size = new System.Drawing.Size(63, 24);
            this.tsbSaveAll.Text = "上传";
            this.tsbSaveAll.Click += new System.EventHandler(this.tsbSaveAll_Click);
            // 
            // tsbFormula
            // 
            this.tsbFormula.Checked = true;
            this.tsbFormula.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbFormula.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources.Formula;
            this.tsbFormula.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFormula.Name = "tsbFormula";
            this.tsbFormula.Size = new System.Drawing.Size(93, 24);
            this.tsbFormula.Text = "公式校验";
            this.tsbFormula.CheckedChanged += new System.EventHandler(this.tsbFormula_CheckedChanged);
            this.tsbFormula.Click += new System.EventHandler(this.tsbFormula_Click);
            // 
            // tsbTBSM
            // 
            this.tsbTBSM.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._15;
            this.tsbTBSM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTBSM.Name = "tsbTBSM";
            this.tsbTBSM.Size = new System.Drawing.Size(93, 24);
            this.tsbTBSM.Text = "填报说明";
            this.tsbTBSM.Click += new System.EventHandler(this.tsbTBSM_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(63, 24);
            this.tsbPrint.Text = "打印";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbExport
            // 
            this.tsbExport.Image = ((System.Drawing.Image)(resources.GetObject("tsbExport.Image")));
            this.tsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new System.Drawing.Size(63, 24);
            this.tsbExport.Text = "导出";
            this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
            // 
            // tsbFullScreen
            // 
            this.tsbFullScreen.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._29;
            this.tsbFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFullScreen.Name = "tsbFullScreen";
            this.tsbFullScreen.Size = new System.Drawing.Size(63, 24);
            this.tsbFullScreen.Text = "全屏";
            this.tsbFullScreen.Click += new System.EventHandler(this.tsbFullScreen_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = System.Drawing.Color.Red;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(459, 20);
            this.toolStripLabel1.Text = "注意：海关发票可以分批保存，点击上传按钮选择发票进行稽核认证";
            // 
            // scTBSM
            // 
            this.scTBSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTBSM.Location = new System.Drawing.Point(0, 27);
            this.scTBSM.Margin = new System.Windows.Forms.Padding(4);
            this.scTBSM.Name = "scTBSM";
            this.scTBSM.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scTBSM.Panel1
            // 
            this.scTBSM.Panel1.Controls.Add(this.fpSpread1);
            // 
            // scTBSM.Panel2
            // 
            this.scTBSM.Panel2.Controls.Add(this.txtTBSM);
            this.scTBSM.Size = new System.Drawing.Size(1327, 725);
            this.scTBSM.SplitterDistance = 409;
            this.scTBSM.SplitterWidth = 5;
            this.scTBSM.TabIndex = 18;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, 运输发票, Row 0, Column 0, ";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Margin = new System.Windows.Forms.Padding(4);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(1327, 409);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.TabStripRatio = 0.8;
            this.fpSpread1.EditModeOn += new System.EventHandler(this.fpSpread1_EditModeOn);
            this.fpSpread1.DialogKey += new FarPoint.Win.Spread.DialogKeyEventHandler(this.fpSpread1_DialogKey);
            this.fpSpread1.SheetTabClick += new FarPoint.Win.Spread.SheetTabClickEventHandler(this.fpSpread1_SheetTabClick);
            this.fpSpread1.ActiveSheetChanged += new System.EventHandler(this.fpSpread1_ActiveSheetChanged);
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.LeaveCell += new FarPoint.Win.Spread.LeaveCellEventHandler(this.fpSpread1_LeaveCell);
            this.fpSpread1.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_EditChange);
            // 
            // txtTBSM
            // 
            this.txtTBSM.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTBSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTBSM.Location = new System.Drawing.Point(0, 0);
            this.txtTBSM.Margin = new System.Windows.Forms.Padding(4);
            this.txtTBSM.Multiline = true;
            this.txtTBSM.Name = "txtTBSM";
            this.txtTBSM.ReadOnly = true;
            this.txtTBSM.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTBSM.Size = new System.Drawing.Size(1327, 311);
            this.txtTBSM.TabIndex = 0;
            // 
            // frmOD_HG23_DKQD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1327, 752);
            this.Controls.Add(this.scTBSM);
            this.Controls.Add(this.toolStrip1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmOD_HG23_DKQD";
            this.Text = "海关稽核上传";
            this.Load += new System.EventHandler(this.frmOD_HG23_DKQD_Load);
            this.Shown += new System.EventHandler(this.frmOD_HG23_DKQD_Shown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.frmOD_HG23_DKQD_PreviewKeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.scTBSM.Panel1.ResumeLayout(false);
            this.scTBSM.Panel2.ResumeLayout(false);
            this.scTBSM.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scTBSM)).EndInit();
            this.scTBSM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbSaveAll;
        private System.Windows.Forms.ToolStripButton tsbAddLine;
        private System.Windows.Forms.ToolStripButton tsbDeleteLine;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbExtract;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.SplitContainer scTBSM;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.TextBox txtTBSM;
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
    }
}
