/*
 * Shows the change records of one real-estate project in a spreadsheet. When the form is first
 * shown it loads the sheet layout from an XML file under the startup folder and lets the user pick
 * a project in a modal ProjectInfoInitForm. It then queries that project's change records through
 * SxSoap and writes them into the sheet. Obtain_Bgxx fills ChangeRecords from the project held in
 * ProjectList, and Data_Loading must run after it because it reads both lists. The static helpers
 * at the end build a seven-column layout in code whose value cells match the positions
 * Data_Loading writes to, and a click highlights one data row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Xml;
using Pelbevio.eTax.Dalneren.ClassLib;
using SxSoap = Pelbevio.eTax.TaxManagement.ClassLib.SxSoap;
using SxResult = Pelbevio.eTax.TaxManagement.ClassLib.SxResult;

using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using SoftMng = Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Dalneren.Model;

namespace Pelbevio.eTax.Dalneren.Forms
{
    public class ProjectChangeQueryForm : Form
    {
        /// <summary>
        /// Projects returned by the selection dialog; only the first entry is read, both as the
        /// query key and for the header cells.
        /// </summary>
        public List<PaymentProjectRecord> ProjectList;//开发企业项目登记导出信息
        /// <summary>
        /// Filled by Obtain_Bgxx; stays null until a query returns at least one row, and keeps its
        /// earlier list when a later query returns none.
        /// </summary>
        public List<SW_SX_XMBGDJ> ChangeRecords;//项目变更查询信息列表
        public List<PaymentProjectRecord> lst_fkxmdj_Selected;//选中的房地产企业项目登记的列表
        public List<PaymentProjectDetail> DetailList;//栋座明细列表

        /// <summary>
        /// Fill colours for label cells and for the value cells beside them, used by the layout
        /// helpers.
        /// </summary>
        private static readonly Color LabelBackColor = Color.FromArgb(220, 236, 253);
        private static readonly Color ValueBackColor = Color.FromArgb(238, 238, 238);

        private Panel panel2;
        private FpSpread fpSpread1;
        private SheetView fpSpread1_Sheet1;
        private FpSpread fpSpread2;
        private SheetView sheetView1;
        private IContainer components = null;

        public ProjectChangeQueryForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 打开项目变更查询表，获取发送明细表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProjectChangeQueryForm_Shown(object sender, EventArgs e)
        {
            // Path.Combine adds only the file name; the folder part is joined by string
            // concatenation with backslashes, so it assumes a Windows-style startup path.
            string path = Path.Combine(System.Windows.Forms.Application.StartupPath + "\\DALNEREN\\BBBY\\XMDJGL\\XMBGCX", "DALNEREN_XMBGCX.xml");
            fpSpread1.Open(path);

             ProjectInfoInitForm frm2 = new ProjectInfoInitForm();
             frm2.Sign = 1;
             frm2.ShowDialog();
            // Nothing is queried or filled unless the dialog reports a confirmed selection through
            // Receipt; otherwise the sheet keeps only the loaded template.
            if (frm2.Receipt)
            {

                ProjectList = frm2.lst_fkxmdj_Selected;
                // Order matters: Data_Loading reads ChangeRecords, which this call fills.
                Obtain_Bgxx();//获取变更信息

                Data_Loading();
            }
           
        }
        /// <summary>
        /// 信息展示
        /// </summary>
        private void Data_Loading()
        {
            // Header values go into the value cells of the info rows: project code at row 1 column
            // 2, name at row 1 column 5, taxpayer number and name on row 2, address at row 3
            // column 2.
            if (ProjectList.Count > 0)
            {
                fpSpread1.ActiveSheet.Cells[1, 2].Text = ProjectList[0].xmdm;
                fpSpread1.ActiveSheet.Cells[1, 5].Text = ProjectList[0].xmmc;
                fpSpread1.ActiveSheet.Cells[2, 2].Text = ProjectList[0].nsrsbh;
                fpSpread1.ActiveSheet.Cells[2, 5].Text = ProjectList[0].nsrmc;
                fpSpread1.ActiveSheet.Cells[3, 2].Text = ProjectList[0].xmdz;
            }
            if (ChangeRecords != null)
            {
                for (int i = 0; i < ChangeRecords.Count; i++)
                {
                    // The template already holds one empty data row at row 5, so a row is added
                    // only from the second record on; record i always lands on row i + 5, e.g.
                    // three records fill rows 5, 6 and 7.
                    if (i > 0)
                    {
                        Add_line();
                    }
                    fpSpread1.ActiveSheet.Cells[i + 5, 0].Text = ChangeRecords[i].Zt;
                    fpSpread1.ActiveSheet.Cells[i + 5, 1].Text = ChangeRecords[i].Bgxmc;
                    fpSpread1.ActiveSheet.Cells[i + 5, 2].Text = ChangeRecords[i].Bgqnr;
                    fpSpread1.ActiveSheet.Cells[i + 5, 3].Text = ChangeRecords[i].Bghnr;
                    fpSpread1.ActiveSheet.Cells[i + 5, 4].Text = ChangeRecords[i].Bgyy;
                    fpSpread1.ActiveSheet.Cells[i + 5, 5].Text = ChangeRecords[i].Sqrq;
                    fpSpread1.ActiveSheet.Cells[i + 5, 6].Text = ChangeRecords[i].Bgrq;
                }
            }
        }

        /// <summary>
        /// Grows the record area by one row while keeping each filled row's content and style. It
        /// inserts a row just above the last one, copies the last row with its formatting into it,
        /// then blanks the last row's text and tags for the caller to fill. Trace with rows 0–6
        /// where row 6 holds record 1: the insert pushes that record to row 7, the copy puts it
        /// back on row 6, and row 7 is cleared for record 2. It relies on the last row being the
        /// most recently written record.
        /// </summary>
        private void Add_line()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            sheetView.AddRows(sheetView.RowCount - 1, 1);
            sheetView.CopyRange(sheetView.RowCount - 1, 0, sheetView.RowCount - 2, 0, 1, sheetView.ColumnCount, false);
            for (int i = 0; i < sheetView.ColumnCount; i++)
            {
                sheetView.Cells[sheetView.RowCount - 1, i].Text = "";
                sheetView.Cells[sheetView.RowCount - 1, i].Tag="";
            }
            // Row 0, the title, keeps its own height; every other row, the new one included, is
            // set to 30.
            for (int i = 1; i <= sheetView.RowCount - 1; i++)
            {
                sheetView.Cells[i, 0].Row.Height = 30F;
            }

        }

        /// <summary>
        /// 获取纳税人变更信息
        /// </summary>
        public void Obtain_Bgxx()
        {
            Sys_Comp sysComp = PublicInfo.Sys_Comp;
            StringBuilder sb = new StringBuilder();

            // The query turns the status codes tj, tg and th into their display texts in the
            // database, so the state column arrives ready to show; any other code comes back as
            // null, since the CASE has no ELSE.
            sb.Append("select a.bxh,case when a.zt='tj' then '待审批' when a.zt='tg' then '已通过' when a.zt='th' then '已退回' end zt,");
            sb.Append(" b.bgxmc,a.bgqmc,a.bghmc,a.bgyy,to_char(a.sqrq,'yyyy-mm-dd') sqrq,to_char(a.bgrq,'yyyy-mm-dd') sprq");

            // Requires ProjectList to hold at least one project. Single quotes in the project code
            // are doubled so a quote cannot end the SQL literal, and a null code becomes an empty
            // string. Rows come back newest application date first.
            sb.Append(" from DALNEREN_XM_BGXXB a,dalneren_dm_xmbgxlb b where a.xmlx='F' and xmdm='" + (ProjectList[0].xmdm ?? "").Replace("'", "''") + "' and a.bgxxh=b.bgxh order by sqrq desc");
            SxSoap sxs = new SxSoap();
            // The SQL text is compressed and sent to the named service; the reply is read only
            // when Flag is true, otherwise the method returns and ChangeRecords is left as it was.
            SxResult sr = sxs.Submit_Request("SJJZ.DALNEREN.FKJAXMBGCX.Commom", SB_CompressStr.Compress(sb.ToString()));

            if (sr.Flag)
            {
                XmlDocument returnDoc = new XmlDocument();
                // With XmlResolver set to null the parser does not fetch external entities or DTDs
                // referenced in the reply.
                returnDoc.XmlResolver = null;
                returnDoc.LoadXml(sr.Value);

                XmlDocument doc = new XmlDocument() { XmlResolver = null, InnerXml =returnDoc.InnerXml};
                XmlNode retMsgNode = SBBW_XmlOpr.GetNodeByPath(doc, "tiripPackage/returnState/returnMessage");

                List<SW_SX_XMBGDJ> modelList = new List<SW_SX_XMBGDJ>();

                XmlElement root = returnDoc.DocumentElement;
                // Each fkjaxmBgGridlb element is one result row whose child tags carry the query's
                // column aliases, so bgqmc and bghmc hold the before and after content and sprq
                // the approval date.
                XmlNodeList nodeList = root.GetElementsByTagName("fkjaxmBgGridlb");

                if (nodeList.Count > 0)
                {
                    string zt = "";
                    string bgxmc = "";
                    string bgqnr = "";
                    string bghnr = "";
                    string bgyy = "";
                    string sqrq = "";
                    string bgrq = "";
                    foreach (XmlNode parentNode in nodeList)
                    {
                        XmlNodeList ntzt = ((XmlElement)parentNode).GetElementsByTagName("zt");
                        XmlNodeList nbgxmc = ((XmlElement)parentNode).GetElementsByTagName("bgxmc");
                        XmlNodeList nbgqmc = ((XmlElement)parentNode).GetElementsByTagName("bgqmc");
                        XmlNodeList nbghmc = ((XmlElement)parentNode).GetElementsByTagName("bghmc");
                        XmlNodeList nbgyy = ((XmlElement)parentNode).GetElementsByTagName("bgyy");
                        XmlNodeList nsqrq = ((XmlElement)parentNode).GetElementsByTagName("sqrq");
                        XmlNodeList nbgrq = ((XmlElement)parentNode).GetElementsByTagName("sprq");
                        // Only the first matching tag is read, and each row element must contain
                        // all seven tags: for a missing tag [0] yields null and reading InnerText
                        // then throws.
                        zt = TS_SX_TextToCode.TS_NULLToEmpty(ntzt[0].InnerText);
                        bgxmc = TS_SX_TextToCode.TS_NULLToEmpty(nbgxmc[0].InnerText);
                        bgqnr = TS_SX_TextToCode.TS_NULLToEmpty(nbgqmc[0].InnerText);
                        bghnr = TS_SX_TextToCode.TS_NULLToEmpty(nbghmc[0].InnerText);
                        bgyy = TS_SX_TextToCode.TS_NULLToEmpty(nbgyy[0].InnerText);
                        sqrq = TS_SX_TextToCode.TS_NULLToEmpty(nsqrq[0].InnerText);
                        bgrq = TS_SX_TextToCode.TS_NULLToEmpty(nbgrq[0].InnerText);

                        SW_SX_XMBGDJ model = new SW_SX_XMBGDJ();
                        model.Bgxmc = bgxmc;
                        model.Bgqnr = bgqnr;
                        model.Bghnr = bghnr;
                        model.Bgyy = bgyy;
                        model.Sqrq = sqrq;
                        model.Bgrq = bgrq;
                        model.Zt = zt;
                        modelList.Add(model);
                    }
                    // Assigned only when at least one row came back.
                    ChangeRecords = modelList;
                }

            }
            else
            { return; }
        }

        private void Ts_Find_Click(object sender, EventArgs e)
        {
        }

        private void fpSpread1_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
        }

        /// <summary>
        /// 单击选中行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Clicks on column headers and on rows 0 and 1 (the title and first info row) change
            // no colours.
            if (!e.ColumnHeader && e.Row > 1)
            {
                if (fpSpread1.Sheets[0].Rows.Count != 0)
                {
                    int i = 0;
                    // Every row is reset to white first, so only one row is highlighted at a time.
                    for (; i < fpSpread1.Sheets[0].Rows.Count; i++)
                    {
                        fpSpread1.Sheets[0].Rows[i].BackColor = Color.White;
                    }
                    int z = e.Row;
                    fpSpread1.Sheets[0].Rows[z].BackColor = Color.FromArgb(255, 239, 213);

                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places two spreads, both docked to fill one panel, each with a sheet built by
        /// InitializeSheet; fpSpread1 is added to the panel first and so sits in front in the
        /// z-order, and only it gets the click handlers. The Shown handler hooked here makes the
        /// data load run once the form first appears.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.fpSpread2 = new FpSpread();
            this.sheetView1 = new SheetView();
            this.fpSpread1 = new FpSpread();
            this.fpSpread1_Sheet1 = new SheetView();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.fpSpread2)).BeginInit();
            ((ISupportInitialize)(this.sheetView1)).BeginInit();
            ((ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.fpSpread1);
            this.panel2.Controls.Add(this.fpSpread2);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1092, 728);
            this.panel2.TabIndex = 5;
            // 
            // fpSpread2
            // 
            this.fpSpread2.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, 项目变更信息查询表";
            this.fpSpread2.Dock = DockStyle.Fill;
            this.fpSpread2.Location = new Point(0, 0);
            this.fpSpread2.Name = "fpSpread2";
            this.fpSpread2.Sheets.AddRange(new SheetView[] { this.sheetView1 });
            this.fpSpread2.Size = new Size(1092, 728);
            this.fpSpread2.TabIndex = 1;
            // 
            // sheetView1
            // 
            InitializeSheet(this.sheetView1);
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, 项目变更信息查询表";
            this.fpSpread1.Dock = DockStyle.Fill;
            this.fpSpread1.Location = new Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new SheetView[] { this.fpSpread1_Sheet1 });
            this.fpSpread1.Size = new Size(1092, 728);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.CellClick += new CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.CellDoubleClick += new CellClickEventHandler(this.fpSpread1_CellDoubleClick);
            // 
            // fpSpread1_Sheet1
            // 
            InitializeSheet(this.fpSpread1_Sheet1);
            // 
            // ProjectChangeQueryForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1092, 728);
            this.Controls.Add(this.panel2);
            this.Name = "ProjectChangeQueryForm";
            this.Text = "ProjectChangeQueryForm";
            this.Shown += new EventHandler(this.ProjectChangeQueryForm_Shown);
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.fpSpread2)).EndInit();
            ((ISupportInitialize)(this.sheetView1)).EndInit();
            ((ISupportInitialize)(this.fpSpread1)).EndInit();
            ((ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 初始化项目变更信息查询表的表样
        /// </summary>
        private static void InitializeSheet(SheetView sheet)
        {
            // Reset clears earlier content and formatting, so the layout below starts from a blank
            // sheet.
            sheet.Reset();
            sheet.SheetName = "Sheet1";
            sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            sheet.ColumnCount = 7;
            sheet.RowCount = 6;

            Cell title = sheet.Cells.Get(0, 0);
            title.Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
            title.CellType = new TextCellType();
            // The title spans all seven columns, so the other row 0 cells styled below lie under
            // it.
            title.ColumnSpan = 7;
            title.Font = new Font("宋体", 24F, FontStyle.Bold);
            title.HorizontalAlignment = CellHorizontalAlignment.Center;
            title.Locked = false;
            title.Value = "项目变更信息查询表";
            title.VerticalAlignment = CellVerticalAlignment.Center;

            for (int column = 1; column < 7; column++)
            {
                Cell cell = sheet.Cells.Get(0, column);
                cell.Border = CreateBorder(false, true);
                if (column <= 3)
                {
                    cell.CellType = new TextCellType();
                }
                if (column == 1)
                {
                    cell.Font = new Font("宋体", 24F, FontStyle.Bold);
                    cell.HorizontalAlignment = CellHorizontalAlignment.Center;
                    cell.Locked = false;
                    cell.VerticalAlignment = CellVerticalAlignment.Center;
                }
                cell.Value = "房地产企业项目信息";
            }

            InitializeInfoRow(sheet, 1, "项目代码", "项目名称");
            InitializeInfoRow(sheet, 2, "纳税人识别号", "纳税人名称");

            Cell addressLabel = sheet.Cells.Get(3, 0);
            // The address row has the same two-column label as rows 1 and 2, but its value spans
            // five columns, 2 through 6, because there is no second label.
            SetLabelCell(addressLabel, CreateBorder(true, false), "项目地址");
            addressLabel.ColumnSpan = 2;
            SetLabelCell(sheet.Cells.Get(3, 1), CreateBorder(false, false), null);
            Cell addressValue = sheet.Cells.Get(3, 2);
            addressValue.BackColor = ValueBackColor;
            addressValue.Border = CreateBorder(false, false);
            addressValue.ColumnSpan = 5;
            addressValue.Locked = true;
            sheet.Cells.Get(3, 3).Border = CreateBorder(false, false);
            sheet.Cells.Get(3, 4).Border = CreateBorder(false, false);
            sheet.Cells.Get(3, 5).BackColor = ValueBackColor;
            sheet.Cells.Get(3, 5).Border = CreateBorder(false, false);
            sheet.Cells.Get(3, 6).Border = CreateBorder(false, false);

            // Row 4 holds the column headers in the order Data_Loading writes each record: state,
            // item, before, after, reason, application date, approval date.
            string[] headers = { "项目状态", "变更项名称", "变更前内容", "变更后内容", "变更原因", "申请日期", "审批日期" };
            for (int column = 0; column < 7; column++)
            {
                Cell header = sheet.Cells.Get(4, column);
                SetLabelCell(header, CreateBorder(column == 0, false), headers[column]);
                header.CellType = new TextCellType();

                Cell data = sheet.Cells.Get(5, column);
                data.Border = CreateBorder(column == 0, false);
                data.CellType = new TextCellType();
                // Every data cell is centred except the approval date in column 6, which is
                // aligned right.
                data.HorizontalAlignment = column == 6 ? CellHorizontalAlignment.Right : CellHorizontalAlignment.Center;
                data.Locked = true;
                data.VerticalAlignment = CellVerticalAlignment.Center;
            }

            // Column 0 (state) is the narrowest; the four text columns get 140 each and the two
            // date columns 120.
            float[] widths = { 68F, 140F, 140F, 140F, 140F, 120F, 120F };
            for (int column = 0; column < widths.Length; column++)
            {
                sheet.Columns.Get(column).Width = widths[column];
            }
            sheet.RowHeader.Columns.Default.Resizable = false;
            sheet.Rows.Get(0).Height = 75F;
            sheet.Rows.Get(0).Locked = true;
            sheet.Rows.Get(1).Height = 30F;
            sheet.Rows.Get(2).Height = 30F;
            sheet.Rows.Get(3).Height = 30F;
            sheet.Rows.Get(4).Height = 30F;
            sheet.Rows.Get(4).Locked = false;
            sheet.Rows.Get(5).Height = 30F;
            sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
        }

        /// <summary>
        /// 初始化“标签-内容-标签-内容”形式的信息行
        /// </summary>
        private static void InitializeInfoRow(SheetView sheet, int row, string firstLabel, string secondLabel)
        {
            // Lays out one row as label (columns 0–1), value (2–3), label (4), value (5–6);
            // Data_Loading writes into the value cells at columns 2 and 5.
            Cell first = sheet.Cells.Get(row, 0);
            SetLabelCell(first, CreateBorder(true, false), firstLabel);
            first.ColumnSpan = 2;
            SetLabelCell(sheet.Cells.Get(row, 1), CreateBorder(false, false), null);

            Cell firstValue = sheet.Cells.Get(row, 2);
            firstValue.BackColor = ValueBackColor;
            firstValue.Border = CreateBorder(false, false);
            firstValue.ColumnSpan = 2;
            firstValue.Locked = true;
            sheet.Cells.Get(row, 3).Border = CreateBorder(false, false);
            sheet.Cells.Get(row, 3).Locked = true;

            SetLabelCell(sheet.Cells.Get(row, 4), CreateBorder(false, false), secondLabel);

            Cell secondValue = sheet.Cells.Get(row, 5);
            secondValue.BackColor = ValueBackColor;
            secondValue.Border = CreateBorder(false, false);
            secondValue.ColumnSpan = 2;
            secondValue.Locked = true;
            sheet.Cells.Get(row, 6).Border = CreateBorder(false, false);
        }

        /// <summary>
        /// Shared styling for label cells: label colour, centred both ways and locked.
        /// </summary>
        private static void SetLabelCell(Cell cell, FarPoint.Win.IBorder border, string text)
        {
            cell.BackColor = LabelBackColor;
            cell.Border = border;
            cell.HorizontalAlignment = CellHorizontalAlignment.Center;
            cell.Locked = true;
            // Null is passed for cells lying under a span, so they get the styling without a value
            // of their own.
            if (text != null)
            {
                cell.Value = text;
            }
            cell.VerticalAlignment = CellVerticalAlignment.Center;
        }

        /// <summary>
        /// Right and bottom sides are always thin lines, left and top only when asked, so
        /// neighbouring cells never draw a shared edge twice; only column 0 asks for a left edge
        /// and only row 0 for a top edge, e.g. CreateBorder(true, false) for the row 4 header in
        /// column 0.
        /// </summary>
        private static FarPoint.Win.ComplexBorder CreateBorder(bool left, bool top)
        {
            return new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(left ? FarPoint.Win.ComplexBorderSideStyle.ThinLine : FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(top ? FarPoint.Win.ComplexBorderSideStyle.ThinLine : FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
        }
    }
}
