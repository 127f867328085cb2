namespace Pelbevio.eTax.OnlineVerify.Forms
{
    partial class frmOV_YS_TotalSearch
    {
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbNSR;
        private System.Windows.Forms.Label label10;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.label4 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbNSR = new System.Windows.Forms.ComboBox();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 46);
            // 
            // txtSearchPZH
            // 
            this.txtSearchPZH.Size = new System.Drawing.Size(319, 21);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(6, 70);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(413, 98);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 98);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(12, 209);
            this.groupBox2.Size = new System.Drawing.Size(1058, 398);
            this.groupBox2.Controls.SetChildIndex(this.livSearch, 0);
            this.groupBox2.Controls.SetChildIndex(this.label4, 0);
            // 
            // cmbDM
            // 
            this.cmbDM.Location = new System.Drawing.Point(484, 95);
            // 
            // cmbHM
            // 
            this.cmbHM.Location = new System.Drawing.Point(77, 95);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbNSR);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Size = new System.Drawing.Size(1052, 562);
            this.groupBox1.Controls.SetChildIndex(this.cmbDM, 0);
            this.groupBox1.Controls.SetChildIndex(this.label7, 0);
            this.groupBox1.Controls.SetChildIndex(this.label6, 0);
            this.groupBox1.Controls.SetChildIndex(this.label10, 0);
            this.groupBox1.Controls.SetChildIndex(this.cmbHM, 0);
            this.groupBox1.Controls.SetChildIndex(this.cmbNSR, 0);
            this.groupBox1.Controls.SetChildIndex(this.label1, 0);
            this.groupBox1.Controls.SetChildIndex(this.label2, 0);
            this.groupBox1.Controls.SetChildIndex(this.label8, 0);
            this.groupBox1.Controls.SetChildIndex(this.label9, 0);
            this.groupBox1.Controls.SetChildIndex(this.label11, 0);
            this.groupBox1.Controls.SetChildIndex(this.label3, 0);
            this.groupBox1.Controls.SetChildIndex(this.cmbType, 0);
            this.groupBox1.Controls.SetChildIndex(this.dtLRRQ1, 0);
            this.groupBox1.Controls.SetChildIndex(this.dtLRRQ2, 0);
            this.groupBox1.Controls.SetChildIndex(this.dtKPRQ1, 0);
            this.groupBox1.Controls.SetChildIndex(this.dtKPRQ2, 0);
            this.groupBox1.Controls.SetChildIndex(this.label5, 0);
            this.groupBox1.Controls.SetChildIndex(this.txtSearchPZH, 0);
            this.groupBox1.Controls.SetChildIndex(this.cmbCZY, 0);
            this.groupBox1.Controls.SetChildIndex(this.cmbResult, 0);
            this.groupBox1.Controls.SetChildIndex(this.PgsPic, 0);
            this.groupBox1.Controls.SetChildIndex(this.comReportType, 0);
            this.groupBox1.Controls.SetChildIndex(this.label12, 0);
            this.groupBox1.Controls.SetChildIndex(this.checkKPRQ, 0);
            // 
            // labelTalk
            // 
            this.labelTalk.Location = new System.Drawing.Point(771, 30);
            // 
            // livSearch
            // 
            this.livSearch.CheckBoxes = true;
            this.livSearch.Size = new System.Drawing.Size(1052, 378);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(302, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 27;
            this.label4.Text = "label4";
            this.label4.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(413, 71);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(89, 12);
            this.label10.TabIndex = 29;
            this.label10.Text = "纳税人识别号：";
            // 
            // cmbNSR
            // 
            this.cmbNSR.FormattingEnabled = true;
            this.cmbNSR.Location = new System.Drawing.Point(510, 68);
            this.cmbNSR.Name = "cmbNSR";
            this.cmbNSR.Size = new System.Drawing.Size(304, 20);
            this.cmbNSR.TabIndex = 30;
            this.cmbNSR.SelectedIndexChanged += new System.EventHandler(this.cmbNSR_SelectedIndexChanged);
            // 
            // frmOV_YS_TotalSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1076, 619);
            this.Name = "frmOV_YS_TotalSearch";
            this.Text = "frmOV_YS_TotalSearch";
            this.Load += new System.EventHandler(this.frmOV_YS_TotalSearch_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
