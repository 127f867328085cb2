using System;
using System.Drawing;
using FarPoint.Win.Spread.CellType;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class frmSX_RKJMTDS_MX
    {
        private System.ComponentModel.IContainer components = null;

        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;

        //标题单元格底色
        private static readonly Color LabelBackColor = Color.FromArgb(220, 236, 253);
        //数据单元格底色
        private static readonly Color ValueBackColor = Color.FromArgb(239, 239, 239);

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSX_RKJMTDS_MX));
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
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, 入库减免退抵税";
            this.fpSpread1.Location = new Point(6, 13);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSpread1_Sheet1 });
            this.fpSpread1.Size = new Size(1103, 374);
            this.fpSpread1.TabIndex = 4;
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 8;
            this.fpSpread1_Sheet1.RowCount = 10;
            InitializeSheetCells(resources);
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 120F;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 87F;
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 231F;
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 120F;
            this.fpSpread1_Sheet1.Columns.Get(4).Width = 120F;
            this.fpSpread1_Sheet1.Columns.Get(5).Width = 150F;
            this.fpSpread1_Sheet1.Columns.Get(6).Width = 163F;
            this.fpSpread1_Sheet1.Columns.Get(7).Width = 2F;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.Rows.Get(0).Height = 50F;
            for (int row = 1; row < 10; row++)
            {
                this.fpSpread1_Sheet1.Rows.Get(row).Height = 30F;
            }
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.fpSpread1);
            this.groupBox1.Location = new Point(4, -1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(1072, 400);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Location = new Point(5, 392);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(1064, 86);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            // 
            // button1
            // 
            this.button1.BackColor = SystemColors.Control;
            this.button1.Location = new Point(424, 39);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 29);
            this.button1.TabIndex = 5;
            this.button1.Text = "提交";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button3
            // 
            this.button3.BackColor = SystemColors.Control;
            this.button3.Location = new Point(631, 39);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 29);
            this.button3.TabIndex = 7;
            this.button3.Text = "返回";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // frmSX_RKJMTDS_MX
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(1074, 484);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmSX_RKJMTDS_MX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "入库减免退抵税_确认表";
            this.Load += new System.EventHandler(this.frmSX_CKZHB_MX_Load);
            this.Shown += new System.EventHandler(this.frmSX_CKZHB_MX_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        //表格单元格布局
        private void InitializeSheetCells(System.ComponentModel.ComponentResourceManager resources)
        {
            //标题
            FarPoint.Win.Spread.Cell titleCell = SetupCell(0, 0, new TextCellType(), null, null, true, "入库减免退抵税");
            titleCell.ColumnSpan = 8;
            titleCell.Font = new Font("宋体", 24F, FontStyle.Bold);
            SetupCell(0, 1, new TextCellType(), null, null, false, null);
            SetupCell(0, 6, new TextCellType(), null, null, false, null);
            SetupCell(0, 7, new TextCellType(), null, null, false, null);

            //申请人名称、纳税人类型
            SetupCell(1, 0, new TextCellType(), new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine)), LabelBackColor, true, "申请人名称");
            SetupCell(1, 1, new TextCellType(), GridBorder(false, true), ValueBackColor, true, null).ColumnSpan = 2;
            SetupCell(1, 2, new TextCellType(), GridBorder(false, true), ValueBackColor, true, null);
            SetupCell(1, 3, new TextCellType(), GridBorder(false, true), LabelBackColor, true, "纳税人类型");
            MultiOptionCellType applicantTypeCellType = new MultiOptionCellType();
            applicantTypeCellType.EditorValue = EditorValue.ItemData;
            applicantTypeCellType.ItemData = new string[] { "1", "2" };
            applicantTypeCellType.Items = new string[] { "纳税人", "扣缴义务人" };
            applicantTypeCellType.Orientation = FarPoint.Win.RadioOrientation.Horizontal;
            SetupCell(1, 4, applicantTypeCellType, GridBorder(false, true), ValueBackColor, true, null).ColumnSpan = 3;
            SetupCell(1, 5, new TextCellType(), GridBorder(false, true), ValueBackColor, true, null);
            SetupCell(1, 6, new TextCellType(), GridBorder(false, true), null, false, null);
            SetupCell(1, 7, new TextCellType(), GridBorder(false, true), ValueBackColor, true, null);

            //联系人姓名、联系电话
            SetupCell(2, 0, new TextCellType(), GridBorder(true, false), LabelBackColor, true, "联系人姓名");
            SetupCell(2, 1, new TextCellType(), GridBorder(false, false), ValueBackColor, true, null).ColumnSpan = 2;
            SetupCell(2, 2, new TextCellType(), GridBorder(false, false), ValueBackColor, true, null);
            SetupCell(2, 3, new TextCellType(), GridBorder(false, false), LabelBackColor, true, "联系电话");
            SetupCell(2, 4, new TextCellType(), GridBorder(false, false), ValueBackColor, true, null).ColumnSpan = 3;
            SetupCell(2, 5, new TextCellType(), GridBorder(false, false), ValueBackColor, true, null);
            SetupCell(2, 6, new TextCellType(), GridBorder(false, false), null, false, null);
            SetupCell(2, 7, new TextCellType(), GridBorder(false, false), ValueBackColor, true, null);

            //纳税人名称、纳税人识别号
            SetupCell(3, 0, new TextCellType(), GridBorder(true, false), LabelBackColor, true, "纳税人名称");
            SetupCell(3, 1, new TextCellType(), GridBorder(false, false), ValueBackColor, true, null).ColumnSpan = 2;
            SetupCell(3, 2, new TextCellType(), GridBorder(false, false), null, false, null);
            SetupCell(3, 3, new TextCellType(), GridBorder(false, false), LabelBackColor, true, "纳税人识别号");
            SetupCell(3, 4, new TextCellType(), GridBorder(false, false), ValueBackColor, true, null).ColumnSpan = 3;
            SetupCell(3, 5, new TextCellType(), GridBorder(false, false), null, false, null);
            SetupCell(3, 6, new TextCellType(), GridBorder(false, false), null, false, null);
            SetupCell(3, 7, CreateDateCellType(resources, "dateTimeCellType1", new DateTime(2018, 10, 12, 16, 51, 43, 0)), GridBorder(false, false), ValueBackColor, true, null);

            //明细表头
            SetupCell(4, 0, new TextCellType(), GridBorder(true, false), LabelBackColor, true, "税种").ColumnSpan = 2;
            SetupCell(4, 1, new TextCellType(), GridBorder(false, false), LabelBackColor, true, "税种");
            SetupCell(4, 2, new TextCellType(), GridBorder(false, false), LabelBackColor, true, "品目名称");
            SetupCell(4, 3, new TextCellType(), GridBorder(false, false), LabelBackColor, true, "税款所属时间起");
            SetupCell(4, 4, new TextCellType(), GridBorder(false, false), LabelBackColor, true, "税款所属时间止");
            SetupCell(4, 5, new TextCellType(), GridBorder(false, false), LabelBackColor, true, "税票号码");
            SetupCell(4, 6, new TextCellType(), GridBorder(false, false), LabelBackColor, true, "实缴金额");
            SetupCell(4, 7, new TextCellType(), GridBorder(false, false), ValueBackColor, true, null);

            //明细行
            SetupCell(5, 0, new TextCellType(), GridBorder(true, false), ValueBackColor, true, null).ColumnSpan = 2;
            SetupCell(5, 1, new TextCellType(), GridBorder(false, false), ValueBackColor, true, null);
            SetupCell(5, 2, new TextCellType(), GridBorder(false, false), ValueBackColor, true, null);
            SetupCell(5, 3, CreateDateCellType(resources, "dateTimeCellType2", new DateTime(2018, 10, 15, 18, 41, 39, 0)), GridBorder(false, false), ValueBackColor, true, null);
            SetupCell(5, 4, CreateDateCellType(resources, "dateTimeCellType3", new DateTime(2018, 10, 15, 18, 41, 39, 0)), GridBorder(false, false), ValueBackColor, true, null);
            SetupCell(5, 5, new TextCellType(), GridBorder(false, false), ValueBackColor, true, null);
            SetupCell(5, 6, CreateAmountCellType(), GridBorder(false, false), ValueBackColor, true, null).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;

            //合计
            SetupCell(6, 0, new TextCellType(), GridBorder(false, false), LabelBackColor, false, "合计").ColumnSpan = 2;
            SetupCell(6, 1, new TextCellType(), GridBorder(false, false), LabelBackColor, true, "合计");
            for (int column = 2; column <= 5; column++)
            {
                SetupCell(6, column, new TextCellType(), GridBorder(false, false), ValueBackColor, true, "--");
            }
            SetupCell(6, 6, CreateAmountCellType(), GridBorder(false, false), ValueBackColor, true, null).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;

            //申请退税金额
            SetupCell(7, 0, new TextCellType(), GridBorder(true, false), LabelBackColor, true, "申请退税金额（小写）").ColumnSpan = 2;
            SetupCell(7, 1, CreateAmountCellType(), GridBorder(false, false), null, false, "申请退税金额（小写）").HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            SetupCell(7, 2, CreateAmountCellType(), GridBorder(false, false), ValueBackColor, true, null).ColumnSpan = 5;
            for (int column = 3; column <= 6; column++)
            {
                SetupCell(7, column, new TextCellType(), GridBorder(false, false), null, false, null);
            }

            //退税政策依据
            FarPoint.Win.Spread.Cell policyCell = SetupCell(8, 0, new TextCellType(), GridBorder(true, false), LabelBackColor, true, "退税政策依据");
            policyCell.ColumnSpan = 2;
            policyCell.RowSpan = 2;
            SetupCell(8, 1, new TextCellType(), GridBorder(false, false), null, false, null);
            SetupCell(8, 2, new TextCellType(), GridBorder(false, false), ValueBackColor, true, null).ColumnSpan = 5;
            for (int column = 3; column <= 6; column++)
            {
                SetupCell(8, column, new TextCellType(), GridBorder(false, false), null, false, null);
            }

            //经办人、录入日期
            SetupCell(9, 0, new TextCellType(), GridBorder(true, false), null, false, "退税政策依据");
            SetupCell(9, 1, new TextCellType(), GridBorder(false, false), LabelBackColor, true, "经办人");
            SetupCell(9, 2, new TextCellType(), GridBorder(false, false), LabelBackColor, true, "经办人");
            SetupCell(9, 3, new TextCellType(), GridBorder(false, false), ValueBackColor, true, null);
            SetupCell(9, 4, new TextCellType(), GridBorder(false, false), LabelBackColor, true, "录入日期");
            SetupCell(9, 5, new TextCellType(), GridBorder(false, false), ValueBackColor, true, null).ColumnSpan = 2;
            SetupCell(9, 6, new TextCellType(), GridBorder(false, false), null, false, null);
        }

        //设置单元格（居中）
        private FarPoint.Win.Spread.Cell SetupCell(int row, int column, ICellType cellType, FarPoint.Win.IBorder border, Color? backColor, bool locked, string value)
        {
            FarPoint.Win.Spread.Cell cell = this.fpSpread1_Sheet1.Cells.Get(row, column);
            if (backColor.HasValue)
            {
                cell.BackColor = backColor.Value;
            }
            if (border != null)
            {
                cell.Border = border;
            }
            cell.CellType = cellType;
            cell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            if (locked)
            {
                cell.Locked = true;
            }
            if (value != null)
            {
                cell.Value = value;
            }
            cell.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            return cell;
        }

        //右、下细线边框，左、上可选
        private static FarPoint.Win.ComplexBorder GridBorder(bool left, bool top)
        {
            return new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(left ? FarPoint.Win.ComplexBorderSideStyle.ThinLine : FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(top ? FarPoint.Win.ComplexBorderSideStyle.ThinLine : FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
        }

        //金额单元格类型
        private static NumberCellType CreateAmountCellType()
        {
            NumberCellType numberCellType = new NumberCellType();
            numberCellType.MaximumValue = 9999999999999.99D;
            numberCellType.MinimumValue = -9999999999999.99D;
            numberCellType.ShowSeparator = true;
            numberCellType.SpinDecimalIncrement = 0.09999999F;
            return numberCellType;
        }

        //日期单元格类型
        private static DateTimeCellType CreateDateCellType(System.ComponentModel.ComponentResourceManager resources, string name, DateTime defaultValue)
        {
            DateTimeCellType dateTimeCellType = new DateTimeCellType();
            dateTimeCellType.Calendar = (System.Globalization.Calendar)resources.GetObject(name + ".Calendar");
            dateTimeCellType.CalendarSurroundingDaysColor = SystemColors.GrayText;
            dateTimeCellType.DateDefault = defaultValue;
            dateTimeCellType.MaximumTime = TimeSpan.Parse("23:59:59.9999999");
            dateTimeCellType.TimeDefault = defaultValue;
            return dateTimeCellType;
        }
    }
}
