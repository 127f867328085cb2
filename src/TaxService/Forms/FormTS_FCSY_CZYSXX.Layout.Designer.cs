namespace Pelbevio.eTax.TaxService.Forms
{
    partial class FormTS_FCSY_CZYSXX
    {
        // The layout part of the designer: the field list and Dispose are in FormTS_FCSY_CZYSXX.Designer.cs.
        // fpSpread1 lists the rent-based items (column 0 the chosen mark, 11 the item uuid); fpSpread2 edits
        // the chosen item (rows 0-4 the item, 6-10 the tax reliefs).
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxFloorArea = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label2 = new System.Windows.Forms.Label();
            this.fpSpread2 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread2_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.button_new = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button_del = new System.Windows.Forms.Button();
            this.button_save = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // groupBox1
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.textBoxAddress);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.textBoxFloorArea);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.dateTimePickerStart);
            this.groupBox1.Location = new System.Drawing.Point(12, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(860, 76);
            this.groupBox1.Text = "房源信息";
            this.label12.Location = new System.Drawing.Point(10, 22);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 20);
            this.label12.Text = "房产坐落地址";
            this.textBoxAddress.Location = new System.Drawing.Point(105, 20);
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.ReadOnly = true;
            this.textBoxAddress.Size = new System.Drawing.Size(740, 21);
            this.label14.Location = new System.Drawing.Point(10, 48);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 20);
            this.label14.Text = "建筑面积";
            this.textBoxFloorArea.Location = new System.Drawing.Point(105, 46);
            this.textBoxFloorArea.Name = "textBoxFloorArea";
            this.textBoxFloorArea.ReadOnly = true;
            this.textBoxFloorArea.Size = new System.Drawing.Size(200, 21);
            this.label4.Location = new System.Drawing.Point(330, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 20);
            this.label4.Text = "产权取得时间";
            this.dateTimePickerStart.CustomFormat = "yyyy-MM-dd";
            this.dateTimePickerStart.Enabled = false;
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStart.Location = new System.Drawing.Point(425, 46);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(200, 21);
            // fpSpread1: the rent-based items of the property
            this.label1.Location = new System.Drawing.Point(12, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 20);
            this.label1.Text = "从租应税信息";
            this.fpSpread1.Location = new System.Drawing.Point(12, 112);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(860, 160);
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSpread1_Sheet1 });
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.RowCount = 2;
            this.fpSpread1_Sheet1.ColumnCount = 12;
            // fpSpread2: the chosen item and its reliefs
            this.label2.Location = new System.Drawing.Point(12, 278);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 20);
            this.label2.Text = "应税信息明细";
            this.fpSpread2.Location = new System.Drawing.Point(12, 300);
            this.fpSpread2.Name = "fpSpread2";
            this.fpSpread2.Size = new System.Drawing.Size(860, 260);
            this.fpSpread2.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSpread2_Sheet1 });
            this.fpSpread2.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread2_CellClick);
            this.fpSpread2.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread2_Change);
            this.fpSpread2_Sheet1.SheetName = "Sheet1";
            this.fpSpread2_Sheet1.RowCount = 11;
            this.fpSpread2_Sheet1.ColumnCount = 8;
            // the headers of fpSpread1 (by the columns LoadInfo fills) and the labels of fpSpread2 left of the cells the save reads,
            // named as its checks name them ([4,0] is the hidden 变更日期 of [4,2])
            string[] heads = { "", "出租面积", "合同租金总收入", "合同约定租赁期起", "合同约定租赁期止", "申报租金所属租赁期起", "申报租金所属租赁期止",
                "承租方纳税人识别号", "承租方纳税人名称", "申报租金收入", "减免", "" };
            for (int c = 0; c < heads.Length; c++)
            {
                this.fpSpread1_Sheet1.Cells[0, c].Value = heads[c];
                this.fpSpread1_Sheet1.Columns[c].Width = 70;
            }
            foreach (string label in new[] { "0,0,出租面积", "0,3,合同租金总收入", "1,0,合同约定租赁期起", "1,3,合同约定租赁期止", "2,0,承租方纳税人识别号",
                "2,3,承租方纳税人名称", "3,0,申报租金所属租赁期起", "3,3,申报租金所属租赁期止", "4,0,变更日期", "4,3,申报租金收入", "6,1,减免性质",
                "6,2,减免税房产原值", "6,3,月减免税额", "6,4,有效期起", "6,5,有效期止" })
            {
                string[] cell = label.Split(',');
                this.fpSpread2_Sheet1.Cells[int.Parse(cell[0]), int.Parse(cell[1])].Value = cell[2];
                this.fpSpread2_Sheet1.Cells[int.Parse(cell[0]), int.Parse(cell[1])].Locked = true;
            }
            for (int c = 0; c < 8; c++) this.fpSpread2_Sheet1.Columns[c].Width = c == 0 || c == 3 ? 130 : 95;
            // [5,6] is the 减免税合计 the save sends as jmshj: the 月减免税额 of the relief rows 7 to 10, summed as the land dialog sums its own
            this.fpSpread2_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread2_Sheet1.Cells[5, 6].Formula = "R[2]C[-3]+R[3]C[-3]+R[4]C[-3]+R[5]C[-3]";
            // buttons
            this.button_new.Location = new System.Drawing.Point(392, 570);
            this.button_new.Name = "button_new";
            this.button_new.Size = new System.Drawing.Size(90, 27);
            this.button_new.Text = "新增";
            this.button_new.Click += new System.EventHandler(this.button_new_Click);
            this.button1.Location = new System.Drawing.Point(488, 570);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 27);
            this.button1.Text = "变更";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button_del.Location = new System.Drawing.Point(584, 570);
            this.button_del.Name = "button_del";
            this.button_del.Size = new System.Drawing.Size(90, 27);
            this.button_del.Text = "删除";
            this.button_del.Click += new System.EventHandler(this.button_del_Click);
            this.button_save.Location = new System.Drawing.Point(680, 570);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(90, 27);
            this.button_save.Text = "保存";
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            this.button2.Location = new System.Drawing.Point(776, 570);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 27);
            this.button2.Text = "关闭";
            this.button2.Click += new System.EventHandler(this.tsbCancel_Click);
            // FormTS_FCSY_CZYSXX
            this.ClientSize = new System.Drawing.Size(884, 610);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.fpSpread2);
            this.Controls.Add(this.button_new);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button_del);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormTS_FCSY_CZYSXX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "从租应税信息";
            this.Load += new System.EventHandler(this.FormTS_FCSY_CZYSXX_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
