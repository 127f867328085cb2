namespace Pelbevio.eTax.Dalneren.Forms
{
    partial class ChangeSubmitForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Globalization.CultureInfo properties=new System.Globalization.CultureInfo("zh-CN", false);
            FarPoint.Win.ComplexBorder border2=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.ComplexBorder border1=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.Spread.CellType.TextCellType cellType1=new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder border6=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.Spread.CellType.TextCellType cellType2=new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder border7=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.Spread.CellType.TextCellType cellType3=new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder border8=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.Spread.CellType.TextCellType cellType4=new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder border9=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.ComplexBorder border10=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.Spread.CellType.TextCellType cellType5=new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder border11=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.Spread.CellType.TextCellType cellType6=new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder border12=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.Spread.CellType.TextCellType cellType7=new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder border13=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.Spread.CellType.TextCellType cellType8=new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder border14=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.ComplexBorder border16=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.Spread.CellType.TextCellType cellType9=new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder border17=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.ComplexBorder border18=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.Spread.CellType.TextCellType cellType10=new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder border19=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.Spread.CellType.TextCellType cellType11=new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder border20=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.ComplexBorder border21=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.Spread.CellType.TextCellType cellType12=new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder border22=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.ComplexBorder border23=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.Spread.CellType.TextCellType cellType13=new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder border24=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.ComplexBorder border25=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.ComplexBorder border26=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.Spread.CellType.TextCellType cellType14=new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder border27=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.ComplexBorder border28=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.Spread.CellType.TextCellType cellType15=new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder border29=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.Spread.CellType.TextCellType cellType16=new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder border30=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.Spread.CellType.TextCellType cellType17=new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder border31=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.Spread.CellType.TextCellType cellType18=new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder border32=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.Spread.CellType.TextCellType cellType19=new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder border34=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.ComplexBorder border35=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.Spread.CellType.TextCellType cellType20=new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder border36=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.Spread.CellType.TextCellType cellType21=new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder border37=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.ComplexBorder border39=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.ComplexBorder border38=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            FarPoint.Win.ComplexBorder border40=new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine));
            this.panel1 = new System.Windows.Forms.Panel();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStrip_confirm = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.fpSpread1);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1092, 728);
            this.panel1.TabIndex = 0;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, 项目变更登记";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 25);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(1092, 703);
            this.fpSpread1.TabIndex = 4;
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle =FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 5;
            this.fpSpread1_Sheet1.RowCount = 7;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Border=border2;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).ColumnSpan=5;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Font=new System.Drawing.Font("宋体",24F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(0, 0).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Value="项目变更登记";
            this.fpSpread1_Sheet1.Cells.Get(0, 0).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).Border=border1;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).CellType=cellType1;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).Font=new System.Drawing.Font("宋体",24F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(0, 1).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).Border=border6;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).CellType=cellType2;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 3).Border=border7;
            this.fpSpread1_Sheet1.Cells.Get(0, 3).CellType=cellType3;
            this.fpSpread1_Sheet1.Cells.Get(0, 3).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(0, 3).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).Border=border8;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).CellType=cellType4;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Border=border9;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).ColumnSpan=2;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Value="项目代码";
            this.fpSpread1_Sheet1.Cells.Get(1, 0).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Border=border10;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).CellType=cellType5;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Value="项目代码";
            this.fpSpread1_Sheet1.Cells.Get(1, 1).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 2).Border=border11;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).CellType=cellType6;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 3).Border=border12;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).CellType=cellType7;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).Value="项目名称";
            this.fpSpread1_Sheet1.Cells.Get(1, 3).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 4).Border=border13;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).CellType=cellType8;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(2, 0).Border=border14;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).ColumnSpan=2;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).Value="项目地址";
            this.fpSpread1_Sheet1.Cells.Get(2, 0).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(2, 1).Border=border16;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).CellType=cellType9;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).Value="项目地址";
            this.fpSpread1_Sheet1.Cells.Get(2, 1).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread1_Sheet1.Cells.Get(2, 2).Border=border17;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).ColumnSpan=3;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread1_Sheet1.Cells.Get(2, 3).Border=border18;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).CellType=cellType10;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread1_Sheet1.Cells.Get(2, 4).Border=border19;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).CellType=cellType11;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 0).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(3, 0).Border=border20;
            this.fpSpread1_Sheet1.Cells.Get(3, 0).ColumnSpan=2;
            this.fpSpread1_Sheet1.Cells.Get(3, 0).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 0).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(3, 0).Value="纳税人名称";
            this.fpSpread1_Sheet1.Cells.Get(3, 0).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 1).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(3, 1).Border=border21;
            this.fpSpread1_Sheet1.Cells.Get(3, 1).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 1).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(3, 1).Value="纳税人名称";
            this.fpSpread1_Sheet1.Cells.Get(3, 1).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 2).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread1_Sheet1.Cells.Get(3, 2).Border=border22;
            this.fpSpread1_Sheet1.Cells.Get(3, 2).CellType=cellType12;
            this.fpSpread1_Sheet1.Cells.Get(3, 2).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 2).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(3, 2).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 3).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(3, 3).Border=border23;
            this.fpSpread1_Sheet1.Cells.Get(3, 3).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 3).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(3, 3).Value="纳税人识别号";
            this.fpSpread1_Sheet1.Cells.Get(3, 3).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 4).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread1_Sheet1.Cells.Get(3, 4).Border=border24;
            this.fpSpread1_Sheet1.Cells.Get(3, 4).CellType=cellType13;
            this.fpSpread1_Sheet1.Cells.Get(3, 4).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 4).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(3, 4).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 0).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(4, 0).Border=border25;
            this.fpSpread1_Sheet1.Cells.Get(4, 0).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 0).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(4, 0).Value="序号";
            this.fpSpread1_Sheet1.Cells.Get(4, 0).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 1).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(4, 1).Border=border26;
            this.fpSpread1_Sheet1.Cells.Get(4, 1).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 1).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(4, 1).Value="变更项目";
            this.fpSpread1_Sheet1.Cells.Get(4, 1).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 2).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(4, 2).Border=border27;
            this.fpSpread1_Sheet1.Cells.Get(4, 2).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 2).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(4, 2).Value="变更前信息";
            this.fpSpread1_Sheet1.Cells.Get(4, 2).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 3).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(4, 3).Border=border28;
            this.fpSpread1_Sheet1.Cells.Get(4, 3).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 3).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(4, 3).Value="变更后信息";
            this.fpSpread1_Sheet1.Cells.Get(4, 3).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 4).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(4, 4).Border=border29;
            this.fpSpread1_Sheet1.Cells.Get(4, 4).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 4).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(4, 4).Value="变更原因";
            this.fpSpread1_Sheet1.Cells.Get(4, 4).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 0).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread1_Sheet1.Cells.Get(5, 0).Border=border30;
            this.fpSpread1_Sheet1.Cells.Get(5, 0).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 0).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(5, 0).ParseFormatInfo=((System.Globalization.NumberFormatInfo)(properties.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread1_Sheet1.Cells.Get(5, 0).ParseFormatInfo)).NumberDecimalDigits=0;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread1_Sheet1.Cells.Get(5, 0).ParseFormatInfo)).NumberGroupSizes=new int[] {
        0};
            this.fpSpread1_Sheet1.Cells.Get(5, 0).ParseFormatString="n";
            this.fpSpread1_Sheet1.Cells.Get(5, 0).Value=1;
            this.fpSpread1_Sheet1.Cells.Get(5, 0).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 1).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread1_Sheet1.Cells.Get(5, 1).Border=border31;
            this.fpSpread1_Sheet1.Cells.Get(5, 1).CellType=cellType14;
            this.fpSpread1_Sheet1.Cells.Get(5, 1).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 1).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(5, 1).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 2).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread1_Sheet1.Cells.Get(5, 2).Border=border32;
            this.fpSpread1_Sheet1.Cells.Get(5, 2).CellType=cellType15;
            this.fpSpread1_Sheet1.Cells.Get(5, 2).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 2).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(5, 2).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 3).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread1_Sheet1.Cells.Get(5, 3).Border=border34;
            this.fpSpread1_Sheet1.Cells.Get(5, 3).CellType=cellType16;
            this.fpSpread1_Sheet1.Cells.Get(5, 3).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 3).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(5, 3).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 4).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread1_Sheet1.Cells.Get(5, 4).Border=border35;
            this.fpSpread1_Sheet1.Cells.Get(5, 4).CellType=cellType17;
            this.fpSpread1_Sheet1.Cells.Get(5, 4).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 4).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(5, 4).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 0).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.fpSpread1_Sheet1.Cells.Get(6, 0).Border=border36;
            this.fpSpread1_Sheet1.Cells.Get(6, 0).ColumnSpan=2;
            this.fpSpread1_Sheet1.Cells.Get(6, 0).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 0).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(6, 0).Value="申请日期";
            this.fpSpread1_Sheet1.Cells.Get(6, 0).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 1).BackColor=System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 1).Border=border37;
            this.fpSpread1_Sheet1.Cells.Get(6, 1).CellType=cellType18;
            this.fpSpread1_Sheet1.Cells.Get(6, 1).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 1).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(6, 1).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 2).BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.fpSpread1_Sheet1.Cells.Get(6, 2).Border=border38;
            this.fpSpread1_Sheet1.Cells.Get(6, 2).CellType=cellType19;
            this.fpSpread1_Sheet1.Cells.Get(6, 2).ColumnSpan=3;
            this.fpSpread1_Sheet1.Cells.Get(6, 2).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(6, 2).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(6, 2).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 3).Border=border39;
            this.fpSpread1_Sheet1.Cells.Get(6, 3).CellType=cellType20;
            this.fpSpread1_Sheet1.Cells.Get(6, 3).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 3).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(6, 3).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 4).Border=border40;
            this.fpSpread1_Sheet1.Cells.Get(6, 4).CellType=cellType21;
            this.fpSpread1_Sheet1.Cells.Get(6, 4).HorizontalAlignment=FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 4).Locked=true;
            this.fpSpread1_Sheet1.Cells.Get(6, 4).VerticalAlignment=FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Columns.Get(0).Width=76F;
            this.fpSpread1_Sheet1.Columns.Get(1).Width=203F;
            this.fpSpread1_Sheet1.Columns.Get(2).Width=215F;
            this.fpSpread1_Sheet1.Columns.Get(3).Width=229F;
            this.fpSpread1_Sheet1.Columns.Get(4).Width=256F;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable=false;
            this.fpSpread1_Sheet1.Rows.Get(0).Height=72F;
            this.fpSpread1_Sheet1.Rows.Get(1).Height=30F;
            this.fpSpread1_Sheet1.Rows.Get(2).Height=30F;
            this.fpSpread1_Sheet1.Rows.Get(3).Height=30F;
            this.fpSpread1_Sheet1.Rows.Get(4).Height=30F;
            this.fpSpread1_Sheet1.Rows.Get(4).Locked=true;
            this.fpSpread1_Sheet1.Rows.Get(5).Height=30F;
            this.fpSpread1_Sheet1.Rows.Get(6).Height=30F;
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_confirm});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1092, 25);
            this.toolStrip1.TabIndex = 5;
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
            // ChangeSubmitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1092, 728);
            this.Controls.Add(this.panel1);
            this.Name = "ChangeSubmitForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "项目变更登记明细";
            this.Shown +=new System.EventHandler(this.ChangeSubmitForm_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStrip_confirm;
    }
}
