// Designer written from what ExternalFilingRegistrationForm's code uses: a tool strip (保存/打印) over panel1 holding the registration sheet fpSpread1 (filled from its template on Shown).
using System.Drawing;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class ExternalFilingRegistrationForm
    {
        private ToolStripButton tsbPrint;

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.tsbSave = new ToolStripButton();
            this.tsbPrint = new ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbSave, this.tsbPrint });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1024, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // tsbSave
            // 
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Text = "打印";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.panel1 = new Panel();
            this.fpSpread1.Dock = DockStyle.Fill;
            this.fpSpread1.Name = "fpSpread1";
            this.panel1.Controls.Add(this.fpSpread1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // ExternalFilingRegistrationForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 600);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ExternalFilingRegistrationForm";
            this.Text = "外埠纳税人经营地报验登记";
            this.Load += new System.EventHandler(this.frmSX_WBBYDJ_Load);
            this.Shown += new System.EventHandler(this.frmSX_WBBYDJ_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
