// Designer written from what frmSX_SMRZ_CJ's code uses: a tool strip (保存) over the collection sheet fpSpread1 and the attachment sheet fpSpread2 (both filled from their layouts on Shown).
using System.Drawing;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class frmSX_SMRZ_CJ
    {

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.tsbSave = new ToolStripButton();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread2 = new FarPoint.Win.Spread.FpSpread();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbSave });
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
            // fpSpread1
            // 
            this.fpSpread1.Dock = DockStyle.Fill;
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.TabIndex = 1;
            // 
            // fpSpread2
            // 
            this.fpSpread2.Dock = DockStyle.Bottom;
            this.fpSpread2.Size = new Size(1024, 200);
            this.fpSpread2.Name = "fpSpread2";
            this.fpSpread2.TabIndex = 2;
            this.fpSpread2.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread2_ButtonClicked);
            // 
            // frmSX_SMRZ_CJ
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 600);
            this.Controls.Add(this.fpSpread2);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmSX_SMRZ_CJ";
            this.Text = "实名认证采集";
            this.Shown += new System.EventHandler(this.frmSX_SMRZ_CJ_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
