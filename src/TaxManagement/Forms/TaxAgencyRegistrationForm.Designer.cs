namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class TaxAgencyRegistrationForm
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
            this.fpSpread2 = new FarPoint.Win.Spread.FpSpread();
            this.tsbAddLine = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteLine = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).BeginInit();
            this.SuspendLayout();
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.tsbAddLine, this.tsbDeleteLine, this.tsbSave});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tsbAddLine.Name = "tsbAddLine";
            this.tsbAddLine.Text = "增加行";
            this.tsbDeleteLine.Name = "tsbDeleteLine";
            this.tsbDeleteLine.Text = "删除行";
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Text = "保存";
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Sheets.Add(new FarPoint.Win.Spread.SheetView());
            this.fpSpread2.Name = "fpSpread2";
            this.fpSpread2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fpSpread2.Size = new System.Drawing.Size(1000, 160);
            this.fpSpread2.Sheets.Add(new FarPoint.Win.Spread.SheetView());
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread2.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread2_CellClick);
            this.fpSpread2.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread2_ButtonClicked);
            this.tsbAddLine.Click += new System.EventHandler(this.tsbExport_Click);
            this.tsbSave.Click += new System.EventHandler(this.tsbJC_Click);
            this.tsbDeleteLine.Click += new System.EventHandler(this.toolStripButton1_Click);
            this.fpSpread1.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_EditChange);
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.fpSpread2);
            this.Controls.Add(this.toolStrip1);
            this.Name = "TaxAgencyRegistrationForm";
            this.Text = "税务师事务所行政登记表";
            this.Shown += new System.EventHandler(this.frmSX_SWSWSDJ_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.ToolStrip toolStrip1;
    }
}
