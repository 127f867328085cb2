namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    partial class frmOD_SB_zhcs_ZDSYsh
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvZDSYCheckResult = new System.Windows.Forms.DataGridView();
            this.xh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bbmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shgx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shgz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wtgshsm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZDSYCheckResult)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSearch,
            this.tsbSave,
            this.toolStripLabel1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1009, 27);
            this.toolStrip1.TabIndex = 32;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSearch
            // 
            this.tsbSearch.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._34;
            this.tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Size = new System.Drawing.Size(80, 24);
            this.tsbSearch.Text = "继续申报";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._20;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(56, 24);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.ForeColor = System.Drawing.Color.Red;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(855, 24);
            this.toolStripLabel1.Text = "提示: 如果未通过的审核公式是蓝色底纹，存在特殊情况，可填写原因；如果未通过的审核公式是绿色底纹，必须修改公式涉及到的报表数据，才可以继续申报！";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvZDSYCheckResult);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1009, 391);
            this.panel1.TabIndex = 57;
            // 
            // dgvZDSYCheckResult
            // 
            this.dgvZDSYCheckResult.AllowUserToAddRows = false;
            this.dgvZDSYCheckResult.AllowUserToDeleteRows = false;
            this.dgvZDSYCheckResult.BackgroundColor = System.Drawing.Color.FromArgb(181, 203, 227);
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvZDSYCheckResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvZDSYCheckResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvZDSYCheckResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xh,
            this.bbmc,
            this.lc,
            this.shgx,
            this.shgz,
            this.wtgshsm});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvZDSYCheckResult.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvZDSYCheckResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvZDSYCheckResult.Location = new System.Drawing.Point(0, 0);
            this.dgvZDSYCheckResult.MultiSelect = false;
            this.dgvZDSYCheckResult.Name = "dgvZDSYCheckResult";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvZDSYCheckResult.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvZDSYCheckResult.RowTemplate.Height = 23;
            this.dgvZDSYCheckResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvZDSYCheckResult.Size = new System.Drawing.Size(1009, 391);
            this.dgvZDSYCheckResult.TabIndex = 32;
            this.dgvZDSYCheckResult.BindingContextChanged += new System.EventHandler(this.dgvZDSYCheckResult_BindingContextChanged);
            // 
            // xh
            // 
            this.xh.DataPropertyName = "XH";
            this.xh.FillWeight = 200F;
            this.xh.HeaderText = "序号";
            this.xh.Name = "xh";
            this.xh.ReadOnly = true;
            // 
            // bbmc
            // 
            this.bbmc.DataPropertyName = "BBMC";
            this.bbmc.FillWeight = 200F;
            this.bbmc.HeaderText = "报表名称";
            this.bbmc.Name = "bbmc";
            this.bbmc.ReadOnly = true;
            // 
            // lc
            // 
            this.lc.DataPropertyName = "LC";
            this.lc.FillWeight = 200F;
            this.lc.HeaderText = "栏次";
            this.lc.Name = "lc";
            this.lc.ReadOnly = true;
            // 
            // shgx
            // 
            this.shgx.DataPropertyName = "SHGX";
            this.shgx.FillWeight = 200F;
            this.shgx.HeaderText = "审核关系";
            this.shgx.Name = "shgx";
            this.shgx.ReadOnly = true;
            // 
            // shgz
            // 
            this.shgz.DataPropertyName = "GZMS";
            this.shgz.FillWeight = 200F;
            this.shgz.HeaderText = "审核规则";
            this.shgz.Name = "shgz";
            this.shgz.ReadOnly = true;
            this.shgz.Width = 400;
            // 
            // wtgshsm
            // 
            this.wtgshsm.DataPropertyName = "WTGSHSM";
            this.wtgshsm.FillWeight = 200F;
            this.wtgshsm.HeaderText = "未通过审核说明";
            this.wtgshsm.Name = "wtgshsm";
            this.wtgshsm.Width = 600;
            // 
            // frmOD_SB_zhcs_ZDSYsh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1009, 418);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOD_SB_zhcs_ZDSYsh";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "重点税源审核";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmOD_SB_zhcssh_Load);
            this.Shown += new System.EventHandler(this.frmOD_SB_zhcs_ZDSYsh_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvZDSYCheckResult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dgvZDSYCheckResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn xh;
        private System.Windows.Forms.DataGridViewTextBoxColumn bbmc;
        private System.Windows.Forms.DataGridViewTextBoxColumn lc;
        private System.Windows.Forms.DataGridViewTextBoxColumn shgx;
        private System.Windows.Forms.DataGridViewTextBoxColumn shgz;
        private System.Windows.Forms.DataGridViewTextBoxColumn wtgshsm;
    }
}
