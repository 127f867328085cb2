namespace Pelbevio.eTax.TaxService.Forms
{
    partial class frmTS_SB_Feedback
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.dgvJCXX = new System.Windows.Forms.DataGridView();
            this.colNSRMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.fpSpread2 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread2_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJCXX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2_Sheet1)).BeginInit();
            this.SuspendLayout();
            //
            // toolStrip1
            //
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripButton2 });
            this.toolStrip1.Name = "toolStrip1";
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "退出";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabPage1.Controls.Add(this.fpSpread1);
            this.tabPage1.Controls.Add(this.dgvJCXX);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "申报反馈";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSpread1_Sheet1 });
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1_Sheet1.SheetName = "申报反馈";
            this.fpSpread1_Sheet1.RowCount = 16;
            this.fpSpread1_Sheet1.ColumnCount = 4;
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 120F;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 220F;
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 120F;
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 220F;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Text = "申报反馈信息";
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Text = "纳税人识别号";
            this.fpSpread1_Sheet1.Cells.Get(1, 2).Text = "状态";
            this.fpSpread1_Sheet1.Cells.Get(2, 0).Text = "起始日";
            this.fpSpread1_Sheet1.Cells.Get(2, 2).Text = "终止日";
            this.fpSpread1_Sheet1.Cells.Get(3, 0).Text = "纳税人名称";
            this.fpSpread1_Sheet1.Cells.Get(4, 0).Text = "税务机关";
            this.fpSpread1_Sheet1.Cells.Get(4, 2).Text = "管理员";
            this.fpSpread1_Sheet1.Cells.Get(5, 0).Text = "申报事项细分类别";
            this.fpSpread1_Sheet1.Cells.Get(5, 2).Text = "报送方式";
            this.fpSpread1_Sheet1.Cells.Get(6, 0).Text = "申报日期";
            this.fpSpread1_Sheet1.Cells.Get(6, 2).Text = "申报状态";
            this.fpSpread1_Sheet1.Cells.Get(8, 0).Text = "反馈状态";
            this.fpSpread1_Sheet1.Cells.Get(8, 2).Text = "是否清卓";
            this.fpSpread1_Sheet1.Cells.Get(9, 0).Text = "处理时间";
            this.fpSpread1_Sheet1.Cells.Get(9, 2).Text = "回执内容";
            this.fpSpread1_Sheet1.Cells.Get(10, 0).Text = "扣款结果";
            this.fpSpread1_Sheet1.Cells.Get(10, 2).Text = "扣款金额";
            this.fpSpread1_Sheet1.Cells.Get(12, 0).Text = "传输结果";
            this.fpSpread1_Sheet1.Cells.Get(12, 2).Text = "电子专用转账凭证";
            this.fpSpread1_Sheet1.Cells.Get(13, 0).Text = "银行代理名称";
            this.fpSpread1_Sheet1.Cells.Get(13, 2).Text = "扣款账号";
            this.fpSpread1_Sheet1.Cells.Get(15, 0).Text = "比对状态";
            this.fpSpread1_Sheet1.Cells.Get(15, 2).Text = "比对结果";
            this.dgvJCXX.AllowUserToAddRows = false;
            this.dgvJCXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colNSRMC, this.colNR });
            this.dgvJCXX.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvJCXX.Name = "dgvJCXX";
            this.dgvJCXX.ReadOnly = true;
            this.dgvJCXX.Visible = false;
            this.dgvJCXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvJCXX_DataBindingComplete);
            this.colNSRMC.DataPropertyName = "Name";
            this.colNSRMC.HeaderText = "项目";
            this.colNSRMC.Name = "colNSRMC";
            this.colNR.DataPropertyName = "Value";
            this.colNR.HeaderText = "内容";
            this.colNR.Name = "colNR";
            this.tabPage2.Controls.Add(this.fpSpread2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "比对结果";
            this.fpSpread2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread2.Name = "fpSpread2";
            this.fpSpread2.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSpread2_Sheet1 });
            this.fpSpread2_Sheet1.SheetName = "比对结果";
            this.fpSpread2_Sheet1.RowCount = 18;
            this.fpSpread2_Sheet1.ColumnCount = 8;
            this.fpSpread2_Sheet1.Cells.Get(1, 0).Text = "纳税人识别号";
            this.fpSpread2_Sheet1.Cells.Get(1, 2).Text = "纳税人名称";
            this.fpSpread2_Sheet1.Cells.Get(2, 0).Text = "税务机关";
            this.tabPage3.Controls.Add(this.richTextBox1);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "回执内容";
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            //
            // frmTS_SB_Feedback
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 480);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTS_SB_Feedback";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "申报反馈";
            this.Load += new System.EventHandler(this.frmTS_SB_Feedback_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJCXX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
    }
}
