namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    partial class frmOD_WQ_WQSJCX
    {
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grbZzs = new System.Windows.Forms.GroupBox();
            this.rabZzsXgm = new System.Windows.Forms.RadioButton();
            this.rabZzsYb = new System.Windows.Forms.RadioButton();
            this.btnBBQH = new System.Windows.Forms.Button();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlFPSpread = new System.Windows.Forms.Panel();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grbZzs.SuspendLayout();
            this.pnlFPSpread.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSearch,
            this.tsbPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(833, 27);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSearch
            // 
            this.tsbSearch.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._30;
            this.tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Size = new System.Drawing.Size(104, 24);
            this.tsbSearch.Text = "获取往期数据";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._39;
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(56, 24);
            this.tsbPrint.Text = "打印";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.grbZzs);
            this.panel2.Controls.Add(this.btnBBQH);
            this.panel2.Controls.Add(this.dateTimePicker2);
            this.panel2.Controls.Add(this.dateTimePicker1);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 27);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(833, 57);
            this.panel2.TabIndex = 53;
            // 
            // grbZzs
            // 
            this.grbZzs.Controls.Add(this.rabZzsXgm);
            this.grbZzs.Controls.Add(this.rabZzsYb);
            this.grbZzs.Location = new System.Drawing.Point(319, 4);
            this.grbZzs.Name = "grbZzs";
            this.grbZzs.Size = new System.Drawing.Size(246, 43);
            this.grbZzs.TabIndex = 6;
            this.grbZzs.TabStop = false;
            this.grbZzs.Text = "选择增值税";
            // 
            // rabZzsXgm
            // 
            this.rabZzsXgm.AutoSize = true;
            this.rabZzsXgm.Location = new System.Drawing.Point(126, 20);
            this.rabZzsXgm.Name = "rabZzsXgm";
            this.rabZzsXgm.Size = new System.Drawing.Size(95, 16);
            this.rabZzsXgm.TabIndex = 1;
            this.rabZzsXgm.TabStop = true;
            this.rabZzsXgm.Text = "增值税小规模";
            this.rabZzsXgm.UseVisualStyleBackColor = true;
            // 
            // rabZzsYb
            // 
            this.rabZzsYb.AutoSize = true;
            this.rabZzsYb.Checked = true;
            this.rabZzsYb.Location = new System.Drawing.Point(14, 20);
            this.rabZzsYb.Name = "rabZzsYb";
            this.rabZzsYb.Size = new System.Drawing.Size(83, 16);
            this.rabZzsYb.TabIndex = 0;
            this.rabZzsYb.TabStop = true;
            this.rabZzsYb.Text = "增值税一般";
            this.rabZzsYb.UseVisualStyleBackColor = true;
            this.rabZzsYb.CheckedChanged += new System.EventHandler(this.rabZzsYb_CheckedChanged);
            // 
            // btnBBQH
            // 
            this.btnBBQH.Location = new System.Drawing.Point(716, 10);
            this.btnBBQH.Name = "btnBBQH";
            this.btnBBQH.Size = new System.Drawing.Size(104, 23);
            this.btnBBQH.TabIndex = 5;
            this.btnBBQH.Text = "报表切换";
            this.btnBBQH.UseVisualStyleBackColor = true;
            this.btnBBQH.Visible = false;
            this.btnBBQH.Click += new System.EventHandler(this.btnBBQH_Click);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(102, 35);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(200, 21);
            this.dateTimePicker2.TabIndex = 4;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(102, 4);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(200, 21);
            this.dateTimePicker1.TabIndex = 3;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label3.Location = new System.Drawing.Point(9, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "税款所属期止";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label2.Location = new System.Drawing.Point(9, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "税款所属期起";
            // 
            // pnlFPSpread
            // 
            this.pnlFPSpread.Controls.Add(this.fpSpread1);
            this.pnlFPSpread.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFPSpread.Location = new System.Drawing.Point(0, 84);
            this.pnlFPSpread.Name = "pnlFPSpread";
            this.pnlFPSpread.Size = new System.Drawing.Size(833, 461);
            this.pnlFPSpread.TabIndex = 54;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, 运输发票, Row 0, Column 0, ";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(833, 461);
            this.fpSpread1.TabIndex = 1;
            this.fpSpread1.TabStripRatio = 0.8D;
            this.fpSpread1.SheetTabClick += new FarPoint.Win.Spread.SheetTabClickEventHandler(this.fpSpread1_SheetTabClick);
            this.fpSpread1.ActiveSheetChanged += new System.EventHandler(this.fpSpread1_ActiveSheetChanged);
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            // 
            // frmOD_WQ_WQSJCX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(833, 545);
            this.Controls.Add(this.pnlFPSpread);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmOD_WQ_WQSJCX";
            this.Text = "往期数据查询";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmOD_WQ_WQSJCX_Load);
            this.Shown += new System.EventHandler(this.frmOD_WQ_WQSJCX_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.grbZzs.ResumeLayout(false);
            this.grbZzs.PerformLayout();
            this.pnlFPSpread.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlFPSpread;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.GroupBox grbZzs;
        private System.Windows.Forms.Button btnBBQH;
        private System.Windows.Forms.RadioButton rabZzsXgm;
        private System.Windows.Forms.RadioButton rabZzsYb;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbFormula;
    }
}
