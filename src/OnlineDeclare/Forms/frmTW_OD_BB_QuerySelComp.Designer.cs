namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmTW_OD_BB_QuerySelComp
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
            this.lvComp = new System.Windows.Forms.ListView();
            this.colNSRSBH = new System.Windows.Forms.ColumnHeader();
            this.colNSRMC = new System.Windows.Forms.ColumnHeader();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvComp
            // 
            this.lvComp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNSRSBH,
            this.colNSRMC});
            this.lvComp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvComp.FullRowSelect = true;
            this.lvComp.HideSelection = false;
            this.lvComp.Location = new System.Drawing.Point(0, 0);
            this.lvComp.MultiSelect = false;
            this.lvComp.Name = "lvComp";
            this.lvComp.Size = new System.Drawing.Size(480, 320);
            this.lvComp.TabIndex = 0;
            this.lvComp.View = System.Windows.Forms.View.Details;
            this.lvComp.DoubleClick += new System.EventHandler(this.btnOK_Click);
            this.colNSRSBH.Text = "纳税人识别号";
            this.colNSRSBH.Width = 160;
            this.colNSRMC.Text = "纳税人名称";
            this.colNSRMC.Width = 300;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 320);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(480, 40);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(300, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(390, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmTW_OD_BB_QuerySelComp
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(480, 360);
            this.Controls.Add(this.lvComp);
            this.Controls.Add(this.pnlButtons);
            this.Name = "frmTW_OD_BB_QuerySelComp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择纳税人";
            this.Load += new System.EventHandler(this.frmTW_OD_BB_QuerySelComp_Load);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lvComp;
        private System.Windows.Forms.ColumnHeader colNSRSBH;
        private System.Windows.Forms.ColumnHeader colNSRMC;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
