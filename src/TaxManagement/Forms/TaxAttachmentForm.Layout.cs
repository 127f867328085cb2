//********************************************
//                   未按期申报抵扣增值税扣税凭证抵扣申请 
//*******************************************
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class TaxAttachmentForm : Form
    {
        #region 窗体布局
        /// <summary>
        /// Every formula here is written in R1C1 while the sheet's ReferenceStyle is R1C1; both
        /// sheets switch to A1 only at the end, so any formula added after that switch must use A1
        /// syntax.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TaxAttachmentForm));
            CultureInfo chineseCulture = new CultureInfo("zh-CN", false);
            Color headerColor = Color.FromArgb(220, 236, 253);
            Color readOnlyColor = Color.FromArgb(239, 239, 239);
            ComplexBorderSideStyle none = ComplexBorderSideStyle.None;
            ComplexBorderSideStyle thin = ComplexBorderSideStyle.ThinLine;
            string title = "未按期申报抵扣增值税扣税凭证抵扣申请";
            string voucherInfo = "未按期申报抵扣增值税扣税凭证信息";
            string declaration = "此表所申请抵扣的增值税扣税凭证确属发生真实交易但由于客观原因未按期申报抵扣的增值税扣税凭证与本表同时提供的增值税扣税凭证未按期申报抵扣情况说明、第三方证明或说明等资料的内容是真实、可靠的。";
            Cell cell;

            this.fpSpread1 = new FpSpread();
            this.fpSpread1_Sheet1 = new SheetView();
            this.toolStrip1 = new ToolStrip();
            this.tsb_Addline = new ToolStripButton();
            this.tsb_Deleteline = new ToolStripButton();
            this.tsbSave = new ToolStripButton();
            this.fpSpread2 = new FpSpread();
            this.sheetView1 = new SheetView();
            this.panel1 = new Panel();
            this.backgroundWorker1 = new BackgroundWorker();
            ((ISupportInitialize)this.fpSpread1).BeginInit();
            ((ISupportInitialize)this.fpSpread1_Sheet1).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)this.fpSpread2).BeginInit();
            ((ISupportInitialize)this.sheetView1).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            #region fpSpread1
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, 未按期申报抵扣增值税扣税凭证抵扣申请";
            this.fpSpread1.Dock = DockStyle.Fill;
            this.fpSpread1.Location = new Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new SheetView[] { this.fpSpread1_Sheet1 });
            this.fpSpread1.Size = new Size(1074, 300);
            this.fpSpread1.TabIndex = 4;
            this.fpSpread1.CellClick += new CellClickEventHandler(this.fpSpread1_CellClick);
            #endregion

            #region fpSpread1_Sheet1
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 7;
            this.fpSpread1_Sheet1.RowCount = 16;

            //表单标题
            cell = this.fpSpread1_Sheet1.Cells.Get(0, 0);
            cell.CellType = new TextCellType();
            cell.ColumnSpan = 7;
            cell.Font = new Font("宋体", 22F, FontStyle.Bold);
            cell.Value = title;
            for (int col = 1; col < 7; col++)
            {
                this.fpSpread1_Sheet1.Cells.Get(0, col).Value = title;
            }

            //纳税人名称、经营地址
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(1, 0), CreateThinBorder(), CreateWrapTextCellType(), headerColor, true, "纳税人名称");
            cell = SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(1, 1), CreateBorder(none, thin), CreateWrapTextCellType(), readOnlyColor, true, null);
            cell.ColumnSpan = 2;
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(1, 2), CreateBorder(none, thin), CreateWrapTextCellType(), readOnlyColor, false, null);
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(1, 3), CreateBorder(none, thin), CreateWrapTextCellType(), headerColor, true, "经营地址");
            cell = SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(1, 4), CreateBorder(none, thin), CreateWrapTextCellType(), null, false, null);
            cell.ColumnSpan = 3;
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(1, 5), CreateBorder(none, thin), CreateWrapTextCellType(), null, false, null);
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(1, 6), CreateBorder(none, thin), CreateWrapTextCellType(), null, false, null);

            //纳税人识别号、财务人员及联系电话
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(2, 0), CreateBorder(thin, none), CreateWrapTextCellType(), headerColor, true, "纳税人识别号");
            cell = SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(2, 1), CreateBorder(none, none), CreateWrapTextCellType(), readOnlyColor, true, null);
            cell.ColumnSpan = 2;
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(2, 2), CreateBorder(none, none), CreateWrapTextCellType(), readOnlyColor, false, null);
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(2, 3), CreateBorder(none, none), CreateWrapTextCellType(), headerColor, true, "财务人员及联系电话");
            cell = SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(2, 4), CreateBorder(none, none), CreateWrapTextCellType(), null, false, null);
            cell.ColumnSpan = 3;
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(2, 5), CreateBorder(none, none), CreateWrapTextCellType(), null, false, null);
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(2, 6), CreateBorder(none, none), CreateWrapTextCellType(), null, false, null);

            //未按期申报抵扣增值税扣税凭证信息  表头
            cell = SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(3, 0), CreateBorder(thin, none), CreateWrapTextCellType(), headerColor, true, voucherInfo);
            cell.ColumnSpan = 2;
            cell.RowSpan = 4;
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(3, 1), CreateBorder(none, none), CreateWrapTextCellType(), headerColor, true, voucherInfo);
            cell = SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(3, 2), CreateBorder(none, none), CreateWrapTextCellType(), headerColor, true, "增值税扣税凭证类型");
            cell.ColumnSpan = 2;
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(3, 3), CreateBorder(none, none), CreateWrapTextCellType(), headerColor, true, null);
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(3, 4), CreateBorder(none, none), CreateWrapTextCellType(), headerColor, true, "发票分数");
            cell = SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(3, 5), CreateBorder(none, none), CreateWrapTextCellType(), headerColor, true, "税额");
            cell.ColumnSpan = 2;
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(3, 6), CreateBorder(none, none), CreateWrapTextCellType(), null, false, "税额");

            //未按期申报抵扣增值税扣税凭证信息  凭证类型行
            string[] voucherTypes = new string[] { "增值税专用发票(含货物运输业增值税专用发票)", "海关进口增值税专用缴款书", "公路内核货物运输业统一发票" };
            for (int row = 4; row <= 6; row++)
            {
                SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(row, 0), CreateBorder(thin, none), CreateWrapTextCellType(), headerColor, row == 6, voucherInfo);
                SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(row, 1), CreateBorder(none, none), CreateWrapTextCellType(), null, false, voucherInfo);
                cell = SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(row, 2), CreateBorder(none, none), new TextCellType(), null, true, voucherTypes[row - 4]);
                cell.ColumnSpan = 2;
                SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(row, 3), CreateBorder(none, none), new TextCellType(), null, true, null);
                SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(row, 4), CreateBorder(none, none), CreateCountCellType(), null, false, null);//发票份数
                cell = SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(row, 5), CreateBorder(none, none), CreateAmountCellType(), null, false, null);//税额
                cell.ColumnSpan = 2;
                cell.HorizontalAlignment = CellHorizontalAlignment.Right;
                SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(row, 6), CreateBorder(none, none), CreateWrapTextCellType(), null, false, null);
            }

            //合计
            cell = SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(7, 0), CreateBorder(thin, none), CreateWrapTextCellType(), headerColor, true, "合计");
            cell.ColumnSpan = 4;
            for (int col = 1; col <= 3; col++)
            {
                SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(7, col), CreateBorder(none, none), CreateWrapTextCellType(), null, false, "合计");
            }
            cell = this.fpSpread1_Sheet1.Cells.Get(7, 4);
            cell.Border = CreateBorder(none, none);
            cell.CellType = CreateCountCellType();
            cell.Formula = "SUM(R[-3]C:R[-1]C)";
            cell.HorizontalAlignment = CellHorizontalAlignment.Center;
            cell.Value = 0D;
            cell.VerticalAlignment = CellVerticalAlignment.Center;
            cell = this.fpSpread1_Sheet1.Cells.Get(7, 5);
            cell.Border = CreateBorder(none, none);
            cell.CellType = CreateAmountCellType();
            cell.ColumnSpan = 2;
            cell.Formula = "SUM(R[-3]C:R[-1]C)";
            cell.HorizontalAlignment = CellHorizontalAlignment.Right;
            cell.Value = 0D;
            cell.VerticalAlignment = CellVerticalAlignment.Center;
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(7, 6), CreateBorder(none, none), CreateWrapTextCellType(), null, false, null);

            //抵扣情况  表头
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(8, 0), CreateBorder(thin, none), CreateWrapTextCellType(), headerColor, true, "抵扣情况");
            string[] detailHeaders = new string[] { "序号（1）", "发票单位（2）", "抵扣凭证代码（3）", "抵扣凭证号码（4）", "金额（5）", "税额（6）" };
            for (int col = 1; col <= 6; col++)
            {
                SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(8, col), CreateBorder(none, none), CreateWrapTextCellType(), headerColor, true, detailHeaders[col - 1]);
            }

            //已抵扣凭证信息、申请抵扣凭证信息
            this.SetVoucherRow(9, "已抵扣凭证信息", headerColor);
            this.SetTotalRow(10, "小计", "SUM(R[-1]C)", headerColor);
            this.SetVoucherRow(11, "申请抵扣凭证信息", headerColor);
            this.SetTotalRow(12, "小计", "SUM(R[-1]C)", headerColor);
            this.SetTotalRow(13, "总计", "R[-3]C+R[-1]C", headerColor);

            //纳税人声明
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(14, 0), CreateBorder(thin, none), CreateWrapTextCellType(), headerColor, true, "纳税人声明");
            cell = this.fpSpread1_Sheet1.Cells.Get(14, 1);
            cell.Border = CreateBorder(none, none);
            cell.CellType = CreateWrapTextCellType();
            cell.ColumnSpan = 5;
            cell.ForeColor = Color.Red;
            cell.HorizontalAlignment = CellHorizontalAlignment.Left;
            cell.Value = declaration;
            cell.VerticalAlignment = CellVerticalAlignment.Center;
            for (int col = 2; col <= 5; col++)
            {
                SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(14, col), CreateBorder(none, none), null, null, false, declaration);
            }
            ButtonCellType agreeButton = new ButtonCellType();
            agreeButton.ButtonColor2 = SystemColors.ButtonFace;
            agreeButton.Text = "同意";
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(14, 6), CreateBorder(none, none), agreeButton, null, false, null);

            //签字、申报日期
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(15, 0), CreateBorder(thin, none), CreateWrapTextCellType(), headerColor, true, "经办人签字");
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(15, 1), CreateBorder(none, none), CreateWrapTextCellType(), null, false, null);
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(15, 2), CreateBorder(none, none), CreateWrapTextCellType(), headerColor, true, "企业法人代表签字");
            cell = SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(15, 3), CreateBorder(none, none), CreateWrapTextCellType(), null, false, null);
            cell.ColumnSpan = 2;
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(15, 4), CreateBorder(none, none), CreateWrapTextCellType(), null, false, null);
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(15, 5), CreateBorder(none, none), CreateWrapTextCellType(), headerColor, true, "申报日期");
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(15, 6), CreateBorder(none, none), CreateWrapTextCellType(), null, false, null);

            for (int col = 0; col < 7; col++)
            {
                this.fpSpread1_Sheet1.Columns.Get(col).Width = 140F;
            }
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.Rows.Get(0).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Rows.Get(0).VerticalAlignment = CellVerticalAlignment.Center;
            for (int row = 1; row < 16; row++)
            {
                this.fpSpread1_Sheet1.Rows.Get(row).Height = row == 14 ? 68F : 30F;
            }
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            #endregion

            #region toolStrip1
            this.toolStrip1.BackColor = SystemColors.Window;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new Size(20, 20);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsb_Addline, this.tsb_Deleteline, this.tsbSave });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1074, 27);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";

            this.tsb_Addline.Image = (Image)resources.GetObject("tsb_Addline.Image");
            this.tsb_Addline.ImageTransparentColor = Color.Magenta;
            this.tsb_Addline.Name = "tsb_Addline";
            this.tsb_Addline.Size = new Size(68, 24);
            this.tsb_Addline.Text = "增加行";
            this.tsb_Addline.Click += new EventHandler(this.tsb_Addline_Click);

            this.tsb_Deleteline.Image = (Image)resources.GetObject("tsb_Deleteline.Image");
            this.tsb_Deleteline.ImageTransparentColor = Color.Magenta;
            this.tsb_Deleteline.Name = "tsb_Deleteline";
            this.tsb_Deleteline.Size = new Size(68, 24);
            this.tsb_Deleteline.Text = "删除行";
            this.tsb_Deleteline.Click += new EventHandler(this.tsb_Deleteline_Click);

            this.tsbSave.Image = (Image)resources.GetObject("tsbSave.Image");
            this.tsbSave.ImageTransparentColor = Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new Size(56, 24);
            this.tsbSave.Text = "确定";
            this.tsbSave.Click += new EventHandler(this.tsbSave_Click);
            #endregion

            #region fpSpread2
            this.fpSpread2.AccessibleDescription = "fpSpread2, 发票票种核定申请表, Row 0, Column 0, 附列资料";
            this.fpSpread2.Dock = DockStyle.Bottom;
            this.fpSpread2.Location = new Point(0, 327);
            this.fpSpread2.Name = "fpSpread2";
            this.fpSpread2.Sheets.AddRange(new SheetView[] { this.sheetView1 });
            this.fpSpread2.Size = new Size(1074, 193);
            this.fpSpread2.TabIndex = 5;
            this.fpSpread2.ButtonClicked += new EditorNotifyEventHandler(this.fpSpread2_ButtonClicked);
            #endregion

            #region sheetView1 附列资料
            this.sheetView1.Reset();
            this.sheetView1.SheetName = "发票票种核定申请表";
            this.sheetView1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheetView1.ColumnCount = 10;
            this.sheetView1.RowCount = 4;

            cell = SetCenteredCell(this.sheetView1.Cells.Get(0, 0), CreateThinBorder(), new TextCellType(), headerColor, true, "附列资料");
            cell.ColumnSpan = 10;
            cell.HorizontalAlignment = CellHorizontalAlignment.Left;
            for (int col = 1; col < 10; col++)
            {
                SetCenteredCell(this.sheetView1.Cells.Get(0, col), CreateBorder(none, thin), new TextCellType(), col == 7 ? (Color?)null : headerColor, true, col == 7 ? null : "附列资料");
            }

            SetCenteredCell(this.sheetView1.Cells.Get(1, 0), CreateBorder(thin, none), new TextCellType(), headerColor, true, "序号");
            cell = SetCenteredCell(this.sheetView1.Cells.Get(1, 1), CreateBorder(none, none), new TextCellType(), headerColor, true, "提交资料名称");
            cell.ColumnSpan = 5;
            for (int col = 2; col <= 5; col++)
            {
                SetCenteredCell(this.sheetView1.Cells.Get(1, col), CreateBorder(none, none), new TextCellType(), null, true, null);
            }
            SetCenteredCell(this.sheetView1.Cells.Get(1, 6), CreateBorder(none, none), new TextCellType(), headerColor, true, "报送要求");
            SetCenteredCell(this.sheetView1.Cells.Get(1, 7), CreateBorder(none, none), new TextCellType(), headerColor, true, "状态");
            SetCenteredCell(this.sheetView1.Cells.Get(1, 8), CreateBorder(none, none), new TextCellType(), headerColor, true, "报送方式");
            SetCenteredCell(this.sheetView1.Cells.Get(1, 9), CreateBorder(none, none), new TextCellType(), headerColor, true, "文件路径");

            object[] attachmentNumbers = new object[] { 1, "2" };
            string[] attachmentNames = new string[] { "增值税扣税凭证未按期申报抵扣情况说明", "未按期申报抵扣增值税扣税凭证复印件" };
            for (int row = 2; row <= 3; row++)
            {
                //序号
                cell = this.sheetView1.Cells.Get(row, 0);
                cell.Border = CreateBorder(thin, none);
                cell.CellType = new TextCellType();
                cell.HorizontalAlignment = CellHorizontalAlignment.Center;
                cell.Locked = true;
                NumberFormatInfo numberFormat = (NumberFormatInfo)chineseCulture.NumberFormat.Clone();
                numberFormat.NumberDecimalDigits = 0;
                numberFormat.NumberGroupSizes = new int[] { 0 };
                cell.ParseFormatInfo = numberFormat;
                cell.ParseFormatString = "n";
                cell.Value = attachmentNumbers[row - 2];
                cell.VerticalAlignment = CellVerticalAlignment.Center;

                //提交资料名称
                cell = this.sheetView1.Cells.Get(row, 1);
                cell.Border = CreateBorder(none, none);
                cell.CellType = new TextCellType();
                cell.ColumnSpan = 5;
                cell.Locked = true;
                cell.Tag = "00070001";
                cell.Value = attachmentNames[row - 2];
                cell.VerticalAlignment = CellVerticalAlignment.Center;

                for (int col = 2; col <= 5; col++)
                {
                    cell = this.sheetView1.Cells.Get(row, col);
                    cell.Border = CreateBorder(none, none);
                    cell.CellType = new TextCellType();
                    cell.Locked = true;
                }

                SetCenteredCell(this.sheetView1.Cells.Get(row, 6), CreateBorder(none, none), new TextCellType(), null, true, "必报");//报送要求
                SetCenteredCell(this.sheetView1.Cells.Get(row, 7), CreateBorder(none, none), new TextCellType(), null, true, "未上传");//状态

                //上传附列资料按钮
                ButtonCellType uploadButton = new ButtonCellType();
                uploadButton.ButtonColor2 = SystemColors.ButtonFace;
                uploadButton.Text = "上传附列资料";
                uploadButton.TextColor = Color.FromArgb(0, 128, 255);
                cell = this.sheetView1.Cells.Get(row, 8);
                cell.Border = CreateBorder(none, none);
                cell.CellType = uploadButton;
                cell.Tag = "10";

                //文件路径
                cell = this.sheetView1.Cells.Get(row, 9);
                cell.Border = CreateBorder(none, none);
                cell.CellType = new TextCellType();
                cell.HorizontalAlignment = CellHorizontalAlignment.Left;
                cell.Locked = true;
                cell.Tag = "11";
                cell.VerticalAlignment = CellVerticalAlignment.Center;
            }

            this.sheetView1.ColumnHeader.Visible = false;
            float[] columnWidths = new float[] { 50F, 131F, 140F, 118F, 117F, 98F, 120F, 120F, 119F, 350F };
            for (int col = 0; col < columnWidths.Length; col++)
            {
                this.sheetView1.Columns.Get(col).Width = columnWidths[col];
            }
            this.sheetView1.GrayAreaBackColor = Color.FromArgb(181, 203, 227);
            this.sheetView1.HorizontalGridLine = new GridLine(GridLineType.None);
            this.sheetView1.RowHeader.Columns.Default.Resizable = false;
            this.sheetView1.RowHeader.Visible = false;
            this.sheetView1.Rows.Get(0).Height = 27F;
            this.sheetView1.Rows.Get(1).Height = 39F;
            this.sheetView1.Rows.Get(2).Height = 33F;
            this.sheetView1.Rows.Get(3).Height = 33F;
            this.sheetView1.VerticalGridLine = new GridLine(GridLineType.None);
            this.sheetView1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            #endregion

            #region panel1
            this.panel1.Controls.Add(this.fpSpread1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1074, 300);
            this.panel1.TabIndex = 6;
            #endregion

            #region 窗体
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1074, 520);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.fpSpread2);
            this.Controls.Add(this.toolStrip1);
            this.Name = "TaxAttachmentForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "存款账户账号报告";
            this.Load += new EventHandler(this.frmSX_CKZHB_Load);
            this.Shown += new EventHandler(this.frmSX_CKZHB_Shown);
            #endregion

            ((ISupportInitialize)this.fpSpread1).EndInit();
            ((ISupportInitialize)this.fpSpread1_Sheet1).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)this.fpSpread2).EndInit();
            ((ISupportInitialize)this.sheetView1).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 布局辅助方法
        /// <summary>
        /// 凭证信息行：标题、四个文本列、金额和税额列
        /// </summary>
        private void SetVoucherRow(int row, string label, Color headerColor)
        {
            ComplexBorderSideStyle none = ComplexBorderSideStyle.None;
            ComplexBorderSideStyle thin = ComplexBorderSideStyle.ThinLine;
            // Column 0 holds the row label and gets the only left border, so the row joins the
            // left edge of the grid.
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(row, 0), CreateBorder(thin, none), CreateWrapTextCellType(), headerColor, true, label);
            // Passing locked false leaves these cells' Locked value as it already was.
            for (int col = 1; col <= 4; col++)
            {
                SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(row, col), CreateBorder(none, none), CreateWrapTextCellType(), null, false, null);
            }
            // Columns 5 and 6 are numeric inputs and stay unlocked. The grand-total formulas read
            // column 6 only.
            for (int col = 5; col <= 6; col++)
            {
                Cell cell = SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(row, col), CreateBorder(none, none), CreateAmountCellType(), null, false, null);
                // Right alignment is set after SetCenteredCell, so it replaces the centring
                // applied there.
                cell.HorizontalAlignment = CellHorizontalAlignment.Right;
            }
        }

        /// <summary>
        /// 小计、总计行：标题、"--"占位列和税额公式列
        /// </summary>
        private void SetTotalRow(int row, string label, string formula, Color headerColor)
        {
            ComplexBorderSideStyle none = ComplexBorderSideStyle.None;
            ComplexBorderSideStyle thin = ComplexBorderSideStyle.ThinLine;
            // The formula is relative and the sheet must be in R1C1 style when this runs. For
            // example, "SUM(R[-1]C)" in row 10 reads row 9, and "R[-3]C+R[-1]C" in row 13 adds
            // rows 10 and 12.
            SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(row, 0), CreateBorder(thin, none), CreateWrapTextCellType(), headerColor, true, label);
            for (int col = 1; col <= 5; col++)
            {
                // The placeholders are locked and use the header colour, like the label column.
                SetCenteredCell(this.fpSpread1_Sheet1.Cells.Get(row, col), CreateBorder(none, none), CreateWrapTextCellType(), headerColor, true, "--");
            }
            // Only column 6 carries a formula, so only tax amounts get subtotals. Columns 1 to 5
            // show "--".
            Cell cell = this.fpSpread1_Sheet1.Cells.Get(row, 6);
            // Column 6 is set up directly: right-aligned, with the formula and a starting value of
            // 0.
            cell.Border = CreateBorder(none, none);
            cell.CellType = CreateAmountCellType();
            // In the 16-row layout the 小计 formulas land in column 6 of rows 10 and 12, the same
            // cells that fpSpread1_CellClick later overwrites with A1 SUM formulas spanning the
            // whole section.
            cell.Formula = formula;
            cell.HorizontalAlignment = CellHorizontalAlignment.Right;
            cell.Value = 0D;
            cell.VerticalAlignment = CellVerticalAlignment.Center;
        }

        /// <summary>
        /// 设置居中单元格的边框、类型、背景色、锁定和值
        /// </summary>
        private static Cell SetCenteredCell(Cell cell, IBorder border, ICellType cellType, Color? backColor, bool locked, object value)
        {
            // A null backColor, cellType or value leaves the cell's current setting in place. This
            // lets spanned cells keep their defaults.
            if (backColor.HasValue)
            {
                // fpSpread2's header row passes null for column 7, so that cell keeps its default
                // background.
                cell.BackColor = backColor.Value;
            }
            // Border is assigned on every call, even when null is passed.
            cell.Border = border;
            if (cellType != null)
            {
                // This skip matters for the declaration cells in columns 2 to 5 of row 14, which
                // pass a null cell type.
                cell.CellType = cellType;
            }
            // Centring is unconditional, unlike the nullable settings around it.
            cell.HorizontalAlignment = CellHorizontalAlignment.Center;
            // Passing false never unlocks a cell. It only skips setting Locked.
            if (locked)
            {
                cell.Locked = true;
            }
            if (value != null)
            {
                cell.Value = value;
            }
            // Vertical centring is also applied on every call.
            cell.VerticalAlignment = CellVerticalAlignment.Center;
            // Returning the same cell lets callers set ColumnSpan or alignment right after.
            return cell;
        }

        /// <summary>
        /// 四边细线边框
        /// </summary>
        private static ComplexBorder CreateThinBorder()
        {
            // One thin style is used on all four sides. It is used for cells that need their own
            // top and left lines, such as the 纳税人名称 label and the 附列资料 header.
            return new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.ThinLine));
        }

        /// <summary>
        /// 右边和下边为细线，左边和上边可指定的边框
        /// </summary>
        private static ComplexBorder CreateBorder(ComplexBorderSideStyle left, ComplexBorderSideStyle top)
        {
            // The four sides are given in the order left, top, right, bottom. Right and bottom are
            // always thin, so neighbouring cells share a single line.
            return new ComplexBorder(new ComplexBorderSide(left), new ComplexBorderSide(top), new ComplexBorderSide(ComplexBorderSideStyle.ThinLine), new ComplexBorderSide(ComplexBorderSideStyle.ThinLine));
        }

        /// <summary>
        /// 自动换行的文本类型
        /// </summary>
        private static TextCellType CreateWrapTextCellType()
        {
            TextCellType textCell = new TextCellType();
            // Wrapping lets long labels and the declaration text break across lines inside the
            // fixed-width columns.
            textCell.WordWrap = true;
            return textCell;
        }

        /// <summary>
        /// 份数类型
        /// </summary>
        private static NumberCellType CreateCountCellType()
        {
            // A new object is built on each call, so every cell gets its own instance.
            NumberCellType countCell = new NumberCellType();
            // Counts are whole numbers only, limited to plus or minus about 10 trillion.
            countCell.DecimalPlaces = 0;
            countCell.MaximumValue = 9.999999999999E+12;
            countCell.MinimumValue = -9.999999999999E+12;
            // With separators shown, a count of 1234567 displays with grouped thousands, as
            // 1,234,567.
            countCell.ShowSeparator = true;
            return countCell;
        }

        /// <summary>
        /// 金额类型
        /// </summary>
        private static NumberCellType CreateAmountCellType()
        {
            // DecimalPlaces is not set here, so amounts use the NumberCellType default precision.
            NumberCellType amountCell = new NumberCellType();
            // These limits have two more nines than the count limits, 9.99999999999999E+12 against
            // 9.999999999999E+12. Both are just under 10 trillion.
            amountCell.MaximumValue = 9.99999999999999E+12;
            // Negative amounts are allowed down to the mirrored lower bound.
            amountCell.MinimumValue = -9.99999999999999E+12;
            amountCell.ShowSeparator = true;
            return amountCell;
        }
        #endregion
    }
}
