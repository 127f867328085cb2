namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class frmSX_KJHZFP_MX
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.fpSpread2 = new FarPoint.Win.Spread.FpSpread();
            this.sheetView1 = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).BeginInit();
            this.SuspendLayout();
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSpread1_Sheet1 });
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread2.Name = "fpSpread2";
            this.fpSpread2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fpSpread2.Size = new System.Drawing.Size(1000, 160);
            this.fpSpread2.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.sheetView1 });
            this.sheetView1.Reset();
            this.sheetView1.SheetName = "Sheet1";
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Size = new System.Drawing.Size(1000, 40);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Size = new System.Drawing.Size(1000, 40);
            this.button3.Name = "button3";
            this.button3.Text = "关闭";
            this.button3.Size = new System.Drawing.Size(100, 26);
            this.button3.Location = new System.Drawing.Point(880, 8);
            this.button3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button3.UseVisualStyleBackColor = true;
            this.groupBox1.Controls.Add(this.button3);
            this.button1.Name = "button1";
            this.button1.Text = "保存并上传";
            this.button1.Size = new System.Drawing.Size(100, 26);
            this.button1.Location = new System.Drawing.Point(770, 8);
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button1.UseVisualStyleBackColor = true;
            this.groupBox1.Controls.Add(this.button1);
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.fpSpread2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "frmSX_KJHZFP_MX";
            this.Text = "红字增值税专用发票开具申请";
            this.Shown += new System.EventHandler(this.frmSX_KJHZFP_MX_Shown);
            this.Load += new System.EventHandler(this.frmSX_KJHZFP_MX_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
