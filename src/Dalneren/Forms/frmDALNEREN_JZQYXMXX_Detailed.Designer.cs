using System;
using System.Drawing;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace Pelbevio.eTax.Dalneren.Forms
{
    partial class frmDALNEREN_JZQYXMXX_Detailed
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStrip_confirm;
        private System.Windows.Forms.Panel panel2;
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        private FarPoint.Win.Spread.SheetView fpSpread2_Sheet1;
        private System.Windows.Forms.Panel panel3;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.Panel panel4;

        private static readonly Color LabelBackColor = Color.FromArgb(220, 236, 253);
        private static readonly Color ValueBackColor = Color.FromArgb(238, 238, 238);
        private static readonly DateTime MainSheetDateDefault = new DateTime(2017, 10, 26, 11, 14, 14, 0);
        private static readonly DateTime SubcontractSheetDateDefault = new DateTime(2017, 10, 26, 16, 40, 50, 0);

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDALNEREN_JZQYXMXX_Detailed));
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStrip_confirm = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpSpread2 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread2_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2_Sheet1)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1182, 29);
            this.panel1.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_confirm});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1182, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStrip_confirm
            // 
            this.toolStrip_confirm.Image = global::Pelbevio.eTax.Dalneren.Forms.Properties.Resources.Image11;
            this.toolStrip_confirm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_confirm.Name = "toolStrip_confirm";
            this.toolStrip_confirm.Size = new System.Drawing.Size(52, 22);
            this.toolStrip_confirm.Text = "提交";
            this.toolStrip_confirm.Click += new System.EventHandler(this.toolStrip_confirm_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel2.Controls.Add(this.fpSpread1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1182, 508);
            this.panel2.TabIndex = 1;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, 建安项目登记";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(1182, 508);
            this.fpSpread1.TabIndex = 0;
            // 
            // fpSpread1_Sheet1
            // 
            InitializeProjectSheet(resources);
            // 
            // fpSpread2
            // 
            this.fpSpread2.AccessibleDescription = "fpSpread2, Sheet1, Row 0, Column 0, 项目分包信息";
            this.fpSpread2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.fpSpread2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread2.Location = new System.Drawing.Point(0, 0);
            this.fpSpread2.Name = "fpSpread2";
            this.fpSpread2.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread2_Sheet1});
            this.fpSpread2.Size = new System.Drawing.Size(1182, 188);
            this.fpSpread2.TabIndex = 0;
            // 
            // fpSpread2_Sheet1
            // 
            InitializeSubcontractSheet(resources);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.fpSpread2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 508);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1182, 188);
            this.panel3.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel2);
            this.panel4.Controls.Add(this.panel3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 29);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1182, 696);
            this.panel4.TabIndex = 3;
            // 
            // frmDALNEREN_JZQYXMXX_Detailed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1182, 725);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Name = "frmDALNEREN_JZQYXMZXX_Detailed";
            this.Text = "建安企业项目登记";
            this.Load += new System.EventHandler(this.frmDALNEREN_JZQYXMZXX_Detailed_Load);
            this.Shown += new System.EventHandler(this.frmDALNEREN_JZQYXMZXX_Detailed_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2_Sheet1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 建安项目登记表格式
        /// </summary>
        private void InitializeProjectSheet(System.ComponentModel.ComponentResourceManager resources)
        {
            SheetView sheet = this.fpSpread1_Sheet1;
            sheet.Reset();
            sheet.SheetName = "Sheet1";
            sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            sheet.ColumnCount = 4;
            sheet.RowCount = 18;

            //标题
            Cell cell = sheet.Cells.Get(0, 0);
            cell.Border = CreateBorder(true, true, true, true);
            cell.ColumnSpan = 4;
            cell.Font = new Font("宋体", 22F, FontStyle.Bold);
            cell.HorizontalAlignment = CellHorizontalAlignment.Center;
            cell.Locked = true;
            cell.Value = "建安项目登记";
            cell.VerticalAlignment = CellVerticalAlignment.Center;
            cell = sheet.Cells.Get(0, 1);
            cell.Border = CreateBorder(false, true, false, true);
            cell.Locked = true;
            cell = sheet.Cells.Get(0, 2);
            cell.Border = CreateBorder(false, true, false, true);
            cell.Locked = true;
            cell = sheet.Cells.Get(0, 3);
            cell.Border = CreateBorder(false, true, true, true);
            cell.Locked = true;

            //项目信息
            SetLabelCell(sheet, 1, 0, "项目代码：");
            SetValueCell(sheet, 1, 1, new TextCellType());
            SetLabelCell(sheet, 1, 2, "项目名称：");
            SetValueCell(sheet, 1, 3, new TextCellType());

            SetLabelCell(sheet, 2, 0, "纳税人识别号：");
            SetValueCell(sheet, 2, 1, new TextCellType());
            SetLabelCell(sheet, 2, 2, "纳税人名称：");
            SetValueCell(sheet, 2, 3, new TextCellType());

            SetLabelCell(sheet, 3, 0, "项目地址：");
            SetValueCell(sheet, 3, 1, new TextCellType());
            SetLabelCell(sheet, 3, 2, "计税方法：");
            SetValueCell(sheet, 3, 3, CreateComboCellType(new string[] { "01", "02" }, new string[] { "简易", "一般" }));

            SetLabelCell(sheet, 4, 0, "建设单位名称：");
            SetValueCell(sheet, 4, 1, new TextCellType());
            SetLabelCell(sheet, 4, 2, "建设单位纳税识别号：");
            SetValueCell(sheet, 4, 3, new TextCellType());

            SetLabelCell(sheet, 5, 0, "施工单位名称：");
            SetValueCell(sheet, 5, 1, new TextCellType());
            SetLabelCell(sheet, 5, 2, "施工单位纳税识别号：");
            SetValueCell(sheet, 5, 3, new TextCellType());

            SetLabelCell(sheet, 6, 0, "项目性质：");
            SetValueCell(sheet, 6, 1, CreateComboCellType(new string[] { "01", "02", "03" }, new string[] { "路", "桥", "房屋" }));
            SetLabelCell(sheet, 6, 2, "项目性质：");
            SetValueCell(sheet, 6, 3, CreateComboCellType(new string[] { "01", "02", "03", "04", "05" }, new string[] { "建筑", "安装", "装饰", "修缮", "其他" }));

            SetLabelCell(sheet, 7, 0, "工程量：");
            SetValueCell(sheet, 7, 1, new TextCellType());
            SetLabelCell(sheet, 7, 2, null);
            SetValueCell(sheet, 7, 3, new TextCellType());

            SetLabelCell(sheet, 8, 0, "项目预算（万元）：");
            SetValueCell(sheet, 8, 1, CreateNumberCellType());
            SetLabelCell(sheet, 8, 2, "合同金额：");
            SetValueCell(sheet, 8, 3, CreateNumberCellType());

            SetLabelCell(sheet, 9, 0, "外管证明编号：");
            SetValueCell(sheet, 9, 1, new TextCellType());
            SetLabelCell(sheet, 9, 2, "外管证有效期止：");
            SetValueCell(sheet, 9, 3, CreateDateTimeCellType(resources, "dateTimeCellType36.Calendar", MainSheetDateDefault));

            SetLabelCell(sheet, 10, 0, "承包方式：");
            SetValueCell(sheet, 10, 1, CreateComboCellType(new string[] { "01", "02" }, new string[] { "全包", "半包" }));
            SetLabelCell(sheet, 10, 2, "开工日期：");
            SetValueCell(sheet, 10, 3, CreateDateTimeCellType(resources, "dateTimeCellType37.Calendar", MainSheetDateDefault));

            SetLabelCell(sheet, 11, 0, "预计竣工日期：");
            SetValueCell(sheet, 11, 1, CreateDateTimeCellType(resources, "dateTimeCellType38.Calendar", MainSheetDateDefault));
            SetLabelCell(sheet, 11, 2, "实际竣工日期：");
            SetValueCell(sheet, 11, 3, CreateDateTimeCellType(resources, "dateTimeCellType39.Calendar", MainSheetDateDefault));

            SetLabelCell(sheet, 12, 0, "收款方式：");
            SetValueCell(sheet, 12, 1, CreateComboCellType(new string[] { "01", "04", "03" }, new string[] { "按周期结算", "按固定日期结算", "其他方式" }));
            SetLabelCell(sheet, 12, 2, "其他收款方式说明：");
            SetValueCell(sheet, 12, 3, new TextCellType());

            SetLabelCell(sheet, 13, 0, "周期结算周期：");
            SetValueCell(sheet, 13, 1, CreateDateTimeCellType(resources, "dateTimeCellType40.Calendar", MainSheetDateDefault));
            SetLabelCell(sheet, 13, 2, "周期结算金额：");
            SetValueCell(sheet, 13, 3, CreateNumberCellType());

            SetLabelCell(sheet, 14, 0, "合同约定固定收款日期：");
            SetValueCell(sheet, 14, 1, CreateDateTimeCellType(resources, "dateTimeCellType41.Calendar", MainSheetDateDefault));
            SetLabelCell(sheet, 14, 2, "合同约定固定收款金额：");
            SetValueCell(sheet, 14, 3, CreateNumberCellType());

            //税务机关
            SetLabelCell(sheet, 15, 0, "选择项目所在地税务机关：");
            SetValueCell(sheet, 15, 1, new TextCellType());
            sheet.Cells.Get(15, 1).ColumnSpan = 3;
            SetHeaderCell(sheet, 15, 2, "证照类型", CreateBorder(true, true, true, true));
            cell = sheet.Cells.Get(15, 3);
            cell.Border = CreateBorder(false, false, true, true);
            cell.CellType = new TextCellType();
            cell.HorizontalAlignment = CellHorizontalAlignment.Center;
            cell.Locked = true;
            cell.VerticalAlignment = CellVerticalAlignment.Center;

            //证照明细
            SetHeaderCell(sheet, 16, 0, "证照类型", CreateBorder(true, true, true, true));
            SetHeaderCell(sheet, 16, 1, "行号", CreateBorder(false, true, true, true));
            SetHeaderCell(sheet, 16, 2, "发证单位", CreateBorder(false, true, true, true));
            SetHeaderCell(sheet, 16, 3, "证照编号", CreateBorder(false, true, true, true));

            SetValueCell(sheet, 17, 0, CreateComboCellType(new string[] { "05" }, new string[] { "施工许可证" }));
            sheet.Cells.Get(17, 0).Border = CreateBorder(true, false, true, true);
            SetValueCell(sheet, 17, 1, new TextCellType());
            sheet.Cells.Get(17, 1).Value = "1";
            SetValueCell(sheet, 17, 2, new TextCellType());
            SetValueCell(sheet, 17, 3, new TextCellType());

            sheet.Columns.Get(0).Width = 198F;
            sheet.Columns.Get(1).Width = 263F;
            sheet.Columns.Get(2).Width = 241F;
            sheet.Columns.Get(3).Width = 276F;
            sheet.RowHeader.Columns.Default.Resizable = false;
            sheet.Rows.Get(0).Height = 50F;
            for (int row = 1; row < sheet.RowCount; row++)
            {
                sheet.Rows.Get(row).Height = 25F;
            }
            sheet.Rows.Get(16).Height = 28F;
            sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
        }

        /// <summary>
        /// 项目分包信息表格式
        /// </summary>
        private void InitializeSubcontractSheet(System.ComponentModel.ComponentResourceManager resources)
        {
            SheetView sheet = this.fpSpread2_Sheet1;
            sheet.Reset();
            sheet.SheetName = "Sheet1";
            sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            sheet.ColumnCount = 10;
            sheet.RowCount = 3;

            //标题
            Cell cell = sheet.Cells.Get(0, 0);
            cell.CellType = new TextCellType();
            cell.ColumnSpan = 10;
            cell.Font = new Font("宋体", 14F, FontStyle.Bold);
            cell.HorizontalAlignment = CellHorizontalAlignment.Center;
            cell.Locked = true;
            cell.Value = "项目分包信息";
            cell.VerticalAlignment = CellVerticalAlignment.Center;
            foreach (int column in new int[] { 1, 2, 4, 8, 9 })
            {
                cell = sheet.Cells.Get(0, column);
                cell.CellType = new TextCellType();
                cell.Value = "企业付款明细表";
            }

            //列标题
            string[] headers = new string[]
            {
                "分包单位纳税人识别号",
                "分包单位名称",
                "分包项目名称",
                "分包总造价",
                "收款方式",
                "周期结算周期",
                "周期结算金额",
                "合同约定固定收款日期",
                "合同约定固定收款金额",
                "其他收款方式说明"
            };
            for (int column = 0; column < headers.Length; column++)
            {
                cell = sheet.Cells.Get(1, column);
                cell.BackColor = LabelBackColor;
                bool fullBorder = column == 0 || column == 5;
                cell.Border = CreateBorder(fullBorder, true, true, true);
                cell.HorizontalAlignment = CellHorizontalAlignment.Center;
                if (column <= 4 || column == 9)
                {
                    cell.Locked = true;
                }
                cell.Value = headers[column];
                cell.VerticalAlignment = CellVerticalAlignment.Center;
            }

            //明细行
            cell = sheet.Cells.Get(2, 0);
            cell.Border = CreateBorder(true, false, true, true);
            cell.CellType = new TextCellType();
            cell.HorizontalAlignment = CellHorizontalAlignment.Center;
            cell.Locked = true;
            cell.VerticalAlignment = CellVerticalAlignment.Center;

            cell = sheet.Cells.Get(2, 1);
            cell.Border = CreateBorder(false, false, true, true);
            cell.CellType = new TextCellType();
            cell.HorizontalAlignment = CellHorizontalAlignment.Center;
            cell.VerticalAlignment = CellVerticalAlignment.Center;

            cell = sheet.Cells.Get(2, 2);
            cell.Border = CreateBorder(false, false, true, true);
            cell.CellType = new TextCellType();
            cell.HorizontalAlignment = CellHorizontalAlignment.Right;
            cell.VerticalAlignment = CellVerticalAlignment.Center;

            cell = sheet.Cells.Get(2, 3);
            cell.Border = CreateBorder(false, false, true, true);
            cell.CellType = new NumberCellType();
            cell.HorizontalAlignment = CellHorizontalAlignment.Center;
            cell.VerticalAlignment = CellVerticalAlignment.Center;

            cell = sheet.Cells.Get(2, 4);
            cell.Border = CreateBorder(false, false, true, true);
            cell.CellType = CreateComboCellType(new string[] { "01", "04", "03" }, new string[] { "按周期结算", "按固定金额结算", "其他方式" });
            cell.HorizontalAlignment = CellHorizontalAlignment.Center;
            cell.VerticalAlignment = CellVerticalAlignment.Center;

            cell = sheet.Cells.Get(2, 5);
            cell.Border = CreateBorder(true, false, true, true);
            cell.CellType = CreateComboCellType(new string[] { "01", "02", "03", "04" }, new string[] { "月", "季", "半年", "一年" });

            cell = sheet.Cells.Get(2, 6);
            cell.Border = CreateBorder(false, false, true, true);
            cell.CellType = CreateNumberCellType();

            cell = sheet.Cells.Get(2, 7);
            cell.Border = CreateBorder(false, false, true, true);
            cell.CellType = CreateDateTimeCellType(resources, "dateTimeCellType42.Calendar", SubcontractSheetDateDefault);

            cell = sheet.Cells.Get(2, 8);
            cell.Border = CreateBorder(false, false, true, true);
            cell.CellType = CreateNumberCellType();
            cell.HorizontalAlignment = CellHorizontalAlignment.Center;
            cell.VerticalAlignment = CellVerticalAlignment.Center;

            cell = sheet.Cells.Get(2, 9);
            cell.Border = CreateBorder(false, false, true, true);
            cell.CellType = new TextCellType();
            cell.HorizontalAlignment = CellHorizontalAlignment.Left;
            cell.VerticalAlignment = CellVerticalAlignment.Center;

            float[] widths = new float[] { 152F, 193F, 186F, 103F, 125F, 116F, 123F, 138F, 156F, 162F };
            for (int column = 0; column < widths.Length; column++)
            {
                sheet.Columns.Get(column).Width = widths[column];
            }
            sheet.RowHeader.Columns.Default.Resizable = false;
            sheet.Rows.Get(0).CellType = new TextCellType();
            sheet.Rows.Get(0).Font = new Font("宋体", 22F);
            sheet.Rows.Get(0).Height = 25F;
            sheet.Rows.Get(0).Locked = true;
            sheet.Rows.Get(1).Height = 25F;
            sheet.Rows.Get(1).Locked = true;
            sheet.Rows.Get(2).Height = 25F;
            sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
        }

        private static FarPoint.Win.ComplexBorder CreateBorder(bool left, bool top, bool right, bool bottom)
        {
            return new FarPoint.Win.ComplexBorder(CreateBorderSide(left), CreateBorderSide(top), CreateBorderSide(right), CreateBorderSide(bottom));
        }

        private static FarPoint.Win.ComplexBorderSide CreateBorderSide(bool visible)
        {
            return new FarPoint.Win.ComplexBorderSide(visible ? FarPoint.Win.ComplexBorderSideStyle.ThinLine : FarPoint.Win.ComplexBorderSideStyle.None);
        }

        /// <summary>
        /// 标签单元格：右对齐、浅蓝底色
        /// </summary>
        private static void SetLabelCell(SheetView sheet, int row, int column, string text)
        {
            Cell cell = sheet.Cells.Get(row, column);
            cell.BackColor = LabelBackColor;
            cell.Border = CreateBorder(true, true, true, true);
            cell.CellType = new TextCellType();
            cell.HorizontalAlignment = CellHorizontalAlignment.Right;
            cell.Locked = true;
            if (text != null)
            {
                cell.Value = text;
            }
            cell.VerticalAlignment = CellVerticalAlignment.Center;
        }

        /// <summary>
        /// 列标题单元格：居中、浅蓝底色
        /// </summary>
        private static void SetHeaderCell(SheetView sheet, int row, int column, string text, FarPoint.Win.ComplexBorder border)
        {
            Cell cell = sheet.Cells.Get(row, column);
            cell.BackColor = LabelBackColor;
            cell.Border = border;
            cell.CellType = new TextCellType();
            cell.HorizontalAlignment = CellHorizontalAlignment.Center;
            cell.Locked = true;
            cell.Value = text;
            cell.VerticalAlignment = CellVerticalAlignment.Center;
        }

        /// <summary>
        /// 数据单元格：居中、灰色底色
        /// </summary>
        private static void SetValueCell(SheetView sheet, int row, int column, ICellType cellType)
        {
            Cell cell = sheet.Cells.Get(row, column);
            cell.BackColor = ValueBackColor;
            cell.Border = CreateBorder(false, false, true, true);
            cell.CellType = cellType;
            cell.HorizontalAlignment = CellHorizontalAlignment.Center;
            cell.Locked = true;
            cell.VerticalAlignment = CellVerticalAlignment.Center;
        }

        private static ComboBoxCellType CreateComboCellType(string[] itemData, string[] items)
        {
            ComboBoxCellType cellType = new ComboBoxCellType();
            cellType.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            cellType.EditorValue = EditorValue.ItemData;
            cellType.ItemData = itemData;
            cellType.Items = items;
            return cellType;
        }

        private static NumberCellType CreateNumberCellType()
        {
            NumberCellType cellType = new NumberCellType();
            cellType.MaximumValue = 9999999999.99D;
            cellType.MinimumValue = -9999999999.99D;
            return cellType;
        }

        private static DateTimeCellType CreateDateTimeCellType(System.ComponentModel.ComponentResourceManager resources, string calendarKey, DateTime defaultValue)
        {
            DateTimeCellType cellType = new DateTimeCellType();
            cellType.Calendar = (System.Globalization.Calendar)resources.GetObject(calendarKey);
            cellType.CalendarSurroundingDaysColor = SystemColors.GrayText;
            cellType.DateDefault = defaultValue;
            cellType.MaximumTime = TimeSpan.Parse("23:59:59.9999999");
            cellType.MinimumDate = new DateTime(1901, 1, 1, 0, 0, 0, 0);
            cellType.TimeDefault = defaultValue;
            return cellType;
        }
    }
}
