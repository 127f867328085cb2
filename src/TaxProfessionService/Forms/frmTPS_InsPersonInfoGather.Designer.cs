namespace Pelbevio.eTax.TaxProfessionService.Forms
{
    partial class frmTPS_InsPersonInfoGather
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTPS_InsPersonInfoGather));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbInvalid = new System.Windows.Forms.ToolStripButton();
            this.tsbPersonInfoGather = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSave,
            this.tsbInvalid,
            this.tsbPersonInfoGather,
            this.tsbPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(807, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSave
            // 
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(52, 22);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbInvalid
            // 
            this.tsbInvalid.Image = ((System.Drawing.Image)(resources.GetObject("tsbInvalid.Image")));
            this.tsbInvalid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInvalid.Name = "tsbInvalid";
            this.tsbInvalid.Size = new System.Drawing.Size(52, 22);
            this.tsbInvalid.Text = "作废";
            this.tsbInvalid.Visible = false;
            // 
            // tsbPersonInfoGather
            // 
            this.tsbPersonInfoGather.Image = ((System.Drawing.Image)(resources.GetObject("tsbPersonInfoGather.Image")));
            this.tsbPersonInfoGather.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPersonInfoGather.Name = "tsbPersonInfoGather";
            this.tsbPersonInfoGather.Size = new System.Drawing.Size(148, 22);
            this.tsbPersonInfoGather.Text = "涉税服务人员信息采集";
            this.tsbPersonInfoGather.Click += new System.EventHandler(this.tsbPersonInfoGather_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(52, 22);
            this.tsbPrint.Text = "打印";
            // 
            // fpSpread1
            // 
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 25);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(807, 453);
            this.fpSpread1.TabIndex = 1;
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // 
            // frmTPS_InsPersonInfoGather
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 478);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTPS_InsPersonInfoGather";
            this.Text = "涉税专业服务机构（人员）基本信息采集表";
            this.Load += new System.EventHandler(this.frmTPS_InsPersonInfoGather_Load);
            this.Shown += new System.EventHandler(this.frmTPS_InsPersonInfoGather_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.ToolStripButton tsbInvalid;
        private System.Windows.Forms.ToolStripButton tsbPersonInfoGather;
        private System.Windows.Forms.ToolStripButton tsbPrint;
    }
}
