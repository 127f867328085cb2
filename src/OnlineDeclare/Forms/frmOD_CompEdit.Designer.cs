namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_CompEdit
    {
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
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboSFGZLD = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkSFXGZSY = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberYZLBL = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkZFJGYH = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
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
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            // 
            // sheetView1
            // 
            sheetView1.SheetName = "辅助信息";
            sheetView1.ColumnCount = 2;
            sheetView1.RowCount = 92;
            sheetView1.ColumnHeader.Cells[0, 0].Text = "项目";
            sheetView1.ColumnHeader.Cells[0, 1].Text = "内容";
            sheetView1.Columns[0].Width = 200F;
            sheetView1.Columns[0].Locked = true;
            sheetView1.Columns[1].Width = 300F;
            sheetView1.Cells[0, 0].Text = "纳税人识别号";
            sheetView1.Cells[1, 0].Text = "纳税人名称";
            sheetView1.Cells[2, 0].Text = "法定代表人";
            sheetView1.Cells[3, 0].Text = "注册地址";
            sheetView1.Cells[4, 0].Text = "登记注册类型";
            sheetView1.Cells[5, 0].Text = "纳税人类别";
            sheetView1.Cells[6, 0].Text = "营业地址";
            sheetView1.Cells[7, 0].Text = "开户银行";
            sheetView1.Cells[8, 0].Text = "银行账户";
            sheetView1.Cells[9, 0].Text = "所属银行";
            sheetView1.Cells[10, 0].Text = "主管税务机关";
            sheetView1.Cells[11, 0].Text = "是否分支机构";
            sheetView1.Cells[12, 0].Text = "邮编";
            sheetView1.Cells[13, 0].Text = "电话号码";
            sheetView1.Cells[14, 0].Text = "是否国债利息";
            sheetView1.Cells[15, 0].Text = "是否享受增值税优惠";
            sheetView1.Cells[16, 0].Text = "预征率比例";
            sheetView1.Cells[17, 0].Text = "会计主管";
            sheetView1.Cells[18, 0].Text = "代理人姓名";
            sheetView1.Cells[19, 0].Text = "代理人地址";
            sheetView1.Cells[20, 0].Text = "经办人";
            sheetView1.Cells[21, 0].Text = "授权人";
            sheetView1.Cells[22, 0].Text = "声明人";
            sheetView1.Cells[23, 0].Text = "单位负责人";
            sheetView1.Cells[24, 0].Text = "财会负责人";
            sheetView1.Cells[25, 0].Text = "复核";
            sheetView1.Cells[26, 0].Text = "代理申报中介机构";
            sheetView1.Cells[27, 0].Text = "主管税务人员代码";
            sheetView1.Cells[28, 0].Text = "增值税一般业务范围";
            sheetView1.Cells[29, 0].Text = "是否成品油企业";
            sheetView1.Cells[30, 0].Text = "是否取消申请留抵";
            sheetView1.Cells[31, 0].Text = "消费税类别";
            sheetView1.Cells[32, 0].Text = "财务报表类别";
            sheetView1.Cells[33, 0].Text = "财务报表月季年报";
            sheetView1.Cells[34, 0].Text = "财务报表申报方式";
            sheetView1.Cells[35, 0].Text = "是否消费税";
            sheetView1.Cells[36, 0].Text = "是否企业所得税";
            sheetView1.Cells[37, 0].Text = "所得税预缴报表类别";
            sheetView1.Cells[38, 0].Text = "所得税预缴月季报";
            sheetView1.Cells[39, 0].Text = "A类预缴方式";
            sheetView1.Cells[40, 0].Text = "B类预缴方式";
            sheetView1.Cells[41, 0].Text = "所得税年报类别";
            sheetView1.Cells[42, 0].Text = "A类年报会计类型";
            sheetView1.Cells[43, 0].Text = "B类核定方式";
            sheetView1.Cells[44, 0].Text = "B类核定税率";
            sheetView1.Cells[45, 0].Text = "是否非居民企业所得税";
            sheetView1.Cells[46, 0].Text = "是否分支机构分摊";
            sheetView1.Cells[47, 0].Text = "是否发生代扣代缴业务";
            sheetView1.Cells[48, 0].Text = "服务税控标志";
            sheetView1.Cells[49, 0].Text = "是否辅导期";
            sheetView1.Cells[50, 0].Text = "辅导期起";
            sheetView1.Cells[51, 0].Text = "辅导期止";
            sheetView1.Cells[52, 0].Text = "行业";
            sheetView1.Cells[53, 0].Text = "消费税原料类型";
            sheetView1.Cells[54, 0].Text = "是否普通卷烟生产企业";
            sheetView1.Cells[55, 0].Text = "是否互联网纳税人";
            sheetView1.Cells[56, 0].Text = "取消比对";
            sheetView1.Cells[57, 0].Text = "特殊情况取消比对";
            sheetView1.Cells[58, 0].Text = "信息类比对";
            sheetView1.Cells[59, 0].Text = "资金申报标志";
            sheetView1.Cells[60, 0].Text = "是否免税";
            sheetView1.Cells[61, 0].Text = "优惠政策类型";
            sheetView1.Cells[62, 0].Text = "是否抵扣农产品";
            sheetView1.Cells[63, 0].Text = "是否辅助出货";
            sheetView1.Cells[64, 0].Text = "是否增值税发票";
            sheetView1.Cells[65, 0].Text = "是否机动车发票";
            sheetView1.Cells[66, 0].Text = "临时企业类型";
            sheetView1.Cells[67, 0].Text = "是否营业部简易征收应税服务";
            sheetView1.Cells[68, 0].Text = "小规模纳税人申报期";
            sheetView1.Cells[69, 0].Text = "是否总分机构优惠";
            sheetView1.Cells[70, 0].Text = "所得税小微标志";
            sheetView1.Cells[71, 0].Text = "所属区域";
            sheetView1.Cells[72, 0].Text = "应税服务项目";
            sheetView1.Cells[73, 0].Text = "应税服务扣除项目";
            sheetView1.Cells[74, 0].Text = "登记序号";
            sheetView1.Cells[75, 0].Text = "生产经营地址";
            sheetView1.Cells[76, 0].Text = "注册地址";
            sheetView1.Cells[77, 0].Text = "主管税务局";
            sheetView1.Cells[78, 0].Text = "录入人";
            sheetView1.Cells[79, 0].Text = "登记日期";
            sheetView1.Cells[80, 0].Text = "增值税企业类型";
            sheetView1.Cells[81, 0].Text = "从业人数";
            sheetView1.Cells[82, 0].Text = "注册资本";
            sheetView1.Cells[83, 0].Text = "行业代码";
            sheetView1.Cells[84, 0].Text = "税收档案编号";
            sheetView1.Cells[85, 0].Text = "法定代表人身份证件号码";
            sheetView1.Cells[86, 0].Text = "纳税人状态";
            sheetView1.Cells[87, 0].Text = "注册地址行政区划";
            sheetView1.Cells[88, 0].Text = "单位隶属关系";
            sheetView1.Cells[89, 0].Text = "国地管户类型";
            sheetView1.Cells[90, 0].Text = "主管税务所科分局";
            sheetView1.Cells[91, 0].Text = "税收管理员";
            comboSFFZJG.Items = new string[] { "否", "是" };
            comboSFFZJG.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.Index;
            sheetView1.Cells[11, 1].CellType = comboSFFZJG;
            sheetView1.Cells[11, 1].Locked = false;
            comboSFGZLD.Items = new string[] { "否", "是" };
            comboSFGZLD.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.Index;
            sheetView1.Cells[14, 1].CellType = comboSFGZLD;
            sheetView1.Cells[14, 1].Locked = false;
            sheetView1.Cells[15, 1].CellType = checkSFXGZSY;
            numberYZLBL.DecimalPlaces = 4;
            sheetView1.Cells[16, 1].CellType = numberYZLBL;
            sheetView1.Cells[16, 1].Locked = false;
            for (int i = 17; i <= 26; i++)
            {
                sheetView1.Cells[i, 1].Locked = false;
            }
            sheetView1.Cells[12, 1].Locked = false;
            sheetView1.Cells[13, 1].Locked = false;
            sheetView1.Cells[69, 1].CellType = checkZFJGYH;
            sheetView1.Cells[69, 1].Value = true;
            sheetView1.Cells[69, 1].Locked = false;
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
            // frmOD_CompEdit
            // 
            this.ClientSize = new System.Drawing.Size(560, 560);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.pnlButtons);
            this.Name = "frmOD_CompEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "辅助信息设置";
            this.Load += new System.EventHandler(this.frmOD_CompEdit_Load);
            this.Shown += new System.EventHandler(this.frmOD_CompEdit_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sheetView1)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
