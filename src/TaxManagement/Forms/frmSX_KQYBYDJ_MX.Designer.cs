using System.Drawing;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class frmSX_KQYBYDJ_MX
    {
        private System.ComponentModel.IContainer components = null;

        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;

        private static readonly Color LabelBackColor = Color.FromArgb(220, 236, 253);
        private static readonly Color ValueBackColor = Color.FromArgb(239, 239, 239);

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static FarPoint.Win.ComplexBorder CreateBorder(bool leftLine, bool topLine)
        {
            return new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(leftLine ? FarPoint.Win.ComplexBorderSideStyle.ThinLine : FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(topLine ? FarPoint.Win.ComplexBorderSideStyle.ThinLine : FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
        }

        private FarPoint.Win.Spread.Cell SetupCell(int row, int column, FarPoint.Win.Spread.CellType.ICellType cellType, FarPoint.Win.IBorder border)
        {
            FarPoint.Win.Spread.Cell cell = fpSpread1_Sheet1.Cells.Get(row, column);
            if (border != null)
            {
                cell.Border = border;
            }
            cell.CellType = cellType;
            cell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            cell.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            return cell;
        }

        private void SetupLabelCell(int row, int column, string text, int columnSpan, FarPoint.Win.IBorder border)
        {
            FarPoint.Win.Spread.Cell cell = SetupCell(row, column, new FarPoint.Win.Spread.CellType.TextCellType(), border);
            cell.BackColor = LabelBackColor;
            if (columnSpan > 1)
            {
                cell.ColumnSpan = columnSpan;
            }
            cell.Locked = true;
            cell.Value = text;
        }

        private FarPoint.Win.Spread.Cell SetupValueCell(int row, int column, FarPoint.Win.Spread.CellType.ICellType cellType, FarPoint.Win.IBorder border)
        {
            FarPoint.Win.Spread.Cell cell = SetupCell(row, column, cellType, border);
            cell.BackColor = ValueBackColor;
            cell.Locked = true;
            return cell;
        }

        private void SetupSectionRow(int row, string title, FarPoint.Win.IBorder titleBorder, bool topLine)
        {
            FarPoint.Win.Spread.Cell cell = SetupCell(row, 0, new FarPoint.Win.Spread.CellType.TextCellType(), titleBorder);
            cell.BackColor = LabelBackColor;
            cell.ColumnSpan = 5;
            cell.Font = new Font("宋体", 9F, FontStyle.Bold);
            cell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            cell.Locked = true;
            cell.Value = title;
            for (int column = 1; column < 5; column++)
            {
                SetupCell(row, column, new FarPoint.Win.Spread.CellType.TextCellType(), CreateBorder(false, topLine));
            }
        }

        private void SetupFieldRow(int row, string leftLabel, string rightLabel, FarPoint.Win.Spread.CellType.ICellType rightValueType)
        {
            SetupLabelCell(row, 0, leftLabel, 1, CreateBorder(true, false));
            SetupValueCell(row, 1, new FarPoint.Win.Spread.CellType.TextCellType(), CreateBorder(false, false));
            SetupLabelCell(row, 2, rightLabel, 2, CreateBorder(false, false));
            SetupCell(row, 3, new FarPoint.Win.Spread.CellType.TextCellType(), CreateBorder(false, false));
            SetupValueCell(row, 4, rightValueType, CreateBorder(false, false));
        }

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
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, 外埠纳税人经营地报验登记";
            this.fpSpread1.Location = new System.Drawing.Point(6, 13);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSpread1_Sheet1 });
            this.fpSpread1.Size = new System.Drawing.Size(1066, 374);
            this.fpSpread1.TabIndex = 4;
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 5;
            this.fpSpread1_Sheet1.RowCount = 20;

            FarPoint.Win.Spread.Cell titleCell = SetupCell(0, 0, new FarPoint.Win.Spread.CellType.TextCellType(), null);
            titleCell.ColumnSpan = 5;
            titleCell.Font = new Font("宋体", 20F);
            titleCell.Locked = true;
            titleCell.Value = "跨区域涉税事项报验登记";
            for (int column = 1; column < 5; column++)
            {
                SetupCell(0, column, new FarPoint.Win.Spread.CellType.TextCellType(), null);
            }

            SetupSectionRow(1, "基本信息", new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine)), true);

            SetupFieldRow(2, "纳税人识别号", "跨区域涉税事项报验管理编号", new FarPoint.Win.Spread.CellType.TextCellType());
            SetupFieldRow(3, "纳税人名称", "经办人", new FarPoint.Win.Spread.CellType.TextCellType());
            SetupFieldRow(4, "经办人座机", "经办人手机", new FarPoint.Win.Spread.CellType.TextCellType());
            SetupFieldRow(5, "跨区域涉税事项联系人", "跨区域涉税事项联系人手机", new FarPoint.Win.Spread.CellType.TextCellType());
            SetupFieldRow(6, "跨区域涉税事项联系人座机", "税务登记地", new FarPoint.Win.Spread.CellType.TextCellType());
            SetupFieldRow(7, "跨区域经营地", "企业所得税", new FarPoint.Win.Spread.CellType.TextCellType());
            SetupFieldRow(8, "登记注册类型", "经营方式", new FarPoint.Win.Spread.CellType.TextCellType());

            FarPoint.Win.Spread.CellType.ComboBoxCellType affiliationCellType = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            affiliationCellType.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            affiliationCellType.Items = new string[] { "中央", "省", "单列市", "市、地区", "区", "县市", "街道", "镇", "乡", "居委会", "村委会", "其他" };
            SetupFieldRow(9, "跨区域经营主行业", "隶属关系", affiliationCellType);

            SetupFieldRow(10, "经营地行政区划", "经营地街道乡镇", new FarPoint.Win.Spread.CellType.TextCellType());
            SetupFieldRow(11, "地税主管税务局", "地税主管税务所（科,分局）", new FarPoint.Win.Spread.CellType.TextCellType());
            SetupFieldRow(12, "合同相对方纳税人识别号（社会信用代码）", "合同相对方纳税人名称", new FarPoint.Win.Spread.CellType.TextCellType());

            SetupSectionRow(13, "本次跨区域涉税事项情况", CreateBorder(true, false), false);

            SetupLabelCell(14, 0, "合同名称", 1, CreateBorder(true, false));
            SetupLabelCell(14, 1, "合同编号", 1, CreateBorder(false, false));
            SetupLabelCell(14, 2, "合同有效期起", 1, CreateBorder(false, false));
            SetupLabelCell(14, 3, "合同有效期止", 1, CreateBorder(false, false));
            SetupLabelCell(14, 4, "合同金额", 1, CreateBorder(false, false));

            SetupValueCell(15, 0, new FarPoint.Win.Spread.CellType.TextCellType(), CreateBorder(true, false));
            SetupValueCell(15, 1, new FarPoint.Win.Spread.CellType.TextCellType(), CreateBorder(false, false));
            SetupValueCell(15, 2, new FarPoint.Win.Spread.CellType.TextCellType(), CreateBorder(false, false));
            SetupValueCell(15, 3, new FarPoint.Win.Spread.CellType.TextCellType(), CreateBorder(false, false));
            FarPoint.Win.Spread.CellType.NumberCellType amountCellType = new FarPoint.Win.Spread.CellType.NumberCellType();
            amountCellType.MaximumValue = 9999999999999.99D;
            amountCellType.MinimumValue = -9999999999999.99D;
            FarPoint.Win.Spread.Cell amountCell = SetupValueCell(15, 4, amountCellType, CreateBorder(false, false));
            amountCell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;

            SetupSectionRow(16, "其他信息", CreateBorder(true, false), false);

            SetupFieldRow(17, "报验管理有效期起", "报验管理有效期止", new FarPoint.Win.Spread.CellType.TextCellType());
            SetupFieldRow(18, "证明签发日期", "申请日期", new FarPoint.Win.Spread.CellType.TextCellType());
            this.fpSpread1_Sheet1.Cells.Get(18, 3).Locked = true;
            SetupFieldRow(19, "* 办税人姓名", "* 办税人联系电话", new FarPoint.Win.Spread.CellType.TextCellType());

            this.fpSpread1_Sheet1.Columns.Get(0).Width = 300F;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 300F;
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 150F;
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 150F;
            this.fpSpread1_Sheet1.Columns.Get(4).Width = 300F;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.Rows.Get(0).Height = 46F;
            this.fpSpread1_Sheet1.Rows.Get(1).Height = 30F;
            for (int row = 2; row <= 12; row++)
            {
                this.fpSpread1_Sheet1.Rows.Get(row).Height = 25F;
            }
            this.fpSpread1_Sheet1.Rows.Get(13).Height = 30F;
            this.fpSpread1_Sheet1.Rows.Get(14).Height = 30F;
            this.fpSpread1_Sheet1.Rows.Get(15).Height = 25F;
            this.fpSpread1_Sheet1.Rows.Get(16).Height = 30F;
            this.fpSpread1_Sheet1.Rows.Get(17).Height = 25F;
            this.fpSpread1_Sheet1.Rows.Get(18).Height = 25F;
            this.fpSpread1_Sheet1.Rows.Get(19).Height = 25F;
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
            this.button1.Location = new System.Drawing.Point(398, 31);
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
            this.button3.Location = new System.Drawing.Point(605, 31);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 29);
            this.button3.TabIndex = 7;
            this.button3.Text = "返回";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // frmSX_KQYBYDJ_MX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1074, 484);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSX_KQYBYDJ_MX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "跨区域涉税事项报验登记_确认表";
            this.Load += new System.EventHandler(this.frmSX_KQYBYDJ_MX_Load);
            this.Shown += new System.EventHandler(this.frmSX_KQYBYDJ_MX_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
