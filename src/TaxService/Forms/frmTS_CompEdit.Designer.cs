namespace Pelbevio.eTax.TaxService.Forms
{
    partial class frmTS_CompEdit
    {
        /// <summary>
        /// 行号（LoadData、ConstructData 按行读写 Sys_Comp 的字段）
        /// </summary>
        private enum EnumRowIndex
        {
            row1 = 0
        }

        /// <summary>
        /// 列号：第1列为项目，第2列为内容
        /// </summary>
        private enum EnumColumnIndex
        {
            col1 = 0,
            col2 = 1
        }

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
            FarPoint.Win.Spread.SheetView sheetView1 = new FarPoint.Win.Spread.SheetView();
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboSFFZJG = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sheetView1)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpSpread1
            // 
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { sheetView1 });
            this.fpSpread1.Size = new System.Drawing.Size(560, 520);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.DialogKey += new FarPoint.Win.Spread.DialogKeyEventHandler(this.fpSpread1_DialogKey);
            this.fpSpread1.ComboSelChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_ComboSelChange);
            // 
            // sheetView1
            // 
            sheetView1.SheetName = "企业信息";
            sheetView1.ColumnCount = 2;
            sheetView1.RowCount = 23;
            sheetView1.ColumnHeader.Cells[0, 0].Text = "项目";
            sheetView1.ColumnHeader.Cells[0, 1].Text = "内容";
            sheetView1.Columns[0].Width = 200F;
            sheetView1.Columns[1].Width = 300F;
            sheetView1.Columns[0].Locked = true;
            sheetView1.Columns[1].Locked = true;
            sheetView1.Cells[0, 0].Text = "纳税人识别号";
            sheetView1.Cells[1, 0].Text = "纳税人名称";
            sheetView1.Cells[2, 0].Text = "登记序号";
            sheetView1.Cells[3, 0].Text = "法定代表人";
            sheetView1.Cells[4, 0].Text = "注册地址";
            sheetView1.Cells[5, 0].Text = "登记注册类型";
            sheetView1.Cells[6, 0].Text = "行业";
            sheetView1.Cells[7, 0].Text = "生产经营地址";
            sheetView1.Cells[8, 0].Text = "纳税人状态";
            sheetView1.Cells[9, 0].Text = "主管税务局";
            sheetView1.Cells[10, 0].Text = "主管税务所（科、分局）";
            sheetView1.Cells[11, 0].Text = "税收管理员";
            sheetView1.Cells[12, 0].Text = "联系电话";
            sheetView1.Cells[13, 0].Text = "财务负责人";
            sheetView1.Cells[14, 0].Text = "办税人";
            sheetView1.Cells[15, 0].Text = "会计主管";
            sheetView1.Cells[16, 0].Text = "代理人名称";
            sheetView1.Cells[17, 0].Text = "代理人地址";
            sheetView1.Cells[18, 0].Text = "代理申报中介机构";
            sheetView1.Cells[19, 0].Text = "财务报表类别";
            sheetView1.Cells[20, 0].Text = "所得税类型";
            sheetView1.Cells[21, 0].Text = "是否分支机构";
            sheetView1.Cells[22, 0].Text = "街道乡镇";
            // ConstructData 读回第12、15-18、21行，这几行可编辑
            sheetView1.Cells[12, 1].Locked = false;
            for (int i = 15; i <= 18; i++)
            {
                sheetView1.Cells[i, 1].Locked = false;
            }
            comboSFFZJG.Items = new string[] { "否", "总机构", "分支机构" };
            comboSFFZJG.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.Index;
            sheetView1.Cells[21, 1].CellType = comboSFFZJG;
            sheetView1.Cells[21, 1].Locked = false;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 520);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(560, 40);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(380, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "保存";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(465, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmTS_CompEdit
            // 
            this.ClientSize = new System.Drawing.Size(560, 560);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.pnlButtons);
            this.Name = "frmTS_CompEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "企业信息设置";
            this.Load += new System.EventHandler(this.frmTS_CompEdit_Load);
            this.Shown += new System.EventHandler(this.frmTS_CompEdit_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sheetView1)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
