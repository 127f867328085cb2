namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class frmSX_QSRCZBDCDEZCBG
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

        private static FarPoint.Win.ComplexBorder CreateBorder(FarPoint.Win.ComplexBorderSideStyle left, FarPoint.Win.ComplexBorderSideStyle top, FarPoint.Win.ComplexBorderSideStyle right, FarPoint.Win.ComplexBorderSideStyle bottom)
        {
            return new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(left), new FarPoint.Win.ComplexBorderSide(top), new FarPoint.Win.ComplexBorderSide(right), new FarPoint.Win.ComplexBorderSide(bottom));
        }

        private static FarPoint.Win.Spread.CellType.NumberCellType CreateAmountCellType()
        {
            FarPoint.Win.Spread.CellType.NumberCellType cellType = new FarPoint.Win.Spread.CellType.NumberCellType();
            cellType.MaximumValue = 999999999999.99D;
            cellType.MinimumValue = -999999999999.99D;
            return cellType;
        }

        private void InitializeComponent()
        {
            System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("zh-CN", false);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSX_QSRCZBDCDEZCBG));
            FarPoint.Win.ComplexBorderSideStyle none = FarPoint.Win.ComplexBorderSideStyle.None;
            FarPoint.Win.ComplexBorderSideStyle thin = FarPoint.Win.ComplexBorderSideStyle.ThinLine;
            FarPoint.Win.Spread.CellHorizontalAlignment center = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            FarPoint.Win.Spread.CellVerticalAlignment middle = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            System.Drawing.Color headerBackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Addline = new System.Windows.Forms.ToolStripButton();
            this.Detelelin = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, 纳税人拟处分资产情况基本信息";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSpread1_Sheet1 });
            this.fpSpread1.Size = new System.Drawing.Size(1074, 493);
            this.fpSpread1.TabIndex = 4;
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.SetViewportLeftColumn(0, 0, 11);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 18;
            this.fpSpread1_Sheet1.RowCount = 4;

            // title row
            FarPoint.Win.Spread.Cell titleCell = this.fpSpread1_Sheet1.Cells.Get(0, 0);
            titleCell.Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(thin));
            titleCell.ColumnSpan = 18;
            titleCell.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            titleCell.HorizontalAlignment = center;
            titleCell.Value = "纳税人拟处分资产情况基本信息";
            titleCell.VerticalAlignment = middle;
            for (int col = 1; col < 18; col++)
            {
                this.fpSpread1_Sheet1.Cells.Get(0, col).Border = CreateBorder(none, thin, thin, thin);
            }
            int[] titleTextColumns = new int[] { 1, 3, 4, 6, 14 };
            foreach (int col in titleTextColumns)
            {
                this.fpSpread1_Sheet1.Cells.Get(0, col).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            }
            FarPoint.Win.Spread.Cell subTitleCell = this.fpSpread1_Sheet1.Cells.Get(0, 1);
            subTitleCell.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            subTitleCell.HorizontalAlignment = center;
            subTitleCell.Locked = true;
            subTitleCell.Value = "项目分包信息";
            subTitleCell.VerticalAlignment = middle;
            this.fpSpread1_Sheet1.Cells.Get(0, 14).Value = "企业付款明细表";

            // header row
            string[] headerTexts = new string[]
            {
                "序号", "*资产种类", "*资产名称", "不动产产权证书号", "不动产座落地", "建筑面积",
                "资产型号", "*数量", "*资产原值", "*资产净值", "*处分方式", "*处分价格",
                "*接收人纳税人识别号", "*接收人纳税人名称", "接收人联系电话", "接收人办公地址", "详细地址", "接收人住址"
            };
            for (int col = 0; col < headerTexts.Length; col++)
            {
                FarPoint.Win.Spread.Cell headerCell = this.fpSpread1_Sheet1.Cells.Get(1, col);
                headerCell.BackColor = headerBackColor;
                headerCell.Border = col == 0 ? CreateBorder(thin, none, thin, thin) : CreateBorder(none, none, thin, thin);
                headerCell.HorizontalAlignment = center;
                headerCell.Locked = true;
                headerCell.Value = headerTexts[col];
                headerCell.VerticalAlignment = middle;
            }

            // data row
            FarPoint.Win.Spread.Cell serialCell = this.fpSpread1_Sheet1.Cells.Get(2, 0);
            serialCell.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            serialCell.Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(thin));
            serialCell.HorizontalAlignment = center;
            serialCell.Locked = true;
            serialCell.ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)serialCell.ParseFormatInfo).NumberDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)serialCell.ParseFormatInfo).NumberGroupSizes = new int[] { 0 };
            serialCell.ParseFormatString = "n";
            serialCell.Value = 1;
            serialCell.VerticalAlignment = middle;
            for (int col = 1; col < 18; col++)
            {
                FarPoint.Win.Spread.Cell dataCell = this.fpSpread1_Sheet1.Cells.Get(2, col);
                dataCell.Border = CreateBorder(none, thin, thin, thin);
                dataCell.HorizontalAlignment = center;
                dataCell.VerticalAlignment = middle;
            }
            FarPoint.Win.Spread.CellType.ComboBoxCellType assetTypeCellType = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            assetTypeCellType.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            assetTypeCellType.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
            assetTypeCellType.ItemData = new string[] { "11", "12", "21", "22", "23" };
            assetTypeCellType.Items = new string[] { "房屋", "建筑物及其附属设施", "商品", "货物", "其他财产" };
            this.fpSpread1_Sheet1.Cells.Get(2, 1).CellType = assetTypeCellType;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).Locked = false;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(2, 2).Locked = false;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(2, 4).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(2, 5).CellType = CreateAmountCellType();
            this.fpSpread1_Sheet1.Cells.Get(2, 6).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType quantityCellType = new FarPoint.Win.Spread.CellType.NumberCellType();
            quantityCellType.DecimalPlaces = 0;
            quantityCellType.MaximumValue = 999999999999D;
            quantityCellType.MinimumValue = -999999999999D;
            this.fpSpread1_Sheet1.Cells.Get(2, 7).CellType = quantityCellType;
            this.fpSpread1_Sheet1.Cells.Get(2, 8).CellType = CreateAmountCellType();
            this.fpSpread1_Sheet1.Cells.Get(2, 9).CellType = CreateAmountCellType();
            FarPoint.Win.Spread.CellType.ComboBoxCellType disposalCellType = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            disposalCellType.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            disposalCellType.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
            disposalCellType.ItemData = new string[] { "01", "02", "03", "04", "05", "06", "07", "99" };
            disposalCellType.Items = new string[] { "销售", "转让", "投资", "无偿赠与他人", "抵押", "质押", "担保", "其他方式" };
            this.fpSpread1_Sheet1.Cells.Get(2, 10).CellType = disposalCellType;
            this.fpSpread1_Sheet1.Cells.Get(2, 11).CellType = CreateAmountCellType();
            for (int col = 12; col < 18; col++)
            {
                this.fpSpread1_Sheet1.Cells.Get(2, col).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            }

            // applicant row
            FarPoint.Win.Spread.Cell applicantLabelCell = this.fpSpread1_Sheet1.Cells.Get(3, 0);
            applicantLabelCell.BackColor = headerBackColor;
            applicantLabelCell.Border = CreateBorder(thin, none, thin, thin);
            applicantLabelCell.ColumnSpan = 2;
            applicantLabelCell.Locked = true;
            applicantLabelCell.Value = "申请人";
            for (int col = 1; col < 18; col++)
            {
                this.fpSpread1_Sheet1.Cells.Get(3, col).Border = CreateBorder(none, none, thin, thin);
            }
            FarPoint.Win.Spread.Cell applicantCoveredCell = this.fpSpread1_Sheet1.Cells.Get(3, 1);
            applicantCoveredCell.BackColor = headerBackColor;
            applicantCoveredCell.HorizontalAlignment = center;
            applicantCoveredCell.Locked = false;
            applicantCoveredCell.Value = "申请人";
            applicantCoveredCell.VerticalAlignment = middle;
            FarPoint.Win.Spread.Cell applicantCell = this.fpSpread1_Sheet1.Cells.Get(3, 2);
            applicantCell.ColumnSpan = 2;
            applicantCell.HorizontalAlignment = center;
            applicantCell.VerticalAlignment = middle;
            FarPoint.Win.Spread.Cell dateLabelCell = this.fpSpread1_Sheet1.Cells.Get(3, 4);
            dateLabelCell.BackColor = headerBackColor;
            dateLabelCell.HorizontalAlignment = center;
            dateLabelCell.Locked = true;
            dateLabelCell.Value = "申请日期";
            dateLabelCell.VerticalAlignment = middle;
            FarPoint.Win.Spread.CellType.DateTimeCellType dateCellType = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            dateCellType.Calendar = (System.Globalization.Calendar)resources.GetObject("dateTimeCellType2.Calendar");
            dateCellType.CalendarSurroundingDaysColor = System.Drawing.SystemColors.GrayText;
            dateCellType.DateDefault = new System.DateTime(2018, 10, 17, 15, 27, 15, 0);
            dateCellType.MaximumTime = System.TimeSpan.Parse("23:59:59.9999999");
            dateCellType.TimeDefault = new System.DateTime(2018, 10, 17, 15, 27, 15, 0);
            FarPoint.Win.Spread.Cell dateCell = this.fpSpread1_Sheet1.Cells.Get(3, 5);
            dateCell.CellType = dateCellType;
            dateCell.ColumnSpan = 3;
            dateCell.HorizontalAlignment = center;
            dateCell.VerticalAlignment = middle;
            this.fpSpread1_Sheet1.Cells.Get(3, 8).ColumnSpan = 10;
            this.fpSpread1_Sheet1.Cells.Get(3, 8).Locked = true;
            for (int col = 9; col < 18; col++)
            {
                this.fpSpread1_Sheet1.Cells.Get(3, col).Locked = false;
            }

            float[] columnWidths = new float[] { 140F, 131F, 148F, 181F, 85F, 107F, 90F, 90F, 90F, 121F, 90F, 141F, 137F, 106F, 171F, 138F, 130F };
            for (int col = 1; col <= columnWidths.Length; col++)
            {
                this.fpSpread1_Sheet1.Columns.Get(col).Width = columnWidths[col - 1];
            }
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.Rows.Get(0).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Rows.Get(0).Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Rows.Get(0).Height = 54F;
            this.fpSpread1_Sheet1.Rows.Get(0).Locked = true;
            this.fpSpread1_Sheet1.Rows.Get(1).Height = 28F;
            this.fpSpread1_Sheet1.Rows.Get(1).Locked = true;
            this.fpSpread1_Sheet1.Rows.Get(2).Height = 28F;
            this.fpSpread1_Sheet1.Rows.Get(2).HorizontalAlignment = center;
            this.fpSpread1_Sheet1.Rows.Get(2).VerticalAlignment = middle;
            this.fpSpread1_Sheet1.Rows.Get(3).Height = 28F;
            this.fpSpread1_Sheet1.Rows.Get(3).HorizontalAlignment = center;
            this.fpSpread1_Sheet1.Rows.Get(3).VerticalAlignment = middle;
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Window;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Addline,
            this.Detelelin,
            this.tsbSave});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1074, 27);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // Addline
            // 
            this.Addline.Image = global::Pelbevio.eTax.TaxManagement.Forms.Properties.Resources.Picture13;
            this.Addline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Addline.Name = "Addline";
            this.Addline.Size = new System.Drawing.Size(68, 24);
            this.Addline.Text = "添加行";
            this.Addline.Click += new System.EventHandler(this.Addline_Click);
            // 
            // Detelelin
            // 
            this.Detelelin.Image = global::Pelbevio.eTax.TaxManagement.Forms.Properties.Resources.Picture14;
            this.Detelelin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Detelelin.Name = "Detelelin";
            this.Detelelin.Size = new System.Drawing.Size(68, 24);
            this.Detelelin.Text = "删除行";
            this.Detelelin.Click += new System.EventHandler(this.Detelelin_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = global::Pelbevio.eTax.TaxManagement.Forms.Properties.Resources.Picture11;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(56, 24);
            this.tsbSave.Text = "确定";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.fpSpread1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1074, 493);
            this.panel1.TabIndex = 6;
            // 
            // frmSX_QSRCZBDCDEZCBG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1074, 520);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmSX_QSRCZBDCDEZCBG";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "欠税纳税人处置不动产或者大额资产报告";
            this.Load += new System.EventHandler(this.frmSX_QSRCZBDCDEZCBG_Load);
            this.Shown += new System.EventHandler(this.frmSX_QSRCZBDCDEZCBG_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ToolStripButton Addline;
        private System.Windows.Forms.ToolStripButton Detelelin;
    }
}
