// Designer written from what PrepaidTaxDetailForm's code uses: the confirmation sheet fpSpread1 in panel1 (filled from its template on Shown) above a note and the 提交/返回 buttons.
using System.Drawing;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class PrepaidTaxDetailForm
    {

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.panel1 = new Panel();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.label1 = new Label();
            this.button1 = new Button();
            this.button3 = new Button();
            this.fpSpread1.Dock = DockStyle.Fill;
            this.fpSpread1.Name = "fpSpread1";
            this.panel1.Controls.Add(this.fpSpread1);
            this.panel1.Name = "panel1";
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(60, 572);
            this.label1.Text = "请确认下表与您填报的数据是否一致";
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button1.Location = new Point(468, 566);
            this.button1.Size = new Size(75, 26);
            this.button1.Text = "提交";
            this.button1.Anchor = AnchorStyles.Bottom;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button3.Location = new Point(597, 566);
            this.button3.Size = new Size(75, 26);
            this.button3.Text = "返回";
            this.button3.Anchor = AnchorStyles.Bottom;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.panel1.Size = new Size(1024, 556);
            this.panel1.Dock = DockStyle.Top;
            // 
            // PrepaidTaxDetailForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 600);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button3);
            this.Name = "PrepaidTaxDetailForm";
            this.Text = "延期缴纳税款申请_确认表";
            this.Shown += new System.EventHandler(this.frmSX_YQJNSK_MX_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
