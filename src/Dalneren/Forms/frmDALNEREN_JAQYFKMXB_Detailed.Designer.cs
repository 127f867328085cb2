namespace Pelbevio.eTax.Dalneren.Forms
{
    partial class frmDALNEREN_JAQYFKMXB_Detailed
    {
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
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder1 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.Spread.CellType.TextCellType textCellType8 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder2 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.Spread.CellType.TextCellType textCellType9 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder3 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.Spread.CellType.TextCellType textCellType10 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder4 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.Spread.CellType.TextCellType textCellType11 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder5 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.Spread.CellType.TextCellType textCellType12 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder6 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.Spread.CellType.TextCellType textCellType13 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder7 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.Spread.CellType.TextCellType textCellType14 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder8 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.ComplexBorder complexBorder9 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.ComplexBorder complexBorder10 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.ComplexBorder complexBorder11 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.ComplexBorder complexBorder12 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.ComplexBorder complexBorder13 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.ComplexBorder complexBorder14 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.ComplexBorder complexBorder15 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType1 = new FarPoint.Win.Spread.CellType.ButtonCellType();
            FarPoint.Win.ComplexBorder complexBorder16 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType2 = new FarPoint.Win.Spread.CellType.ButtonCellType();
            FarPoint.Win.ComplexBorder complexBorder17 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.Spread.CellType.TextCellType textCellType15 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder18 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.Spread.CellType.TextCellType textCellType16 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder19 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.ComplexBorder complexBorder20 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType1 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.ComplexBorder complexBorder21 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.Spread.CellType.TextCellType textCellType17 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder22 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.Spread.CellType.TextCellType textCellType18 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder23 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.ComplexBorder complexBorder24 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.Spread.CellType.TextCellType textCellType19 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder25 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.Spread.CellType.TextCellType textCellType20 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder26 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.ComplexBorder complexBorder27 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.Spread.CellType.TextCellType textCellType21 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder28 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.Spread.CellType.TextCellType textCellType22 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder29 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            FarPoint.Win.Spread.CellType.TextCellType textCellType23 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1092, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, 企业付款明细表";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 25);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(1092, 475);
            this.fpSpread1.TabIndex = 1;
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_ButtonClicked);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 8;
            this.fpSpread1_Sheet1.RowCount = 5;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).CellType = textCellType1;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).ColumnSpan = 8;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("宋体", 22F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Value = "企业付款明细表";
            this.fpSpread1_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).CellType = textCellType2;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).Value = "企业付款明细表";
            this.fpSpread1_Sheet1.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 3).CellType = textCellType3;
            this.fpSpread1_Sheet1.Cells.Get(0, 3).Value = "企业付款明细表";
            this.fpSpread1_Sheet1.Cells.Get(0, 4).CellType = textCellType4;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).Value = "企业付款明细表";
            this.fpSpread1_Sheet1.Cells.Get(0, 5).CellType = textCellType5;
            this.fpSpread1_Sheet1.Cells.Get(0, 5).Value = "企业付款明细表";
            this.fpSpread1_Sheet1.Cells.Get(0, 6).CellType = textCellType6;
            this.fpSpread1_Sheet1.Cells.Get(0, 6).Value = "企业付款明细表";
            this.fpSpread1_Sheet1.Cells.Get(0, 7).CellType = textCellType7;
            this.fpSpread1_Sheet1.Cells.Get(0, 7).Value = "企业付款明细表";
            this.fpSpread1_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Border = complexBorder1;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).CellType = textCellType8;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).ColumnSpan = 3;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Value = "申报单位";
            this.fpSpread1_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(1, 2).Border = complexBorder2;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).CellType = textCellType9;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).Value = "申报单位";
            this.fpSpread1_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(1, 3).Border = complexBorder3;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).CellType = textCellType10;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(1, 4).Border = complexBorder4;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).CellType = textCellType11;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).Value = "纳税人识别号";
            this.fpSpread1_Sheet1.Cells.Get(1, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(1, 5).Border = complexBorder5;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).CellType = textCellType12;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 6).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(1, 6).Border = complexBorder6;
            this.fpSpread1_Sheet1.Cells.Get(1, 6).CellType = textCellType13;
            this.fpSpread1_Sheet1.Cells.Get(1, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 6).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 6).Value = "属期";
            this.fpSpread1_Sheet1.Cells.Get(1, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 7).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(1, 7).Border = complexBorder7;
            this.fpSpread1_Sheet1.Cells.Get(1, 7).CellType = textCellType14;
            this.fpSpread1_Sheet1.Cells.Get(1, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 7).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(2, 0).Border = complexBorder8;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).ColumnSpan = 2;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).Value = "操作";
            this.fpSpread1_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(2, 2).Border = complexBorder9;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).Value = "序号";
            this.fpSpread1_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(2, 3).Border = complexBorder10;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).Value = "项目代码";
            this.fpSpread1_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(2, 4).Border = complexBorder11;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).Value = "付款金额";
            this.fpSpread1_Sheet1.Cells.Get(2, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 5).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(2, 5).Border = complexBorder12;
            this.fpSpread1_Sheet1.Cells.Get(2, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 5).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 5).Value = "付款方式";
            this.fpSpread1_Sheet1.Cells.Get(2, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 6).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(2, 6).Border = complexBorder13;
            this.fpSpread1_Sheet1.Cells.Get(2, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 6).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 6).Value = "收款方纳税人识别号";
            this.fpSpread1_Sheet1.Cells.Get(2, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 7).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(2, 7).Border = complexBorder14;
            this.fpSpread1_Sheet1.Cells.Get(2, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 7).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 7).Value = "收款方纳税人名称";
            this.fpSpread1_Sheet1.Cells.Get(2, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 0).Border = complexBorder15;
            buttonCellType1.ButtonColor2 = System.Drawing.SystemColors.ButtonFace;
            buttonCellType1.Text = "修改";
            this.fpSpread1_Sheet1.Cells.Get(3, 0).CellType = buttonCellType1;
            this.fpSpread1_Sheet1.Cells.Get(3, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 0).Value = 0;
            this.fpSpread1_Sheet1.Cells.Get(3, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 1).Border = complexBorder16;
            buttonCellType2.ButtonColor2 = System.Drawing.SystemColors.ButtonFace;
            buttonCellType2.Text = "删除";
            this.fpSpread1_Sheet1.Cells.Get(3, 1).CellType = buttonCellType2;
            this.fpSpread1_Sheet1.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 1).Value = 0;
            this.fpSpread1_Sheet1.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 2).BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.fpSpread1_Sheet1.Cells.Get(3, 2).Border = complexBorder17;
            this.fpSpread1_Sheet1.Cells.Get(3, 2).CellType = textCellType15;
            this.fpSpread1_Sheet1.Cells.Get(3, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(3, 2).Value = "1";
            this.fpSpread1_Sheet1.Cells.Get(3, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 3).BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.fpSpread1_Sheet1.Cells.Get(3, 3).Border = complexBorder18;
            this.fpSpread1_Sheet1.Cells.Get(3, 3).CellType = textCellType16;
            this.fpSpread1_Sheet1.Cells.Get(3, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(3, 3).Tag = "";
            this.fpSpread1_Sheet1.Cells.Get(3, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 4).Border = complexBorder19;
            numberCellType1.MaximumValue = 999999999999.99D;
            numberCellType1.MinimumValue = -9999999999999.99D;
            this.fpSpread1_Sheet1.Cells.Get(3, 4).CellType = numberCellType1;
            this.fpSpread1_Sheet1.Cells.Get(3, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(3, 4).Locked = false;
            this.fpSpread1_Sheet1.Cells.Get(3, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 5).Border = complexBorder20;
            comboBoxCellType1.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            comboBoxCellType1.Items = new string[] {
        "预收款",
        "结算款"};
            this.fpSpread1_Sheet1.Cells.Get(3, 5).CellType = comboBoxCellType1;
            this.fpSpread1_Sheet1.Cells.Get(3, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 5).Locked = false;
            this.fpSpread1_Sheet1.Cells.Get(3, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 6).Border = complexBorder21;
            this.fpSpread1_Sheet1.Cells.Get(3, 6).CellType = textCellType17;
            this.fpSpread1_Sheet1.Cells.Get(3, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 6).Locked = false;
            this.fpSpread1_Sheet1.Cells.Get(3, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 7).Border = complexBorder22;
            this.fpSpread1_Sheet1.Cells.Get(3, 7).CellType = textCellType18;
            this.fpSpread1_Sheet1.Cells.Get(3, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(3, 7).Locked = false;
            this.fpSpread1_Sheet1.Cells.Get(3, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 0).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(4, 0).Border = complexBorder23;
            this.fpSpread1_Sheet1.Cells.Get(4, 0).ColumnSpan = 4;
            this.fpSpread1_Sheet1.Cells.Get(4, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(4, 0).Value = "合计";
            this.fpSpread1_Sheet1.Cells.Get(4, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 2).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(4, 2).Border = complexBorder24;
            this.fpSpread1_Sheet1.Cells.Get(4, 2).CellType = textCellType19;
            this.fpSpread1_Sheet1.Cells.Get(4, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(4, 2).Value = "合计";
            this.fpSpread1_Sheet1.Cells.Get(4, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 3).Border = complexBorder25;
            this.fpSpread1_Sheet1.Cells.Get(4, 3).CellType = textCellType20;
            this.fpSpread1_Sheet1.Cells.Get(4, 3).Value = "合计";
            this.fpSpread1_Sheet1.Cells.Get(4, 4).BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(4, 4).Border = complexBorder26;
            numberCellType2.MaximumValue = 999999999.99D;
            numberCellType2.MinimumValue = -9999999999.99D;
            this.fpSpread1_Sheet1.Cells.Get(4, 4).CellType = numberCellType2;
            this.fpSpread1_Sheet1.Cells.Get(4, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(4, 4).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(4, 4).Value = 0D;
            this.fpSpread1_Sheet1.Cells.Get(4, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 5).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(4, 5).Border = complexBorder27;
            this.fpSpread1_Sheet1.Cells.Get(4, 5).CellType = textCellType21;
            this.fpSpread1_Sheet1.Cells.Get(4, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 5).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(4, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 6).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(4, 6).Border = complexBorder28;
            this.fpSpread1_Sheet1.Cells.Get(4, 6).CellType = textCellType22;
            this.fpSpread1_Sheet1.Cells.Get(4, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 6).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(4, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 7).BackColor = System.Drawing.Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(4, 7).Border = complexBorder29;
            this.fpSpread1_Sheet1.Cells.Get(4, 7).CellType = textCellType23;
            this.fpSpread1_Sheet1.Cells.Get(4, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 7).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(4, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 70F;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 70F;
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 54F;
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 211F;
            this.fpSpread1_Sheet1.Columns.Get(4).Width = 145F;
            this.fpSpread1_Sheet1.Columns.Get(5).Width = 175F;
            this.fpSpread1_Sheet1.Columns.Get(6).Width = 161F;
            this.fpSpread1_Sheet1.Columns.Get(7).Width = 270F;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.Rows.Get(0).Height = 72F;
            this.fpSpread1_Sheet1.Rows.Get(1).Height = 30F;
            this.fpSpread1_Sheet1.Rows.Get(2).Height = 30F;
            this.fpSpread1_Sheet1.Rows.Get(3).Height = 30F;
            this.fpSpread1_Sheet1.Rows.Get(4).Height = 30F;
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // frmDALNEREN_JAQYFKMXB_Detailed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1092, 500);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmDALNEREN_JAQYFKMXB_Detailed";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "企业付款明细表_查询";
            this.Load += new System.EventHandler(this.frmDALNEREN_JAQYFKMXB_Detailed_Load);
            this.Shown += new System.EventHandler(this.frmDALNEREN_JAQYFKMXB_Detailed_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
    }
}
