namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class SpreadsheetEntryForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.tsb_Addline = new System.Windows.Forms.ToolStripButton();
            this.tsb_Deleteline = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.fpSpread2 = new FarPoint.Win.Spread.FpSpread();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).BeginInit();
            this.SuspendLayout();
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.tsb_Addline, this.tsb_Deleteline, this.tsbSave});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tsb_Addline.Name = "tsb_Addline";
            this.tsb_Addline.Text = "增加行";
            this.tsb_Deleteline.Name = "tsb_Deleteline";
            this.tsb_Deleteline.Text = "删除行";
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Text = "保存";
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Sheets.Add(new FarPoint.Win.Spread.SheetView());
            this.fpSpread2.Name = "fpSpread2";
            this.fpSpread2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fpSpread2.Size = new System.Drawing.Size(1000, 160);
            this.fpSpread2.Sheets.Add(new FarPoint.Win.Spread.SheetView());
            this.tsb_Addline.Click += new System.EventHandler(this.tsb_Addline_Click);
            this.tsb_Deleteline.Click += new System.EventHandler(this.tsb_Deleteline_Click);
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread2.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread2_ButtonClicked);
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.fpSpread2);
            this.Controls.Add(this.toolStrip1);
            this.Name = "SpreadsheetEntryForm";
            this.Text = "入库减免退抵税";
            this.Shown += new System.EventHandler(this.frmSX_CKZHB_Shown);
            this.Load += new System.EventHandler(this.frmSX_CKZHB_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.ToolStrip toolStrip1;
    }
}
