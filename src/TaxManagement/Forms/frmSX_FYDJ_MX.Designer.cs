using System;
using System.Drawing;
using System.Globalization;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class frmSX_FYDJ_MX
    {
        private const ComplexBorderSideStyle ExcelLineStyle = (ComplexBorderSideStyle)11;
        private const ComplexBorderSideStyle CellLineStyle = (ComplexBorderSideStyle)6;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSX_FYDJ_MX));
            CultureInfo chineseCulture = new CultureInfo("zh-CN", false);
            NoPrinterPrintInfo noPrinterPrintInfo1 = new NoPrinterPrintInfo();
            Color labelColor = Color.FromArgb(220, 236, 253);
            Color fieldColor = Color.FromArgb(238, 238, 238);
            Color dateColor = Color.FromArgb(239, 239, 239);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.fpSpread1 = new FpSpread();
            this.fpSpread1_Sheet1 = new SheetView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Location = new Point(0, 493);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(1036, 74);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(61, 29);
            this.label1.Name = "label1";
            this.label1.Size = new Size(197, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "请确认下表与您填报的数据是否一致";
            // 
            // button1
            // 
            this.button1.BackColor = SystemColors.Control;
            this.button1.Location = new Point(468, 21);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 29);
            this.button1.TabIndex = 5;
            this.button1.Text = "提交";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button3
            // 
            this.button3.BackColor = SystemColors.Control;
            this.button3.Location = new Point(597, 21);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 29);
            this.button3.TabIndex = 7;
            this.button3.Text = "返回";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, 复业（提前复业）报告书";
            this.fpSpread1.AllowCellOverflow = true;
            this.fpSpread1.BorderCollapse = (BorderCollapse)0;
            this.fpSpread1.ButtonDrawMode = ButtonDrawModes.CurrentCell;
            this.fpSpread1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            this.fpSpread1.Location = new Point(4, 6);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.NamedStyles.AddRange(CreateNamedStyles());
            this.fpSpread1.Sheets.AddRange(new SheetView[] { this.fpSpread1_Sheet1 });
            this.fpSpread1.Size = new Size(1026, 481);
            this.fpSpread1.TabIndex = 10;
            this.fpSpread1.TabStripRatio = 0.6D;
            this.fpSpread1.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            this.fpSpread1.CellClick += new CellClickEventHandler(this.fpSpread1_CellClick_1);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 6;
            this.fpSpread1_Sheet1.RowCount = 12;
            for (int row = 0; row < 12; row++)
            {
                for (int column = 0; column < 6; column++)
                {
                    this.fpSpread1_Sheet1.Cells.Get(row, column).Border = CreateCellBorder(row, column);
                    this.fpSpread1_Sheet1.Cells.Get(row, column).Locked = true;
                }
            }

            Cell titleCell = this.fpSpread1_Sheet1.Cells.Get(0, 0);
            titleCell.CellType = CreateTextCellType(true);
            titleCell.ColumnSpan = 6;
            titleCell.Font = new Font("宋体", 16F, FontStyle.Bold);
            titleCell.HorizontalAlignment = CellHorizontalAlignment.Center;
            titleCell.Value = "复业（提前复业）报告书";
            titleCell.VerticalAlignment = CellVerticalAlignment.Center;
            for (int column = 1; column < 6; column++)
            {
                this.fpSpread1_Sheet1.Cells.Get(0, column).CellType = CreateTextCellType(true);
            }

            SetCell(1, 0, labelColor, CreateTextCellType(false), 1, true, "纳税人识别号");
            SetCell(1, 1, fieldColor, CreateTextCellType(true), 2, true, null);
            SetCell(1, 2, labelColor, CreateTextCellType(true), 1, true, null);
            SetCell(1, 3, labelColor, CreateTextCellType(true), 1, true, "纳税人名称");
            SetCell(1, 4, fieldColor, CreateTextCellType(true), 2, true, null);
            SetCell(1, 5, fieldColor, CreateTextCellType(true), 1, true, null);

            SetCell(2, 0, labelColor, CreateTextCellType(false), 1, true, "报告日期");
            SetCell(2, 1, fieldColor, null, 2, true, null);
            SetCell(2, 2, fieldColor, null, 1, false, null);
            SetCell(2, 3, labelColor, null, 1, true, "复业日期");
            SetCell(2, 4, dateColor, CreateDateTimeCellType(resources, "dateTimeCellType1", new DateTime(2017, 1, 18, 18, 26, 17, 0)), 2, true, null);
            SetCell(2, 5, fieldColor, null, 1, false, null);

            SetCell(3, 0, labelColor, CreateTextCellType(false), 1, true, "停业期限起");
            SetCell(3, 1, dateColor, CreateDateTimeCellType(resources, "dateTimeCellType2", new DateTime(2017, 1, 13, 10, 10, 36, 0)), 2, true, null);
            this.fpSpread1_Sheet1.Cells.Get(3, 1).Tag = "";
            SetCell(3, 2, Color.Empty, null, 1, false, null);
            SetCell(3, 3, labelColor, CreateTextCellType(false), 1, true, "停业期限止");
            SetCell(3, 4, dateColor, CreateDateTimeCellType(resources, "dateTimeCellType3", new DateTime(2017, 1, 12, 15, 28, 29, 0)), 2, true, null);
            this.fpSpread1_Sheet1.Cells.Get(3, 4).Tag = "";
            SetCell(3, 5, Color.Empty, null, 1, false, null);

            SetCell(4, 0, labelColor, CreateTextCellType(false), 6, true, "领回税务资料情况");
            SetCell(4, 1, Color.Empty, CreateTextCellType(false), 1, false, null);
            SetCell(4, 2, Color.Empty, CreateTextCellType(false), 1, false, null);
            SetCell(4, 3, Color.Empty, CreateTextCellType(false), 1, false, null);
            SetCell(4, 4, Color.Empty, null, 1, false, null);
            SetCell(4, 5, Color.Empty, null, 1, false, null);

            SetCell(5, 0, labelColor, CreateTextCellType(false), 3, true, "税务登记种类");
            SetCell(5, 1, Color.Empty, CreateTextCellType(false), 1, false, null);
            SetCell(5, 2, Color.Empty, CreateTextCellType(false), 1, false, null);
            SetCell(5, 3, labelColor, CreateTextCellType(false), 3, true, "税务证件号码");
            SetCell(5, 4, Color.Empty, null, 1, false, null);
            SetCell(5, 5, Color.Empty, null, 1, false, null);

            SetCell(6, 0, fieldColor, CreateTextCellType(false), 3, true, null);
            SetCell(6, 1, fieldColor, null, 1, false, null);
            SetCell(6, 2, fieldColor, null, 1, false, null);
            SetCell(6, 3, fieldColor, CreateTextCellType(false), 3, true, null);
            SetCell(6, 4, fieldColor, null, 1, false, null);
            SetCell(6, 5, Color.Empty, null, 1, false, null);

            SetCell(7, 0, labelColor, CreateTextCellType(false), 3, true, "其他税务资料名称");
            SetCell(7, 1, labelColor, CreateTextCellType(false), 1, true, null);
            SetCell(7, 2, labelColor, CreateTextCellType(false), 1, true, null);
            SetCell(7, 3, labelColor, CreateTextCellType(false), 3, true, "数量");
            this.fpSpread1_Sheet1.Cells.Get(7, 4).BackColor = labelColor;
            this.fpSpread1_Sheet1.Cells.Get(7, 5).BackColor = labelColor;

            SetCell(8, 0, dateColor, CreateTextCellType(false), 3, true, null);
            this.fpSpread1_Sheet1.Cells.Get(8, 0).Tag = "";
            SetCell(8, 1, Color.Empty, CreateTextCellType(false), 1, true, null);
            SetCell(8, 2, Color.Empty, CreateTextCellType(false), 1, true, null);
            SetCell(8, 3, dateColor, CreateTextCellType(false), 3, true, null);
            this.fpSpread1_Sheet1.Cells.Get(8, 3).Tag = "";

            SetCell(9, 0, labelColor, CreateTextCellType(true), 6, true, "领回发票情况");
            for (int column = 1; column < 6; column++)
            {
                SetCell(9, column, Color.Empty, CreateTextCellType(true), 1, true, null);
            }

            SetCell(10, 0, labelColor, CreateTextCellType(true), 1, true, "发票种类");
            SetCell(10, 1, labelColor, CreateTextCellType(true), 1, true, "单位");
            SetCell(10, 2, labelColor, CreateTextCellType(true), 1, true, "发票代码");
            SetCell(10, 3, labelColor, CreateTextCellType(true), 1, true, "发票起始号码");
            SetCell(10, 4, labelColor, CreateTextCellType(true), 1, true, "发票终止号码");
            SetCell(10, 5, labelColor, CreateTextCellType(true), 1, true, "数量");

            SetCell(11, 0, fieldColor, CreateTextCellType(false), 1, true, null);
            NumberFormatInfo parseFormatInfo = (NumberFormatInfo)chineseCulture.NumberFormat.Clone();
            parseFormatInfo.NumberDecimalDigits = 0;
            parseFormatInfo.NumberGroupSizes = new int[] { 0 };
            this.fpSpread1_Sheet1.Cells.Get(11, 0).ParseFormatInfo = parseFormatInfo;
            this.fpSpread1_Sheet1.Cells.Get(11, 0).ParseFormatString = "n";
            SetCell(11, 1, fieldColor, CreateTextCellType(false), 1, true, "份");
            SetCell(11, 2, fieldColor, CreateTextCellType(false), 1, true, null);
            SetCell(11, 3, dateColor, CreateTextCellType(false), 1, true, null);
            this.fpSpread1_Sheet1.Cells.Get(11, 3).Tag = "";
            SetCell(11, 4, fieldColor, CreateTextCellType(true), 1, true, null);
            SetCell(11, 5, dateColor, CreateTextCellType(false), 1, true, " ");
            this.fpSpread1_Sheet1.Cells.Get(11, 5).HorizontalAlignment = CellHorizontalAlignment.Right;

            this.fpSpread1_Sheet1.ColumnFooter.Columns.Default.Width = 72F;
            this.fpSpread1_Sheet1.ColumnHeader.Visible = false;
            this.fpSpread1_Sheet1.Columns.Default.Width = 72F;
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 300F;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 120F;
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 220F;
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 229F;
            this.fpSpread1_Sheet1.Columns.Get(4).Width = 228F;
            this.fpSpread1_Sheet1.Columns.Get(5).Width = 251F;
            this.fpSpread1_Sheet1.DefaultStyleName = "x-1-15-Sheet1";
            this.fpSpread1_Sheet1.HorizontalGridLine = new GridLine(GridLineType.None);
            this.fpSpread1_Sheet1.MaximumIterations = 100;
            this.fpSpread1_Sheet1.PrintInfo.Margin.Footer = 48;
            this.fpSpread1_Sheet1.PrintInfo.Margin.Header = 48;
            noPrinterPrintInfo1.Bounds = new Rectangle(0, 0, 816, 11);
            noPrinterPrintInfo1.HardMarginX = 0F;
            noPrinterPrintInfo1.HardMarginY = 0F;
            noPrinterPrintInfo1.SupportColor = true;
            this.fpSpread1_Sheet1.PrintInfo.NoPrinterSetting = noPrinterPrintInfo1;
            this.fpSpread1_Sheet1.PrintInfo.Orientation = PrintOrientation.Portrait;
            this.fpSpread1_Sheet1.PrintInfo.PageOrder = PrintPageOrder.DownThenOver;
            this.fpSpread1_Sheet1.PrintInfo.PaperSize = ((System.Drawing.Printing.PaperSize)(resources.GetObject("resource.PaperSize")));
            this.fpSpread1_Sheet1.PrintInfo.ShowBorder = false;
            this.fpSpread1_Sheet1.PrintInfo.ShowColor = true;
            this.fpSpread1_Sheet1.PrintInfo.ShowColumnHeader = PrintHeader.Hide;
            this.fpSpread1_Sheet1.PrintInfo.ShowGrid = false;
            this.fpSpread1_Sheet1.PrintInfo.ShowRowHeader = PrintHeader.Hide;
            this.fpSpread1_Sheet1.PrintInfo.ZoomFactor = 1F;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.Visible = false;
            this.fpSpread1_Sheet1.Rows.Default.Height = 19F;
            this.fpSpread1_Sheet1.Rows.Get(0).Height = 54F;
            for (int row = 1; row < 12; row++)
            {
                this.fpSpread1_Sheet1.Rows.Get(row).Height = 29F;
            }
            this.fpSpread1_Sheet1.VerticalGridLine = new GridLine(GridLineType.None);
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.fpSpread1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(1036, 487);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // frmSX_FYDJ_MX
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(1036, 567);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSX_FYDJ_MX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "复业登记-确认表";
            this.Load += new EventHandler(this.frmSX_FYDJ_MX_Load);
            this.Shown += new EventHandler(this.frmSX_FYDJ_MX_Shown);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private void SetCell(int row, int column, Color backColor, ICellType cellType, int columnSpan, bool centered, object value)
        {
            Cell cell = this.fpSpread1_Sheet1.Cells.Get(row, column);
            if (!backColor.IsEmpty)
            {
                cell.BackColor = backColor;
            }
            if (cellType != null)
            {
                cell.CellType = cellType;
            }
            if (columnSpan > 1)
            {
                cell.ColumnSpan = columnSpan;
            }
            cell.Font = new Font("宋体", 10F);
            if (centered)
            {
                cell.HorizontalAlignment = CellHorizontalAlignment.Center;
                cell.VerticalAlignment = CellVerticalAlignment.Center;
            }
            if (value != null)
            {
                cell.Value = value;
            }
        }

        private static TextCellType CreateTextCellType(bool wordWrap)
        {
            TextCellType cellType = new TextCellType();
            if (wordWrap)
            {
                cellType.WordWrap = true;
            }
            return cellType;
        }

        private static DateTimeCellType CreateDateTimeCellType(System.ComponentModel.ComponentResourceManager resources, string name, DateTime defaultValue)
        {
            DateTimeCellType cellType = new DateTimeCellType();
            cellType.Calendar = ((Calendar)(resources.GetObject(name + ".Calendar")));
            cellType.CalendarSurroundingDaysColor = SystemColors.GrayText;
            cellType.DateDefault = defaultValue;
            cellType.MaximumTime = TimeSpan.Parse("23:59:59.9999999");
            cellType.TimeDefault = defaultValue;
            return cellType;
        }

        private static ComplexBorderSide CreateCellSide(bool line)
        {
            return new ComplexBorderSide(line ? CellLineStyle : ComplexBorderSideStyle.None);
        }

        private static ComplexBorder CreateCellBorder(int row, int column)
        {
            if (row == 0 && column == 0)
            {
                return new ComplexBorder(CreateCellSide(true));
            }
            if (row == 0)
            {
                return new ComplexBorder(CreateCellSide(false), CreateCellSide(true), CreateCellSide(true), CreateCellSide(true));
            }
            if (column == 0)
            {
                return new ComplexBorder(CreateCellSide(true), CreateCellSide(false), CreateCellSide(true), CreateCellSide(true));
            }
            return new ComplexBorder(CreateCellSide(false), CreateCellSide(false), CreateCellSide(true), CreateCellSide(true));
        }

        private static ComplexBorderSide CreateExcelSide(bool line)
        {
            if (line)
            {
                return new ComplexBorderSide(ExcelLineStyle, Color.Black);
            }
            return new ComplexBorderSide(ComplexBorderSideStyle.None, Color.FromArgb(0, 0, 0));
        }

        private static ComplexBorder CreateExcelBorder(bool left, bool top, bool right, bool bottom)
        {
            return new ComplexBorder(CreateExcelSide(left), CreateExcelSide(top), CreateExcelSide(right), CreateExcelSide(bottom));
        }

        private static ComplexBorder CreateUniformExcelBorder()
        {
            return new ComplexBorder(CreateExcelSide(false));
        }

        private static GeneralCellType CreateNumberCellType(string formatString)
        {
            GeneralCellType cellType = new GeneralCellType();
            cellType.FormatString = formatString;
            cellType.NumberFormat = (NumberFormatInfo)new CultureInfo("zh-CN", false).NumberFormat.Clone();
            cellType.NumberFormat.CurrencySymbol = "￥";
            return cellType;
        }

        private static NamedStyle CreateNamedStyle(string name, GeneralCellType cellType, Font font, IBorder border)
        {
            NamedStyle style = new NamedStyle(name);
            if (border != null)
            {
                style.Border = border;
            }
            style.CellType = cellType;
            style.Font = font;
            style.Locked = true;
            style.NoteIndicatorColor = Color.Red;
            style.Renderer = cellType;
            style.VerticalAlignment = CellVerticalAlignment.Bottom;
            return style;
        }

        private static NamedStyle CreateDefaultStyle(string name, IBorder border, GeneralCellType cellType)
        {
            return CreateNamedStyle(name, cellType, new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))), border);
        }

        private static NamedStyle CreateWrapStyle(string name, IBorder border, FontStyle fontStyle, CellHorizontalAlignment alignment)
        {
            GeneralCellType cellType = new GeneralCellType();
            cellType.WordWrap = true;
            NamedStyle style = CreateNamedStyle(name, cellType, new Font("宋体", 9F, fontStyle, GraphicsUnit.Point, ((byte)(134))), border);
            style.HorizontalAlignment = alignment;
            return style;
        }

        private static NamedStyle[] CreateNamedStyles()
        {
            GeneralCellType percentType = CreateNumberCellType("0%");
            percentType.NumberFormat.PercentDecimalDigits = 0;
            GeneralCellType currencyType = CreateNumberCellType("\"￥\" #,##0.00;\"￥\" \\-#,##0.00;\"￥\" \"-\"");
            GeneralCellType currencyIntegerType = CreateNumberCellType("\"￥\" #,##0;\"￥\" \\-#,##0;\"￥\" \"-\"");
            currencyIntegerType.NumberFormat.CurrencyDecimalDigits = 0;
            GeneralCellType numberType = CreateNumberCellType(" #,##0.00; \\-#,##0.00; \"-\"");
            GeneralCellType integerType = CreateNumberCellType(" #,##0; \\-#,##0; \"-\"");
            integerType.NumberFormat.NumberDecimalDigits = 0;

            return new NamedStyle[]
            {
                CreateDefaultStyle("x-1-15", null, new GeneralCellType()),
                CreateDefaultStyle("x-1-16", CreateUniformExcelBorder(), percentType),
                CreateDefaultStyle("x-1-17", CreateUniformExcelBorder(), currencyType),
                CreateDefaultStyle("x-1-18", CreateUniformExcelBorder(), currencyIntegerType),
                CreateDefaultStyle("x-1-19", CreateUniformExcelBorder(), numberType),
                CreateDefaultStyle("x-1-20", CreateUniformExcelBorder(), integerType),
                CreateWrapStyle("x-1-21", CreateExcelBorder(false, false, true, true), FontStyle.Regular, CellHorizontalAlignment.Center),
                CreateWrapStyle("x-1-22", CreateExcelBorder(true, false, true, true), FontStyle.Regular, CellHorizontalAlignment.Center),
                CreateWrapStyle("x-1-23", CreateExcelBorder(true, true, false, true), FontStyle.Regular, CellHorizontalAlignment.Center),
                CreateWrapStyle("x-1-24", CreateExcelBorder(false, true, false, true), FontStyle.Regular, CellHorizontalAlignment.Center),
                CreateWrapStyle("x-1-25", CreateExcelBorder(false, true, true, true), FontStyle.Regular, CellHorizontalAlignment.Center),
                CreateWrapStyle("x-1-26", CreateExcelBorder(true, true, false, true), FontStyle.Regular, CellHorizontalAlignment.Left),
                CreateWrapStyle("x-1-27", CreateExcelBorder(false, true, false, true), FontStyle.Regular, CellHorizontalAlignment.Left),
                CreateWrapStyle("x-1-28", CreateExcelBorder(false, true, true, true), FontStyle.Regular, CellHorizontalAlignment.Left),
                CreateWrapStyle("x-1-29", CreateExcelBorder(true, true, false, true), FontStyle.Bold, CellHorizontalAlignment.Center),
                CreateWrapStyle("x-1-30", CreateExcelBorder(false, true, false, true), FontStyle.Bold, CellHorizontalAlignment.Center),
                CreateWrapStyle("x-1-31", CreateExcelBorder(false, true, true, true), FontStyle.Bold, CellHorizontalAlignment.Center),
                CreateWrapStyle("x-1-32", CreateExcelBorder(true, false, false, true), FontStyle.Regular, CellHorizontalAlignment.Center),
                CreateWrapStyle("x-1-33", CreateExcelBorder(false, false, true, true), FontStyle.Regular, CellHorizontalAlignment.Center),
                CreateWrapStyle("x-1-34", CreateExcelBorder(true, true, false, false), FontStyle.Regular, CellHorizontalAlignment.Center),
                CreateWrapStyle("x-1-35", CreateExcelBorder(false, true, true, false), FontStyle.Regular, CellHorizontalAlignment.Center),
                CreateWrapStyle("x-1-36", CreateExcelBorder(true, false, false, false), FontStyle.Regular, CellHorizontalAlignment.Center),
                CreateWrapStyle("x-1-37", CreateExcelBorder(false, true, false, false), FontStyle.Regular, CellHorizontalAlignment.Center),
                CreateWrapStyle("x-1-38", CreateExcelBorder(true, true, true, false), FontStyle.Regular, CellHorizontalAlignment.Center),
                CreateWrapStyle("x-1-39", CreateExcelBorder(true, false, true, true), FontStyle.Regular, CellHorizontalAlignment.Center),
                CreateWrapStyle("x-1-40", CreateExcelBorder(false, false, false, true), FontStyle.Bold, CellHorizontalAlignment.Left),
                CreateWrapStyle("x-1-41", CreateUniformExcelBorder(), FontStyle.Regular, CellHorizontalAlignment.Center),
                CreateDefaultStyle("x-1-15-Sheet1", null, new GeneralCellType()),
                CreateDefaultStyle("x-1-15-Sheet2", null, new GeneralCellType()),
                CreateDefaultStyle("x-1-15-Sheet3", null, new GeneralCellType())
            };
        }

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        private FpSpread fpSpread1;
        private SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
