namespace Pelbevio.eTax.TaxService.Forms
{
    partial class GovFundReturnForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GovFundReturnForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Ts_Confirm = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.AliceBlue;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(50, 50);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Ts_Confirm});
            this.toolStrip1.Location = new System.Drawing.Point(0, 443);
            this.toolStrip1.Margin = new System.Windows.Forms.Padding(4);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(930, 54);
            this.toolStrip1.TabIndex = 22;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // Ts_Confirm
            // 
            this.Ts_Confirm.ForeColor = System.Drawing.Color.Black;
            this.Ts_Confirm.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources.SAVE;
            this.Ts_Confirm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Ts_Confirm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Ts_Confirm.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.Ts_Confirm.Name = "Ts_Confirm";
            this.Ts_Confirm.Size = new System.Drawing.Size(60, 51);
            this.Ts_Confirm.Text = "确认并保存";
            this.Ts_Confirm.ToolTipText = "确认并保存";
            this.Ts_Confirm.Click += new System.EventHandler(this.Ts_Confirm_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.fpSpread1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 40);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(930, 403);
            this.panel2.TabIndex = 50;
            // 
            // fpSpread1
            // 
            this.fpSpread1.About = "3.0.2003.2005";
            this.fpSpread1.AccessibleDescription = "";
            this.fpSpread1.AutoFitStyle = FarPoint.Win.Spread.AutoFitStyle.Columns;
            this.fpSpread1.DoubleBuffering = FarPoint.Win.DoubleBuffering.Auto;
            this.fpSpread1.EditModePermanent = true;
            this.fpSpread1.Font = new System.Drawing.Font("宋体", 9F);
            this.fpSpread1.GrayAreaColor = System.Drawing.SystemColors.Control;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Margin = new System.Windows.Forms.Padding(4);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(939, 426);
            this.fpSpread1.TabIndex = 1;
            this.fpSpread1.VScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 7;
            this.fpSpread1_Sheet1.RowCount = 23;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).ColumnSpan = 2;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Value = "费款所属时期：";
            this.fpSpread1_Sheet1.Cells.Get(0, 2).ColumnSpan = 2;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).Value = "年04月--2017年05月";
            this.fpSpread1_Sheet1.Cells.Get(0, 4).ColumnSpan = 2;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).Value = "填表日期：2017年04月27日";
            this.fpSpread1_Sheet1.Cells.Get(0, 6).Value = "金额单位(列至元)：";
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Value = "纳税人识别号：";
            this.fpSpread1_Sheet1.Cells.Get(1, 1).ColumnSpan = 4;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Value = "123123213123123123";
            this.fpSpread1_Sheet1.Cells.Get(1, 5).Value = "纳税人名称：";
            this.fpSpread1_Sheet1.Cells.Get(1, 6).Value = "123123123";
            this.fpSpread1_Sheet1.Cells.Get(2, 0).Value = "项目（全年预缴税额20730000元）";
            this.fpSpread1_Sheet1.Cells.Get(2, 1).Value = "行次";
            this.fpSpread1_Sheet1.Cells.Get(3, 1).Value = "一";
            this.fpSpread1_Sheet1.Cells.Get(3, 2).RowSpan = 6;
            this.fpSpread1_Sheet1.Cells.Get(3, 2).Value = "当期预缴税额";
            this.fpSpread1_Sheet1.Cells.Get(3, 3).Value = "（一）从事房地产开发企业预售收入计税";
            this.fpSpread1_Sheet1.Cells.Get(3, 5).Value = "行次";
            this.fpSpread1_Sheet1.Cells.Get(4, 1).Value = "1";
            this.fpSpread1_Sheet1.Cells.Get(4, 5).Value = "1";
            this.fpSpread1_Sheet1.Cells.Get(5, 1).Value = "2";
            this.fpSpread1_Sheet1.Cells.Get(5, 3).Value = "（二）从事其他房地产开发经营预售收入计税";
            this.fpSpread1_Sheet1.Cells.Get(5, 5).Value = "行次";
            this.fpSpread1_Sheet1.Cells.Get(6, 1).Value = "3";
            this.fpSpread1_Sheet1.Cells.Get(6, 5).Value = "3";
            this.fpSpread1_Sheet1.Cells.Get(7, 1).Value = "4";
            this.fpSpread1_Sheet1.Cells.Get(8, 1).Value = "5";
            this.fpSpread1_Sheet1.Cells.Get(9, 1).Value = "二";
            this.fpSpread1_Sheet1.Cells.Get(9, 2).RowSpan = 6;
            this.fpSpread1_Sheet1.Cells.Get(9, 2).Value = "其他";
            this.fpSpread1_Sheet1.Cells.Get(10, 1).Value = "6";
            this.fpSpread1_Sheet1.Cells.Get(11, 1).Value = "7";
            this.fpSpread1_Sheet1.Cells.Get(12, 1).Value = "8";
            this.fpSpread1_Sheet1.Cells.Get(13, 1).Value = "9";
            this.fpSpread1_Sheet1.Cells.Get(14, 1).Value = "10";
            this.fpSpread1_Sheet1.Cells.Get(15, 1).Value = "11";
            this.fpSpread1_Sheet1.Cells.Get(18, 2).Value = "以下各栏金额以元为单位；本页为第一页。";
            this.fpSpread1_Sheet1.Cells.Get(18, 6).Value = "第一页";
            this.fpSpread1_Sheet1.Cells.Get(19, 0).Value = "本期应预缴税额";
            this.fpSpread1_Sheet1.Cells.Get(19, 1).Value = "12";
            this.fpSpread1_Sheet1.Cells.Get(19, 2).ColumnSpan = 2;
            this.fpSpread1_Sheet1.Cells.Get(19, 2).Value = "以前各次预缴税额";
            this.fpSpread1_Sheet1.Cells.Get(20, 2).ColumnSpan = 2;
            this.fpSpread1_Sheet1.Cells.Get(20, 2).Value = "此次申请退（免）税额";
            this.fpSpread1_Sheet1.Cells.Get(20, 5).Value = "13";
            this.fpSpread1_Sheet1.Cells.Get(21, 0).Value = "谨声明：此表是根据《中华人民共和国土地增值税暂行条例》及国家有关税收规定填报的，是真实的、可信的。";
            this.fpSpread1_Sheet1.Cells.Get(21, 2).Value = "受理岗位经办人：";
            this.fpSpread1_Sheet1.Cells.Get(21, 3).ColumnSpan = 2;
            this.fpSpread1_Sheet1.Cells.Get(21, 3).Value = "王五";
            this.fpSpread1_Sheet1.Cells.Get(21, 5).Value = "联系电话：";
            this.fpSpread1_Sheet1.Cells.Get(22, 0).Value = "代理人（盖章）：";
            this.fpSpread1_Sheet1.Cells.Get(22, 2).Value = "纳税人（签章）：";
            this.fpSpread1_Sheet1.ColumnHeaderVisible = false;
            this.fpSpread1_Sheet1.GrayAreaBackColor = System.Drawing.SystemColors.ControlLight;
            this.fpSpread1_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.RowMode;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.DimGray;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpread1_Sheet1.RowHeaderVisible = false;
            this.fpSpread1_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.MultiRange;
            this.fpSpread1_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Cell;
            this.fpSpread1_Sheet1.SheetCorner.Cells.Get(0, 0).Locked = false;
            this.fpSpread1_Sheet1.SheetCorner.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.SheetCorner.DefaultStyle.ForeColor = System.Drawing.Color.DimGray;
            this.fpSpread1_Sheet1.SheetCorner.DefaultStyle.Font = new System.Drawing.Font("宋体", 10.5F);
            this.fpSpread1_Sheet1.SheetCorner.DefaultStyle.Locked = false;
            this.fpSpread1_Sheet1.SheetCorner.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpread1_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Columns.Get(0).Label = " ";
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 214F;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 37F;
            this.fpSpread1_Sheet1.Columns.Get(2).Label = "栏次";
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 86F;
            this.fpSpread1_Sheet1.Columns.Get(3).Label = "本年累计金额";
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 187F;
            this.fpSpread1_Sheet1.Columns.Get(4).Label = "累计已预缴金额";
            this.fpSpread1_Sheet1.Columns.Get(4).Width = 100F;
            this.fpSpread1_Sheet1.Columns.Get(5).Label = "栏次";
            this.fpSpread1_Sheet1.Columns.Get(5).Width = 81F;
            this.fpSpread1_Sheet1.Columns.Get(6).Label = "金额";
            this.fpSpread1_Sheet1.Columns.Get(6).Width = 150F;
            this.fpSpread1_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpread1_Sheet1.GrayAreaBackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.ProtectionDialogOptions = ((FarPoint.Win.Spread.DialogOptions)((FarPoint.Win.Spread.DialogOptions.DialogBox | FarPoint.Win.Spread.DialogOptions.CommandBar)));
            this.fpSpread1_Sheet1.ProtectionKeyboardOptions = ((FarPoint.Win.Spread.KeyboardOptions)(((FarPoint.Win.Spread.KeyboardOptions.AllowArrowKeysAcrossProtectBoundary | FarPoint.Win.Spread.KeyboardOptions.AllowTabKeyAcrossProtectBoundary) 
            | FarPoint.Win.Spread.KeyboardOptions.AllowVerticalTab)));
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Honeydew;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(930, 40);
            this.panel1.TabIndex = 51;
            // 
            // GovFundReturnForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Honeydew;
            this.ClientSize = new System.Drawing.Size(930, 497);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "GovFundReturnForm";
            this.Text = "《政府基金》（残疾人就业保障金）申报表";
            this.Shown += new System.EventHandler(this.frmTS_SB_GZ_GY_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton Ts_Confirm;
        private System.Windows.Forms.Panel panel2;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.Panel panel1;
    }
}
