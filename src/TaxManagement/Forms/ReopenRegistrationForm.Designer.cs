// Designer written from what ReopenRegistrationForm.cs uses: a tool strip (增加/删除/保存) over the
// 复业登记 sheet (fpSpread1, declared in the code file and filled from SSSX_FYDJ.xml on Shown).
using System.Drawing;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class ReopenRegistrationForm
    {
        private ToolStrip toolStrip1;
        private ToolStripButton tsbAdd;
        private ToolStripButton tsbDelete;
        private ToolStripButton tsbSave;
        // the 复业 application read from the bureau on Shown and handed to frmSX_FYDJ_MX on save
        private System.Collections.Generic.List<Pelbevio.eTax.TaxManagement.Model.SW_SX_FYDJ_JBXX> list_jbxx;
        private System.Collections.Generic.List<Pelbevio.eTax.TaxManagement.Model.SW_SX_FYDJ_SWZJ> list_swzj;
        private System.Collections.Generic.List<Pelbevio.eTax.TaxManagement.Model.SW_SX_FYDJ_FPXX> list_fpxx;
        private System.Collections.Generic.List<Pelbevio.eTax.TaxManagement.Model.SW_SX_FYDJ_QTZL> list_qtzl;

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
            this.toolStrip1 = new ToolStrip();
            this.tsbAdd = new ToolStripButton();
            this.tsbDelete = new ToolStripButton();
            this.tsbSave = new ToolStripButton();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbAdd, this.tsbDelete, this.tsbSave });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1024, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // tsbAdd
            // 
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Text = "增加";
            this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Text = "删除";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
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
            this.fpSpread1.Location = new Point(0, 25);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new Size(1024, 575);
            this.fpSpread1.TabIndex = 1;
            // 
            // ReopenRegistrationForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 600);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ReopenRegistrationForm";
            this.Text = "复业登记";
            this.Load += new System.EventHandler(this.frmSX_FYDJ_Load);
            this.Shown += new System.EventHandler(this.frmSX_FYDJ_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
