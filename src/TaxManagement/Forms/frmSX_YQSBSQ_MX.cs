/*
 * Builds the confirmation screen for a deferred-filing application. Two horizontal split
 * containers put a FarPoint spreadsheet above a red hint label and two buttons, and a second
 * spreadsheet sits in a panel that starts collapsed. InitializeComponent creates the controls and
 * hands the first sheet to LayoutApplicationSheet, which fills a 17-row, 12-column grid one
 * section at a time. Row helpers (StyleEntryRow, StyleSectionRow) call two cell stylers. The
 * Create helpers return a new font, border or date cell type on each call, so no two cells share
 * one of these objects.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_YQSBSQ_MX : System.Windows.Forms.Form
    {
        /// <summary>
        /// fpSpread1 carries the application sheet built by LayoutApplicationSheet. fpSpread2 lives
        /// in splitContainer2's second panel, which starts collapsed, so only fpSpread1 shows when
        /// the form opens.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1, fpSpread2;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1, fpSpread2_Sheet1;
        /// <summary>
        /// Suspends layout and calls BeginInit on both split containers, both spreads and both
        /// sheets before any property is set, then resumes and calls EndInit at the end, so the
        /// settings are applied together rather than one layout pass per property.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSX_YQSBSQ_MX));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.fpSpread1 = new FpSpread();
            this.fpSpread1_Sheet1 = new SheetView();
            this.fpSpread2 = new FpSpread();
            this.fpSpread2_Sheet1 = new SheetView();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            ((ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)this.splitContainer2).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((ISupportInitialize)this.fpSpread1).BeginInit();
            ((ISupportInitialize)this.fpSpread1_Sheet1).BeginInit();
            ((ISupportInitialize)this.fpSpread2).BeginInit();
            ((ISupportInitialize)this.fpSpread2_Sheet1).BeginInit();
            this.SuspendLayout();

            // 外层分隔
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.btnSubmit);
            this.splitContainer1.Panel2.Controls.Add(this.btnReturn);
            this.splitContainer1.Size = new Size(1438, 680);
            this.splitContainer1.SplitterDistance = 479;
            this.splitContainer1.TabIndex = 0;

            // 表格分隔
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.fpSpread1);
            this.splitContainer2.Panel2.Controls.Add(this.fpSpread2);
            this.splitContainer2.Panel2Collapsed = true;
            this.splitContainer2.Size = new Size(1438, 479);
            this.splitContainer2.SplitterDistance = 411;
            this.splitContainer2.TabIndex = 0;

            // 申请表
            this.fpSpread1.AccessibleDescription = "";
            this.fpSpread1.Dock = DockStyle.Fill;
            this.fpSpread1.Location = new Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new SheetView[] { this.fpSpread1_Sheet1 });
            this.fpSpread1.Size = new Size(1438, 479);
            this.fpSpread1.TabIndex = 0;
            LayoutApplicationSheet(resources);

            // 备用表
            this.fpSpread2.AccessibleDescription = "";
            this.fpSpread2.Dock = DockStyle.Fill;
            this.fpSpread2.Location = new Point(0, 0);
            this.fpSpread2.Name = "fpSpread2";
            this.fpSpread2.Sheets.AddRange(new SheetView[] { this.fpSpread2_Sheet1 });
            this.fpSpread2.Size = new Size(150, 46);
            this.fpSpread2.TabIndex = 0;
            this.fpSpread2_Sheet1.Reset();
            this.fpSpread2_Sheet1.SheetName = "Sheet1";

            // 提示
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(414, 92);
            this.label1.Name = "label1";
            this.label1.Size = new Size(197, 12);
            this.label1.TabIndex = 17;
            this.label1.Text = "请确认下表与您填报的数据是否一致";

            // 提交
            this.btnSubmit.BackColor = SystemColors.Control;
            this.btnSubmit.Location = new Point(821, 84);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new Size(75, 29);
            this.btnSubmit.TabIndex = 15;
            this.btnSubmit.Text = "提交";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);

            // 返回
            this.btnReturn.BackColor = SystemColors.Control;
            this.btnReturn.Location = new Point(950, 84);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new Size(75, 29);
            this.btnReturn.TabIndex = 16;
            this.btnReturn.Text = "返回";
            this.btnReturn.UseVisualStyleBackColor = false;
            this.btnReturn.Click += new EventHandler(this.btnReturn_Click);

            // 窗体
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1438, 680);
            this.Controls.Add(this.splitContainer1);
            this.Name = "frmSX_YQSBSQ_MX";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "延期申报申请-确认表";
            this.Load += new EventHandler(this.frmSX_YQSBSQ_MX_Load);

            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer2).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((ISupportInitialize)this.fpSpread1).EndInit();
            ((ISupportInitialize)this.fpSpread1_Sheet1).EndInit();
            ((ISupportInitialize)this.fpSpread2).EndInit();
            ((ISupportInitialize)this.fpSpread2_Sheet1).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 延期申报申请表的单元格布局
        /// </summary>
        private void LayoutApplicationSheet(ComponentResourceManager resources)
        {
            // Rows are filled top to bottom: title (0), taxpayer block (1–4), organization block
            // (5–7), agent block (8–11), and the application area (12–16), which has column
            // headers in row 13 and a single data row 14.
            SheetView sheet = this.fpSpread1_Sheet1;
            // Light grey for read-only fields; StyleEntryRow hard-codes the same value for its
            // left field.
            Color readOnlyBackColor = Color.FromArgb(238, 238, 238);

            // Reset clears earlier styles, spans and values, so it must come before every setting
            // below; moved later, it would wipe them.
            sheet.Reset();
            sheet.SheetName = "延期申报申请表";
            // The reference style is switched to A1 at the end, so R1C1 holds only while cells are
            // being set up.
            sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // These counts must agree with the header array, the width array and the row-height
            // loop below; all of them assume 12 columns and 17 rows.
            sheet.ColumnCount = 12;
            sheet.RowCount = 17;

            #region 标题
            Cell heading = sheet.Cells.Get(0, 0);
            heading.ColumnSpan = 12;
            heading.Font = new Font("宋体", 16f, FontStyle.Bold);
            heading.Value = "延期申报申请单";
            // Styles each cell under the title span and locks columns 0, 4, 5 and 11 of row 0.
            for (int column = 0; column < 12; column++)
            {
                Cell cell = sheet.Cells.Get(0, column);
                cell.HorizontalAlignment = CellHorizontalAlignment.Center;
                cell.VerticalAlignment = CellVerticalAlignment.Center;
                if (column == 0 || column == 4 || column == 5 || column == 11)
                {
                    cell.Locked = true;
                }
            }
            #endregion

            #region 纳税人信息
            Cell taxpayerSection = sheet.Cells.Get(1, 0);
            // Section caption for row 1, spanning all 12 columns after styling.
            StyleCaptionCell(taxpayerSection, "税务行政许可申请-纳税人信息", CellHorizontalAlignment.Left, CreateThinBorder());
            taxpayerSection.ColumnSpan = 12;
            for (int column = 1; column <= 10; column++)
            {
                Cell cell = sheet.Cells.Get(1, column);
                if (column == 5)
                {
                    StyleCaptionCell(cell, "纳税人名称：", CellHorizontalAlignment.Center, CreateThinBorder());
                }
                else
                {
                    // withFont is true only for columns 1–6, so columns 7–10 keep the default
                    // font. These cells are explicitly unlocked.
                    StyleFieldCell(cell, Color.WhiteSmoke, CreateThinBorder(), new TextCellType(), CellHorizontalAlignment.Left, column <= 6);
                    cell.Locked = false;
                }
            }
            // Column 11 is styled by hand rather than through StyleFieldCell, so it keeps the
            // window colour and its CellType is left unchanged.
            Cell taxpayerLast = sheet.Cells.Get(1, 11);
            taxpayerLast.BackColor = SystemColors.Window;
            taxpayerLast.Border = CreateThinBorder();
            taxpayerLast.HorizontalAlignment = CellHorizontalAlignment.Center;
            taxpayerLast.Locked = false;
            taxpayerLast.VerticalAlignment = CellVerticalAlignment.Center;

            // Row 2 repeats the caption/field/caption/field pattern of StyleEntryRow. It is built
            // inline because it uses a frame border on the caption and window-coloured covered
            // cells, and column 11 is styled too.
            StyleCaptionCell(sheet.Cells.Get(2, 0), "纳税人识别号", CellHorizontalAlignment.Right, CreateFrameBorder());
            Cell taxpayerNumber = sheet.Cells.Get(2, 1);
            StyleFieldCell(taxpayerNumber, readOnlyBackColor, CreateFrameBorder(), new TextCellType(), CellHorizontalAlignment.Center, true);
            taxpayerNumber.ColumnSpan = 4;
            taxpayerNumber.Locked = true;
            for (int column = 2; column <= 4; column++)
            {
                StyleFieldCell(sheet.Cells.Get(2, column), SystemColors.Window, CreateFrameBorder(), new TextCellType(), CellHorizontalAlignment.Left, true);
            }
            // Same effect as StyleEntryRow's lockLastLeftColumn.
            sheet.Cells.Get(2, 4).Locked = true;
            Cell taxpayerNameCaption = sheet.Cells.Get(2, 5);
            // StyleCaptionCell never sets CellType, so this TextCellType stays on the caption.
            taxpayerNameCaption.CellType = new TextCellType();
            StyleCaptionCell(taxpayerNameCaption, "纳税人名称", CellHorizontalAlignment.Right, CreateFrameBorder());
            Cell taxpayerName = sheet.Cells.Get(2, 6);
            StyleFieldCell(taxpayerName, readOnlyBackColor, CreateFrameBorder(), new TextCellType(), CellHorizontalAlignment.Center, true);
            taxpayerName.ColumnSpan = 6;
            taxpayerName.Locked = true;
            for (int column = 7; column <= 11; column++)
            {
                StyleFieldCell(sheet.Cells.Get(2, column), SystemColors.Window, CreateFrameBorder(), new TextCellType(), CellHorizontalAlignment.Left, false);
            }

            // With EditorValue.ItemData, the cell stores the item data, not the shown text:
            // choosing the second option stores "1".
            MultiOptionCellType applicantType = new MultiOptionCellType();
            applicantType.EditorValue = EditorValue.ItemData;
            applicantType.ItemData = new string[] { "0", "1" };
            applicantType.Items = new string[] { "组织", "个人" };
            applicantType.Orientation = RadioOrientation.Horizontal;
            // Row 3 passes lockLastLeftColumn true, so its column 4 is locked; row 4 leaves that
            // cell's Locked state as it was.
            StyleEntryRow(sheet, 3, "申请事项", new TextCellType(), "申请人类型", applicantType, readOnlyBackColor, true, true);
            StyleEntryRow(sheet, 4, "核准事项", new TextCellType(), "申请单编号", new TextCellType(), readOnlyBackColor, true, false);
            #endregion

            #region 组织信息
            StyleSectionRow(sheet, 5, "税务行政许可申请-组织信息");

            // Accepts only whole numbers from 0 up to eleven nines, so at most eleven digits.
            NumberCellType phoneType = new NumberCellType();
            phoneType.DecimalPlaces = 0;
            phoneType.MaximumValue = 99999999999d;
            phoneType.MinimumValue = 0d;
            // The right field gets WhiteSmoke instead of the read-only grey, but lockRight true
            // still locks it.
            StyleEntryRow(sheet, 6, "法定代表人(负责人、业主)", new TextCellType(), "联系电话", phoneType, Color.WhiteSmoke, true, false);

            TextCellType addressType = new TextCellType();
            // Lets long text wrap inside row 7's six-column right field.
            addressType.WordWrap = true;
            StyleEntryRow(sheet, 7, "邮政编码", new TextCellType(), "住址", addressType, readOnlyBackColor, true, false);
            #endregion

            #region 代理人信息
            StyleSectionRow(sheet, 8, "税务行政许可申请-代理人信息");
            StyleEntryRow(sheet, 9, "代理人", new TextCellType(), "代理人电话", new TextCellType(), readOnlyBackColor, true, false);

            ComboBoxCellType identityKind = new ComboBoxCellType();
            identityKind.ButtonAlign = ButtonAlign.Right;
            StyleEntryRow(sheet, 10, "代理人身份证件种类", identityKind, "代理人身份证件号码", new TextCellType(), readOnlyBackColor, true, false);
            // Color.Empty keeps the right field's current background. lockRight false leaves its
            // Locked state untouched rather than unlocking it.
            StyleEntryRow(sheet, 11, "代理人住址", new TextCellType(), "受理人", new TextCellType(), Color.Empty, false, false);
            #endregion

            #region 申请情况区
            StyleSectionRow(sheet, 12, "申请情况区");

            // Exactly 12 headers, one per column. The loop runs to headers.Length, so a longer
            // array would reach past the sheet's columns.
            string[] headers = new string[]
            {
                "是否提交", "申请延期申报税种", "申请延期申报品目", "认定有效期起", "认定有效期止", "* 征收代理方式",
                "税款所属期起", "月/季报", "税款所属期止", "* 申报期限", "* 申请延期申报期限", "是否同时延期同一税种不同品目"
            };
            sheet.Cells.Get(13, 0).CellType = new TextCellType();
            for (int column = 0; column < headers.Length; column++)
            {
                Cell header = sheet.Cells.Get(13, column);
                // Column 7 is styled by hand with the corner border; unlike StyleCaptionCell, this
                // path does not set Locked.
                if (column == 7)
                {
                    header.BackColor = Color.FromArgb(220, 236, 253);
                    header.Border = CreateCornerBorder();
                    header.Font = CreateCellFont();
                    header.HorizontalAlignment = CellHorizontalAlignment.Center;
                    header.Value = headers[column];
                    header.VerticalAlignment = CellVerticalAlignment.Center;
                }
                else
                {
                    StyleCaptionCell(header, headers[column], CellHorizontalAlignment.Center, CreateFrameBorder());
                }
            }

            // Checkbox cell; neither Locked nor a font is set here.
            Cell submitFlag = sheet.Cells.Get(14, 0);
            submitFlag.Border = CreateCornerBorder();
            submitFlag.CellType = new CheckBoxCellType();
            submitFlag.HorizontalAlignment = CellHorizontalAlignment.Center;
            submitFlag.VerticalAlignment = CellVerticalAlignment.Center;
            for (int column = 1; column <= 2; column++)
            {
                Cell cell = sheet.Cells.Get(14, column);
                StyleFieldCell(cell, readOnlyBackColor, CreateFrameBorder(), new TextCellType(), CellHorizontalAlignment.Distributed, true);
                cell.Locked = true;
            }

            Cell validFrom = sheet.Cells.Get(14, 3);
            // Each CreateDateCellType call reads its calendar from its own resource name and gets
            // its own default value.
            StyleFieldCell(validFrom, readOnlyBackColor, CreateFrameBorder(), CreateDateCellType(resources, "dateTimeCellType1", new DateTime(2017, 4, 24, 11, 25, 25, 0)), CellHorizontalAlignment.Center, true);
            validFrom.Locked = true;

            Cell validTo = sheet.Cells.Get(14, 4);
            StyleFieldCell(validTo, readOnlyBackColor, CreateFrameBorder(), CreateDateCellType(resources, "dateTimeCellType2", new DateTime(2017, 4, 24, 11, 25, 37, 0)), CellHorizontalAlignment.Center, true);
            validTo.Locked = true;

            ComboBoxCellType collectionMode = new ComboBoxCellType();
            collectionMode.ButtonAlign = ButtonAlign.Right;
            // The cell stores the item data code: picking the first item stores "0", the fifth
            // stores "9".
            collectionMode.EditorValue = EditorValue.ItemData;
            collectionMode.ItemData = new string[] { "0", "1", "2", "3", "9" };
            collectionMode.Items = new string[] { "自行申报", "代收代缴", "代扣代缴", "委托代征", "其他征收代理方式" };
            Cell collection = sheet.Cells.Get(14, 5);
            StyleFieldCell(collection, Color.Empty, CreateFrameBorder(), collectionMode, CellHorizontalAlignment.Center, true);
            // Explicitly unlocked, like the deadline cell at column 9.
            collection.Locked = false;

            Cell periodFrom = sheet.Cells.Get(14, 6);
            StyleFieldCell(periodFrom, readOnlyBackColor, CreateFrameBorder(), CreateDateCellType(resources, "dateTimeCellType3", new DateTime(2017, 4, 21, 10, 46, 7, 0)), CellHorizontalAlignment.Center, true);
            periodFrom.Locked = true;

            StyleFieldCell(sheet.Cells.Get(14, 7), readOnlyBackColor, CreateFrameBorder(), new TextCellType(), CellHorizontalAlignment.Center, true);

            Cell periodTo = sheet.Cells.Get(14, 8);
            StyleFieldCell(periodTo, readOnlyBackColor, CreateFrameBorder(), CreateDateCellType(resources, "dateTimeCellType4", new DateTime(2017, 4, 21, 10, 46, 59, 0)), CellHorizontalAlignment.Center, true);
            periodTo.Locked = true;

            Cell deadline = sheet.Cells.Get(14, 9);
            StyleFieldCell(deadline, Color.Empty, CreateFrameBorder(), CreateDateCellType(resources, "dateTimeCellType5", new DateTime(2017, 5, 5, 16, 27, 47, 0)), CellHorizontalAlignment.Center, true);
            deadline.Locked = false;

            // Columns 10 and 11 of row 14 are styled without any Locked setting.
            StyleFieldCell(sheet.Cells.Get(14, 10), Color.Empty, CreateFrameBorder(), CreateDateCellType(resources, "dateTimeCellType6", new DateTime(2017, 4, 24, 17, 11, 53, 0)), CellHorizontalAlignment.Center, true);
            StyleFieldCell(sheet.Cells.Get(14, 11), Color.Empty, CreateFrameBorder(), new CheckBoxCellType(), CellHorizontalAlignment.Center, true);

            StyleCaptionCell(sheet.Cells.Get(15, 0), "* 申请延期申报理由", CellHorizontalAlignment.Right, CreateOpenTopBorder());
            Cell reason = sheet.Cells.Get(15, 1);
            StyleFieldCell(reason, Color.Empty, CreateFrameBorder(), new TextCellType(), CellHorizontalAlignment.Center, true);
            // The reason field covers columns 1–11.
            reason.ColumnSpan = 11;
            for (int column = 2; column <= 6; column++)
            {
                // Columns 2–6 sit under the reason span; only their font is set.
                sheet.Cells.Get(15, column).Font = CreateCellFont();
            }

            StyleCaptionCell(sheet.Cells.Get(16, 0), "* 申请人", CellHorizontalAlignment.Right, CreateFrameBorder());
            Cell applicant = sheet.Cells.Get(16, 1);
            StyleFieldCell(applicant, Color.Empty, CreateOpenTopBorder(), new TextCellType(), CellHorizontalAlignment.Center, true);
            // In row 16, the applicant field spans columns 1–4 and the date field spans columns
            // 6–11.
            applicant.ColumnSpan = 4;
            for (int column = 2; column <= 4; column++)
            {
                Cell cell = sheet.Cells.Get(16, column);
                cell.BackColor = Color.WhiteSmoke;
                cell.Border = CreateOpenTopBorder();
                cell.CellType = new TextCellType();
                cell.Font = CreateCellFont();
            }
            sheet.Cells.Get(16, 4).Locked = true;
            StyleCaptionCell(sheet.Cells.Get(16, 5), "申请日期", CellHorizontalAlignment.Right, CreateFrameBorder());
            Cell applyDate = sheet.Cells.Get(16, 6);
            StyleFieldCell(applyDate, readOnlyBackColor, CreateOpenTopBorder(), new TextCellType(), CellHorizontalAlignment.Center, true);
            applyDate.ColumnSpan = 6;
            applyDate.Locked = true;
            for (int column = 7; column <= 11; column++)
            {
                Cell cell = sheet.Cells.Get(16, column);
                cell.BackColor = Color.WhiteSmoke;
                cell.Border = CreateOpenTopBorder();
                cell.CellType = new TextCellType();
            }
            sheet.Cells.Get(16, 11).Locked = true;
            sheet.Cells.Get(16, 11).VerticalAlignment = CellVerticalAlignment.Center;
            #endregion

            #region 行列设置
            // Hiding the column header and, below, the row header leaves only the form layout
            // visible.
            sheet.ColumnHeader.Visible = false;
            // Twelve widths matched to columns by index. The loop uses the array length, so the
            // array must keep 12 entries.
            float[] columnWidths = new float[] { 176f, 205f, 196f, 92f, 94f, 135f, 98f, 106f, 106f, 78f, 138f, 205f };
            for (int column = 0; column < columnWidths.Length; column++)
            {
                sheet.Columns.Get(column).Width = columnWidths[column];
            }
            sheet.GrayAreaBackColor = Color.FromArgb(181, 203, 227);
            sheet.HorizontalGridLine = new GridLine(GridLineType.None);
            sheet.RowHeader.Columns.Default.Resizable = false;
            sheet.RowHeader.Visible = false;
            // The title row is 54 high and rows 1–16 are 28; the loop bound 17 equals RowCount.
            sheet.Rows.Get(0).Height = 54f;
            for (int row = 1; row < 17; row++)
            {
                sheet.Rows.Get(row).Height = 28f;
            }
            sheet.VerticalGridLine = new GridLine(GridLineType.None);
            // Restores A1 references once layout is done.
            sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            #endregion
        }

        /// <summary>
        /// 左侧标题加右侧内容的一行
        /// </summary>
        private static void StyleEntryRow(SheetView sheet, int row, string leftCaption, ICellType leftType, string rightCaption, ICellType rightType, Color rightBackColor, bool lockRight, bool lockLastLeftColumn)
        {
            // Caption in column 0, left field at column 1 spanning columns 1–4, caption in column
            // 5, right field at column 6 spanning 6–11. The covered columns 2–4 and 7–10 are
            // styled too, and column 11 only gets the corner border.
            StyleCaptionCell(sheet.Cells.Get(row, 0), leftCaption, CellHorizontalAlignment.Right, CreateOpenTopBorder());

            Cell left = sheet.Cells.Get(row, 1);
            // The left field is always grey and locked, whatever leftType is.
            StyleFieldCell(left, Color.FromArgb(238, 238, 238), CreateFrameBorder(), leftType, CellHorizontalAlignment.Center, true);
            left.ColumnSpan = 4;
            left.Locked = true;
            for (int column = 2; column <= 4; column++)
            {
                StyleFieldCell(sheet.Cells.Get(row, column), Color.WhiteSmoke, CreateFrameBorder(), new TextCellType(), CellHorizontalAlignment.Left, true);
            }
            // Only locks column 4 when asked; otherwise its Locked state is left as it was.
            if (lockLastLeftColumn)
            {
                sheet.Cells.Get(row, 4).Locked = true;
            }

            StyleCaptionCell(sheet.Cells.Get(row, 5), rightCaption, CellHorizontalAlignment.Right, CreateFrameBorder());

            Cell right = sheet.Cells.Get(row, 6);
            // A rightBackColor of Color.Empty leaves the background alone, because StyleFieldCell
            // skips empty colours.
            StyleFieldCell(right, rightBackColor, CreateFrameBorder(), rightType, CellHorizontalAlignment.Center, true);
            right.ColumnSpan = 6;
            // When lockRight is false, Locked is not set at all, not set to false.
            if (lockRight)
            {
                right.Locked = true;
            }
            for (int column = 7; column <= 10; column++)
            {
                // withFont false, so columns 7–10 keep the default font.
                StyleFieldCell(sheet.Cells.Get(row, column), Color.WhiteSmoke, CreateFrameBorder(), new TextCellType(), CellHorizontalAlignment.Left, false);
            }
            sheet.Cells.Get(row, 11).Border = CreateCornerBorder();
        }

        /// <summary>
        /// 分区标题行
        /// </summary>
        private static void StyleSectionRow(SheetView sheet, int row, string text)
        {
            Cell section = sheet.Cells.Get(row, 0);
            // Caption spans all 12 columns; covered columns 1–6 get the cell font and columns 7–11
            // get nothing.
            StyleCaptionCell(section, text, CellHorizontalAlignment.Left, CreateFrameBorder());
            section.ColumnSpan = 12;
            for (int column = 1; column <= 6; column++)
            {
                sheet.Cells.Get(row, column).Font = CreateCellFont();
            }
        }

        private static void StyleCaptionCell(Cell cell, string text, CellHorizontalAlignment alignment, ComplexBorder border)
        {
            // Every caption gets the light blue background, the cell font and vertical centring,
            // and is locked; CellType is never changed here.
            cell.BackColor = Color.FromArgb(220, 236, 253);
            cell.Border = border;
            cell.Font = CreateCellFont();
            cell.HorizontalAlignment = alignment;
            cell.Locked = true;
            cell.Value = text;
            cell.VerticalAlignment = CellVerticalAlignment.Center;
        }

        private static void StyleFieldCell(Cell cell, Color backColor, ComplexBorder border, ICellType cellType, CellHorizontalAlignment alignment, bool withFont)
        {
            // Color.Empty means keep the current background; callers pass it for the cells they
            // leave editable.
            if (!backColor.IsEmpty)
            {
                cell.BackColor = backColor;
            }
            cell.Border = border;
            // Locked is never set here, so callers lock or unlock the cell afterwards as needed.
            cell.CellType = cellType;
            if (withFont)
            {
                cell.Font = CreateCellFont();
            }
            cell.HorizontalAlignment = alignment;
            cell.VerticalAlignment = CellVerticalAlignment.Center;
        }

        private static DateTimeCellType CreateDateCellType(ComponentResourceManager resources, string name, DateTime defaultValue)
        {
            DateTimeCellType dateType = new DateTimeCellType();
            // Looks up "<name>.Calendar" in the form's resources, e.g.
            // "dateTimeCellType1.Calendar". An object of another type there would make the cast
            // throw InvalidCastException.
            dateType.Calendar = (System.Globalization.Calendar)resources.GetObject(name + ".Calendar");
            dateType.CalendarSurroundingDaysColor = SystemColors.GrayText;
            // The same value seeds DateDefault and TimeDefault; the yyyy-MM-dd format shows only
            // the date part.
            dateType.DateDefault = defaultValue;
            dateType.DateTimeFormat = DateTimeFormat.UserDefined;
            // The latest allowed time is the last tick of the day.
            dateType.MaximumTime = TimeSpan.Parse("23:59:59.9999999");
            dateType.TimeDefault = defaultValue;
            dateType.UserDefinedFormat = "yyyy-MM-dd";
            return dateType;
        }

        private static Font CreateCellFont()
        {
            // Returns a new Font on each call, so no two cells share one instance.
            return new Font("宋体", 10f);
        }

        private static ComplexBorder CreateThinBorder()
        {
            // Sides are given as left, top, right, bottom: no left line, thin top, right and
            // bottom.
            return new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None), new ComplexBorderSide(ComplexBorderSideStyle.ThinLine), new ComplexBorderSide(ComplexBorderSideStyle.ThinLine), new ComplexBorderSide(ComplexBorderSideStyle.ThinLine));
        }

        private static ComplexBorder CreateFrameBorder()
        {
            // No left line, a zero-width WindowFrame-coloured top, thin right and bottom.
            return new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None), new ComplexBorderSide(SystemColors.WindowFrame, 0), new ComplexBorderSide(ComplexBorderSideStyle.ThinLine), new ComplexBorderSide(ComplexBorderSideStyle.ThinLine));
        }

        private static ComplexBorder CreateOpenTopBorder()
        {
            // Only the right and bottom sides are drawn, as thin lines.
            return new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None), new ComplexBorderSide(ComplexBorderSideStyle.None), new ComplexBorderSide(ComplexBorderSideStyle.ThinLine), new ComplexBorderSide(ComplexBorderSideStyle.ThinLine));
        }

        private static ComplexBorder CreateCornerBorder()
        {
            // Zero-width WindowFrame-coloured left and top, thin right and bottom.
            return new ComplexBorder(new ComplexBorderSide(SystemColors.WindowFrame, 0), new ComplexBorderSide(SystemColors.WindowFrame, 0), new ComplexBorderSide(ComplexBorderSideStyle.ThinLine), new ComplexBorderSide(ComplexBorderSideStyle.ThinLine));
        }
    }
}
