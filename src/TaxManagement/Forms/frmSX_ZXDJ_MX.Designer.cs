using System.Drawing;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class frmSX_ZXDJ_MX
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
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
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, 注销税务登记申请表";
            this.fpSpread1.Location = new System.Drawing.Point(6, 13);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.RetainSelectionBlock = false;
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSpread1_Sheet1 });
            this.fpSpread1.Size = new System.Drawing.Size(1060, 374);
            this.fpSpread1.TabIndex = 4;
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 6;
            this.fpSpread1_Sheet1.RowCount = 16;
            InitializeSheetCells();
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 227F;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 209F;
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 182F;
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 211F;
            this.fpSpread1_Sheet1.Columns.Get(4).Width = 156F;
            this.fpSpread1_Sheet1.Columns.Get(5).Width = 179F;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.Rows.Get(0).Height = 48F;
            for (int row = 1; row < 16; row++)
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
            // frmSX_ZXDJ_MX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1074, 484);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmSX_ZXDJ_MX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "注销税务登记_确认表";
            this.Load += new System.EventHandler(this.frmSX_ZXDJ_MX_Load);
            this.Shown += new System.EventHandler(this.frmSX_ZXDJ_MX_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void InitializeSheetCells()
        {
            Color label = Color.FromArgb(220, 236, 253);
            Color input = Color.FromArgb(239, 239, 239);
            Color none = Color.Empty;
            string title = "注销税务登记申请表";

            SetCell(0, 0, title, none, null, 6);
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("宋体", 22F, System.Drawing.FontStyle.Bold);
            for (int column = 1; column < 6; column++)
            {
                SetCell(0, column, title, none, null);
            }

            SetCell(1, 0, "纳税人识别号", label, BorderAll());
            SetCell(1, 1, null, input, BorderNoLeft(), 2);
            SetCell(1, 2, null, none, BorderNoLeft());
            SetCell(1, 3, "纳税人名称", label, BorderNoLeft());
            SetCell(1, 4, null, input, BorderNoLeft(), 2);
            SetCell(1, 5, null, none, BorderNoLeft());

            SetCell(2, 0, "注销原因", label, BorderNoTop());
            SetCell(2, 1, null, input, BorderNoLeftTop());
            SetCell(2, 2, "合并类型", label, BorderNoLeftTop());
            SetCell(2, 3, null, input, BorderNoLeftTop());
            SetCell(2, 4, "是否被吸收方", label, BorderNoLeftTop());
            SetCell(2, 5, null, input, BorderNoLeftTop());

            SetCell(3, 0, "注销原因说明", label, BorderNoTop());
            SetCell(3, 1, null, input, BorderNoLeftTop(), 5);
            this.fpSpread1_Sheet1.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            for (int column = 2; column < 6; column++)
            {
                SetCell(3, column, null, none, BorderNoLeftTop());
            }

            SetCell(4, 0, "迁达地生成经营地址行政区划", label, BorderNoTop());
            SetCell(4, 1, null, input, BorderNoLeftTop());
            SetCell(4, 2, "迁达地主管税务机关", label, BorderNoLeftTop());
            SetCell(4, 3, null, input, BorderNoLeftTop(), 3);
            SetCell(4, 4, null, none, BorderNoLeftTop());
            SetCell(4, 5, null, none, BorderNoLeftTop());

            SetCell(5, 0, "变动后住所，经营地点地址", label, BorderNoTop());
            SetCell(5, 1, null, input, BorderNoLeftTop(), 3);
            SetCell(5, 2, null, none, BorderNoLeftTop());
            SetCell(5, 3, null, none, BorderNoLeftTop());
            SetCell(5, 4, "收缴税务证件数量", label, BorderNoLeftTop());
            SetCell(5, 5, null, input, BorderNoLeftTop());

            SetCell(6, 0, "批准机关", label, BorderNoTop());
            SetCell(6, 1, null, input, BorderNoLeftTop());
            SetCell(6, 2, "批准文号", label, BorderNoLeftTop());
            SetCell(6, 3, null, input, BorderNoLeftTop());
            SetCell(6, 4, "批准日期", label, BorderNoLeftTop());
            SetCell(6, 5, null, input, BorderNoLeftTop());

            SetCell(7, 0, "新纳税人识别号", label, BorderNoTop());
            SetCell(7, 1, null, input, BorderNoLeftTop(), 2);
            SetCell(7, 2, null, none, BorderNoLeftTop());
            SetCell(7, 3, "新纳税人名称", label, BorderNoLeftTop());
            SetCell(7, 4, null, input, BorderNoLeftTop(), 2);
            SetCell(7, 5, null, none, BorderNoLeftTop());

            SetCell(8, 0, "新纳税人主管税务机关", label, BorderNoTop());
            SetCell(8, 1, null, input, BorderNoLeftTop(), 5);
            for (int column = 2; column < 6; column++)
            {
                SetCell(8, column, null, none, BorderNoLeftTop());
            }

            SetCell(9, 0, "收缴税务证件情况", label, BorderNoTop(), 6);
            for (int column = 1; column < 6; column++)
            {
                SetCell(9, column, "收缴税务证件情况", none, BorderNoLeftTop());
            }

            SetCell(10, 0, "种类", label, BorderNoTop(), 2);
            SetCell(10, 1, null, none, BorderNoLeftTop());
            SetCell(10, 2, "号码", label, BorderNoLeftTop(), 2);
            SetCell(10, 3, null, none, BorderNoLeftTop());
            SetCell(10, 4, "数量", label, BorderNoLeftTop(), 2);
            SetCell(10, 5, null, none, BorderNoLeftTop());

            SetCell(11, 0, null, input, BorderNoTop(), 2);
            SetCell(11, 1, null, input, BorderNoLeftTop());
            SetCell(11, 2, null, input, BorderNoLeftTop(), 2);
            SetCell(11, 3, null, input, BorderNoLeftTop());
            SetCell(11, 4, null, input, BorderNoLeftTop(), 2);
            this.fpSpread1_Sheet1.Cells.Get(11, 5).Locked = true;

            SetCell(12, 0, "收缴其他税务资料情况", label, BorderNoTop(), 6);
            for (int column = 1; column < 6; column++)
            {
                SetCell(12, column, "收缴其他税务资料情况", none, BorderNoLeftTop());
            }

            SetCell(13, 0, "税务资料种类", label, BorderNoTop(), 4);
            for (int column = 1; column < 4; column++)
            {
                SetCell(13, column, null, none, BorderNoLeftTop());
            }
            SetCell(13, 4, "数量", label, BorderNoLeftTop(), 2);
            SetCell(13, 5, null, none, BorderNoLeftTop());

            SetCell(14, 0, null, input, BorderNoTop(), 4);
            for (int column = 1; column < 4; column++)
            {
                SetCell(14, column, null, none, BorderNoLeftTop());
            }
            SetCell(14, 4, null, input, BorderNoLeftTop(), 2);
            SetCell(14, 5, null, none, BorderNoLeftTop());

            SetCell(15, 0, "纳税人经办人", label, BorderNoTop());
            SetCell(15, 1, null, input, BorderNoLeftTop(), 2);
            SetCell(15, 2, null, none, BorderNoLeftTop());
            SetCell(15, 3, "申请日期", label, BorderNoLeftTop());
            SetCell(15, 4, null, input, BorderNoLeftTop(), 2);
            SetCell(15, 5, null, none, BorderNoLeftTop());
        }

        private void SetCell(int row, int column, string value, Color backColor, FarPoint.Win.IBorder border, int columnSpan = 1)
        {
            FarPoint.Win.Spread.Cell cell = this.fpSpread1_Sheet1.Cells.Get(row, column);
            if (!backColor.IsEmpty)
            {
                cell.BackColor = backColor;
            }
            if (border != null)
            {
                cell.Border = border;
            }
            cell.CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            if (columnSpan > 1)
            {
                cell.ColumnSpan = columnSpan;
            }
            cell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            cell.Locked = true;
            if (value != null)
            {
                cell.Value = value;
            }
            cell.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
        }

        private static FarPoint.Win.ComplexBorderSide BorderSide(bool visible)
        {
            return new FarPoint.Win.ComplexBorderSide(visible ? FarPoint.Win.ComplexBorderSideStyle.ThinLine : FarPoint.Win.ComplexBorderSideStyle.None);
        }

        private static FarPoint.Win.ComplexBorder BorderAll()
        {
            return new FarPoint.Win.ComplexBorder(BorderSide(true));
        }

        private static FarPoint.Win.ComplexBorder BorderNoLeft()
        {
            return new FarPoint.Win.ComplexBorder(BorderSide(false), BorderSide(true), BorderSide(true), BorderSide(true));
        }

        private static FarPoint.Win.ComplexBorder BorderNoTop()
        {
            return new FarPoint.Win.ComplexBorder(BorderSide(true), BorderSide(false), BorderSide(true), BorderSide(true));
        }

        private static FarPoint.Win.ComplexBorder BorderNoLeftTop()
        {
            return new FarPoint.Win.ComplexBorder(BorderSide(false), BorderSide(false), BorderSide(true), BorderSide(true));
        }

        #endregion

        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
    }
}
