// Designer written from what frmSX_ZXDJ_KJSKDJ's code uses: a tool strip (保存/增行/删行/导出) over the application sheet fpSpread1 and the attachment sheet fpSpread2 (both filled from their templates on Shown).
using System.Drawing;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class frmSX_ZXDJ_KJSKDJ
    {
        private ToolStripButton tsbExport;

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.tsbSave = new ToolStripButton();
            this.tsbAddLine = new ToolStripButton();
            this.tsbDeleteLine = new ToolStripButton();
            this.tsbExport = new ToolStripButton();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread2 = new FarPoint.Win.Spread.FpSpread();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbSave, this.tsbAddLine, this.tsbDeleteLine, this.tsbExport });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1024, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // tsbSave
            // 
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbJC_Click);
            // 
            // tsbAddLine
            // 
            this.tsbAddLine.Name = "tsbAddLine";
            this.tsbAddLine.Text = "增行";
            // 
            // tsbDeleteLine
            // 
            this.tsbDeleteLine.Name = "tsbDeleteLine";
            this.tsbDeleteLine.Text = "删行";
            this.tsbDeleteLine.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tsbExport
            // 
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Text = "导出";
            this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
            // 
            // fpSpread1
            // 
            this.fpSpread1.Dock = DockStyle.Fill;
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.TabIndex = 1;
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_EditChange);
            // 
            // fpSpread2
            // 
            this.fpSpread2.Dock = DockStyle.Bottom;
            this.fpSpread2.Size = new Size(1024, 200);
            this.fpSpread2.Name = "fpSpread2";
            this.fpSpread2.TabIndex = 2;
            this.fpSpread2.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread2_CellClick);
            this.fpSpread2.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread2_ButtonClicked);
            this.tsbAddLine.Click += (s, e) => this.AddLinePTFPJCCX();
            // 
            // frmSX_ZXDJ_KJSKDJ
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 600);
            this.Controls.Add(this.fpSpread2);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmSX_ZXDJ_KJSKDJ";
            this.Text = "注销扣缴税款登记";
            this.Shown += new System.EventHandler(this.frmSX_ZXDJ_KJSKD_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
