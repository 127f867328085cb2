namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_SB_Feedback
    {
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.fpSpread2 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread2_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.dgvJCXX = new System.Windows.Forms.DataGridView();
            this.colNSRMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJCXX)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton3});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Text = "退出";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.fpSpread1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "申报反馈信息";
            // 
            // fpSpread1
            // 
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.SheetName = "申报反馈信息";
            this.fpSpread1_Sheet1.RowCount = 17;
            this.fpSpread1_Sheet1.ColumnCount = 4;
            this.fpSpread1_Sheet1.Cells[0, 0].Text = "申报反馈信息";
            this.fpSpread1_Sheet1.Cells[1, 0].Text = "纳税人识别号";
            this.fpSpread1_Sheet1.Cells[1, 2].Text = "状态";
            this.fpSpread1_Sheet1.Cells[2, 0].Text = "申报所属期起";
            this.fpSpread1_Sheet1.Cells[2, 2].Text = "申报所属期止";
            this.fpSpread1_Sheet1.Cells[3, 0].Text = "纳税人名称";
            this.fpSpread1_Sheet1.Cells[4, 0].Text = "纳税人税务机关";
            this.fpSpread1_Sheet1.Cells[4, 2].Text = "主管税务机关";
            this.fpSpread1_Sheet1.Cells[5, 0].Text = "申报表种类";
            this.fpSpread1_Sheet1.Cells[5, 2].Text = "电子信息报送方式";
            this.fpSpread1_Sheet1.Cells[6, 0].Text = "申报日期";
            this.fpSpread1_Sheet1.Cells[6, 2].Text = "申报状态";
            this.fpSpread1_Sheet1.Cells[7, 0].Text = "反馈信息";
            this.fpSpread1_Sheet1.Cells[8, 0].Text = "反馈状态";
            this.fpSpread1_Sheet1.Cells[8, 2].Text = "是否补报";
            this.fpSpread1_Sheet1.Cells[9, 0].Text = "反馈时间";
            this.fpSpread1_Sheet1.Cells[9, 2].Text = "反馈说明";
            this.fpSpread1_Sheet1.Cells[10, 0].Text = "扣款结果";
            this.fpSpread1_Sheet1.Cells[10, 2].Text = "扣款金额";
            this.fpSpread1_Sheet1.Cells[11, 0].Text = "传输信息";
            this.fpSpread1_Sheet1.Cells[12, 0].Text = "传输情况";
            this.fpSpread1_Sheet1.Cells[12, 2].Text = "加密状态";
            this.fpSpread1_Sheet1.Cells[13, 0].Text = "银行名称";
            this.fpSpread1_Sheet1.Cells[13, 2].Text = "扣款账号";
            this.fpSpread1_Sheet1.Cells[14, 0].Text = "票表比对";
            this.fpSpread1_Sheet1.Cells[15, 0].Text = "比对结果";
            this.fpSpread1_Sheet1.Cells[15, 2].Text = "比对明细";
            this.fpSpread1_Sheet1.Columns[0].Width = 130F;
            this.fpSpread1_Sheet1.Columns[1].Width = 200F;
            this.fpSpread1_Sheet1.Columns[2].Width = 130F;
            this.fpSpread1_Sheet1.Columns[3].Width = 200F;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.fpSpread2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "票表比对明细";
            // 
            // fpSpread2
            // 
            this.fpSpread2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread2.Name = "fpSpread2";
            this.fpSpread2.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread2_Sheet1});
            // 
            // fpSpread2_Sheet1
            // 
            this.fpSpread2_Sheet1.SheetName = "票表比对明细";
            this.fpSpread2_Sheet1.RowCount = 17;
            this.fpSpread2_Sheet1.ColumnCount = 8;
            this.fpSpread2_Sheet1.Cells[0, 0].Text = "票表比对明细";
            this.fpSpread2_Sheet1.Cells[1, 0].Text = "纳税人识别号";
            this.fpSpread2_Sheet1.Cells[1, 2].Text = "纳税人名称";
            this.fpSpread2_Sheet1.Cells[2, 0].Text = "主管税务机关";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.richTextBox1);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "反馈说明";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            // 
            // dgvJCXX
            // 
            this.dgvJCXX.AllowUserToAddRows = false;
            this.dgvJCXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNSRMC,
            this.colNR});
            this.dgvJCXX.Name = "dgvJCXX";
            this.dgvJCXX.Visible = false;
            this.dgvJCXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvJCXX_DataBindingComplete);
            // 
            // colNSRMC
            // 
            this.colNSRMC.DataPropertyName = "Name";
            this.colNSRMC.HeaderText = "项目";
            this.colNSRMC.Name = "colNSRMC";
            // 
            // colNR
            // 
            this.colNR.DataPropertyName = "Value";
            this.colNR.HeaderText = "内容";
            this.colNR.Name = "colNR";
            // 
            // frmOD_SB_Feedback
            // 
            this.ClientSize = new System.Drawing.Size(720, 520);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.dgvJCXX);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmOD_SB_Feedback";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "申报反馈";
            this.Load += new System.EventHandler(this.frmOD_SB_Feedback_Load);
            this.toolStrip1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJCXX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
    }
}
