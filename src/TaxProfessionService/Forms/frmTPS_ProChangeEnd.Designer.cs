namespace Pelbevio.eTax.TaxProfessionService.Forms
{
    partial class frmTPS_ProChangeEnd
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTPS_ProChangeEnd));
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSubmit = new System.Windows.Forms.ToolStripButton();
            this.tsbSelectXY = new System.Windows.Forms.ToolStripButton();
            this.tsbAddCert = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteCert = new System.Windows.Forms.ToolStripButton();
            this.tsbAddFWXM = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteFWXM = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpSpread1
            // 
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 25);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(727, 251);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.DialogKey += new FarPoint.Win.Spread.DialogKeyEventHandler(this.fpSpread1_DialogKey);
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.ComboSelChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_ComboSelChange);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSubmit,
            this.tsbSelectXY,
            this.tsbAddCert,
            this.tsbDeleteCert,
            this.tsbAddFWXM,
            this.tsbDeleteFWXM});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(727, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSubmit
            // 
            this.tsbSubmit.Image = ((System.Drawing.Image)(resources.GetObject("tsbSubmit.Image")));
            this.tsbSubmit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSubmit.Name = "tsbSubmit";
            this.tsbSubmit.Size = new System.Drawing.Size(52, 22);
            this.tsbSubmit.Text = "提交";
            this.tsbSubmit.Click += new System.EventHandler(this.tsbSubmit_Click);
            // 
            // tsbSelectXY
            // 
            this.tsbSelectXY.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelectXY.Image")));
            this.tsbSelectXY.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelectXY.Name = "tsbSelectXY";
            this.tsbSelectXY.Size = new System.Drawing.Size(148, 22);
            this.tsbSelectXY.Text = "查看已存在的委托协议";
            this.tsbSelectXY.Click += new System.EventHandler(this.tsbSelectXY_Click);
            // 
            // tsbAddCert
            // 
            this.tsbAddCert.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddCert.Image")));
            this.tsbAddCert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddCert.Name = "tsbAddCert";
            this.tsbAddCert.Size = new System.Drawing.Size(100, 22);
            this.tsbAddCert.Text = "增加变更项目";
            this.tsbAddCert.Click += new System.EventHandler(this.tsbAddCert_Click);
            // 
            // tsbDeleteCert
            // 
            this.tsbDeleteCert.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteCert.Image")));
            this.tsbDeleteCert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteCert.Name = "tsbDeleteCert";
            this.tsbDeleteCert.Size = new System.Drawing.Size(100, 22);
            this.tsbDeleteCert.Text = "删除变更项目";
            this.tsbDeleteCert.Click += new System.EventHandler(this.tsbDeleteCert_Click);
            // 
            // tsbAddFWXM
            // 
            this.tsbAddFWXM.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddFWXM.Image")));
            this.tsbAddFWXM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddFWXM.Name = "tsbAddFWXM";
            this.tsbAddFWXM.Size = new System.Drawing.Size(100, 22);
            this.tsbAddFWXM.Text = "增加服务项目";
            this.tsbAddFWXM.Click += new System.EventHandler(this.tsbAddFWXM_Click);
            // 
            // tsbDeleteFWXM
            // 
            this.tsbDeleteFWXM.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteFWXM.Image")));
            this.tsbDeleteFWXM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteFWXM.Name = "tsbDeleteFWXM";
            this.tsbDeleteFWXM.Size = new System.Drawing.Size(100, 22);
            this.tsbDeleteFWXM.Text = "减少服务项目";
            this.tsbDeleteFWXM.Click += new System.EventHandler(this.tsbDeleteFWXM_Click);
            // 
            // frmTPS_ProChangeEnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(727, 276);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTPS_ProChangeEnd";
            this.Text = "涉税专业服务协议变更及停止";
            this.Load += new System.EventHandler(this.frmTPS_ProChangeEnd_Load);
            this.Shown += new System.EventHandler(this.frmTPS_ProChangeEnd_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSelectXY;
        private System.Windows.Forms.ToolStripButton tsbSubmit;
        private System.Windows.Forms.ToolStripButton tsbAddCert;
        private System.Windows.Forms.ToolStripButton tsbDeleteCert;
        private System.Windows.Forms.ToolStripButton tsbAddFWXM;
        private System.Windows.Forms.ToolStripButton tsbDeleteFWXM;
    }
}
