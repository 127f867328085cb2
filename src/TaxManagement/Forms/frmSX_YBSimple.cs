/*
 * Records a general taxpayer's choice of the simplified VAT collection method, using two FarPoint
 * Spread sheets: fpSpread1 for the record rows and fpSpread2 for attachment uploads. Load opens
 * both sheet templates from XML files under the startup folder and builds the VAT-type dropdown
 * from a local XML code table. Shown then runs remote eligibility queries through SxSoapClient and
 * either disables the form or loads the taxpayer's existing records into the rows from row 3 on.
 * On Confirm, CheckInfo runs first, then ConstructYBSimple and then CheckExInfo, and only then
 * does the detail dialog open. The fields nInit and nSelect are written by Shown and by cell
 * clicks, and the delete button and dropdown handler read them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.Model;
using System.IO;
using System.Xml.Linq;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxManagement.ClassLib;
using System.Runtime.InteropServices;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class frmSX_YBSimple : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbAddLine;
        private System.Windows.Forms.ToolStripButton tsbDeleteLine;
        private System.Windows.Forms.ToolStripButton tsbSure;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        private FarPoint.Win.Spread.SheetView fpSpread2_Sheet1;

        public frmSX_YBSimple()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: a toolbar on top, then a horizontal split with fpSpread1 above and a tab holding
        /// fpSpread2 below. Toolbar clicks, sheet changes, cell clicks and button clicks are wired
        /// to the handlers in this class.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbAddLine = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteLine = new System.Windows.Forms.ToolStripButton();
            this.tsbSure = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.fpSpread2 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread2_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddLine,
            this.tsbDeleteLine,
            this.tsbSure});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1438, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbAddLine
            // 
            this.tsbAddLine.AutoSize = false;
            this.tsbAddLine.Image = Properties.Resources.Picture13;
            this.tsbAddLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddLine.Name = "tsbAddLine";
            this.tsbAddLine.Size = new System.Drawing.Size(64, 27);
            this.tsbAddLine.Text = "增加行";
            this.tsbAddLine.Click += new System.EventHandler(this.tsbAddLine_Click);
            // 
            // tsbDeleteLine
            // 
            this.tsbDeleteLine.Image = Properties.Resources.Picture14;
            this.tsbDeleteLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteLine.Name = "tsbDeleteLine";
            this.tsbDeleteLine.Size = new System.Drawing.Size(64, 24);
            this.tsbDeleteLine.Text = "删除行";
            this.tsbDeleteLine.Click += new System.EventHandler(this.tsbDeleteLine_Click);
            // 
            // tsbSure
            // 
            this.tsbSure.Image = Properties.Resources.Picture11;
            this.tsbSure.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSure.Name = "tsbSure";
            this.tsbSure.Size = new System.Drawing.Size(52, 24);
            this.tsbSure.Text = "确定";
            this.tsbSure.Click += new System.EventHandler(this.tsbSure_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 27);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.fpSpread1);
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(1438, 653);
            this.splitContainer1.SplitterDistance = 479;
            this.splitContainer1.TabIndex = 1;
            // 
            // fpSpread1
            // 
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(1438, 479);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1438, 170);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.fpSpread2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1430, 144);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "附列资料";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // fpSpread2
            // 
            this.fpSpread2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread2.Location = new System.Drawing.Point(3, 3);
            this.fpSpread2.Name = "fpSpread2";
            this.fpSpread2.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread2_Sheet1});
            this.fpSpread2.Size = new System.Drawing.Size(1424, 138);
            this.fpSpread2.TabIndex = 1;
            this.fpSpread2.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread2_ButtonClicked);
            // 
            // fpSpread2_Sheet1
            // 
            this.fpSpread2_Sheet1.Reset();
            this.fpSpread2_Sheet1.SheetName = "Sheet1";
            // 
            // frmSX_YBSimple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1438, 680);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmSX_YBSimple";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "一般纳税人选择简易办法征收备案";
            this.Load += new System.EventHandler(this.frmSX_YBSimple_Load);
            this.Shown += new System.EventHandler(this.frmSX_YBSimple_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2_Sheet1)).EndInit();
            this.ResumeLayout(false);
        }

        int nChangeIndex = 0;
        /// <summary>
        /// Number of records GetInitList returned in Shown. CheckInfo and tsbDeleteLine_Click use
        /// it to treat rows 3 to 3+nInit-1 as loaded records rather than user-added rows.
        /// </summary>
        private int nInit = 0;
        /// <summary>
        /// Validation messages. CheckInfo clears this list and fills it; CheckExInfo appends to it.
        /// Only the first entry is ever shown to the user.
        /// </summary>
        private List<string> lstCheck = new List<string>();
        /// <summary>
        /// Operation-type text of each data row, collected by CheckInfo so it can reject a form
        /// where every row is "无操作".
        /// </summary>
        private List<string> lstOperType = new List<string>();
        /// <summary>
        /// Row index of the last cell clicked in fpSpread1, or -1 before any click. The delete
        /// button and com_EditorValueChanged both depend on it.
        /// </summary>
        int nSelect = -1;
        /// <summary>
        /// VAT-type code table used for dropdown contents and lookups by code. InitCombLX fills it
        /// during Load and keeps only entries whose XYBZ and YXBZ are both "Y".
        /// </summary>
        private List<JYBFZSZZSLX> lstJYBFZSZZSLX = new List<JYBFZSZZSLX>();
        /// <summary>
        /// Replaced by a new instance on every Confirm through ConstructYBSimple, then handed to
        /// the detail dialog.
        /// </summary>
        private YBSimple objYBSimple = new YBSimple();
        /// <summary>
        /// Rows marked "无操作". They are kept out of objYBSimple, but CheckExInfo still includes them
        /// so that unchanged periods count toward the overlap check.
        /// </summary>
        private List<Ybnsrjybfzs> NoneYbnsrjybfzsGridlb = new List<Ybnsrjybfzs>();

        private void frmSX_YBSimple_Load(object sender, EventArgs e)
        {
            string SSSX_YBSimple_Path = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\YBSimple", "SSSX_YBSimple.xml");
            // Opening the template fills the active sheet, so InitCombLX must run after this,
            // because it assigns a cell type on row 3 of the loaded sheet.
            fpSpread1.Open(SSSX_YBSimple_Path);
            fpSpread1.ActiveSheet.ColumnHeader.Visible = false;
            // Column 4 holds the period term in months. It is hidden but is still filled by
            // com_EditorValueChanged and read by CheckInfo.
            fpSpread1.ActiveSheet.Columns[4].Visible = false;

            string SSSX_YBSimple_FJZL_Path = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\YBSimple", "SSSX_YBSimple_FJZL.xml");
            fpSpread2.Open(SSSX_YBSimple_FJZL_Path);
            fpSpread2.ActiveSheet.ColumnHeader.Visible = false;

            InitCombLX();
        }

        private void InitCombOper()
        {
            // With EditorValue set to ItemData, the cell's Value becomes "0" or "2" while its Text
            // shows "无操作" or "删除". InitExistedRecord relies on this when it writes Value "0".
            string[] ItemData = { "0", "2" };
            string[] Items = { "无操作", "删除" };
            ComboBoxCellType combosbbnfs = new ComboBoxCellType();
            combosbbnfs.ItemData = ItemData;
            combosbbnfs.Items = Items;
            combosbbnfs.EditorValue = EditorValue.ItemData;
            // Only row 3 gets this dropdown directly; InitExistedRecord calls this method when
            // existing records are present.
            fpSpread1.ActiveSheet.Cells[3, 0].CellType = combosbbnfs;
        }

        /// 从XML取得多列下拉组合框代码表
        public List<JYBFZSZZSLX> GetSelectEntityAccoudingType(string name)
        {
            // Reads TaxManagement\XMLDB\{name}.xml under the startup folder and turns each
            // descendant named name+"_Item" into one entity with eight string attributes. Each of
            // those attributes must be present on every item, because reading .Value on a missing
            // attribute throws.
            List<JYBFZSZZSLX> enlist = new List<JYBFZSZZSLX>();
            string path = System.IO.Path.Combine(Application.StartupPath, @"TaxManagement\XMLDB\" + name + ".xml");
            XmlDocument business_doc = new XmlDocument();
            business_doc.Load(path);
            // The loaded XmlDocument is re-parsed as an XElement so the items can be queried with
            // LINQ to XML.
            XElement element = XElement.Parse(business_doc.OuterXml);
            var entitys = from p in element.Descendants(name + "_Item") select new { JYBFZSZZSLX_DM = p.Attribute("JYBFZSZZSLX_DM").Value, JYBFZSZZSLXMC = p.Attribute("JYBFZSZZSLXMC").Value, SJJYBFZSZZSLX_DM = p.Attribute("SJJYBFZSZZSLX_DM").Value, XYBZ = p.Attribute("XYBZ").Value, YXBZ = p.Attribute("YXBZ").Value, ZCYXQQ = p.Attribute("ZCYXQQ").Value, ZCYXQZ = p.Attribute("ZCYXQZ").Value, QX = p.Attribute("QX").Value };
            foreach (var j in entitys)
            {
                //获取自定义类实体类
                JYBFZSZZSLX entity = new JYBFZSZZSLX();
                entity.JYBFZSZZSLX_DM = j.JYBFZSZZSLX_DM;
                entity.JYBFZSZZSLXMC = j.JYBFZSZZSLXMC;
                entity.SJJYBFZSZZSLX_DM = j.SJJYBFZSZZSLX_DM;
                entity.XYBZ = j.XYBZ;
                entity.YXBZ = j.YXBZ;
                entity.ZCYXQQ = j.ZCYXQQ;
                entity.ZCYXQZ = j.ZCYXQZ;
                entity.QX = j.QX;
                enlist.Add(entity);
            }
            return enlist;
        }

        /// 初始化combbox
        private void InitCombLX()
        {
            // Lookups elsewhere use this filtered list, so a code filtered out here is treated as
            // unknown. For example, InitExistedRecord skips a loaded record with such a code.
            lstJYBFZSZZSLX = GetSelectEntityAccoudingType("XML_DM_RD_JYBFZSZZSLX").FindAll(O => O.XYBZ == "Y" && O.YXBZ == "Y");     
            MultiColumnComboBoxCellType com = new MultiColumnComboBoxCellType();
            DataTable dt = new DataTable();
            dt.Columns.Clear();
            dt.Rows.Clear();

            // Column order matters. DataColumn 0 makes the cell store the code, and ColumnEdit 1
            // shows the name in the cell. Columns 2 to 4 are displayed in the drop list only.
            dt.Columns.Add("代码");
            dt.Columns.Add("名称");
            dt.Columns.Add("政策有效期起");
            dt.Columns.Add("政策有效期止");
            dt.Columns.Add("期限");
            DataRow dr;
            foreach (JYBFZSZZSLX o in lstJYBFZSZZSLX)
            {
                dr = dt.NewRow();
                dr[0] = o.JYBFZSZZSLX_DM;
                dr[1] = o.JYBFZSZZSLXMC;
                dr[2] = o.ZCYXQQ;
                dr[3] = o.ZCYXQZ;
                dr[4] = o.QX;
                dt.Rows.Add(dr);
            }
            com.DataSourceList = dt;
            com.ColumnEdit = 1;
            com.DataColumn = 0;
            com.ListWidth = 0;
            com.ListResizeColumns = ListResizeColumns.Both;
            com.AutoSearch = FarPoint.Win.AutoSearch.SingleCharacter;
            // Only row 3 receives this type here. Rows added later get a copy of the formatting
            // when AddLine copies the row above with CopyRange.
            fpSpread1.ActiveSheet.Cells[3, 1].CellType = com;//指定个列的CellType
            // The handler is attached to the cell type, not to a row. It finds its row through
            // nSelect, so the row must have been clicked before it is edited.
            com.EditorValueChanged += new EventHandler(com_EditorValueChanged);
        }

        private void com_EditorValueChanged(object sender, EventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // Finds the chosen code in the lookup list, then copies that type's policy start,
            // policy end and term into columns 2, 3 and 4 of the clicked row.
            JYBFZSZZSLX entity = lstJYBFZSZZSLX.Find(o => o.JYBFZSZZSLX_DM == sv.Cells[nSelect, 1].Value.ToString());
            sv.Cells[nSelect, 2].Text = entity.ZCYXQQ;
            sv.Cells[nSelect, 3].Text = entity.ZCYXQZ;
            sv.Cells[nSelect, 4].Text = entity.QX;
        }

        private void frmSX_YBSimple_Shown(object sender, EventArgs e)
        {
            try
            {
                // The checks below run in order, and the first failure ends the method. Each
                // failure path closes the wait box and disables both the toolbar and fpSpread1 so
                // nothing can be edited or submitted.
                frmWaitingBox.CreateWaitForm();
                Sys_Comp comp = PublicInfo.Sys_Comp;
                // Any status code other than "03" blocks the form.
                if (comp.FxNsrztDm != "03")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n纳税人状态异常不允许操作！");
                    toolStrip1.Enabled = false;
                    fpSpread1.Enabled = false;
                    frmWaitingBox.CloseWaitForm();
                    return;
                }
                // Any value of this flag other than "N" blocks the form.
                if (comp.kqccsztdjbz != "N")
                {
                    MessageEx.ShowInfoMsg("系统提示：\r\n纳税人是跨区财产税登记纳税人！");
                    fpSpread1.Enabled = false;
                    toolStrip1.Enabled = false;
                    frmWaitingBox.CloseWaitForm();
                    return;
                }
                // GetNsrLb can also return an empty string when no usable row comes back; that
                // value is not "yb", so it blocks the form too.
                if (GetNsrLb() != "yb")
                {
                    MessageEx.ShowInfoMsg("系统提示：\r\n非一般纳税人不允许使用该模块！");
                    fpSpread1.Enabled = false;
                    toolStrip1.Enabled = false;
                    frmWaitingBox.CloseWaitForm();
                    return;
                }
                // IsExistXCBJ shows its own message when it returns true, so none is shown here.
                if (IsExistXCBJ("0019"))
                {
                    fpSpread1.Enabled = false;
                    toolStrip1.Enabled = false;
                    frmWaitingBox.CloseWaitForm();
                    return;
                }
                List<Ybnsrjybfzs> lstInit = GetInitList();
               
                // nInit counts every returned record, including any that InitExistedRecord later
                // skips because their type code is unknown.
                nInit = lstInit.Count;
                if (nInit != 0)
                {
                    InitExistedRecord(lstInit);  //已有记录初始化
                }
                else
                {
                    // With no existing records, row 3 becomes the first new row. It is marked "新增"
                    // but is not locked.
                    fpSpread1.ActiveSheet.Cells[3, 0].Text = "新增";
                }

                // Row 1 carries the taxpayer ID in column 1 and the name in column 3. The
                // second-to-last row receives today's date. The last row receives two names, which
                // ConstructYBSimple later reads back as Fzr and Jbr.
                fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH;
                fpSpread1.ActiveSheet.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRMC;
                SheetView sv = fpSpread1.ActiveSheet;
                sv.Cells[sv.RowCount - 2, 1].Text = System.DateTime.Now.ToString("yyyy-MM-dd");
                sv.Cells[sv.RowCount - 1, 1].Text = PublicInfo.Sys_Comp.G3_cwfzrxm;
                sv.Cells[sv.RowCount - 1, 3].Text = PublicInfo.Sys_Comp.G3_bsrxm;
                frmWaitingBox.CloseWaitForm();
            }
            catch (Exception ex)
            {
                // Any exception from the remote queries or from filling rows leaves the form
                // disabled after the message.
                frmWaitingBox.CloseWaitForm();
                MessageEx.ShowWarnMsg("系统提示：\r\n" + ex.Message);
                toolStrip1.Enabled = false;
                fpSpread1.Enabled = false;
            }

        }

        private void InitExistedRecord(List<Ybnsrjybfzs> lstInit)
        {
            // Gives row 3 the dropdown with "无操作" and "删除" before any record is written into it.
            InitCombOper();//操作类型
            if (lstInit.Count == 0)
            {
                fpSpread1.ActiveSheet.Cells[3, 0].Text = "新增";
                fpSpread1.ActiveSheet.Cells[3, 0].Locked = true;
            }
            // count is the number of records placed so far. The first known record fills row 3
            // directly, and each later one inserts a row with AddLine(false) and fills row
            // 3+count. Records with an unknown type do not advance count. For example, with three
            // records where the second is unknown, rows 3 and 4 are filled and count ends at 2.
            int count = 0;//判断是否有发生(第一种征税方式)
            for (int i = 0; i < lstInit.Count;i++)
            {
                if (count == 0)
                {
                    if (lstJYBFZSZZSLX.Find(O => O.JYBFZSZZSLX_DM == lstInit[i].XshwlxDm) != null)
                    {
                        fpSpread1.ActiveSheet.Cells[3, 0].Text = "无操作";
                        fpSpread1.ActiveSheet.Cells[3, 0].Value = "0";
                        fpSpread1.ActiveSheet.Cells[3, 1].Value = lstInit[i].XshwlxDm;
                        fpSpread1.ActiveSheet.Cells[3, 1].Text = lstJYBFZSZZSLX.Find(O => O.JYBFZSZZSLX_DM == lstInit[i].XshwlxDm).JYBFZSZZSLXMC;
                        fpSpread1.ActiveSheet.Cells[3, 2].Text = lstInit[i].Yxqq;
                        fpSpread1.ActiveSheet.Cells[3, 3].Text = lstInit[i].Yxqz;
                        fpSpread1.ActiveSheet.Cells[3, 5].Text = lstInit[i].Xmmc;
                        // The operation cell stays locked while the end date is today or later, so
                        // only expired records can have their operation changed. An end date that
                        // cannot be parsed throws, and Shown's catch then disables the form.
                        if (Convert.ToDateTime(lstInit[i].Yxqz) >= DateTime.Now)
                        {
                            fpSpread1.ActiveSheet.Cells[3, 0].Locked = true;
                        }
                        // Type, dates and project name are locked on every loaded row, whatever
                        // its end date.
                        fpSpread1.ActiveSheet.Cells[3, 1].Locked = true;
                        fpSpread1.ActiveSheet.Cells[3, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[3, 3].Locked = true;
                        fpSpread1.ActiveSheet.Cells[3, 5].Locked = true;
                        count++;
                    }
                }
                else
                {
                    if(lstJYBFZSZZSLX.Find(O=>O.JYBFZSZZSLX_DM == lstInit[i].XshwlxDm)!=null)
                    {
                        // AddLine(false) leaves the copied operation cell type in place, and the
                        // lines below fill and lock the row.
                        AddLine(false);
                        fpSpread1.ActiveSheet.Cells[3 + count, 0].Text = "无操作";
                        fpSpread1.ActiveSheet.Cells[3 + count, 0].Value = "0";
                        fpSpread1.ActiveSheet.Cells[3 + count, 1].Value = lstInit[i].XshwlxDm;
                        fpSpread1.ActiveSheet.Cells[3 + count, 1].Text = lstJYBFZSZZSLX.Find(O => O.JYBFZSZZSLX_DM == lstInit[i].XshwlxDm).JYBFZSZZSLXMC;
                        fpSpread1.ActiveSheet.Cells[3 + count, 2].Text = lstInit[i].Yxqq;
                        fpSpread1.ActiveSheet.Cells[3 + count, 3].Text = lstInit[i].Yxqz;
                        fpSpread1.ActiveSheet.Cells[3 + count, 5].Text = lstInit[i].Xmmc;
                        if (Convert.ToDateTime(lstInit[i].Yxqz) >= DateTime.Now)
                        {
                            fpSpread1.ActiveSheet.Cells[3 + count, 0].Locked = true;
                        }
                        fpSpread1.ActiveSheet.Cells[3 + count, 1].Locked = true;
                        fpSpread1.ActiveSheet.Cells[3 + count, 2].Locked = true;
                        fpSpread1.ActiveSheet.Cells[3 + count, 3].Locked = true;
                        fpSpread1.ActiveSheet.Cells[3 + count, 5].Locked = true;
                        count++;
                    }
                }
            }
        }

        /// <summary>
        /// SQL字符串值中的单引号转义
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal. A null input
            // is returned as null, which string.Format renders as empty.
            return value == null ? null : value.Replace("'", "''");
        }

        private static List<Ybnsrjybfzs> GetInitList()
        {
            List<Ybnsrjybfzs> lstInit = new List<Ybnsrjybfzs>();
            // Selects the taxpayer's non-voided records, joined with the type code table, using
            // the registration number from PublicInfo.
            var sql = "select distinct b.jybfzszzslx_dm, a.yxqq, a.yxqz, a.xmmc from hx_rd.rd_ybnsrjybfzsrdjgb a, HX_DM_QG.DM_RD_JYBFZSZZSLX b where a.djxh = '{0}'  and a.xshwlx_dm = b.jybfzszzslx_dm and a.zfbz_1 = 'N' ";
            var strSql = string.Format(sql, EscapeSqlValue(PublicInfo.Sys_Comp.FxDjxh));
            var sxNo = SxParm.GetTranSeq("ZSBA");
            var sxSoap = new SxSoapClient();
            // The SQL text is compressed and sent as the request payload. result.Flag tells
            // success from failure, and result.Value carries either XML or a message.
            var result = sxSoap.Submit_Request("SJJZ.TY.SDYJZSBA.Commom", SB_CompressStr.Compress(strSql));

            if (result.Flag == false)
            {
                // A failure whose message says nothing was found returns an empty list silently.
                // Any other failure shows that message and also returns an empty list.
                if (result.Value.ToString().Contains("没有查询到相应结果"))
                {
                    //没有差异信息
                }
                else
                {
                    MessageEx.ShowInfoMsg(result.Value.ToString());
                }
            }
            else
            {
                var doc = XDocument.Parse(result.Value.ToString());
                // 查询符合条件元素  
                var eles = from element in doc.Descendants() where element.Name.LocalName == "jyzsGridlb" select element;
                XNamespace style = "http://www.chinatax.gov.cn/dataspec/";

                foreach (var e in eles)
                {
                    Ybnsrjybfzs model_a = new Ybnsrjybfzs();
                    // A missing child element or the literal text "null" becomes an empty string.
                    // The type code is read from the child named jybfzszzslxmc.
                    model_a.XshwlxDm = e.Element("jybfzszzslxmc") != null ? e.Element("jybfzszzslxmc").Value == "null" ? "" : e.Element("jybfzszzslxmc").Value : "";
                    model_a.Xmmc = e.Element("xmmc") != null ? e.Element("xmmc").Value == "null" ? "" : e.Element("xmmc").Value : "";
                    model_a.Yxqq = e.Element("yxqq") != null ? e.Element("yxqq").Value == "null" ? "" : e.Element("yxqq").Value : "";
                    model_a.Yxqz =  e.Element("yxqz") != null ? e.Element("yxqz").Value == "null" ? "" : e.Element("yxqz").Value : "";
                    lstInit.Add(model_a);
                }
            }
            return lstInit;
        }

        /// <summary>
        /// 组装提交查询申请相关请求参数
        /// </summary>
        /// <returns></returns>
        public string PutTogetherCXBJ(string djxh, string sssx)
        {
            // Builds a query for the single most recent submission (rownum = 1 after ordering by
            // submit time, newest first) of matter code sssx for the given registration number.
            // Records in the four listed status codes are excluded.
            var sql = "select tjsj,swsxmc,ztmc from ( ";
            sql += " select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a,dm_dzswj_zt b where t.swsxdm = a.swsxdm and t.clzt = b.ztdm ";
            sql += " and t.djxh='{0}' and t.swsxdm = '{1}' and t.clzt not in('08','09','10','11') order by tjsj desc ) x where rownum = 1 ";
            return string.Format(sql, EscapeSqlValue(djxh), EscapeSqlValue(sssx));
        }

        /// <summary>
        /// 获取纳税人类型 xgm:小规模 yb:一般
        /// </summary>
        /// <returns></returns>
        private string GetNsrLb()
        {
            string lb = string.Empty;
            var strWhere = " select ";
            // The query yields 'yb' when the registration has a non-voided qualification record
            // with one of the listed type codes that has already started and has not expired.
            // Otherwise it yields 'xgm'.
            strWhere += " case  when exists (select 1  from hx_rd.rd_nsrzgxx_jgb b where t.djxh = b.djxh  ";
            strWhere += " and b.nsrzglx_dm IN ('201', '202','203')   AND b.zfbz_1 = 'N'   AND (b.yxqz = date '9999-12-31' OR b.yxqz >= sysdate) and b.yxqq<=sysdate) then   ";
            strWhere += "  'yb'  else  'xgm'  end nsrzg ";
            strWhere += " from hx_dj.dj_nsrxx t, hx_dm_zdy.dm_gy_swjg a   ";
            strWhere += " where a.swjg_dm = t.zgswskfj_dm  and t.yxbz = 'Y'   ";
            strWhere += " and t.djxh ='{0}'   ";
            strWhere = string.Format(strWhere, EscapeSqlValue(PublicInfo.Sys_Comp.FxDjxh));

            string tranSeq1 = SxParm.GetTranSeq("DBCX");
            SxSoapClient webService = new SxSoapClient();
            SxResult result = webService.Submit_Request("SJJZ.TY.SDGZZGJYCX.Commom", SB_CompressStr.Compress(strWhere));
            if (result.Flag == false)
            {
                // If the remote query fails, the local NSRLB field decides: 1 means "yb" and any
                // other value means "xgm".
                lb = PublicInfo.Sys_Comp.NSRLB == 1 ? "yb" : "xgm";
            }
            else
            {
                XDocument doc = XDocument.Parse(result.Value);
                var eles = from element in doc.Descendants() where element.Name.LocalName == "zgyjGridlb" select element;
                XNamespace style = "";
                string str = "";
                // Takes the sfcz text of the first result element whose value is neither empty nor
                // "null". If none qualifies, lb stays empty.
                foreach (var e in eles)
                {
                    str = e.Element("sfcz") != null ? e.Element("sfcz").Value == "null" ? "" : e.Element("sfcz").Value : "";
                    if (str.Length != 0)
                    {
                        lb = str;
                        break;
                    }
                }
            }
            return lb;
        }

        /// <summary>
        /// 是否存在未办结的相同类型申请
        /// </summary>
        /// <param name="sssx"></param>
        /// <returns></returns>
        public bool IsExistXCBJ(string sssx)
        {
            bool bFlag = false;
            string tranSeq2 = SxParm.GetTranSeq("DBCX");
            SxSoapClient webService = new SxSoapClient();
            // Returns true, which blocks the form, in two cases: a remote failure other than
            // "nothing found", or a most-recent submission that has any of its three fields
            // filled. Both cases show a message first.
            SxResult result = webService.Submit_Request("SJJZ.TY.SDSXWCQKCX.Commom", SB_CompressStr.Compress(PutTogetherCXBJ(PublicInfo.Sys_Comp.FxDjxh, sssx)));
            if (result.Flag == false)//暂无未办结
            {
                if (result.Value.ToString().Contains("没有查询到相应结果"))
                {
                    return false;
                }
                else
                {
                    MessageEx.ShowInfoMsg(result.Value.ToString());
                    return true;
                }
            }
            else
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(result.Value.ToString());
                //提交时间、申请类型、办结状态
                if (IsNullorEmpty(XmlOpr.GetNodeByPath(doc, "sxwcqkGrid/sxwcqkGridlb/tjsj").InnerText) && IsNullorEmpty(XmlOpr.GetNodeByPath(doc, "sxwcqkGrid/sxwcqkGridlb/swsxmc").InnerText) && IsNullorEmpty(XmlOpr.GetNodeByPath(doc, "sxwcqkGrid/sxwcqkGridlb/ztmc").InnerText))
                {
                    return false; //不存在未完成的申请
                }
                else
                {
                    MessageEx.ShowInfoMsg("纳税人存在未办结的该申请,暂时不能办理该项业务！");
                    return true;
                }
            }
        }

        /// <summary>
        /// 节点值是否为空
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private bool IsNullorEmpty(string node)
        {
            // Treats both the empty string and the literal text "null" as empty. A null argument
            // throws on .Length.
            if (node.Length == 0)
            {
                //不存在
                return true;
            }
            else if (node == "null")
            {
                return true;
            }
            else
                return false;
        }

        private void fpSpread2_CellClick(object sender, CellClickEventArgs e)
        {
        }

        private void tsbAddLine_Click(object sender, EventArgs e) //增加行
        {
            // true marks the new row as a user addition whose operation is fixed to "新增".
            AddLine(true);
        }

        private void AddLine(bool bFlag)
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // Commits any open editor before rows shift, so a pending edit is not applied to the
            // wrong row.
            fpSpread1.StopCellEditing();
            // Inserting before the last two rows keeps the date and signature rows at the bottom.
            // For example, with rows 0 to 5 and row 3 as the only data row, the new row is
            // inserted as row 4 and the footer moves to rows 5 and 6.
            sv.AddRows(sv.RowCount - 2, 1);  //最后两行不需要参与复制
            // Copies the previous data row (RowCount-4) into the new row (RowCount-3) so it
            // inherits cell types and formatting. The loop then clears the copied values and
            // unlocks every cell.
            sv.CopyRange(sv.RowCount - 4, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
            sv.Rows[sv.RowCount - 3].Height = sv.Rows[sv.RowCount - 4].Height;
            for (int i = 0; i <= sv.ColumnCount - 1; i++)
            {
                sv.Cells[sv.RowCount - 3, i].Text = "";//防止复制行，数据自动复制进来
                sv.Cells[sv.RowCount - 3, i].Value = "";
                sv.Cells[sv.RowCount - 3, i].Locked = false;
            }
            // For user-added rows, the operation cell gets a one-item "新增" dropdown and is locked,
            // so such rows can only be inserts.
            if(bFlag)
            {
                string[] Itemsxz = { "新增" };
                ComboBoxCellType combosbbnfsxz = new ComboBoxCellType();
                combosbbnfsxz.Items = Itemsxz;
                fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 0].CellType = combosbbnfsxz;
                sv.Cells[sv.RowCount - 3, 0].Text = "新增";//设置新增项为新增
                sv.Cells[sv.RowCount - 3, 0].Locked = true;
            }
        }

        private void tsbDeleteLine_Click(object sender, EventArgs e) //删除行
        {
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            // Deletable rows run from 3+max(nInit,1) to RowCount-3, and the row removed is the
            // active cell's row. With nInit 0, row 3 can never be deleted; with nInit 2, loaded
            // rows 3 and 4 are protected and deletion starts at row 5.
            if (nSelect >= 3 + Math.Max(nInit, 1) && nSelect <= sv.RowCount - 3)
            {
                sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
            }
            else if (nSelect >= 3 && nSelect < 3 + nInit)
            {
                // Loaded rows cannot be removed here; the message points the user to the "删除"
                // operation type instead.
                MessageEx.ShowInfoMsg(" 初始化的数据不能删除，可通过操作类型删除");
            }
            else
            {
                MessageEx.ShowInfoMsg(" 请先选中删除行！");
            }
        }

        private void tsbSure_Click(object sender, EventArgs e) //确定
        {
            // Both sheets stop editing so values still being typed are included in the checks.
            fpSpread1.StopCellEditing();
            fpSpread2.StopCellEditing();
            if (!CheckInfo())
            {
                return;
            }
            // This order is needed: CheckExInfo reads the lists that ConstructYBSimple builds, and
            // ConstructYBSimple reads cell values that CheckInfo has already validated.
            ConstructYBSimple();
            if (!CheckExInfo())
            {
                return;
            }
            frmSX_YBSimple_MX frm = new frmSX_YBSimple_MX(fpSpread1.ActiveSheet, fpSpread2.ActiveSheet, objYBSimple);

            //提交错误弹出窗体取消操作时，需要还原单元格状态
            List<System.Drawing.Point> lstCheckrow1 = new List<System.Drawing.Point>();
            List<System.Drawing.Point> lstCheckrow2 = new List<System.Drawing.Point>();
            List<Color> lstbackcolorrow1 = new List<Color>();
            List<Color> lstbackcolorrow2 = new List<Color>();
            // Snapshots the back colour of every cell in row-major order, and records which cells
            // are unlocked (X = row, Y = column). This lets the sheet state be restored if the
            // dialog ends without submitting.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    lstbackcolorrow1.Add(fpSpread1.ActiveSheet.Cells[i, j].BackColor);
                    if (fpSpread1.ActiveSheet.Cells[i, j].Locked == false)
                    {
                        lstCheckrow1.Add(new System.Drawing.Point(i, j));
                    }
                }
            }
            for (int i = 0; i < fpSpread2.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread2.ActiveSheet.ColumnCount; j++)
                {
                    lstbackcolorrow2.Add(fpSpread2.ActiveSheet.Cells[i, j].BackColor);
                    if (fpSpread2.ActiveSheet.Cells[i, j].Locked == false)
                    {
                        lstCheckrow2.Add(new System.Drawing.Point(i, j));
                    }
                }
            }
            frm.ShowDialog();
            // A successful submit disables the toolbar for the rest of this form's life.
            if (frm.IsSubmit)//提交成功
            {
                toolStrip1.Enabled = false;
            }
            else
            {
                foreach (System.Drawing.Point p in lstCheckrow1)
                {
                    fpSpread1.ActiveSheet.Cells[p.X, p.Y].Locked = false;
                }
                for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
                {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        // Restoring by index i*ColumnCount+j matches the snapshot only if the
                        // dialog left the row and column counts unchanged.
                        fpSpread1.ActiveSheet.Cells[i, j].BackColor = lstbackcolorrow1[i * fpSpread1.ActiveSheet.ColumnCount + j];
                    }
                }

                foreach (System.Drawing.Point p in lstCheckrow2)
                {
                    fpSpread2.ActiveSheet.Cells[p.X, p.Y].Locked = false;
                }
                for (int i = 0; i < fpSpread2.ActiveSheet.RowCount; i++)
                {
                    for (int j = 0; j < fpSpread2.ActiveSheet.ColumnCount; j++)
                    {
                        fpSpread2.ActiveSheet.Cells[i, j].BackColor = lstbackcolorrow2[i * fpSpread2.ActiveSheet.ColumnCount + j];
                    }
                }
            }
        }

        private bool CheckExInfo()
        {
            List<Ybnsrjybfzs> lst = new List<Ybnsrjybfzs>();
            // Inserts, updates and no-operation rows take part in the check. Rows being deleted do
            // not.
            lst.AddRange(objYBSimple.insertYbnsrjybfzsGridlb);
            lst.AddRange(objYBSimple.updateYbnsrjybfzsGridlb);
            lst.AddRange(NoneYbnsrjybfzsGridlb);
            Dictionary<string, List<Ybnsrjybfzs>> dic = new Dictionary<string, List<Ybnsrjybfzs>>();
            foreach (Ybnsrjybfzs y in lst)
            {
                // Groups records by type code so that periods are compared only within the same
                // type.
                if (dic.Keys.Contains(y.XshwlxDm))
                {
                    dic[y.XshwlxDm].Add(y);
                }
                else
                {
                    dic.Add(y.XshwlxDm, new List<Ybnsrjybfzs> { y });
                }
            }

            foreach (var key in dic.Keys)
            {
                //检查增值税类型的有效期时间不能交叉
                List<Ybnsrjybfzs> dayslst = dic[key];
                // Dates are checked only when one type has more than one record. The check sorts
                // all start and end dates. If the periods do not overlap, each record's end date
                // sits right after its own start date. For example, Jan–Jun and Jul–Dec sort as
                // [Jan, Jun, Jul, Dec], giving index gaps of 1 and 1. Jan–Aug and Jul–Dec give
                // [Jan, Jul, Aug, Dec], so Jan–Aug has a gap of 2 and is rejected.
                if (dayslst.Count > 1)
                {
                    List<DateTime> lstdays = new List<DateTime> { };
                    for (int i = 0; i < dayslst.Count; i++)
                    {
                        lstdays.Add(Convert.ToDateTime(dayslst[i].Yxqq));//有效期起
                        lstdays.Add(Convert.ToDateTime(dayslst[i].Yxqz));//有效期止
                    }
                    lstdays.Sort();
                    for (int i = 0; i < dayslst.Count; i++)
                    {
                        if ((lstdays.IndexOf(Convert.ToDateTime(dayslst[i].Yxqz)) - lstdays.IndexOf(Convert.ToDateTime(dayslst[i].Yxqq))) != 1)
                        {
                            // lstCheck is empty at this point because CheckInfo cleared it and
                            // passed, so lstCheck[0] is this message.
                            lstCheck.Add("电子税务局错误提示：相同的增值税类型,有效期不能存在时间交叉");
                            MessageEx.ShowInfoMsg(lstCheck[0]);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        //构造一般纳税人选择简易办法征收备案的实体类
        private void ConstructYBSimple()
        {
            // These clears act on the previous object, and a new YBSimple replaces it just below.
            // The NoneYbnsrjybfzsGridlb clear matters because that list is a field reused across
            // confirms.
            objYBSimple.updateYbnsrjybfzsGridlb.Clear();
            objYBSimple.deleteYbnsrjybfzsGridlb.Clear();
            objYBSimple.insertYbnsrjybfzsGridlb.Clear();
            NoneYbnsrjybfzsGridlb.Clear();
            SheetView sv = fpSpread1.ActiveSheet;
            // One new id is shared by every record of this submission.
            string Lcslid = Guid.NewGuid().ToString("N");
            objYBSimple = new YBSimple();
            // The last row holds the two names that Shown filled in columns 1 and 3.
            objYBSimple.Fzr = sv.Cells[sv.RowCount - 1, 1].Text.Trim();
            objYBSimple.Jbr = sv.Cells[sv.RowCount - 1, 3].Text.Trim();
            objYBSimple.Lcslid = Lcslid;

            // Rows 3 through RowCount-3 are the data rows. Each row goes to the insert, update,
            // delete or no-operation list by its operation text, and a row whose text matches none
            // of these is left out. Every record gets today's date, empty uuids and Zfbz1 "N".
            for (int i = 3; i <= sv.RowCount - 3; i++)
            {
                if (sv.Cells[i, 0].Text == "新增")
                {
                    objYBSimple.insertYbnsrjybfzsGridlb.Add(new Ybnsrjybfzs
                    {
                        Jybfzsrduuid = string.Empty,
                        Lcslid = Lcslid,
                        LrrDm = "",
                        Sjgsdq = PublicInfo.Sys_Comp.FxSjgsdq,
                        XgrDm = "",
                        Xgrq = System.DateTime.Now.ToString("yyyy-MM-dd"),
                        Xmmc = sv.Cells[i, 5].Text.Trim(),
                        XshwlxDm = sv.Cells[i, 1].Value.ToString(),
                        XshwlxMc = sv.Cells[i, 1].Text.Trim(),
                        Ywpzuuid = string.Empty,
                        Yxqq = sv.Cells[i, 2].Text.Trim(),
                        Yxqz = sv.Cells[i, 3].Text.Trim(),
                        Zfbz1 = "N",
                        ZfrDm = "",
                        Zfrq1 = ""
                    });
                }
                else if (sv.Cells[i, 0].Text == "修改")
                {
                    objYBSimple.updateYbnsrjybfzsGridlb.Add(new Ybnsrjybfzs
                    {
                        Jybfzsrduuid = string.Empty,
                        Lcslid = Lcslid,
                        LrrDm = "",
                        Sjgsdq = PublicInfo.Sys_Comp.FxSjgsdq,
                        XgrDm = "",
                        Xgrq = System.DateTime.Now.ToString("yyyy-MM-dd"),
                        Xmmc = sv.Cells[i, 5].Text.Trim(),
                        XshwlxDm = sv.Cells[i, 1].Value.ToString(),
                        XshwlxMc = sv.Cells[i, 1].Text.Trim(),
                        Ywpzuuid = string.Empty,
                        Yxqq = sv.Cells[i, 2].Text.Trim(),
                        Yxqz = sv.Cells[i, 3].Text.Trim(),
                        Zfbz1 = "N",
                        ZfrDm = "",
                        Zfrq1 = ""
                    });
                }
                else if (sv.Cells[i, 0].Text == "删除")
                {
                    objYBSimple.deleteYbnsrjybfzsGridlb.Add(new Ybnsrjybfzs
                    {
                        Jybfzsrduuid = string.Empty,
                        Lcslid = Lcslid,
                        LrrDm = "",
                        Sjgsdq = PublicInfo.Sys_Comp.FxSjgsdq,
                        XgrDm = "",
                        Xgrq = System.DateTime.Now.ToString("yyyy-MM-dd"),
                        Xmmc = sv.Cells[i, 5].Text.Trim(),
                        XshwlxDm = sv.Cells[i, 1].Value.ToString(),
                        XshwlxMc = sv.Cells[i, 1].Text.Trim(),
                        Ywpzuuid = string.Empty,
                        Yxqq = sv.Cells[i, 2].Text.Trim(),
                        Yxqz = sv.Cells[i, 3].Text.Trim(),
                        Zfbz1 = "N",
                        ZfrDm = "",
                        Zfrq1 = ""
                    });
                }
                else if(sv.Cells[i, 0].Text == "无操作")
                {
                    NoneYbnsrjybfzsGridlb.Add(new Ybnsrjybfzs
                    {
                        Jybfzsrduuid = string.Empty,
                        Lcslid = Lcslid,
                        LrrDm = "",
                        Sjgsdq = PublicInfo.Sys_Comp.FxSjgsdq,
                        XgrDm = "",
                        Xgrq = System.DateTime.Now.ToString("yyyy-MM-dd"),
                        Xmmc = sv.Cells[i, 5].Text.Trim(),
                        XshwlxDm = sv.Cells[i, 1].Value.ToString(),
                        XshwlxMc = sv.Cells[i, 1].Text.Trim(),
                        Ywpzuuid = string.Empty,
                        Yxqq = sv.Cells[i, 2].Text.Trim(),
                        Yxqz = sv.Cells[i, 3].Text.Trim(),
                        Zfbz1 = "N",
                        ZfrDm = "",
                        Zfrq1 = ""
                    });
                }
            }
        }

        //校验录入数据是否合法
        private bool CheckInfo()
        {
            // The data rows end just before the template's cell named "SQRQ", so rows 3 to count-1
            // are checked.
            int count = fpSpread1.ActiveSheet.Cells["SQRQ"].Row.Index;
            int nOld = count - 3 - this.nInit;
            lstOperType.Clear();
            lstCheck.Clear();
            SheetView sv = fpSpread1.ActiveSheet;
            for (int i = 3; i < count; i++)
            {
                lstOperType.Add(sv.Cells[i, 0].Text.Trim());
                // An empty operation is reported, but the type and date checks for that row still
                // run.
                if (sv.Cells[i, 0].Text.Trim().Length == 0)
                {
                    lstCheck.Add("操作类型不能为空！");
                }
                // The date checks form an else-if chain, so a row reports only its first missing
                // field. A date that cannot be parsed skips the remaining checks for that row
                // through continue.
                if (sv.Cells[i, 1].Text.Trim().Length == 0 || sv.Cells[i, 1].Value == null)
                {
                    lstCheck.Add("选择简易办法征收增值税类型不能为空！");
                }
                else if (sv.Cells[i, 2].Text.Trim().Length == 0)
                {
                    lstCheck.Add("有效期起不能为空！");
                }
                else if (sv.Cells[i, 3].Text.Trim().Length == 0)
                {
                    lstCheck.Add("有效期止不能为空！");
                }
                else
                {
                    DateTime yxqq = new DateTime(), yxqz = new DateTime();
                    try
                    {
                        yxqq = Convert.ToDateTime(sv.Cells[i, 2].Text.Trim());
                    }
                    catch (Exception)
                    {
                        lstCheck.Add("有效期起格式不正确！");
                        continue;
                    }
                    try
                    {
                        yxqz = Convert.ToDateTime(sv.Cells[i, 3].Text.Trim());
                    }
                    catch (Exception)
                    {

                        lstCheck.Add("有效期止格式不正确！");
                        continue;
                    }
                    // qx is the term in months from hidden column 4, and a blank term counts as 0.
                    // The end date must then fall at least qx months after the start: with a start
                    // of 1 January and qx 36, the end must be no earlier than 1 January three
                    // years later.
                    int qx = sv.Cells[i, 4].Text.Trim().Length == 0 ? 0 : Convert.ToInt32(sv.Cells[i, 4].Text.Trim());
                    if (yxqq > yxqz)
                    {
                        lstCheck.Add("有效期起必须小于有效期止！");
                    }
                    if (yxqz < yxqq.AddMonths(qx))
                    {
                        lstCheck.Add(string.Format("有效期止必须在有效期起{0}个月后！", qx));
                    }
                    else
                    {
                        // The policy bounds are checked only when the term check passes, and an
                        // empty policy date skips its bound.
                        string ZCYXQQ = lstJYBFZSZZSLX.Find(O => O.JYBFZSZZSLX_DM == sv.Cells[i, 1].Value.ToString()).ZCYXQQ;
                        if (ZCYXQQ != string.Empty)
                        {
                            if (yxqq < Convert.ToDateTime(ZCYXQQ))
                            {
                                lstCheck.Add("有效期起不能小于政策有效期起！");
                            }
                        }

                        string ZCYXQZ = lstJYBFZSZZSLX.Find(O => O.JYBFZSZZSLX_DM == sv.Cells[i, 1].Value.ToString()).ZCYXQZ;
                        if (ZCYXQZ != string.Empty)
                        {
                            if (yxqz > Convert.ToDateTime(ZCYXQZ))
                            {
                                lstCheck.Add("有效期止不能大于政策有效期止！");
                            }
                        }
                    }
                }
            }
            // 附件上传验证
            for (int i = 2; i <= 3; i++)
            {
                if (fpSpread2.ActiveSheet.Cells[i, 7].Text.Trim() != "已上传")
                {
                    lstCheck.Add("附件没有上传!");
                }
            }

            // When there are no data rows, both counts are 0, so this check fails and an error is
            // added.
            if (lstOperType.Count(o => o == "无操作") == lstOperType.Count)
            {
                lstCheck.Add("操作类型不能都为无操作");
            }
            if (lstCheck.Count == 0)
            {
                return true;
            }
            else
            {
                // Only the first collected message is shown.
                MessageEx.ShowInfoMsg("电子税务局错误提示:\r\n" + lstCheck[0].ToString());
                return false;
            }
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // A start date typed into a data row is moved to the first of its month.
            if (e.Column == 2 && e.Row >= 3 && e.Row <= sv.RowCount - 3)
            {
                DateTime dt = Convert.ToDateTime(sv.Cells[e.Row, 2].Value.ToString());
                sv.Cells[e.Row, 2].Text = dt.ToString("yyyy-MM") + "-01";
            }
            if (e.Column == 3 && e.Row >= 3 && e.Row <= sv.RowCount - 3)
            {
                DateTime dt = Convert.ToDateTime(sv.Cells[e.Row, 3].Value.ToString());
                // An end date is moved to the last day of its month: 15 February becomes 15 March,
                // then 1 March, then 28 February (29 in a leap year).
                dt = dt.AddMonths(1);  //加一个月，以一个整月为计算单位
                dt = Convert.ToDateTime(dt.ToString("yyyy-MM") + "-01");
                dt = dt.AddDays(-1);
                sv.Cells[e.Row, 3].Text = dt.ToString("yyyy-MM-dd");
            }
        }

        private void fpSpread2_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Only the buttons in column 8 of attachment rows 2 and 3 respond.
            if (e.Column == 8 && (e.Row == 2 || e.Row == 3))
            {
                string uuid = Guid.NewGuid().ToString("N");
                var openFileDialog1 = new OpenFileDialog();
                string strSrcFile = "";
                openFileDialog1.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    strSrcFile = openFileDialog1.FileName;
                }
                else
                {
                    // Cancelling the file dialog marks the row as not uploaded, even if a file was
                    // uploaded earlier.
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                    return;
                }

                int nPoint = 0;
                string strExtension = string.Empty;
                string strNewFileName = string.Empty;
                nPoint = openFileDialog1.FileName.LastIndexOf('.');
                strExtension = openFileDialog1.FileName.Substring(nPoint);
                // The stored name is a new GUID plus the original extension, taken from the last
                // '.' in the path.
                string filename = uuid + strExtension;
                FileInfo f = new FileInfo(strSrcFile);
                bool bFlag = FtpUpload.UploadFileByBW(openFileDialog1.FileName, filename);
                if (bFlag)
                {
                    // On success, column 7 shows "已上传" in red, column 10 keeps the stored name and
                    // column 9 the original path. A copy is also placed in the flzl_temp folder
                    // under the startup path, overwriting any file with the same name.
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "已上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(255, 0, 0);
                    fpSpread2.ActiveSheet.Cells[e.Row, 10].Text = filename;
                    if (!Directory.Exists(Application.StartupPath + "\\\\" + "flzl_temp"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\\\" + "flzl_temp");
                    }
                    File.Copy(openFileDialog1.FileName, Application.StartupPath + "\\\\" + "flzl_temp" + "\\\\" + filename, true);
                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = openFileDialog1.FileName;
                    MessageEx.ShowOkMsg(" 上传成功");
                }
                else
                {
                    MessageEx.ShowWarnMsg(" 上传失败");
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                }

            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // Stored for tsbDeleteLine_Click and com_EditorValueChanged, which both act on the
            // last clicked row.
            this.nSelect = e.Row;
        }
    }
}
