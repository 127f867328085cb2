
// 财务报表的报送期（Sys_Comp.CW_YJNBZ）在税种税期设置里设，网上申报与地税申报共用这一设置窗体
using frmTS_SB_SZSZT = Pelbevio.eTax.OnlineDeclare.Forms.frmOD_SB_SZSZT;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    using FarPoint.Win;
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using FarPoint.Win.Spread.Model;
    using Pelbevio.eTax.Common.BLLFactory;
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.OnlineDeclare.ClassLib;
    using Pelbevio.eTax.OnlineDeclare.IBLL;
    using Pelbevio.eTax.OnlineDeclare.Model;
    using Pelbevio.eTax.TaxService.IBLL;
    using Pelbevio.eTax.TaxService.Model;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using System.Drawing.Drawing2D;
    using Pelbevio.eTax.TaxService.Forms;
    using Pelbevio.eTax.OnlineDeclare.BLLFactory;
    using Pelbevio.eTax.TaxService.BLLFactory;
    using SB_CompressStr = Pelbevio.eTax.Dalneren.ClassLib.SB_CompressStr;

    /// <summary>
    /// Screen listing a taxpayer's overdue filings. Each filing is a title row plus a detail row in
    /// a single sheet. The detail row opens the VAT or income-tax overdue dialog, and the toolbar
    /// refreshes the list or re-fetches registration data.
    /// </summary>
    public partial class OverdueDeclarationForm : Form, IFxRfsQingce
    {
        /// <summary>
        /// Designer container that Dispose releases. InitializeComponent never assigns it, so it
        /// stays null unless other code adds components.
        /// </summary>
        private IContainer components = null;
        private SplitContainer splitContainer1;
        private Panel panel1;
        /// <summary>
        /// The spread has exactly one sheet, fpSpread1_Sheet1. Every method reaches it through
        /// ActiveSheet, so both names refer to the same sheet.
        /// </summary>
        private FpSpread fpSpread1;
        private SheetView fpSpread1_Sheet1;
        private ToolStrip toolStrip1;
        /// <summary>
        /// Toolbar button that runs the overdue query again and rebuilds the list through
        /// LoadQIngceyqsx.
        /// </summary>
        private ToolStripButton tsbRefresh;
        /// <summary>
        /// Backing field for the WelcomeForm property.
        /// </summary>
        private frmODWelcome welcomeForm;
        /// <summary>
        /// The 补全信息 toolbar button. It is hidden at design time, and its Click runs
        /// toolStripButton1_Click, which re-fetches registration data and rewrites the company
        /// record.
        /// </summary>
        private ToolStripButton DSDJXH;

        /// <summary>
        /// All layout, template rows and event wiring come from InitializeComponent. No data is
        /// loaded here; the list is filled later, in the Shown handler.
        /// </summary>
        public OverdueDeclarationForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Plain get and set with no checks, so null is accepted and stored as is.
        /// </summary>
        public frmODWelcome WelcomeForm
        {
            get
            {
                return this.welcomeForm;
            }
            set
            {
                this.welcomeForm = value;
            }
        }

        /// <summary>
        /// Designer dispose pattern: components is released only on an explicit Dispose (disposing
        /// true), and the base form then releases its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows 0 and 1 are the template pair that every later entry copies. Row 0 spans all six
        /// columns for the title, and row 1 holds the detail cells. Columns 1 and 5 start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            EmptyBorder emptyBorder1 = new EmptyBorder();
            EmptyBorder emptyBorder2 = new EmptyBorder();
            EmptyBorder emptyBorder3 = new EmptyBorder();
            EmptyBorder emptyBorder4 = new EmptyBorder();
            EmptyBorder emptyBorder5 = new EmptyBorder();
            EmptyBorder emptyBorder6 = new EmptyBorder();
            EmptyBorder emptyBorder7 = new EmptyBorder();
            EmptyBorder emptyBorder8 = new EmptyBorder();
            ButtonCellType buttonCellType1 = new ButtonCellType();
            EmptyBorder emptyBorder9 = new EmptyBorder();
            EmptyBorder emptyBorder10 = new EmptyBorder();
            DateTimeCellType dateTimeCellType1 = new DateTimeCellType();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OverdueDeclarationForm));
            EmptyBorder emptyBorder11 = new EmptyBorder();
            DateTimeCellType dateTimeCellType2 = new DateTimeCellType();
            EmptyBorder emptyBorder12 = new EmptyBorder();
            DateTimeCellType dateTimeCellType3 = new DateTimeCellType();
            this.splitContainer1 = new SplitContainer();
            this.panel1 = new Panel();
            this.fpSpread1 = new FpSpread();
            this.fpSpread1_Sheet1 = new SheetView();
            this.toolStrip1 = new ToolStrip();
            this.tsbRefresh = new ToolStripButton();
            this.DSDJXH = new ToolStripButton();
            ((ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.fpSpread1).BeginInit();
            ((ISupportInitialize)this.fpSpread1_Sheet1).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // splitContainer1
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 25);
            this.splitContainer1.Margin = new Padding(2);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1Collapsed = true;
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Size = new Size(1250, 466);
            this.splitContainer1.SplitterDistance = 30;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // panel1
            this.panel1.Controls.Add(this.fpSpread1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1250, 466);
            this.panel1.TabIndex = 0;
            // fpSpread1
            this.fpSpread1.AccessibleDescription = "fpSpread1, 申报清册, Row 0, Column 0, 申报表名称：";
            this.fpSpread1.BackColor = Color.White;
            this.fpSpread1.Dock = DockStyle.Fill;
            this.fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            this.fpSpread1.Location = new Point(0, 0);
            this.fpSpread1.Margin = new Padding(2);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.RowSplitBoxPolicy = SplitBoxPolicy.Always;
            this.fpSpread1.Sheets.AddRange(new SheetView[] { this.fpSpread1_Sheet1 });
            this.fpSpread1.Size = new Size(1250, 466);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.TabStrip.BackColor = Color.White;
            this.fpSpread1.TabStripInsertTab = false;
            this.fpSpread1.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            this.fpSpread1.CellClick += new CellClickEventHandler(this.fpSpread1_CellClick);
            // fpSpread1_Sheet1
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "申报清册";
            this.fpSpread1_Sheet1.ReferenceStyle = ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 6;
            this.fpSpread1_Sheet1.RowCount = 2;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Border = emptyBorder1;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).ColumnSpan = 6;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).ForeColor = SystemColors.MenuHighlight;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Value = "申报表名称：";
            this.fpSpread1_Sheet1.Cells.Get(0, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).Border = emptyBorder2;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).Border = emptyBorder3;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(0, 3).Border = emptyBorder4;
            this.fpSpread1_Sheet1.Cells.Get(0, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).Border = emptyBorder5;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(0, 5).Border = emptyBorder6;
            this.fpSpread1_Sheet1.Cells.Get(0, 5).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Border = emptyBorder7;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).BackColor = Color.White;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Border = emptyBorder8;
            buttonCellType1.ButtonColor = Color.White;
            buttonCellType1.ButtonColor2 = Color.White;
            buttonCellType1.DarkColor = Color.White;
            buttonCellType1.ShadowSize = 0;
            buttonCellType1.Text = "填写";
            buttonCellType1.TextColor = Color.Red;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).CellType = buttonCellType1;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Font = new Font("宋体", 9F, FontStyle.Underline);
            this.fpSpread1_Sheet1.Cells.Get(1, 1).ForeColor = Color.Red;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Value = "填写";
            this.fpSpread1_Sheet1.Cells.Get(1, 1).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).VisualStyles = VisualStyles.On;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).Border = emptyBorder9;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).ForeColor = Color.Green;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).NoteIndicatorColor = Color.Empty;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).Border = emptyBorder10;
            dateTimeCellType1.Calendar = (System.Globalization.Calendar)resources.GetObject("dateTimeCellType1.Calendar");
            dateTimeCellType1.CalendarSurroundingDaysColor = SystemColors.GrayText;
            dateTimeCellType1.DateDefault = new DateTime(2016, 6, 17, 16, 5, 3, 0);
            dateTimeCellType1.DateTimeFormat = DateTimeFormat.UserDefined;
            dateTimeCellType1.MaximumTime = TimeSpan.Parse("23:59:59.9999999");
            dateTimeCellType1.TimeDefault = new DateTime(2016, 6, 17, 16, 5, 3, 0);
            dateTimeCellType1.UserDefinedFormat = "yyyy-MM-dd";
            this.fpSpread1_Sheet1.Cells.Get(1, 3).CellType = dateTimeCellType1;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).Border = emptyBorder11;
            dateTimeCellType2.Calendar = (System.Globalization.Calendar)resources.GetObject("dateTimeCellType2.Calendar");
            dateTimeCellType2.CalendarSurroundingDaysColor = SystemColors.GrayText;
            dateTimeCellType2.DateDefault = new DateTime(2016, 6, 17, 16, 5, 3, 0);
            dateTimeCellType2.DateTimeFormat = DateTimeFormat.UserDefined;
            dateTimeCellType2.MaximumTime = TimeSpan.Parse("23:59:59.9999999");
            dateTimeCellType2.TimeDefault = new DateTime(2016, 6, 17, 16, 5, 3, 0);
            dateTimeCellType2.UserDefinedFormat = "yyyy-MM-dd";
            this.fpSpread1_Sheet1.Cells.Get(1, 4).CellType = dateTimeCellType2;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).Border = emptyBorder12;
            dateTimeCellType3.Calendar = (System.Globalization.Calendar)resources.GetObject("dateTimeCellType3.Calendar");
            dateTimeCellType3.CalendarSurroundingDaysColor = SystemColors.GrayText;
            dateTimeCellType3.DateDefault = new DateTime(2016, 6, 17, 16, 5, 3, 0);
            dateTimeCellType3.DateTimeFormat = DateTimeFormat.UserDefined;
            dateTimeCellType3.MaximumTime = TimeSpan.Parse("23:59:59.9999999");
            dateTimeCellType3.TimeDefault = new DateTime(2016, 6, 17, 16, 5, 3, 0);
            dateTimeCellType3.UserDefinedFormat = "yyyy-MM-dd";
            this.fpSpread1_Sheet1.Cells.Get(1, 5).CellType = dateTimeCellType3;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "申报种类";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "操作";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "逾期状态";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "税款所属期起";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "税款所属期止";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "提示信息";
            this.fpSpread1_Sheet1.ColumnHeader.Rows.Get(0).Height = 25F;
            this.fpSpread1_Sheet1.Columns.Get(0).Label = "申报种类";
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 463F;
            this.fpSpread1_Sheet1.Columns.Get(1).Label = "操作";
            this.fpSpread1_Sheet1.Columns.Get(1).Visible = true;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 134F;
            this.fpSpread1_Sheet1.Columns.Get(2).Label = "逾期状态";
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 134F;
            this.fpSpread1_Sheet1.Columns.Get(3).Label = "税款所属期起";
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 134F;
            this.fpSpread1_Sheet1.Columns.Get(4).Label = "税款所属期止";
            this.fpSpread1_Sheet1.Columns.Get(4).Width = 134F;
            this.fpSpread1_Sheet1.Columns.Get(5).Label = "提示信息";
            this.fpSpread1_Sheet1.Columns.Get(5).Visible = false;
            this.fpSpread1_Sheet1.Columns.Get(5).Width = 200F;
            this.fpSpread1_Sheet1.GrayAreaBackColor = Color.White;
            this.fpSpread1_Sheet1.RangeGroupBackgroundColor = Color.Empty;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.Rows.Get(0).Height = 25F;
            this.fpSpread1_Sheet1.Rows.Get(0).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Rows.Get(1).Height = 25F;
            this.fpSpread1_Sheet1.Rows.Get(1).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.SelectionPolicy = SelectionPolicy.Single;
            this.fpSpread1_Sheet1.SelectionUnit = SelectionUnit.Row;
            this.fpSpread1_Sheet1.ReferenceStyle = ReferenceStyle.A1;
            // toolStrip1
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbRefresh, this.DSDJXH });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1250, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // tsbRefresh
            this.tsbRefresh.Image = Properties.Resources._40;
            this.tsbRefresh.ImageTransparentColor = Color.Magenta;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new Size(124, 22);
            this.tsbRefresh.Text = "刷新逾期申报清册";
            this.tsbRefresh.Click += new EventHandler(this.tsbRefresh_Click);
            // DSDJXH
            this.DSDJXH.Image = (Image)resources.GetObject("DSDJXH.Image");
            this.DSDJXH.ImageTransparentColor = Color.Magenta;
            this.DSDJXH.Name = "DSDJXH";
            this.DSDJXH.Size = new Size(76, 22);
            this.DSDJXH.Text = "补全信息";
            this.DSDJXH.Visible = false;
            this.DSDJXH.Click += new EventHandler(this.toolStripButton1_Click);
            // OverdueDeclarationForm
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1250, 491);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Margin = new Padding(2);
            this.Name = "OverdueDeclarationForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "逾期申报";
            this.Load += new EventHandler(this.OverdueDeclarationForm_Load);
            this.Shown += new EventHandler(this.OverdueDeclarationForm_Shown);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)this.fpSpread1).EndInit();
            ((ISupportInitialize)this.fpSpread1_Sheet1).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // Read from the control at click time; with a single sheet this is fpSpread1_Sheet1.
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            // Each filing takes two rows: an even title row and an odd detail row. Only odd rows
            // hold a filing's data, so clicks on title rows are ignored.
            if ((e.Row % 2) != 0)
            {
                // Column 1 is the 填写 button column, defined in template row 1 and copied into
                // every detail row by CopyRange.
                if (e.Column == 1)
                {
                    // Value must be non-null in column 0 of the clicked row, or ToString throws.
                    // Rows filled by LoadQIngceyq satisfy this only for the two recognised codes.
                    // The period columns are date cells: their Text is the yyyy-MM-dd the forms cut
                    // by position (their Value is a DateTime, whose ToString follows the culture).
                    string declarationName = activeSheet.Cells[e.Row, 0].Value.ToString();
                    string SSSQStr = activeSheet.Cells[e.Row, 3].Text;
                    string SSSZStr = activeSheet.Cells[e.Row, 4].Text;
                    // The detail row's column 0 holds the bare name written by LoadQIngceyq, with
                    // no "申报表名称:" prefix. These literals must stay identical to the ones written
                    // there, or the click opens nothing.
                    if (declarationName == "增值税一般纳税人")
                    {
                        // the form, its declare window and the packer read, save and declare the period of
                        // OD_SB_Date.MonthString: while it is open that is the overdue row's month
                        string month = OD_SB_Date.MonthString;
                        // Parses the yyyy-MM-dd start date and writes it back as yyyy-M, so the
                        // month has no leading zero: a start in month 03 gives a string ending in
                        // -3. DateTime.Parse follows the current culture and can throw. Because
                        // this happens before the try begins, a throw here leaves MonthString
                        // untouched and no dialog opens.
                        OD_SB_Date.MonthString = DateTime.Parse(SSSQStr).ToString("yyyy-M");
                        try
                        {
                            // A fresh dialog is created on each click. It receives only the two
                            // period strings and gets no reference to this form.
                            frmOD_ZZS_YBYQ yq = new frmOD_ZZS_YBYQ();
                            yq.SSSQStr = SSSQStr;
                            yq.SSSZStr = SSSZStr;
                            // ShowDialog blocks until the user closes the dialog, so the finally
                            // block below runs only after that, or after an exception from the
                            // dialog.
                            yq.ShowDialog();
                        }
                        finally
                        {
                            // Restoring in finally puts the saved month back even when the dialog
                            // throws, so other screens go on using the current month.
                            OD_SB_Date.MonthString = month;
                            // its declaration rebuilt the filing list for the overdue month: build it again for this month
                            new frmODWelcome().ConstructFxQingce();
                        }
                    }
                    else if (declarationName == "所得税月季A")
                    {
                        // Unlike the VAT branch, the income-tax dialog opens with MonthString
                        // unchanged, and no filing list is rebuilt after it closes.
                        frmOD_SD_A_YJYQ yq2 = new frmOD_SD_A_YJYQ();
                        yq2.SSSQStr = SSSQStr;
                        yq2.SSSZStr = SSSZStr;
                        yq2.ShowDialog();
                    }
                }
                // Column 5 holds the 税期税种设置 button only on rows where LoadQIngce placed one. On
                // the other rows the cell is plain text or a date cell, and the click reaches no
                // dialog.
                if (e.Column == 5)
                {
                    // The Tag is set only by LoadQIngce. Rows built from the overdue XML carry no
                    // Tag, so this branch does nothing for them.
                    FxSbqcxx fromTag = activeSheet.Cells[e.Row, 0].Tag as FxSbqcxx;
                    if (fromTag != null)
                    {
                        // GDSLXDM is compared through its string form, so only a value whose
                        // ToString is exactly "2" takes this branch. Every other value, including
                        // 0 and 1, goes to the else branch.
                        if (fromTag.GDSLXDM.ToString() == "2")
                        {
                            // These code lists must match the ones LoadQIngce uses to put the
                            // "税期税种设置" button in column 5. A code added in one place but not the
                            // other gives a button that does nothing, or an action with no button.
                            if ((((fromTag.YzpzzlDm == "BDA0611033") || (fromTag.YzpzzlDm == "BDA0611038")) || (fromTag.YzpzzlDm == "BDA0610994")) || (fromTag.YzpzzlDm == "BDA0610779"))
                            {
                                // Opens the income-tax period settings dialog modally. Nothing on
                                // this screen is refreshed after it closes.
                                new frmTS_SB_SZSZT_SDS().ShowDialog();
                            }
                            // This is a separate if, not an else-if, but its code differs from all
                            // four above, so at most one dialog opens per click.
                            if (fromTag.YzpzzlDm == "BDA0610999")
                            {
                                // The year is the first 4 characters of yyyyMMdd and the month is
                                // the next 2 with a leading zero, so any March date queries yf =
                                // '03'. Single quotes in the djxh are doubled so the value stays
                                // inside its SQL literal.
                                IList<TS_YSBXX> list = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_YSBXX().GetModelList(string.Concat(new object[] { "djxh = '", (PublicInfo.Sys_Comp.G3_djxh ?? "").Replace("'", "''"), "' and nd = '", DateTime.Now.ToString("yyyyMMdd").Substring(0, 4), "' and yf = '", DateTime.Now.ToString("yyyyMMdd").Substring(4, 2), "' and zsxm_dm = '50100' " }));
                                // The settings dialog opens only when at least one row matches the
                                // current year, the current month and zsxm_dm '50100'. An empty
                                // result shows the warning instead, and nothing opens.
                                if (list.Count > 0)
                                {
                                    // frmTS_SB_SZSZT is an alias, declared at the top of the file,
                                    // for frmOD_SB_SZSZT. This therefore opens the same form type
                                    // as the non-"2" branch below.
                                    new frmTS_SB_SZSZT().ShowDialog();
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("该户本月没有财务报表的应申报信息，无需进行财务报表设置！");
                                }
                            }
                        }
                        else
                        {
                            // Outside GDSLXDM 2, only these two codes act. They match the two
                            // codes that LoadQIngce gives a button to for GDSLXDM 0 and 1.
                            if ((fromTag.YzpzzlDm == "BDA0610100") || (fromTag.YzpzzlDm == "BDA0610606"))
                            {
                                new frmOD_SB_SZSZT().ShowDialog();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For NSRLB 1 the period comes from the local config; otherwise it comes from ZZ_XGMLX. In
        /// both cases "30"/30 means Year, "20"/20 means Month, and any other value falls back to
        /// Month.
        /// </summary>
        private EnumMonthSeasonYear GetYJNzzs()
        {
            // NSRLB picks the source. A value of 1 reads the local config value YzBs; any other
            // value reads the numeric ZZ_XGMLX from the company record.
            if (PublicInfo.Sys_Comp.NSRLB == 1)
            {
                // The config value is text, so it must equal "30" or "20" exactly. Padding or any
                // other text falls through to the Month default below.
                string str = new OD_SB_Config().GetValue(EnumOD_SB_Config.YzBs);
                if (str == "30")
                {
                    return EnumMonthSeasonYear.Year;
                }
                if (str == "20")
                {
                    return EnumMonthSeasonYear.Month;
                }
            }
            else
            {
                if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                {
                    return EnumMonthSeasonYear.Year;
                }
                if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                {
                    return EnumMonthSeasonYear.Month;
                }
            }
            // Reached from either source whenever neither Year nor Month matched, so an unset
            // config value or a ZZ_XGMLX of 0 also yields Month.
            return EnumMonthSeasonYear.Month;
        }

        private void OverdueDeclarationForm_Load(object sender, EventArgs e)
        {
            // Registers this form so code elsewhere can reach it, for example to call RefreshQc.
            FxObjTemp.FrmQingce = this;
        }

        /// <summary>
        /// Shown fires after Load, so FxObjTemp.FrmQingce already points at this form when the list
        /// is first loaded.
        /// </summary>
        private void OverdueDeclarationForm_Shown(object sender, EventArgs e)
        {
            // Sets the normal arrow cursor over the grid before the rows are filled.
            this.fpSpread1.Cursor = Cursors.Arrow;
            // With the sheet protected, the Locked flags set on the cells make them read-only.
            this.fpSpread1.ActiveSheet.Protect = true;
            // If the query fails, or the list is empty in a way the service reports as a failure,
            // the user gets a message and the template rows stay as designed.
            FxResult yqcx = this.YQCX(PublicInfo.Sys_Comp.FxDjxh);
            if (yqcx.Flag)
            {
                // LoadQIngceyq writes over the current rows without trimming them first. That
                // suits the first show, when the sheet still has only the two template rows; later
                // rebuilds go through LoadQIngceyqsx.
                this.LoadQIngceyq(yqcx);
            }
            else
            {
                // This message appears for any failed query, not only for an empty list.
                MessageEx.ShowOkMsg("您没有可逾期申报的税种！");
            }
        }

        /// <summary>
        /// Fills the sheet from a list of filing entries, two rows per entry, and tags each detail
        /// row with its entry.
        /// </summary>
        private void LoadQIngce(List<FxSbqcxx> inLstQc)
        {
            // LINQ OrderBy is stable and the second OrderBy replaces the first as the primary key,
            // so the list ends up sorted by GDSLXDM, with ties kept in YzpzzlDm order.
            inLstQc = inLstQc.OrderBy<FxSbqcxx, string>((o => o.YzpzzlDm)).OrderBy(o => o.GDSLXDM).ToList<FxSbqcxx>();
            // The sheet is fetched once, and every write in this method goes to it.
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            // Resets the sheet to the template pair before rebuilding. Every later row is appended
            // and copied from rows 0 and 1.
            activeSheet.Cells[1, 2].Text = "";
            // Setting Count to 2 drops every row after the template pair, so a reload starts from
            // two rows whatever was shown before.
            activeSheet.Rows.Count = 2;
            // The counter is reused after this loop as the row index for the final locking pass.
            int index = 0;
            while (index < inLstQc.Count)
            {
                FxSbqcxx cxx = inLstQc[index];
                // Entry 0 writes straight into rows 0 and 1, the template pair itself, so only
                // later entries need new rows.
                if (index > 0)
                {
                    // Appends two rows at the end. Rows grow by two per entry and start at two, so
                    // RowCount equals index*2 here and the new rows are exactly the pair this
                    // entry writes to. For index 1, RowCount is 2 and rows 2 and 3 are added.
                    activeSheet.Rows.Add(activeSheet.RowCount, 2);
                    // CopyRange copies rows 0 and 1, the template pair, into the two new rows so
                    // each entry starts with the template's spans, cell types and locks; the
                    // heights are copied separately on the next two lines. Entry n lives in rows
                    // n*2 (title) and n*2+1 (detail), so the third entry (index 2) fills rows 4
                    // and 5.
                    activeSheet.CopyRange(0, 0, index * 2, 0, 2, activeSheet.ColumnCount, false);
                    // Each new pair gets the template's row heights (25 as designed), so every
                    // title and detail row matches rows 0 and 1.
                    activeSheet.Rows[index * 2].Height = activeSheet.Rows[0].Height;
                    activeSheet.Rows[(index * 2) + 1].Height = activeSheet.Rows[1].Height;
                }
                // For GDSLXDM 0 and 1 the title comes from the local code table. For other values
                // it comes from the name carried by the entry.
                if ((cxx.GDSLXDM == 1) || (cxx.GDSLXDM == 0))
                {
                    // The title comes from the local code table's row for YzpzzlDm. For GDSLXDM 0
                    // or 1, the entry's own YzpzzlMc is not used in the title.
                    activeSheet.Cells[index * 2, 0].Text = "申报表名称:" + Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_DM_Yzpzzl().GetModelByDM(inLstQc[index].YzpzzlDm).yzpzzlMc;
                }
                else
                {
                    // Uses the name carried by the entry, shown exactly as delivered.
                    activeSheet.Cells[index * 2, 0].Text = "申报表名称:" + inLstQc[index].YzpzzlMc;
                }
                // A GDSLXDM other than 0, 1 or 2 gets only its title row. Its detail row keeps
                // what CopyRange copied, receives no Tag, and so does nothing in column 5.
                if ((cxx.GDSLXDM == 1) || (cxx.GDSLXDM == 0))
                {
                    // This one code is shown as "财务报表" instead of its own name.
                    if (cxx.YzpzzlDm == "BDA0610100")
                    {
                        // The two leading spaces indent each detail name under its title row.
                        activeSheet.Cells[(index * 2) + 1, 0].Text = "  财务报表";
                    }
                    else
                    {
                        activeSheet.Cells[(index * 2) + 1, 0].Text = "  " + cxx.YzpzzlMc;
                    }
                    // The status text is shown as delivered. Only the exact text 申报成功 turns green;
                    // any other text, including an empty one, is black.
                    activeSheet.Cells[(index * 2) + 1, 2].Text = cxx.SbResult;
                    activeSheet.Cells[(index * 2) + 1, 2].ForeColor = (cxx.SbResult == "申报成功") ? Color.Green : Color.Black;
                    // The period strings go into the template's yyyy-MM-dd date cells in columns 3
                    // and 4. CellClick later reads them back through Text.
                    activeSheet.Cells[(index * 2) + 1, 3].Text = cxx.Skssqq;
                    activeSheet.Cells[(index * 2) + 1, 4].Text = cxx.Skssqz;
                    // Column 5 starts as the template's date cell. This makes it plain text, and
                    // the second pass below may then turn it into a button.
                    this.SetCellType_SZS((index * 2) + 1, 5);
                    // The entry is stored on the detail row's column 0 so CellClick can read it
                    // back for the column 5 action.
                    activeSheet.Cells[(index * 2) + 1, 0].Tag = cxx;
                }
                else if (cxx.GDSLXDM == 2)
                {
                    // GDSLXDM 2 always uses the carried name, with no special case for any code.
                    activeSheet.Cells[(index * 2) + 1, 0].Text = "  " + inLstQc[index].YzpzzlMc;
                    activeSheet.Cells[(index * 2) + 1, 2].Text = cxx.SbResult;
                    activeSheet.Cells[(index * 2) + 1, 2].ForeColor = (cxx.SbResult == "申报成功") ? Color.Green : Color.Black;
                    activeSheet.Cells[(index * 2) + 1, 3].Text = cxx.Skssqq;
                    activeSheet.Cells[(index * 2) + 1, 4].Text = cxx.Skssqz;
                    this.SetCellType_SZS((index * 2) + 1, 5);
                    activeSheet.Cells[(index * 2) + 1, 0].Tag = cxx;
                }
                index++;
            }
            // Done after all rows exist so the button cell type for column 5 is not overwritten by
            // later CopyRange calls.
            for (int i = 0; i < inLstQc.Count; i++)
            {
                // In this second pass the detail row for entry i is again i*2+1, so each button
                // lands on the row whose Tag holds entry i. The string comparison matches GDSLXDM
                // 0 and 1, as the integer tests in the first loop do.
                if ((inLstQc[i].GDSLXDM.ToString() == "1") || (inLstQc[i].GDSLXDM.ToString() == "0"))
                {
                    if (inLstQc[i].YzpzzlDm == "BDA0610100")
                    {
                        // Both codes get the same button text. CellClick chooses the dialog from
                        // the Tag's codes, not from this text.
                        this.SetCellType_SZSQ("税期税种设置", (i * 2) + 1, 5);
                    }
                    if (inLstQc[i].YzpzzlDm == "BDA0610606")
                    {
                        this.SetCellType_SZSQ("税期税种设置", (i * 2) + 1, 5);
                    }
                }
                else
                {
                    // Any GDSLXDM other than 0 or 1 reaches this branch, and these four codes get
                    // the button.
                    if ((((inLstQc[i].YzpzzlDm == "BDA0611033") || (inLstQc[i].YzpzzlDm == "BDA0611038")) || (inLstQc[i].YzpzzlDm == "BDA0610994")) || (inLstQc[i].YzpzzlDm == "BDA0610779"))
                    {
                        this.SetCellType_SZSQ("税期税种设置", (i * 2) + 1, 5);
                    }
                    if (inLstQc[i].YzpzzlDm == "BDA0610999")
                    {
                        this.SetCellType_SZSQ("税期税种设置", (i * 2) + 1, 5);
                    }
                }
            }
            // Locks every cell, including rows added above, so the protected sheet stays
            // read-only.
            index = 0;
            // Uses the live row count, so the template pair and every appended pair are all
            // locked.
            while (index < activeSheet.Rows.Count)
            {
                for (int j = 0; j < activeSheet.Columns.Count; j++)
                {
                    activeSheet.Cells[index, j].Locked = true;
                }
                index++;
            }
        }

        /// <summary>
        /// Fills the sheet from the overdue-filings XML. The root's children are the entries, one
        /// row pair each, written on top of the current rows.
        /// </summary>
        private void LoadQIngceyq(FxResult yqcx)
        {
            try
            {
                // Setting InnerXml parses the whole response text. Malformed XML throws here and
                // is caught below, before any row is touched.
                XmlDocument document = new XmlDocument {
                    InnerXml = yqcx.Value
                };

                // The document's first child is used as the root, and its child count is the
                // number of entries. With zero entries nothing is written and the template rows
                // stay as they are.
                int entryCount = document.ChildNodes.Item(0).ChildNodes.Count;
                for (int i = 0; i < entryCount; i++)
                {
                    // Fetched on every iteration; it is the same sheet each time.
                    SheetView activeSheet = this.fpSpread1.ActiveSheet;
                    // Entry 0 uses rows 0 and 1 directly, as LoadQIngce does.
                    if (i > 0)
                    {
                        // Rows are appended at the end. This lines up with i*2 only while the
                        // sheet starts with exactly two rows, which holds on first show; rebuilds
                        // go through LoadQIngceyqsx, which trims first.
                        activeSheet.Rows.Add(activeSheet.RowCount, 2);
                        // CopyRange copies rows 0 and 1 as they are at this moment, including what
                        // entry 0 wrote there. A new pair therefore starts as a copy of the first
                        // entry until the writes below replace it.
                        activeSheet.CopyRange(0, 0, i * 2, 0, 2, activeSheet.ColumnCount, false);
                        activeSheet.Rows[i * 2].Height = activeSheet.Rows[0].Height;
                        activeSheet.Rows[(i * 2) + 1].Height = activeSheet.Rows[1].Height;
                    }
                    // The three strings start empty but reach the cells only inside the code check
                    // below.
                    string str = "";
                    string str2 = "";
                    string str3 = "";
                    // Entries are read by position: child 4 is the code and children 6 and 7 are
                    // the period start and end. Substring(0, 10) needs at least 10 characters or
                    // it throws. Any throw ends the whole load, and the catch only logs it, so the
                    // rows already written stay on screen.
                    string innerText = document.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                    // Only codes 10101 and 10104 write anything. For other codes the row pair is
                    // still appended, but it keeps whatever CopyRange copied from rows 0 and 1.
                    if ((innerText == "10101") || (innerText == "10104"))
                    {
                        // The two codes map to the exact literals that CellClick compares against
                        // to choose the VAT or income-tax dialog.
                        if (innerText == "10101")
                        {
                            str = "增值税一般纳税人";
                        }
                        else if (innerText == "10104")
                        {
                            str = "所得税月季A";
                        }
                        // Keeps the first 10 characters, which for text that starts with
                        // yyyy-MM-dd is the date alone. The same cut applies to the end date on
                        // the next line.
                        str2 = document.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(6).InnerText.Substring(0, 10).ToString();
                        str3 = document.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(7).InnerText.Substring(0, 10).ToString();
                        // The title keeps the 申报表名称: prefix. The detail row's column 0 gets the
                        // bare name, which CellClick matches exactly.
                        activeSheet.Cells[i * 2, 0].Text = "申报表名称:" + str;
                        activeSheet.Cells[(i * 2) + 1, 0].Text = str;
                        // Every recognised row from this query is marked 已逾期 in black. No status
                        // is read from the XML.
                        activeSheet.Cells[(i * 2) + 1, 2].Text = "已逾期";
                        activeSheet.Cells[(i * 2) + 1, 2].ForeColor = Color.Black;
                        // Written as text into the yyyy-MM-dd date cells copied from the template.
                        activeSheet.Cells[(i * 2) + 1, 3].Text = str2;
                        activeSheet.Cells[(i * 2) + 1, 4].Text = str3;
                    }
                }
            }
            catch (Exception exception)
            {
                // Only logged: the user sees no message, and rows written before the failure stay
                // on screen.
                Log.Error(exception);
            }
        }

        /// <summary>
        /// Same as LoadQIngceyq, but first trims the sheet back to its two template rows, so a
        /// refresh rebuilds the list instead of appending to it.
        /// </summary>
        private void LoadQIngceyqsx(FxResult yqcx)
        {
            try
            {
                // Fetched once for the whole method, unlike LoadQIngceyq, which fetches it per
                // entry.
                SheetView activeSheet = this.fpSpread1.ActiveSheet;
                // The row count is read once before the loop, so the loop removes exactly RowCount
                // - 2 rows from the end and leaves the template pair. For example, 6 rows lose
                // rows 5, 4, 3 and 2. With 2 or fewer rows nothing is removed.
                var clearRow = activeSheet.RowCount;
                for (int ik = 0; ik < clearRow-2; ik++)
                {
                    // Always removes the current last row, so removal runs from the bottom up and
                    // no index shifts under the loop.
                    activeSheet.RemoveRows(activeSheet.RowCount - 1, 1);
                }
                // From here the parse and fill match LoadQIngceyq line for line. Changes to the
                // XML layout, the codes or the names must be made in both.
                XmlDocument document = new XmlDocument {
                    InnerXml = yqcx.Value
                };

                int entryCount = document.ChildNodes.Item(0).ChildNodes.Count;
                for (int i = 0; i < entryCount; i++)
                {
                    if (i > 0)
                    {
                        // The sheet was trimmed to two rows above, so RowCount equals i*2 here and
                        // the appended pair is the one this entry fills.
                        activeSheet.Rows.Add(activeSheet.RowCount, 2);
                        activeSheet.CopyRange(0, 0, i * 2, 0, 2, activeSheet.ColumnCount, false);
                        activeSheet.Rows[i * 2].Height = activeSheet.Rows[0].Height;
                        activeSheet.Rows[(i * 2) + 1].Height = activeSheet.Rows[1].Height;
                    }
                    string str = "";
                    string str2 = "";
                    string str3 = "";
                    // Same positional reads as LoadQIngceyq: child 4 is the code, and children 6
                    // and 7, each cut to 10 characters, are the period.
                    string innerText = document.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                    if ((innerText == "10101") || (innerText == "10104"))
                    {
                        if (innerText == "10101")
                        {
                            str = "增值税一般纳税人";
                        }
                        else if (innerText == "10104")
                        {
                            str = "所得税月季A";
                        }
                        str2 = document.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(6).InnerText.Substring(0, 10).ToString();
                        str3 = document.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(7).InnerText.Substring(0, 10).ToString();
                        // Same title and detail literals as LoadQIngceyq, and so the same ones
                        // CellClick compares.
                        activeSheet.Cells[i * 2, 0].Text = "申报表名称:" + str;
                        activeSheet.Cells[(i * 2) + 1, 0].Text = str;
                        activeSheet.Cells[(i * 2) + 1, 2].Text = "已逾期";
                        activeSheet.Cells[(i * 2) + 1, 2].ForeColor = Color.Black;
                        activeSheet.Cells[(i * 2) + 1, 3].Text = str2;
                        activeSheet.Cells[(i * 2) + 1, 4].Text = str3;
                    }
                }
            }
            catch (Exception exception)
            {
                // A failure after the trim leaves the sheet partly rebuilt, and the error is only
                // logged.
                Log.Error(exception);
            }
        }

        /// <summary>
        /// Shows any form maximized and modal with this screen's window settings. Exceptions are
        /// shown to the user instead of propagating.
        /// </summary>
        public static void ShowForm(Form inForm)
        {
            try
            {
                // The settings are applied directly to the passed instance, so they stay on that
                // form after the dialog closes.
                inForm.WindowState = FormWindowState.Maximized;
                // Turns off automatic scaling, so the form keeps its designed sizes whatever the
                // system font is.
                inForm.AutoScaleMode = AutoScaleMode.None;
                // ShowDialog needs a top-level form; a form set up as a child control would make
                // the call throw.
                inForm.TopLevel = true;
                inForm.BackColor = Color.White;
                inForm.ShowIcon = false;
                inForm.MaximizeBox = true;
                // Maximize is offered and minimize is not.
                inForm.MinimizeBox = false;
                inForm.ShowInTaskbar = true;
                // Blocks until the form is closed; the caller continues only after that.
                inForm.ShowDialog();
            }
            catch (Exception exception)
            {
                ShowException.Show(exception);
            }
        }

        /// <summary>
        /// A null entry opens nothing. When AssemblyVersion starts with "1", the gd loader is used
        /// and a missing ZsxmDm is passed as "9999"; otherwise only the code is passed.
        /// </summary>
        private void ShowForm(FxSbqcxx inQcxx)
        {
            if (inQcxx != null)
            {
                // Takes the first character of the version string. An empty AssemblyVersion would
                // make Substring throw.
                if (PublicInfo.AssemblyVersion.Substring(0, 1) == "1")
                {
                    if (inQcxx.ZsxmDm == null)
                    {
                        // GDSLXDM is passed as its decimal text, so a value of 2 becomes "2".
                        ComMethod.FrmLoadgd(inQcxx.YzpzzlDm, inQcxx.GDSLXDM.ToString(), "9999");
                    }
                    else
                    {
                        ComMethod.FrmLoadgd(inQcxx.YzpzzlDm, inQcxx.GDSLXDM.ToString(), inQcxx.ZsxmDm);
                    }
                }
                else
                {
                    // This path passes only the code; GDSLXDM and ZsxmDm are not passed on.
                    ComMethod.FrmLoad(inQcxx.YzpzzlDm);
                }
            }
        }

        public void ShowViewByCmdName(string inCmdName)
        {
        }

        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            // The list is only rebuilt when the query succeeds. The confirmation message is shown
            // either way.
            FxResult yqcx = this.YQCX(PublicInfo.Sys_Comp.FxDjxh);
            if (yqcx.Flag)
            {
                // LoadQIngceyqsx trims the sheet to the template pair before rebuilding, so
                // repeated clicks do not stack rows.
                this.LoadQIngceyqsx(yqcx);
            }
            // Shown whether or not the query succeeded.
            MessageEx.ShowOkMsg("刷新逾期申报成功！");
        }

        /// <summary>
        /// Called after a declaration (this form is FxObjTemp.FrmQingce): rebuilds the overdue list, as
        /// 刷新逾期申报清册 does, not the current filing list FxObjTemp.pubFxSbqcxx.
        /// </summary>
        public void RefreshQc()
        {
            // The same query as the Shown handler and the refresh button, keyed by FxDjxh.
            FxResult yqcx = this.YQCX(PublicInfo.Sys_Comp.FxDjxh);
            // No message either way. On failure the current list stays unchanged.
            if (yqcx.Flag) this.LoadQIngceyqsx(yqcx);
        }

        /// <summary>
        /// Turns a cell into a red-text button on a white background showing Content.
        /// </summary>
        private void SetCellType_SZSQ(string Content, int Rowindex, int ColIndex)
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            // A new ButtonCellType per cell, so each button's text is independent of the others.
            ButtonCellType type = new ButtonCellType();
            type.BackgroundStyle = BackStyle.Transparent;
            type.ButtonColor = Color.White;
            type.ButtonColor2 = Color.White;
            type.DarkColor = Color.White;
            type.LightColor = Color.White;
            // Red text over all-white button colours makes the button look like a red label.
            type.TextColor = Color.Red;
            type.Text = Content;
            type.GradientMode = LinearGradientMode.Horizontal;
            type.UseVisualStyleBackColor = false;
            // Replaces whatever type the cell had, including the plain text type that
            // SetCellType_SZS set earlier.
            activeSheet.Cells[Rowindex, ColIndex].CellType = type;
            // Visual styles are switched on for the cell, as in the template's 填写 button.
            activeSheet.Cells[Rowindex, ColIndex].VisualStyles = VisualStyles.On;
        }

        /// <summary>
        /// Resets the cell to plain text, clearing any button type copied from the template.
        /// </summary>
        private void SetCellType_SZS(int Rowindex, int ColIndex)
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            // A fresh TextCellType shows the cell's Text as plain text instead of treating it as a
            // date.
            TextCellType type = new TextCellType();
            activeSheet.Cells[Rowindex, ColIndex].CellType = type;
        }

        /// <summary>
        /// Re-fetches registration details for the taxpayer and lets the user pick one registration
        /// when several are returned. The picked record and its bank accounts are then copied into
        /// the company model, FxParm and the local config.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // The request template is loaded from the file below.
                XmlDocument document = new XmlDocument();
                // The request template is read from the application folder, and its ---zzxm---
                // placeholder is filled with 10101 before the call. A missing file throws and is
                // only logged.
                document.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\fjsf.xml"));
                // The template is sent as a string, and the replacement applies to every
                // occurrence of ---zzxm---.
                string inPara = document.InnerXml.ToString();
                inPara = inPara.Replace("---zzxm---", "10101");
                // The period kind from GetYJNzzs is passed with the request.
                FxResult result = new FxSoap().RunSbNew("C00.TY.SFYZ.nsrjbxxsbhcx", inPara, this.GetYJNzzs());
                // On failure the user gets an error naming FxParm.SH, and no record or config
                // value is changed.
                if (result.Flag)
                {
                    // Parses the response; malformed XML throws here and is only logged.
                    XmlDocument document2 = new XmlDocument {
                        InnerXml = result.Value
                    };
                    // Each child of taxML/nsrjbxx is one registration, and the list below follows
                    // their order.
                    XmlNode nodeByPath = XmlOpr.GetNodeByPath(document2, "taxML/nsrjbxx");
                    // Default selection, replaced by NodeSel once the dialog returns OK.
                    string str2 = "0";
                    List<DjxhInfo> inLstDjxh = new List<DjxhInfo>();
                    for (int i = 0; i < nodeByPath.ChildNodes.Count; i++)
                    {
                        // Fields are read by child position: 0 djxh, 8, 11, 19 (0x13), 45 (0x2d)
                        // and 38 (0x26). A response whose nodes have fewer children throws here,
                        // and the outer catch only logs it.
                        DjxhInfo item = new DjxhInfo {
                            Djxh = nodeByPath.ChildNodes.Item(i).ChildNodes.Item(0).InnerText,
                            Nsrzt = OD_BB_CodeToText.OD_DM_NSRZT(nodeByPath.ChildNodes.Item(i).ChildNodes.Item(11).InnerText),
                            Scjydz = nodeByPath.ChildNodes.Item(i).ChildNodes.Item(8).InnerText,
                            Zgswjg = nodeByPath.ChildNodes.Item(i).ChildNodes.Item(0x13).InnerText,
                            Zgswjgfj = nodeByPath.ChildNodes.Item(i).ChildNodes.Item(0x2d).InnerText,
                            NkzztdjlxDm = "",
                            Djrq = nodeByPath.ChildNodes.Item(i).ChildNodes.Item(0x26).InnerText,
                            Kqccsztdjbz = "",
                            Swjdm = ""
                        };
                        // One DjxhInfo per registration, in response order. The three fields set
                        // to "" are not read from the response.
                        inLstDjxh.Add(item);
                    }
                    // The dialog receives the list through djxhlst and reports the user's choice
                    // through NodeSel.
                    frmODSys_CompS_DJXH xh = new frmODSys_CompS_DJXH();
                    xh.djxhlst = inLstDjxh;
                    // Any result other than OK returns with nothing changed and no message.
                    if (xh.ShowDialog() == DialogResult.OK)
                    {
                        str2 = xh.NodeSel;
                        // The selection dialog returns "999" to cancel. Nothing has been changed
                        // at this point.
                        if (str2 == "999")
                        {
                            return;
                        }
                        // Defaults to 0, so a selection that matches no node still picks a node.
                        int selectedIndex = 0;
                        for (int j = 0; j < nodeByPath.ChildNodes.Count; j++)
                        {
                            // If several nodes share the selected djxh, the last match wins. If
                            // none matches, selectedIndex stays 0 and the first node is used.
                            if (str2.ToString() == nodeByPath.ChildNodes.Item(j).ChildNodes.Item(0).InnerText)
                            {
                                selectedIndex = j;
                            }
                        }
                        // node4 and node are the same registration node. nsrsbh is read through
                        // one and every other field through the other.
                        XmlNode node4 = nodeByPath.ChildNodes.Item(selectedIndex);
                        XmlNode node = null;
                        node = nodeByPath.ChildNodes.Item(selectedIndex);
                        // nsrsbh is the key that the company record is looked up and created by
                        // below.
                        string nSRSBH = XmlOpr.GetNodeByPath(node4, "nsrsbh").InnerText;
                        string fxDjxh = XmlOpr.GetNodeByPath(node, "djxh").InnerText;
                        // FxParm.DJXH is set before the remaining fields are read, so it stays
                        // changed even if a later read throws.
                        FxParm.DJXH = fxDjxh;
                        // The company record is looked up by nsrsbh, and a new one is created when
                        // none exists, so later assignments always have a target.
                        Sys_Comp model = Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().GetModel(nSRSBH);
                        if (model == null)
                        {
                            model = Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().GetNewObj(nSRSBH);
                        }
                        // Convert.ToInt32 throws on text that is not an integer. That ends the
                        // method before the record is saved.
                        model.G3_gdslxDm = Convert.ToInt32(XmlOpr.GetNodeByPath(node, "gdslxDm").InnerText);
                        model.cwfzrxm = XmlOpr.GetNodeByPath(node, "nsrxxkz/cwfzrxm").InnerText;
                        model.bsrxm = XmlOpr.GetNodeByPath(node, "nsrxxkz/bsrxm").InnerText;
                        model.lpdtdm = XmlOpr.GetNodeByPath(node, "lpdt_dm").InnerText;
                        model.lpdtmc = XmlOpr.GetNodeByPath(node, "lpdt_mc").InnerText;
                        // The same gdslxDm text is also kept as a string.
                        model.FxGdslxDm = XmlOpr.GetNodeByPath(node, "gdslxDm").InnerText;
                        model.FxSsdabh = XmlOpr.GetNodeByPath(node, "ssdabh").InnerText;
                        model.NSRMC = XmlOpr.GetNodeByPath(node, "nsrmc").InnerText;
                        model.FxSwdjlxDm = XmlOpr.GetNodeByPath(node, "swdjlxDm").InnerText;
                        model.FxDjzclxDm = XmlOpr.GetNodeByPath(node, "djzclxDm").InnerText;
                        model.FxScjydz = XmlOpr.GetNodeByPath(node, "scjydz").InnerText;
                        model.FxNsrztDm = XmlOpr.GetNodeByPath(node, "nsrztDm").InnerText;
                        // Both industry fields receive the same hyDm value.
                        model.HYDM = XmlOpr.GetNodeByPath(node, "hyDm").InnerText;
                        model.HYDMMX = XmlOpr.GetNodeByPath(node, "hyDm").InnerText;
                        model.ZCDZ = XmlOpr.GetNodeByPath(node, "zcdz").InnerText;
                        model.FxZcdzxzqhszDm = XmlOpr.GetNodeByPath(node, "zcdzxzqhszDm").InnerText;
                        model.FxJdxzDm = XmlOpr.GetNodeByPath(node, "jdxzDm").InnerText;
                        model.FxDwlsgxDm = XmlOpr.GetNodeByPath(node, "dwlsgxDm").InnerText;
                        model.FxGdghlxDm = XmlOpr.GetNodeByPath(node, "gdghlxDm").InnerText;
                        model.FxZgswjDm = XmlOpr.GetNodeByPath(node, "zgswjDm").InnerText;
                        // The same zgswjDm value is stored in FxZgswjDm, ZGSWJG and, below,
                        // G3_zgswjDm.
                        model.ZGSWJG = XmlOpr.GetNodeByPath(node, "zgswjDm").InnerText;
                        // The length check keeps Substring(0, 5) from throwing on short codes.
                        // Shorter codes leave FxParm.SwjgDM unchanged.
                        if (XmlOpr.GetNodeByPath(node, "zgswjDm").InnerText.Length >= 5)
                        {
                            // Cuts FxZgswjDm, which was just set from the same node, so the length
                            // checked above is the length cut here.
                            FxParm.SwjgDM = model.FxZgswjDm.Substring(0, 5);
                        }
                        model.FxZgswjMc = XmlOpr.GetNodeByPath(node, "zgswjgMc").InnerText;
                        FxParm.swjgks = XmlOpr.GetNodeByPath(node, "zgswjMc").InnerText;
                        model.FxZgswskfjDm = XmlOpr.GetNodeByPath(node, "zgswskfjDm").InnerText;
                        model.FxSsglyDm = XmlOpr.GetNodeByPath(node, "ssglyDm").InnerText;
                        model.FxDkdjbz = XmlOpr.GetNodeByPath(node, "dkdjbz").InnerText;
                        model.FxWtdzbz = XmlOpr.GetNodeByPath(node, "wtdzbz").InnerText;
                        model.FxLrrDm = XmlOpr.GetNodeByPath(node, "lrrDm").InnerText;
                        model.FxZzjgDm = XmlOpr.GetNodeByPath(node, "zzjgDm").InnerText;
                        model.FxFddbrhfzrhyzxm = XmlOpr.GetNodeByPath(node, "fddbrhfzrhyzxm").InnerText;
                        model.FxFddbrhfzrhyzsfzjzlDm = XmlOpr.GetNodeByPath(node, "fddbrhfzrhyzsfzjzlDm").InnerText;
                        model.FxFddbrhfzrhyzsfzjhm = XmlOpr.GetNodeByPath(node, "fddbrhfzrhyzsfzjhm").InnerText;
                        model.FxSjgsdq = XmlOpr.GetNodeByPath(node, "sjgsdq").InnerText;
                        // The text is trimmed before parsing, and Convert.ToDateTime follows the
                        // current culture. FxDjrq is always given a value at this point.
                        model.FxDjrq = new DateTime?(Convert.ToDateTime(XmlOpr.GetNodeByPath(node, "djrq").InnerText.Trim()));
                        model.FxZzsqylxDm = XmlOpr.GetNodeByPath(node, "zzsqylxDm").InnerText;
                        // int.Parse throws on an empty or non-numeric nsrlb. That also ends the
                        // method before any save.
                        model.NSRLB = int.Parse(XmlOpr.GetNodeByPath(node, "nsrlb").InnerText);
                        // An empty qysdsndlb falls back to "A".
                        if ((XmlOpr.GetNodeByPath(node, "qysdsndlb").InnerText != null) && (XmlOpr.GetNodeByPath(node, "qysdsndlb").InnerText != ""))
                        {
                            model.G3_sdsndlx = XmlOpr.GetNodeByPath(node, "qysdsndlb").InnerText;
                        }
                        else
                        {
                            model.G3_sdsndlx = "A";
                        }
                        // FxParm.smyz is taken from nsrsmyz, with no emptiness check.
                        FxParm.smyz = XmlOpr.GetNodeByPath(node, "nsrsmyz").InnerText;
                        model.FxZcdyzbm = XmlOpr.GetNodeByPath(node, "nsrxxkz/zcdyzbm").InnerText;
                        model.FxScjydlxdh = XmlOpr.GetNodeByPath(node, "nsrxxkz/scjydlxdh").InnerText;
                        model.FxHsfsDm = XmlOpr.GetNodeByPath(node, "nsrxxkz/hsfsDm").InnerText;
                        model.FxCyrs = XmlOpr.GetNodeByPath(node, "nsrxxkz/cyrs").InnerText;
                        model.FxZzjglxDm = XmlOpr.GetNodeByPath(node, "nsrxxkz/zzjglxDm").InnerText;
                        model.FxZczb = XmlOpr.GetNodeByPath(node, "nsrxxkz/zczb").InnerText;
                        model.kqccsztdjbz = XmlOpr.GetNodeByPath(node, "kqccsztdjbz").InnerText;
                        // Read here but used only at the end, where it sets SD_SFFZJG.
                        XmlNode node3 = XmlOpr.GetNodeByPath(node, "nsrxxkz/zfjglxDm");
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/hhrs") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/hhrs").InnerText.ToString() != ""))
                        {
                            model.G3_hhrs = Convert.ToInt32(XmlOpr.GetNodeByPath(node, "nsrxxkz/hhrs").InnerText);
                        }
                        model.G3_gdslxDm = Convert.ToInt32(XmlOpr.GetNodeByPath(node, "gdslxDm").InnerText);
                        model.G3_Zcdz = XmlOpr.GetNodeByPath(node, "zcdz").InnerText;
                        if ((XmlOpr.GetNodeByPath(node, "fddbrhfzrhyzsfzjzlDm") != null) && (XmlOpr.GetNodeByPath(node, "fddbrhfzrhyzsfzjzlDm").InnerText.ToString() != ""))
                        {
                            model.G3_fddbrsfzjlxDm = XmlOpr.GetNodeByPath(node, "fddbrhfzrhyzsfzjzlDm").InnerText;
                        }
                        else
                        {
                            // Optional text fields that are empty or absent are stored as a single
                            // space rather than an empty string. The blocks below follow the same
                            // pattern. Numeric fields in the same situation are simply left
                            // unchanged.
                            model.G3_fddbrsfzjlxDm = " ";
                        }
                        model.G3_zgswjDm = XmlOpr.GetNodeByPath(node, "zgswjDm").InnerText;
                        if ((XmlOpr.GetNodeByPath(node, "jdxzDm") != null) && (XmlOpr.GetNodeByPath(node, "jdxzDm").InnerText.ToString() != ""))
                        {
                            model.G3_jdxzDm = XmlOpr.GetNodeByPath(node, "jdxzDm").InnerText;
                        }
                        else
                        {
                            model.G3_jdxzDm = " ";
                        }
                        // Unlike the other numeric fields, an empty or absent gdghlxDm sets
                        // G3_gdghlxDm to 0 instead of leaving it unchanged.
                        if ((XmlOpr.GetNodeByPath(node, "gdghlxDm") != null) && (XmlOpr.GetNodeByPath(node, "gdghlxDm").InnerText.ToString() != ""))
                        {
                            model.G3_gdghlxDm = Convert.ToInt32(XmlOpr.GetNodeByPath(node, "gdghlxDm").InnerText);
                        }
                        else
                        {
                            model.G3_gdghlxDm = 0;
                        }
                        model.G3_ssglyDm = XmlOpr.GetNodeByPath(node, "ssglyDm").InnerText;
                        model.G3_nsrztDm = XmlOpr.GetNodeByPath(node, "nsrztDm").InnerText;
                        model.G3_djxh = XmlOpr.GetNodeByPath(node, "djxh").InnerText;
                        // Parsed and then turned back into text with DateTime.ToString, so the
                        // stored format follows the current culture.
                        model.G3_djrq = Convert.ToDateTime(XmlOpr.GetNodeByPath(node, "djrq").InnerText.Trim()).ToString();
                        model.G3_zzjgDm = XmlOpr.GetNodeByPath(node, "zzjgDm").InnerText;
                        if ((XmlOpr.GetNodeByPath(node, "scjydzxzqhszDm") != null) && (XmlOpr.GetNodeByPath(node, "scjydzxzqhszDm").InnerText.ToString() != ""))
                        {
                            model.G3_scjydzxzqhszDm = XmlOpr.GetNodeByPath(node, "scjydzxzqhszDm").InnerText;
                        }
                        else
                        {
                            model.G3_scjydzxzqhszDm = " ";
                        }
                        model.G3_djjgDm = XmlOpr.GetNodeByPath(node, "djjgDm").InnerText;
                        model.G3_fddbrxm = XmlOpr.GetNodeByPath(node, "fddbrhfzrhyzxm").InnerText;
                        if ((XmlOpr.GetNodeByPath(node, "dwlsgxDm") != null) && (XmlOpr.GetNodeByPath(node, "dwlsgxDm").InnerText.ToString() != ""))
                        {
                            model.G3_dwlsgxDm = XmlOpr.GetNodeByPath(node, "dwlsgxDm").InnerText;
                        }
                        else
                        {
                            model.G3_dwlsgxDm = " ";
                        }
                        if ((XmlOpr.GetNodeByPath(node, "lrrDm") != null) && (XmlOpr.GetNodeByPath(node, "lrrDm").InnerText.ToString() != ""))
                        {
                            model.G3_lrrDm = XmlOpr.GetNodeByPath(node, "lrrDm").InnerText;
                        }
                        else
                        {
                            model.G3_lrrDm = " ";
                        }
                        model.G3_kzztdjlxDm = XmlOpr.GetNodeByPath(node, "kzztdjlxDm").InnerText;
                        model.G3_djzclxDm = XmlOpr.GetNodeByPath(node, "djzclxDm").InnerText;
                        if ((XmlOpr.GetNodeByPath(node, "fddbrhfzrhyzsfzjhm") != null) && (XmlOpr.GetNodeByPath(node, "fddbrhfzrhyzsfzjhm").InnerText.ToString() != ""))
                        {
                            model.G3_fddbrsfzjhm = XmlOpr.GetNodeByPath(node, "fddbrhfzrhyzsfzjhm").InnerText;
                        }
                        else
                        {
                            model.G3_fddbrsfzjhm = " ";
                        }
                        if ((XmlOpr.GetNodeByPath(node, "sjgsdq") != null) && (XmlOpr.GetNodeByPath(node, "sjgsdq").InnerText.ToString() != ""))
                        {
                            model.G3_sjgsdq = XmlOpr.GetNodeByPath(node, "sjgsdq").InnerText;
                        }
                        else
                        {
                            model.G3_sjgsdq = " ";
                        }
                        if ((XmlOpr.GetNodeByPath(node, "zgswskfjDm") != null) && (XmlOpr.GetNodeByPath(node, "zgswskfjDm").InnerText.ToString() != ""))
                        {
                            model.G3_zgswskfjDm = XmlOpr.GetNodeByPath(node, "zgswskfjDm").InnerText;
                        }
                        else
                        {
                            model.G3_zgswskfjDm = " ";
                        }
                        model.G3_fjmqybz = XmlOpr.GetNodeByPath(node, "fjmqybz").InnerText;
                        model.G3_ssdabh = XmlOpr.GetNodeByPath(node, "ssdabh").InnerText;
                        // Same conversion as G3_djrq: the text is parsed, then stored in the
                        // current culture's format.
                        model.G3_lrrq = Convert.ToDateTime(XmlOpr.GetNodeByPath(node, "lrrq").InnerText.Trim()).ToString();
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/hhrs") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/hhrs").InnerText.ToString() != ""))
                        {
                            model.G3_hhrs = Convert.ToInt32(XmlOpr.GetNodeByPath(node, "nsrxxkz/hhrs").InnerText);
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/ggrs") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/ggrs").InnerText.ToString() != ""))
                        {
                            model.G3_ggrs = Convert.ToInt32(XmlOpr.GetNodeByPath(node, "nsrxxkz/ggrs").InnerText);
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/gytzbl") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/gytzbl").InnerText.ToString() != ""))
                        {
                            // Convert.ToDecimal and decimal.Parse follow the current culture, so
                            // the decimal separator in the response must match it or the call
                            // throws.
                            model.G3_gytzbl = Convert.ToDecimal(XmlOpr.GetNodeByPath(node, "nsrxxkz/gytzbl").InnerText);
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/zczbbzyje") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/zczbbzyje").InnerText.ToString() != ""))
                        {
                            model.G3_zczbbzyje = decimal.Parse(XmlOpr.GetNodeByPath(node, "nsrxxkz/zczbbzyje").InnerText);
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/jyfw") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/jyfw").InnerText.ToString() != ""))
                        {
                            model.G3_jyfw = XmlOpr.GetNodeByPath(node, "nsrxxkz/jyfw").InnerText.ToString();
                        }
                        else
                        {
                            model.G3_jyfw = " ";
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/zczbbzsje") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/zczbbzsje").InnerText.ToString() != ""))
                        {
                            model.G3_zczbbzsje = Convert.ToDecimal(XmlOpr.GetNodeByPath(node, "nsrxxkz/zczbbzsje").InnerText);
                        }
                        model.G3_gjhdqszDm = XmlOpr.GetNodeByPath(node, "gjhdqszDm").InnerText;
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/zfjglxDm") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/zfjglxDm").InnerText.ToString() != ""))
                        {
                            model.G3_zfjglxDm = Convert.ToInt32(XmlOpr.GetNodeByPath(node, "nsrxxkz/zfjglxDm").InnerText);
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/cwfzrsfzjzlDm") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/cwfzrsfzjzlDm").InnerText.ToString() != ""))
                        {
                            model.G3_cwfzrsfzjzlDm = XmlOpr.GetNodeByPath(node, "nsrxxkz/cwfzrsfzjzlDm").InnerText;
                        }
                        else
                        {
                            model.G3_cwfzrsfzjzlDm = " ";
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/wjcyrs") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/wjcyrs").InnerText.ToString() != ""))
                        {
                            model.G3_wjcyrs = Convert.ToInt32(XmlOpr.GetNodeByPath(node, "nsrxxkz/wjcyrs").InnerText);
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/cwfzrxm") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/cwfzrxm").InnerText.ToString() != ""))
                        {
                            model.G3_cwfzrxm = XmlOpr.GetNodeByPath(node, "nsrxxkz/cwfzrxm").InnerText;
                        }
                        else
                        {
                            model.G3_cwfzrxm = " ";
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/bsrxm") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/bsrxm").InnerText.ToString() != ""))
                        {
                            model.G3_bsrxm = XmlOpr.GetNodeByPath(node, "nsrxxkz/bsrxm").InnerText;
                        }
                        else
                        {
                            model.G3_bsrxm = " ";
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/zczbbzeje") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/zczbbzeje").InnerText.ToString() != ""))
                        {
                            model.G3_zczbbzeje = Convert.ToDecimal(XmlOpr.GetNodeByPath(node, "nsrxxkz/zczbbzeje").InnerText);
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/tzzebzyje") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/tzzebzyje").InnerText.ToString() != ""))
                        {
                            model.G3_tzzebzyje = Convert.ToDecimal(XmlOpr.GetNodeByPath(node, "nsrxxkz/tzzebzyje").InnerText);
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/scjydyzbm") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/scjydyzbm").InnerText.ToString() != ""))
                        {
                            model.G3_scjydyzbm = XmlOpr.GetNodeByPath(node, "nsrxxkz/scjydyzbm").InnerText;
                        }
                        else
                        {
                            model.G3_scjydyzbm = " ";
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/cyrs") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/cyrs").InnerText.ToString() != ""))
                        {
                            model.G3_cyrs = Convert.ToInt32(XmlOpr.GetNodeByPath(node, "nsrxxkz/cyrs").InnerText);
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/gdgrs") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/gdgrs").InnerText.ToString() != ""))
                        {
                            model.G3_gdgrs = Convert.ToInt32(XmlOpr.GetNodeByPath(node, "nsrxxkz/gdgrs").InnerText);
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/cwfzrsfzjhm") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/cwfzrsfzjhm").InnerText.ToString() != ""))
                        {
                            model.G3_cwfzrsfzjhm = XmlOpr.GetNodeByPath(node, "nsrxxkz/cwfzrsfzjhm").InnerText;
                        }
                        else
                        {
                            model.G3_cwfzrsfzjhm = " ";
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/zrrtzbl") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/zrrtzbl").InnerText.ToString() != ""))
                        {
                            model.G3_zrrtzbl = Convert.ToDecimal(XmlOpr.GetNodeByPath(node, "nsrxxkz/zrrtzbl").InnerText);
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/zcdyzbm") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/zcdyzbm").InnerText.ToString() != ""))
                        {
                            model.G3_zcdyzbm = XmlOpr.GetNodeByPath(node, "nsrxxkz/zcdyzbm").InnerText;
                        }
                        else
                        {
                            model.G3_zcdyzbm = " ";
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/zczb") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/zczb").InnerText.ToString() != ""))
                        {
                            model.G3_zczb = Convert.ToDecimal(XmlOpr.GetNodeByPath(node, "nsrxxkz/zczb").InnerText);
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/tzze") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/tzze").InnerText.ToString() != ""))
                        {
                            model.G3_tzze = Convert.ToDecimal(XmlOpr.GetNodeByPath(node, "nsrxxkz/tzze").InnerText);
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/scjydlxdh") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/scjydlxdh").InnerText.ToString() != ""))
                        {
                            model.G3_scjydlxdh = XmlOpr.GetNodeByPath(node, "nsrxxkz/scjydlxdh").InnerText;
                        }
                        else
                        {
                            model.G3_scjydlxdh = " ";
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/cwfzryddh") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/cwfzryddh").InnerText.ToString() != ""))
                        {
                            model.G3_cwfzryddh = XmlOpr.GetNodeByPath(node, "nsrxxkz/cwfzryddh").InnerText;
                        }
                        else
                        {
                            model.G3_cwfzryddh = " ";
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/tzzebzeje") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/tzzebzeje").InnerText.ToString() != ""))
                        {
                            model.G3_tzzebzeje = Convert.ToDecimal(XmlOpr.GetNodeByPath(node, "nsrxxkz/tzzebzeje").InnerText);
                        }
                        if ((XmlOpr.GetNodeByPath(node, "nsrxxkz/tzzebzsje") != null) && (XmlOpr.GetNodeByPath(node, "nsrxxkz/tzzebzsje").InnerText.ToString() != ""))
                        {
                            model.G3_tzzebzsje = Convert.ToDecimal(XmlOpr.GetNodeByPath(node, "nsrxxkz/tzzebzsje").InnerText);
                        }
                        if ((XmlOpr.GetNodeByPath(node, "zcdzxzqhszDm") != null) && (XmlOpr.GetNodeByPath(node, "zcdzxzqhszDm").InnerText.ToString() != ""))
                        {
                            model.G3_zcdzxzqhszDm = XmlOpr.GetNodeByPath(node, "zcdzxzqhszDm").InnerText;
                        }
                        else
                        {
                            model.G3_zcdzxzqhszDm = " ";
                        }
                        if ((XmlOpr.GetNodeByPath(node, "scjydz") != null) && (XmlOpr.GetNodeByPath(node, "scjydz").InnerText.ToString() != ""))
                        {
                            model.G3_scjydz = XmlOpr.GetNodeByPath(node, "scjydz").InnerText;
                        }
                        else
                        {
                            model.G3_scjydz = " ";
                        }
                        if (node3 != null)
                        {
                            string str3 =node3.InnerText.Trim();
                            if (str3 != null)
                            {
                                // "1" maps to 1, "2" and "3" both map to 2, and "0" or any other
                                // text maps to 0. If the node is absent, SD_SFFZJG keeps its
                                // previous value.
                                if (!(str3 == "0"))
                                {
                                    if (str3 == "1")
                                    {
                                        model.SD_SFFZJG = 1;
                                    }
                                    else if (str3 == "2")
                                    {
                                        model.SD_SFFZJG = 2;
                                    }
                                    else if (str3 == "3")
                                    {
                                        model.SD_SFFZJG = 2;
                                    }
                                    else
                                    {
                                        model.SD_SFFZJG = 0;
                                    }
                                }
                                else
                                {
                                    model.SD_SFFZJG = 0;
                                }
                            }
                        }
                        // Takes the trimmed nsrxxkz/gltjDm when that node exists. An absent node
                        // leaves FxgltjDm unchanged unless the yhjyxx value below is present.
                        if (XmlOpr.GetNodeByPath(node, "nsrxxkz/gltjDm") != null)
                        {
                            model.FxgltjDm = XmlOpr.GetNodeByPath(node, "nsrxxkz/gltjDm").InnerText.Trim();
                        }
                        // This is assigned after the nsrxxkz value, so when both nodes exist, the
                        // one under yhjyxx wins.
                        if (XmlOpr.GetNodeByPath(document2, "taxML/yhjyxx/yhjyxx/gltjDm") != null)
                        {
                            model.FxgltjDm = XmlOpr.GetNodeByPath(document2, "taxML/yhjyxx/yhjyxx/gltjDm").InnerText.Trim();
                        }
                        // FxDjrq was set from djrq earlier in this method, so .Value is present
                        // here. If djrq does not parse as a date, Convert.ToDateTime throws
                        // earlier, before any config write.
                        new OD_SB_Config().SetValue(EnumOD_SB_Config.djrq, model.FxDjrq.Value.ToString());
                        // Bank accounts are optional. Without a yhxx node, the stored bank list
                        // and the company's bank fields stay as they were.
                        XmlNode yhxxNode = XmlOpr.GetNodeByPath(document2, "taxML/yhxx");
                        if (yhxxNode != null)
                        {
                            List<Sys_CompYhxx> inlst = new List<Sys_CompYhxx>();
                            for (int j = 0; j < yhxxNode.ChildNodes.Count; j++)
                            {
                                // Each account's fields are read by position, 1 to 5; child 0 is
                                // not read. An account with fewer children throws here, before the
                                // stored bank list is touched.
                                inlst.Add(new Sys_CompYhxx { FxDjxh = fxDjxh, yhDm = yhxxNode.ChildNodes[j].ChildNodes[1].InnerText, yhMc = yhxxNode.ChildNodes[j].ChildNodes[2].InnerText, khzh = yhxxNode.ChildNodes[j].ChildNodes[3].InnerText, sfyzBj = yhxxNode.ChildNodes[j].ChildNodes[4].InnerText, sfxyh = yhxxNode.ChildNodes[j].ChildNodes[5].InnerText });
                            }
                            // Replaces the stored bank list for the selected djxh with the one just
                            // read. An empty yhxx node still runs this with an empty list.
                            Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_CompYhxx().DeleteAddTran(fxDjxh, inlst);
                            // Checked after the stored list has already been replaced, so an empty
                            // list clears the stored accounts but keeps the company's bank fields.
                            if (inlst.Count > 0)
                            {
                                // The first bank entry becomes the company's bank and account.
                                // When the list is empty, these fields keep their previous values.
                                model.SSYH = inlst[0].yhMc;
                                model.KHYH = inlst[0].yhMc;
                                model.KHZH = inlst[0].khzh;
                                // The business address follows the production address read earlier
                                // from scjydz.
                                model.YYDZ = model.FxScjydz;
                            }
                        }
                        // The company record is saved only here, once, after every field is set.
                        // By this point the djrq config value and the bank list have already been
                        // written, so a failing Update leaves those changed.
                        Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Update(model);
                        // The message points the user to re-extract the basic data; the overdue
                        // list on this screen is not refreshed.
                        MessageEx.ShowOkMsg("信息补全成功，请您在申报管理中重新提取基础数据进行申报！");
                    }
                }
                else
                {
                    MessageEx.ShowErrorMsg("未获取到税号为" + FxParm.SH + "的基础信息！");
                }
            }
            catch (Exception exception)
            {
                // Errors from any step above are logged without a message to the user.
                Log.Error(exception);
            }
        }

        /// <summary>
        /// Queries the service for the overdue filings of one registration. The result's Value
        /// holds the XML that LoadQIngceyq parses.
        /// </summary>
        private FxResult YQCX(string djxh)
        {
            // Replaced by the Submit_Request result below.
            FxResult result = new FxResult();
            StringBuilder builder = new StringBuilder();
            // The query reads every column of HX_SB.SB_YQWSBQC for one DJXH.
            builder.Append("select * from HX_SB.SB_YQWSBQC where");
            // Doubling single quotes keeps djxh inside its SQL literal, and a null djxh becomes an
            // empty string. Results come back in SKSSQQ order, which is the order rows appear on
            // screen.
            builder.Append(" DJXH='" + (djxh ?? string.Empty).Replace("'", "''") + "'order by  SKSSQQ");
            // The SQL text is compressed before it is sent. The caller checks Flag itself, so
            // failures come back as they are.
            result = new FxSoap().Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(builder.ToString()));
            if (result.Flag)
            {
                return result;
            }
            return result;
        }
    }
}
