namespace Pelbevio.eTax.OnlineVerify.Forms
{
    partial class frmOV_ZZ_HighSearch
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOV_ZZ_HighSearch));
            FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType8 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType9 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType10 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType11 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvNSR = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label2 = new System.Windows.Forms.Label();
            this.dtLRRQ2 = new System.Windows.Forms.DateTimePicker();
            this.dtLRRQ1 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlYear = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.rbYS = new System.Windows.Forms.RadioButton();
            this.rbZZ = new System.Windows.Forms.RadioButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsInfo = new System.Windows.Forms.ToolStripLabel();
            this.tsbFullScreen = new System.Windows.Forms.ToolStripButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.pnlYear.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 54);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvNSR);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.fpSpread1);
            this.splitContainer1.Size = new System.Drawing.Size(945, 634);
            this.splitContainer1.SplitterDistance = 229;
            this.splitContainer1.TabIndex = 0;
            // 
            // tvNSR
            // 
            this.tvNSR.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvNSR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvNSR.HideSelection = false;
            this.tvNSR.ImageIndex = 0;
            this.tvNSR.ImageList = this.imageList1;
            this.tvNSR.Location = new System.Drawing.Point(0, 0);
            this.tvNSR.Name = "tvNSR";
            this.tvNSR.SelectedImageIndex = 0;
            this.tvNSR.Size = new System.Drawing.Size(225, 630);
            this.tvNSR.TabIndex = 0;
            this.tvNSR.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvNSR_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "20080528161803503.png");
            this.imageList1.Images.SetKeyName(1, "20080528161803185.png");
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(708, 630);
            this.fpSpread1.TabIndex = 1;
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 9;
            this.fpSpread1_Sheet1.RowCount = 2;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.SystemColors.Info;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).ColumnSpan = 9;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Value = "纳税人名称";
            this.fpSpread1_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Value = "纳税人识别号";
            this.fpSpread1_Sheet1.Cells.Get(1, 2).Value = "扫描发票数量";
            this.fpSpread1_Sheet1.Cells.Get(1, 3).Value = "已认证发票数";
            this.fpSpread1_Sheet1.Cells.Get(1, 4).CellType = textCellType5;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).Value = "认证金额";
            this.fpSpread1_Sheet1.Cells.Get(1, 5).Value = "认证税额";
            this.fpSpread1_Sheet1.Cells.Get(1, 6).Value = "待认证发票数";
            this.fpSpread1_Sheet1.Cells.Get(1, 7).CellType = textCellType6;
            this.fpSpread1_Sheet1.Cells.Get(1, 7).Value = "待认证金额";
            this.fpSpread1_Sheet1.Cells.Get(1, 8).CellType = textCellType7;
            this.fpSpread1_Sheet1.Cells.Get(1, 8).Value = "待认证税额";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "纳税人名称";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "纳税人识别号";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "扫描发票数量";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "已认证发票数";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "认证金额";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "认证税额";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "待认证发票数";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "待认证金额";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "待认证税额";
            this.fpSpread1_Sheet1.ColumnHeader.Rows.Get(0).Height = 22F;
            this.fpSpread1_Sheet1.Columns.Get(0).Label = "纳税人名称";
            this.fpSpread1_Sheet1.Columns.Get(0).Locked = false;
            this.fpSpread1_Sheet1.Columns.Get(0).NoteIndicatorPosition = FarPoint.Win.Spread.NoteIndicatorPosition.TopLeft;
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 300F;
            this.fpSpread1_Sheet1.Columns.Get(1).CellType = textCellType8;
            this.fpSpread1_Sheet1.Columns.Get(1).Label = "纳税人识别号";
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 100F;
            this.fpSpread1_Sheet1.Columns.Get(2).CellType = textCellType9;
            this.fpSpread1_Sheet1.Columns.Get(2).Label = "扫描发票数量";
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 100F;
            this.fpSpread1_Sheet1.Columns.Get(3).CellType = textCellType10;
            this.fpSpread1_Sheet1.Columns.Get(3).Label = "已认证发票数";
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 100F;
            this.fpSpread1_Sheet1.Columns.Get(4).CellType = numberCellType1;
            this.fpSpread1_Sheet1.Columns.Get(4).Label = "认证金额";
            this.fpSpread1_Sheet1.Columns.Get(4).VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1_Sheet1.Columns.Get(4).Width = 100F;
            this.fpSpread1_Sheet1.Columns.Get(5).Label = "认证税额";
            this.fpSpread1_Sheet1.Columns.Get(5).VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1_Sheet1.Columns.Get(5).Width = 100F;
            this.fpSpread1_Sheet1.Columns.Get(6).CellType = textCellType11;
            this.fpSpread1_Sheet1.Columns.Get(6).Label = "待认证发票数";
            this.fpSpread1_Sheet1.Columns.Get(6).Width = 100F;
            this.fpSpread1_Sheet1.Columns.Get(7).CellType = numberCellType2;
            this.fpSpread1_Sheet1.Columns.Get(7).Label = "待认证金额";
            this.fpSpread1_Sheet1.Columns.Get(7).Width = 100F;
            this.fpSpread1_Sheet1.Columns.Get(8).CellType = numberCellType3;
            this.fpSpread1_Sheet1.Columns.Get(8).Label = "待认证税额";
            this.fpSpread1_Sheet1.Columns.Get(8).Width = 100F;
            this.fpSpread1_Sheet1.LockBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.fpSpread1_Sheet1.LockForeColor = System.Drawing.Color.Transparent;
            this.fpSpread1_Sheet1.NullBackColor = System.Drawing.SystemColors.Window;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.Rows.Get(0).BackColor = System.Drawing.SystemColors.Info;
            this.fpSpread1_Sheet1.Rows.Get(1).BackColor = System.Drawing.SystemColors.Info;
            this.fpSpread1_Sheet1.Rows.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Rows.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(489, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "至";
            // 
            // dtLRRQ2
            // 
            this.dtLRRQ2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtLRRQ2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtLRRQ2.Location = new System.Drawing.Point(512, 3);
            this.dtLRRQ2.Name = "dtLRRQ2";
            this.dtLRRQ2.Size = new System.Drawing.Size(144, 21);
            this.dtLRRQ2.TabIndex = 2;
            // 
            // dtLRRQ1
            // 
            this.dtLRRQ1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtLRRQ1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtLRRQ1.Location = new System.Drawing.Point(339, 3);
            this.dtLRRQ1.Name = "dtLRRQ1";
            this.dtLRRQ1.Size = new System.Drawing.Size(144, 21);
            this.dtLRRQ1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(244, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "监控时间范围：";
            // 
            // pnlYear
            // 
            this.pnlYear.Controls.Add(this.label3);
            this.pnlYear.Controls.Add(this.rbYS);
            this.pnlYear.Controls.Add(this.rbZZ);
            this.pnlYear.Controls.Add(this.label2);
            this.pnlYear.Controls.Add(this.dtLRRQ2);
            this.pnlYear.Controls.Add(this.label1);
            this.pnlYear.Controls.Add(this.dtLRRQ1);
            this.pnlYear.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlYear.Location = new System.Drawing.Point(0, 27);
            this.pnlYear.Name = "pnlYear";
            this.pnlYear.Size = new System.Drawing.Size(945, 27);
            this.pnlYear.TabIndex = 62;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label3.Location = new System.Drawing.Point(662, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(821, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "深绿色为省级公司，棕色为市级公司，麦色为县级公司，省级公司的统计数是所有公司的统计数之和，市级公司的统计数是他下级企业及本身的统计数之和";
            // 
            // rbYS
            // 
            this.rbYS.AutoSize = true;
            this.rbYS.Location = new System.Drawing.Point(125, 5);
            this.rbYS.Name = "rbYS";
            this.rbYS.Size = new System.Drawing.Size(107, 16);
            this.rbYS.TabIndex = 4;
            this.rbYS.TabStop = true;
            this.rbYS.Text = "货物运输业发票";
            this.rbYS.UseVisualStyleBackColor = true;
            this.rbYS.CheckedChanged += new System.EventHandler(this.rbYS_CheckedChanged);
            // 
            // rbZZ
            // 
            this.rbZZ.AutoSize = true;
            this.rbZZ.Location = new System.Drawing.Point(12, 5);
            this.rbZZ.Name = "rbZZ";
            this.rbZZ.Size = new System.Drawing.Size(107, 16);
            this.rbZZ.TabIndex = 4;
            this.rbZZ.TabStop = true;
            this.rbZZ.Text = "增值税专用发票";
            this.rbZZ.UseVisualStyleBackColor = true;
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSearch,
            this.tsbExport,
            this.tsbPrint,
            this.tsInfo,
            this.tsbFullScreen});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(945, 27);
            this.toolStrip2.TabIndex = 61;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbSearch
            // 
            this.tsbSearch.Image = global::Pelbevio.eTax.OnlineVerify.Forms.Properties.Resources._24;
            this.tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Size = new System.Drawing.Size(53, 24);
            this.tsbSearch.Text = "查询";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // tsbExport
            // 
            this.tsbExport.Image = ((System.Drawing.Image)(resources.GetObject("tsbExport.Image")));
            this.tsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new System.Drawing.Size(53, 24);
            this.tsbExport.Text = "导出";
            this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(59, 24);
            this.tsbPrint.Text = "打印 ";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsInfo
            // 
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new System.Drawing.Size(155, 24);
            this.tsInfo.Text = "说明：每5分钟自动刷新一次";
            // 
            // tsbFullScreen
            // 
            this.tsbFullScreen.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbFullScreen.Image = global::Pelbevio.eTax.OnlineVerify.Forms.Properties.Resources._29;
            this.tsbFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFullScreen.Name = "tsbFullScreen";
            this.tsbFullScreen.Size = new System.Drawing.Size(53, 24);
            this.tsbFullScreen.Text = "全屏";
            this.tsbFullScreen.Click += new System.EventHandler(this.tsbFullScreen_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmOV_ZZ_HighSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(945, 688);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pnlYear);
            this.Controls.Add(this.toolStrip2);
            this.Name = "frmOV_ZZ_HighSearch";
            this.Text = "企业监控";
            this.Shown += new System.EventHandler(this.frmOV_ZZ_HighSearch_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.pnlYear.ResumeLayout(false);
            this.pnlYear.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView tvNSR;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtLRRQ2;
        private System.Windows.Forms.DateTimePicker dtLRRQ1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ImageList imageList1;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Collections.Generic.List<Model.OV_TW_StatcModel> lstV = new System.Collections.Generic.List<Model.OV_TW_StatcModel>();                                 //认证质量信息数据
        private System.Collections.Generic.List<Model.OV_TW_StatcModel> lstC = new System.Collections.Generic.List<Model.OV_TW_StatcModel>();                                 //扫描发票数量
        private System.Collections.Generic.List<Model.OV_TW_StatcModel> lstUV = new System.Collections.Generic.List<Model.OV_TW_StatcModel>();                                //待认证数量
        private System.Windows.Forms.Panel pnlYear;
        private System.Windows.Forms.RadioButton rbYS;
        private System.Windows.Forms.RadioButton rbZZ;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripLabel tsInfo;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label3;
        private int iCount = 0;
    }
}
