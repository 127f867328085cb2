namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class CorrectionOrderQueryForm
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsb_search = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label1 = new System.Windows.Forms.Label();
            this.dt_start = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dt_end = new System.Windows.Forms.DateTimePicker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_search});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(882, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsb_search
            // 
            this.tsb_search.Image = global::Pelbevio.eTax.TaxManagement.Forms.Properties.Resources.Search;
            this.tsb_search.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_search.Name = "tsb_search";
            this.tsb_search.Size = new System.Drawing.Size(56, 24);
            this.tsb_search.Text = "查询";
            this.tsb_search.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.Controls.Add(this.fpSpread1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 69);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(882, 470);
            this.panel2.TabIndex = 45;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, 责令限期改正";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(882, 470);
            this.fpSpread1.TabIndex = 5;
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_ButtonClicked);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 17;
            this.fpSpread1_Sheet1.RowCount = 3;

            string[] headerTitles = new string[] {
                "纳税人识别号", "纳税人名称", "违法行为编号", "违法行为名称", "税收违法类型", "税收违法手段",
                "登记人员", "登记日期", "登记机关", "文书制作日期", "责令限期改正内容", "责令限期改正期限",
                "是否改正", "销号日期", "课征逐日登记类型", "主管税务机关", "主管税务所(科、分局)" };
            float[] columnWidths = new float[] {
                178F, 250F, 179F, 349F, 153F, 331F, 106F, 99F, 252F, 85F, 181F, 111F, 71F, 87F, 128F, 262F, 247F };

            for (int col = 0; col < headerTitles.Length; col++)
            {
                // 标题行
                FarPoint.Win.Spread.Cell titleCell = this.fpSpread1_Sheet1.Cells.Get(0, col);
                titleCell.CellType = new FarPoint.Win.Spread.CellType.TextCellType();
                titleCell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                titleCell.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

                // 列头行
                FarPoint.Win.Spread.Cell headerCell = this.fpSpread1_Sheet1.Cells.Get(1, col);
                headerCell.BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
                headerCell.Border = col == 0
                    ? new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine))
                    : new FarPoint.Win.ComplexBorder(
                        new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None),
                        new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine),
                        new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine),
                        new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
                headerCell.CellType = new FarPoint.Win.Spread.CellType.TextCellType();
                headerCell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                headerCell.Locked = true;
                headerCell.Value = headerTitles[col];
                headerCell.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

                // 数据行
                FarPoint.Win.Spread.Cell dataCell = this.fpSpread1_Sheet1.Cells.Get(2, col);
                dataCell.Border = new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(col == 0 ? FarPoint.Win.ComplexBorderSideStyle.ThinLine : FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine),
                    new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
                dataCell.CellType = new FarPoint.Win.Spread.CellType.TextCellType();
                dataCell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                dataCell.Locked = true;
                dataCell.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

                this.fpSpread1_Sheet1.Columns.Get(col).Width = columnWidths[col];
            }

            FarPoint.Win.Spread.Cell captionCell = this.fpSpread1_Sheet1.Cells.Get(0, 0);
            captionCell.ColumnSpan = 17;
            captionCell.Font = new System.Drawing.Font("宋体", 22F, System.Drawing.FontStyle.Bold);
            captionCell.Locked = true;
            captionCell.Value = "责令限期改正";

            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.Rows.Get(0).Height = 51F;
            this.fpSpread1_Sheet1.Rows.Get(1).Height = 30F;
            this.fpSpread1_Sheet1.Rows.Get(2).Height = 30F;
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 80;
            this.label1.Text = "文书制作日期起";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dt_start
            // 
            this.dt_start.CustomFormat = "yyyy-MM-dd";
            this.dt_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_start.Location = new System.Drawing.Point(118, 10);
            this.dt_start.Name = "dt_start";
            this.dt_start.Size = new System.Drawing.Size(125, 21);
            this.dt_start.TabIndex = 81;
            this.dt_start.Value = new System.DateTime(2017, 4, 5, 0, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(258, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 82;
            this.label2.Text = "文书制作日期止";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dt_end
            // 
            this.dt_end.CustomFormat = "yyyy-MM-dd";
            this.dt_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_end.Location = new System.Drawing.Point(350, 11);
            this.dt_end.Name = "dt_end";
            this.dt_end.Size = new System.Drawing.Size(125, 21);
            this.dt_end.TabIndex = 83;
            this.dt_end.Value = new System.DateTime(2017, 4, 5, 0, 0, 0, 0);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.dt_end);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dt_start);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(882, 42);
            this.panel1.TabIndex = 44;
            // 
            // CorrectionOrderQueryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(882, 539);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CorrectionOrderQueryForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "责令限期改正查询";
            this.Load += new System.EventHandler(this.frmTS_SB_Result_Load);
            this.Shown += new System.EventHandler(this.frmCX_WKWSZ_CX_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsb_search;
        private System.Windows.Forms.Panel panel2;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dt_start;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dt_end;
        private System.Windows.Forms.Panel panel1;
    }
}
