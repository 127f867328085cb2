namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class frmSX_ZGYMB_MX
    {
        private System.ComponentModel.IContainer components = null;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static FarPoint.Win.ComplexBorder FullBorder()
        {
            return new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
        }

        private static FarPoint.Win.ComplexBorder LeftOpenBorder()
        {
            return new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
        }

        private static FarPoint.Win.ComplexBorder TopOpenBorder()
        {
            return new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
        }

        private static FarPoint.Win.ComplexBorder LeftTopOpenBorder()
        {
            return new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
        }

        private FarPoint.Win.Spread.Cell LayoutTextCell(int row, int column, FarPoint.Win.IBorder border, bool wordWrap)
        {
            FarPoint.Win.Spread.Cell cell = this.fpSpread1_Sheet1.Cells.Get(row, column);
            if (border != null)
            {
                cell.Border = border;
            }
            FarPoint.Win.Spread.CellType.TextCellType cellType = new FarPoint.Win.Spread.CellType.TextCellType();
            if (wordWrap)
            {
                cellType.WordWrap = true;
            }
            cell.CellType = cellType;
            cell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            cell.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            return cell;
        }

        private FarPoint.Win.Spread.Cell LayoutComboCell(int row, int column, FarPoint.Win.IBorder border, string[] items)
        {
            FarPoint.Win.Spread.Cell cell = this.fpSpread1_Sheet1.Cells.Get(row, column);
            cell.Border = border;
            FarPoint.Win.Spread.CellType.ComboBoxCellType cellType = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            cellType.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            cellType.Items = items;
            cell.CellType = cellType;
            cell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            cell.Locked = false;
            cell.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            return cell;
        }

        private void InitializeComponent()
        {
            System.Drawing.Color headerColor = System.Drawing.Color.FromArgb(220, 236, 253);
            System.Drawing.Color lockedColor = System.Drawing.Color.FromArgb(239, 239, 239);
            FarPoint.Win.Spread.Cell cell;

            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, 纳税人存款账户账号报告表";
            this.fpSpread1.Location = new System.Drawing.Point(6, 13);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSpread1_Sheet1 });
            this.fpSpread1.Size = new System.Drawing.Size(1103, 374);
            this.fpSpread1.TabIndex = 4;
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 19;
            this.fpSpread1_Sheet1.RowCount = 7;

            // 标题行
            for (int column = 0; column < 19; column++)
            {
                if (column == 17)
                {
                    continue;
                }
                LayoutTextCell(0, column, null, true);
            }
            cell = this.fpSpread1_Sheet1.Cells.Get(0, 0);
            cell.ColumnSpan = 19;
            cell.Font = new System.Drawing.Font("宋体", 22F, System.Drawing.FontStyle.Bold);
            cell.Value = "纳税人存款账户账号报告表";

            // 纳税人名称、纳税人识别号
            for (int row = 1; row <= 2; row++)
            {
                for (int column = 0; column < 19; column++)
                {
                    FarPoint.Win.ComplexBorder border;
                    if (column == 0)
                    {
                        border = row == 1 ? FullBorder() : TopOpenBorder();
                    }
                    else
                    {
                        border = row == 1 ? LeftOpenBorder() : LeftTopOpenBorder();
                    }
                    cell = LayoutTextCell(row, column, border, column != 17);
                    if (column <= 1)
                    {
                        cell.BackColor = headerColor;
                        cell.Locked = true;
                    }
                    else if (column >= 4 && column <= 7)
                    {
                        cell.BackColor = lockedColor;
                        cell.Locked = true;
                    }
                }
                cell = this.fpSpread1_Sheet1.Cells.Get(row, 0);
                cell.ColumnSpan = 4;
                cell.Value = row == 1 ? "纳税人名称" : "纳税人识别号";
                cell = this.fpSpread1_Sheet1.Cells.Get(row, 4);
                cell.ColumnSpan = 15;
                cell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            }

            // 表头
            string[] headers = new string[] { "操作类型", "账户性质", "银行开户登记号", "开户银行所在行政区划", null, null, "银行行别", "开户银行", "账户名称", "账号", "币种", "是否首选缴税账户", "是否一般退税账户", "是否出口退税账户", "   开户日期    (格式YYYYMMDD)", "   变更日期    (格式YYYYMMDD)", "   注销日期    (格式YYYYMMDD)", "   发放日期    (格式YYYYMMDD)", "备注" };
            string[] regions = new string[] { null, null, null, "省", "市", "区/县" };
            for (int column = 0; column < 19; column++)
            {
                cell = LayoutTextCell(3, column, column == 0 ? TopOpenBorder() : LeftTopOpenBorder(), true);
                cell.BackColor = headerColor;
                if (column < 3 || column > 5)
                {
                    cell.RowSpan = 2;
                }
                if (headers[column] != null)
                {
                    cell.Value = headers[column];
                }

                cell = LayoutTextCell(4, column, column == 0 ? TopOpenBorder() : LeftTopOpenBorder(), column != 17);
                cell.BackColor = headerColor;
                if (column < regions.Length && regions[column] != null)
                {
                    cell.Value = regions[column];
                }
            }
            this.fpSpread1_Sheet1.Cells.Get(3, 3).ColumnSpan = 3;

            // 明细行
            LayoutComboCell(5, 0, TopOpenBorder(), new string[] { "新增", "修改", "删除", "无操作" });
            for (int column = 1; column < 19; column++)
            {
                if (column >= 11 && column <= 13)
                {
                    LayoutComboCell(5, column, LeftTopOpenBorder(), new string[] { "是", "否" });
                    continue;
                }
                cell = LayoutTextCell(5, column, LeftTopOpenBorder(), column != 17);
                if (column == 1 || (column >= 3 && column <= 7) || column == 10)
                {
                    cell.BackColor = lockedColor;
                    cell.Locked = true;
                }
            }

            // 经办人、报告日期
            for (int column = 0; column < 19; column++)
            {
                LayoutTextCell(6, column, column == 0 ? TopOpenBorder() : LeftTopOpenBorder(), column != 17);
            }
            cell = this.fpSpread1_Sheet1.Cells.Get(6, 0);
            cell.BackColor = headerColor;
            cell.ColumnSpan = 4;
            cell.Locked = true;
            cell.Value = "经办人";
            this.fpSpread1_Sheet1.Cells.Get(6, 4).ColumnSpan = 6;
            cell = this.fpSpread1_Sheet1.Cells.Get(6, 10);
            cell.BackColor = headerColor;
            cell.ColumnSpan = 4;
            cell.Locked = true;
            cell.Value = "报告日期";
            cell = this.fpSpread1_Sheet1.Cells.Get(6, 14);
            cell.BackColor = lockedColor;
            cell.ColumnSpan = 5;
            cell.Locked = true;

            this.fpSpread1_Sheet1.Columns.Get(0).Width = 110F;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 167F;
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 155F;
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 121F;
            this.fpSpread1_Sheet1.Columns.Get(4).Width = 121F;
            this.fpSpread1_Sheet1.Columns.Get(5).Width = 158F;
            this.fpSpread1_Sheet1.Columns.Get(6).Width = 266F;
            this.fpSpread1_Sheet1.Columns.Get(7).Width = 281F;
            this.fpSpread1_Sheet1.Columns.Get(8).Width = 220F;
            this.fpSpread1_Sheet1.Columns.Get(9).Width = 188F;
            this.fpSpread1_Sheet1.Columns.Get(10).Width = 115F;
            this.fpSpread1_Sheet1.Columns.Get(14).Width = 100F;
            this.fpSpread1_Sheet1.Columns.Get(15).Width = 100F;
            this.fpSpread1_Sheet1.Columns.Get(16).Width = 100F;
            this.fpSpread1_Sheet1.Columns.Get(17).Width = 100F;
            this.fpSpread1_Sheet1.Columns.Get(18).Width = 246F;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.Rows.Get(0).Height = 76F;
            for (int row = 1; row <= 6; row++)
            {
                this.fpSpread1_Sheet1.Rows.Get(row).Height = 30F;
            }
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.fpSpread1);
            this.groupBox1.Location = new System.Drawing.Point(4, -1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1072, 400);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Location = new System.Drawing.Point(5, 392);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1064, 86);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.Location = new System.Drawing.Point(424, 39);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 29);
            this.button1.TabIndex = 5;
            this.button1.Text = "提交";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.SystemColors.Control;
            this.button3.Location = new System.Drawing.Point(631, 39);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 29);
            this.button3.TabIndex = 7;
            this.button3.Text = "返回";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // frmSX_ZGYMB_MX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1074, 484);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmSX_ZGYMB_MX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "存款账户账号报告_确认表";
            this.Load += new System.EventHandler(this.frmSX_CKZHB_MX_Load);
            this.Shown += new System.EventHandler(this.frmSX_CKZHB_MX_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
