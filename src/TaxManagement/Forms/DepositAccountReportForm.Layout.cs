// Designer written from what DepositAccountReportForm's code uses: a tool strip (增行/删行/保存) over the report sheet fpSpread1 and the attachment sheet fpSpread2 (both filled from their templates on Shown); backgroundWorker1 runs the data load.
using System.Drawing;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class DepositAccountReportForm
    {

        /// <summary>
        /// Builds the tool strip with the add-row, delete-row and save buttons, docks both sheets,
        /// and wires the click, DoWork, Load and Shown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.tsb_Addline = new ToolStripButton();
            this.tsb_Deleteline = new ToolStripButton();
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
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsb_Addline, this.tsb_Deleteline, this.tsbSave });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1024, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // tsb_Addline
            // 
            this.tsb_Addline.Name = "tsb_Addline";
            this.tsb_Addline.Text = "增行";
            this.tsb_Addline.Click += new System.EventHandler(this.tsb_Addline_Click);
            // 
            // tsb_Deleteline
            // 
            this.tsb_Deleteline.Name = "tsb_Deleteline";
            this.tsb_Deleteline.Text = "删行";
            this.tsb_Deleteline.Click += new System.EventHandler(this.tsb_Deleteline_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // fpSpread1
            // 
            this.fpSpread1.Dock = DockStyle.Fill;
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.TabIndex = 1;
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            // 
            // fpSpread2
            // 
            this.fpSpread2.Dock = DockStyle.Bottom;
            this.fpSpread2.Size = new Size(1024, 200);
            this.fpSpread2.Name = "fpSpread2";
            this.fpSpread2.TabIndex = 2;
            this.fpSpread2.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread2_ButtonClicked);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // DepositAccountReportForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 600);
            this.Controls.Add(this.fpSpread2);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "DepositAccountReportForm";
            this.Text = "存款账户账号报告";
            this.Load += new System.EventHandler(this.frmSX_CKZHB_Load);
            this.Shown += new System.EventHandler(this.frmSX_CKZHB_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
