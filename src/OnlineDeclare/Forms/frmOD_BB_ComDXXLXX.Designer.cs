namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_BB_ComDXXLXX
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOD_BB_ComDXXLXX));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbOk = new System.Windows.Forms.ToolStripButton();
            this.tsbCancel = new System.Windows.Forms.ToolStripButton();
            this.grbHydm = new System.Windows.Forms.GroupBox();
            this.txtXXName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvXXNR = new System.Windows.Forms.DataGridView();
            this.Col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.grbHydm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvXXNR)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOk,
            this.tsbCancel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(542, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbOk
            // 
            this.tsbOk.Image = ((System.Drawing.Image)(resources.GetObject("tsbOk.Image")));
            this.tsbOk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOk.Name = "tsbOk";
            this.tsbOk.Size = new System.Drawing.Size(60, 22);
            this.tsbOk.Text = "确定  ";
            this.tsbOk.Click += new System.EventHandler(this.tsbOk_Click);
            // 
            // tsbCancel
            // 
            this.tsbCancel.Image = ((System.Drawing.Image)(resources.GetObject("tsbCancel.Image")));
            this.tsbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCancel.Name = "tsbCancel";
            this.tsbCancel.Size = new System.Drawing.Size(52, 22);
            this.tsbCancel.Text = "取消";
            this.tsbCancel.Click += new System.EventHandler(this.tsbCancel_Click);
            // 
            // grbHydm
            // 
            this.grbHydm.Controls.Add(this.txtXXName);
            this.grbHydm.Controls.Add(this.label1);
            this.grbHydm.Location = new System.Drawing.Point(0, 28);
            this.grbHydm.Name = "grbHydm";
            this.grbHydm.Size = new System.Drawing.Size(530, 33);
            this.grbHydm.TabIndex = 7;
            this.grbHydm.TabStop = false;
            // 
            // txtXXName
            // 
            this.txtXXName.Location = new System.Drawing.Point(99, 9);
            this.txtXXName.Name = "txtXXName";
            this.txtXXName.Size = new System.Drawing.Size(392, 21);
            this.txtXXName.TabIndex = 7;
            this.txtXXName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtXXName_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "选项名称";
            // 
            // dgvXXNR
            // 
            this.dgvXXNR.AllowUserToAddRows = false;
            this.dgvXXNR.AllowUserToDeleteRows = false;
            this.dgvXXNR.AllowUserToResizeColumns = false;
            this.dgvXXNR.AllowUserToResizeRows = false;
            this.dgvXXNR.BackgroundColor = System.Drawing.Color.FromArgb(181, 203, 227);
            this.dgvXXNR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvXXNR.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col1,
            this.Col2});
            this.dgvXXNR.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvXXNR.Location = new System.Drawing.Point(0, 67);
            this.dgvXXNR.MultiSelect = false;
            this.dgvXXNR.Name = "dgvXXNR";
            this.dgvXXNR.ReadOnly = true;
            this.dgvXXNR.RowTemplate.Height = 23;
            this.dgvXXNR.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvXXNR.Size = new System.Drawing.Size(542, 281);
            this.dgvXXNR.TabIndex = 8;
            this.dgvXXNR.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvXXName_CellDoubleClick);
            // 
            // Col1
            // 
            this.Col1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col1.DataPropertyName = "XXMC";
            this.Col1.HeaderText = "名称";
            this.Col1.Name = "Col1";
            this.Col1.ReadOnly = true;
            // 
            // Col2
            // 
            this.Col2.DataPropertyName = "XXDM";
            this.Col2.HeaderText = "代码";
            this.Col2.Name = "Col2";
            this.Col2.ReadOnly = true;
            this.Col2.Width = 233;
            // 
            // frmOD_BB_ComDXXLXX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 348);
            this.Controls.Add(this.dgvXXNR);
            this.Controls.Add(this.grbHydm);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmOD_BB_ComDXXLXX";
            this.Text = "选项";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOD_BB_ComDXXLXX_FormClosed);
            this.Load += new System.EventHandler(this.frmOD_BB_ComDXXLXX_Load);
            this.Shown += new System.EventHandler(this.frmOD_BB_ComDXXLXX_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.grbHydm.ResumeLayout(false);
            this.grbHydm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvXXNR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbOk;
        private System.Windows.Forms.ToolStripButton tsbCancel;
        private System.Windows.Forms.GroupBox grbHydm;
        private System.Windows.Forms.TextBox txtXXName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvXXNR;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col2;
    }
}
