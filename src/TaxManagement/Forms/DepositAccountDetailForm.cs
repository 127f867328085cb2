/*
 * Lays out the deposit account report form in code. InitializeComponent builds a single-sheet grid
 * of 19 columns and 7 rows: a title, two taxpayer rows, two header rows, one detail row and a
 * signer and date row. It also adds submit and return buttons and wires the Load, Shown and both
 * click events to their handlers. The static helpers make cell types and borders, and FormatCell
 * applies them cell by cell.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.Model;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 存款账户账号报告表
    /// </summary>
    public partial class DepositAccountDetailForm : Form
    {
        /// <summary>
        /// fpSpread1 holds the one sheet, fpSpread1_Sheet1, which InitializeComponent adds and
        /// formats.
        /// </summary>
        private FpSpread fpSpread1;
        private SheetView fpSpread1_Sheet1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Button button1;
        private Button button3;

        private void DepositAccountDetailForm_Load(object sender, EventArgs e)
        {
            this.Text = "存款账户账号报告_确认表";
        }

        private static TextCellType CreateTextCellType(bool wordWrap)
        {
            TextCellType cellType = new TextCellType();
            // Passing false leaves the new type's wrapping setting at its default.
            if (wordWrap)
            {
                cellType.WordWrap = true;
            }
            return cellType;
        }

        private static ComboBoxCellType CreateComboCellType(params string[] items)
        {
            ComboBoxCellType cellType = new ComboBoxCellType();
            // The drop-down button sits at the cell's right edge, and the choices keep the order
            // they were passed in.
            cellType.ButtonAlign = ButtonAlign.Right;
            cellType.Items = items;
            return cellType;
        }

        private static ComplexBorderSide CreateSide(bool visible)
        {
            // A hidden side gets style None and a visible side a thin line.
            return new ComplexBorderSide(visible ? ComplexBorderSideStyle.ThinLine : ComplexBorderSideStyle.None);
        }

        private static ComplexBorder CreateBorder(bool left, bool top)
        {
            // Arguments go left, top, right, bottom, so right and bottom lines are always drawn.
            return new ComplexBorder(CreateSide(left), CreateSide(top), CreateSide(true), CreateSide(true));
        }

        /// <summary>
        /// A null border keeps the cell's current border. Every cell is centred both ways.
        /// </summary>
        private Cell FormatCell(int row, int column, IBorder border, ICellType cellType)
        {
            Cell cell = fpSpread1_Sheet1.Cells.Get(row, column);
            if (border != null)
            {
                cell.Border = border;
            }
            cell.CellType = cellType;
            cell.HorizontalAlignment = CellHorizontalAlignment.Center;
            cell.VerticalAlignment = CellVerticalAlignment.Center;
            return cell;
        }

        /// <summary>
        /// Row 0 is the title, rows 1–2 the taxpayer, rows 3–4 the headers, row 5 the detail and
        /// row 6 the signer and report date. Column 17 is never word-wrapped except in header row
        /// 3.
        /// </summary>
        private void InitializeComponent()
        {
            Color headerColor = Color.FromArgb(220, 236, 253);
            Color readOnlyColor = Color.FromArgb(239, 239, 239);
            Cell cell;

            fpSpread1 = new FpSpread();
            fpSpread1_Sheet1 = new SheetView();
            groupBox1 = new GroupBox();
            groupBox2 = new GroupBox();
            button1 = new Button();
            button3 = new Button();
            ((System.ComponentModel.ISupportInitialize)fpSpread1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)fpSpread1_Sheet1).BeginInit();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            this.SuspendLayout();

            fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, 纳税人存款账户账号报告表";
            fpSpread1.Location = new Point(6, 13);
            fpSpread1.Name = "fpSpread1";
            fpSpread1.Sheets.AddRange(new SheetView[] { fpSpread1_Sheet1 });
            fpSpread1.Size = new Size(1103, 374);
            fpSpread1.TabIndex = 4;

            fpSpread1_Sheet1.Reset();
            fpSpread1_Sheet1.SheetName = "Sheet1";
            fpSpread1_Sheet1.ReferenceStyle = ReferenceStyle.R1C1;
            fpSpread1_Sheet1.ColumnCount = 19;
            fpSpread1_Sheet1.RowCount = 7;

            // 标题行
            for (int column = 0; column < 19; column++)
            {
                if (column == 17)
                {
                    continue;
                }
                FormatCell(0, column, null, CreateTextCellType(true));
            }
            cell = fpSpread1_Sheet1.Cells.Get(0, 0);
            cell.ColumnSpan = 19;
            cell.Font = new Font("宋体", 22f, FontStyle.Bold);
            cell.Value = "纳税人存款账户账号报告表";

            // 纳税人名称、纳税人识别号
            string[] identityCaptions = { "纳税人名称", "纳税人识别号" };
            for (int row = 1; row <= 2; row++)
            {
                for (int column = 0; column < 19; column++)
                {
                    IBorder border;
                    if (column == 0)
                    {
                        border = row == 1 ? new ComplexBorder(CreateSide(true)) : CreateBorder(true, false);
                    }
                    else
                    {
                        border = CreateBorder(false, row == 1);
                    }
                    cell = FormatCell(row, column, border, CreateTextCellType(column != 17));
                    if (column < 2)
                    {
                        cell.BackColor = headerColor;
                        cell.Locked = true;
                    }
                    else if (column >= 4 && column <= 7)
                    {
                        cell.BackColor = readOnlyColor;
                        cell.Locked = true;
                    }
                }
                cell = fpSpread1_Sheet1.Cells.Get(row, 0);
                cell.ColumnSpan = 4;
                cell.Value = identityCaptions[row - 1];
                cell = fpSpread1_Sheet1.Cells.Get(row, 4);
                cell.ColumnSpan = 15;
                cell.HorizontalAlignment = CellHorizontalAlignment.Left;
            }

            // 表头
            for (int row = 3; row <= 4; row++)
            {
                for (int column = 0; column < 19; column++)
                {
                    cell = FormatCell(row, column, CreateBorder(column == 0, false), CreateTextCellType(row == 3 || column != 17));
                    cell.BackColor = headerColor;
                }
            }
            string[] columnCaptions =
            {
                "操作类型", "账户性质", "银行开户登记号", "开户银行所在行政区划", null, null,
                "银行行别", "开户银行", "账户名称", "账号", "币种",
                "是否首选缴税账户", "是否一般退税账户", "是否出口退税账户",
                "   开户日期    (格式YYYYMMDD)", "   变更日期    (格式YYYYMMDD)",
                "   注销日期    (格式YYYYMMDD)", "   发放日期    (格式YYYYMMDD)", "备注"
            };
            for (int column = 0; column < 19; column++)
            {
                if (columnCaptions[column] == null)
                {
                    continue;
                }
                cell = fpSpread1_Sheet1.Cells.Get(3, column);
                if (column == 3)
                {
                    cell.ColumnSpan = 3;
                }
                else
                {
                    cell.RowSpan = 2;
                }
                cell.Value = columnCaptions[column];
            }
            fpSpread1_Sheet1.Cells.Get(4, 3).Value = "省";
            fpSpread1_Sheet1.Cells.Get(4, 4).Value = "市";
            fpSpread1_Sheet1.Cells.Get(4, 5).Value = "区/县";

            // 明细行
            for (int column = 0; column < 19; column++)
            {
                ICellType cellType;
                bool isChoice = column == 0 || (column >= 11 && column <= 13);
                if (column == 0)
                {
                    cellType = CreateComboCellType("新增", "修改", "删除", "无操作");
                }
                else if (isChoice)
                {
                    cellType = CreateComboCellType("是", "否");
                }
                else
                {
                    cellType = CreateTextCellType(column != 17);
                }
                cell = FormatCell(5, column, CreateBorder(column == 0, false), cellType);
                if (isChoice)
                {
                    cell.Locked = false;
                }
                else if (column == 1 || (column >= 3 && column <= 7) || column == 10)
                {
                    cell.BackColor = readOnlyColor;
                    cell.Locked = true;
                }
            }

            // 经办人、报告日期
            for (int column = 0; column < 19; column++)
            {
                FormatCell(6, column, CreateBorder(column == 0, false), CreateTextCellType(column != 17));
            }
            cell = fpSpread1_Sheet1.Cells.Get(6, 0);
            cell.BackColor = headerColor;
            cell.ColumnSpan = 4;
            cell.Locked = true;
            cell.Value = "经办人";
            fpSpread1_Sheet1.Cells.Get(6, 4).ColumnSpan = 6;
            cell = fpSpread1_Sheet1.Cells.Get(6, 10);
            cell.BackColor = headerColor;
            cell.ColumnSpan = 4;
            cell.Locked = true;
            cell.Value = "报告日期";
            cell = fpSpread1_Sheet1.Cells.Get(6, 14);
            cell.BackColor = readOnlyColor;
            cell.ColumnSpan = 5;
            cell.Locked = true;

            float[] columnWidths = { 110f, 167f, 155f, 121f, 121f, 158f, 266f, 281f, 220f, 188f, 115f };
            for (int column = 0; column < columnWidths.Length; column++)
            {
                fpSpread1_Sheet1.Columns.Get(column).Width = columnWidths[column];
            }
            for (int column = 14; column <= 17; column++)
            {
                fpSpread1_Sheet1.Columns.Get(column).Width = 100f;
            }
            fpSpread1_Sheet1.Columns.Get(18).Width = 246f;
            fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            fpSpread1_Sheet1.Rows.Get(0).Height = 76f;
            for (int row = 1; row <= 6; row++)
            {
                fpSpread1_Sheet1.Rows.Get(row).Height = 30f;
            }
            fpSpread1_Sheet1.ReferenceStyle = ReferenceStyle.A1;

            groupBox1.Controls.Add(fpSpread1);
            groupBox1.Location = new Point(4, -1);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(1072, 400);
            groupBox1.TabIndex = 5;
            groupBox1.TabStop = false;

            groupBox2.Controls.Add(button1);
            groupBox2.Controls.Add(button3);
            groupBox2.Location = new Point(5, 392);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(1064, 86);
            groupBox2.TabIndex = 11;
            groupBox2.TabStop = false;

            button1.BackColor = SystemColors.Control;
            button1.Location = new Point(424, 39);
            button1.Name = "button1";
            button1.Size = new Size(75, 29);
            button1.TabIndex = 5;
            button1.Text = "提交";
            button1.UseVisualStyleBackColor = false;
            button1.Click += new EventHandler(button1_Click);

            button3.BackColor = SystemColors.Control;
            button3.Location = new Point(631, 39);
            button3.Name = "button3";
            button3.Size = new Size(75, 29);
            button3.TabIndex = 7;
            button3.Text = "返回";
            button3.UseVisualStyleBackColor = false;
            button3.Click += new EventHandler(button3_Click);

            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1074, 484);
            this.Controls.Add(groupBox2);
            this.Controls.Add(groupBox1);
            this.Name = "DepositAccountDetailForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "存款账户账号报告_确认表";
            this.Load += new EventHandler(DepositAccountDetailForm_Load);
            this.Shown += new EventHandler(frmSX_CKZHB_MX_Shown);
            ((System.ComponentModel.ISupportInitialize)fpSpread1).EndInit();
            ((System.ComponentModel.ISupportInitialize)fpSpread1_Sheet1).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
