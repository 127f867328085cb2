/*
 * Builds and supports a tax report entry form: a toolbar, a FarPoint spread holding the report
 * sheets, and a bottom tab area with fill-in instructions, a report list grid and an audit result
 * grid. InitializeComponent creates the controls and wires the toolbar, spread, grid and form
 * events to their handlers. The report list grid is bound to TS_SB_SBReport items and then
 * decorated with required and saved marks. The remaining helpers lock spread cells for a declared
 * period, replay a cell change through the spread's change handler, and supply small lookups,
 * comparisons and number parsing for relationship formulas.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Ionic.Zip;
using Pelbevio.eTax.Common.Security;

namespace Pelbevio.eTax.TaxService.Forms
{
   public partial class frmTS_SD_B_YJN : Form, IFormState,ITS_SB_DeclareState
   {
       #region 界面布局及方法

       private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Each bound row is expected to carry a TS_SB_SBReport, and its name cell is rewritten
            // as BJC(BSM), replacing the plain BSM value the designer binds to that column.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                TS_SB_SBReport sb = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", sb.TS_BB_BXX.BJC, sb.TS_BB_BXX.BSM);
                if (sb.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (sb.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    // Unsaved reports show a red ×, while saved ones show √ in the grid's default
                    // colour.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }
        private void frmTS_SD_B_YJN_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape reuses the toolbar toggle with null sender and arguments, so that handler
                // must not rely on either.
                this.tsbFullScreen_Click(null, null);
            }
        }

       #endregion

       #region 功能按钮

       private void tsbDeleteLine_Click(object sender, EventArgs e)
       {
          
       }
       #region AddF
       /// <summary>
       /// Chooses the date string for the declare lock from the period type; any value other than
       /// month, season or year falls back to the month string.
       /// </summary>
       public void UpdateSBState()
       {
           if (MonthSeasonYear == EnumMonthSeasonYear.月)
           {
               FpSOperater.DeclareLocked(fpSpread1, "2", TS_SB_Date.MonthString);
           }
           else if (MonthSeasonYear == EnumMonthSeasonYear.季)
           {
               FpSOperater.DeclareLocked(fpSpread1, "2", TS_SB_Date.SeasonString);
           }
           else if (MonthSeasonYear == EnumMonthSeasonYear.年)
           {
               FpSOperater.DeclareLocked(fpSpread1, "2", TS_SB_Date.YearString);
           }
           else
           {
               FpSOperater.DeclareLocked(fpSpread1, "2", TS_SB_Date.MonthString);
           }
           
       }
       private void tSBAddData_Click(object sender, EventArgs e)
       {

       }
       #endregion
       private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
       {

       }

       private void toolStrip1_ItemClicked_1(object sender, ToolStripItemClickedEventArgs e)
       {

       }

       private void tsbExtract_Click(object sender, EventArgs e)
       {

       }
       #endregion
       #region <方法 - 私有>


       #region 表格
       /// <param name="sv">表格本身</param>
       /// <param name="row_begin">起始行下标,包含该行</param>
       /// <param name="row_end">结束行下标,不包含该行</param>
       /// <param name="colum_begin">起始列，包含该</param>
       /// <param name="colum_end">结束列，不包含该</param>
       private void LockCell(SheetView sv, int row_begin, int row_end, int colum_begin, int colum_end)
       {
           // Both ranges are half-open: rows 2 to 5 and columns 0 to 3 lock rows 2, 3, 4 and
           // columns 0, 1, 2, nine cells in all, and a begin not below its end locks nothing.
           for (int i = row_begin; i < row_end; i++)
           {
               for (int j = colum_begin; j < colum_end; j++)
               {
                   sv.Cells[i, j].Locked = true;
               }
           }
       }
       public void changeEventTrigger(int row, int col)
       {
           // Passes a null view and a null sender, so fpSpread1_Change must cope with both when
           // called this way.
           ChangeEventArgs e = new ChangeEventArgs((SpreadView)null, row, col);
           fpSpread1_Change(null, e);
       }

       #endregion

       #region 关系公式
       /// <summary>
       /// Returns "Y" when any entry in pubXMLFileLst with this BDH is visible, and "N" when the
       /// list is empty, nothing matches or every match is hidden.
       /// </summary>
       string IFCZ(int bdh)
       {
           
           string IFGZ = "N";
           for (int i = 0; i < pubXMLFileLst.Count; i++)
           {

               if (bdh == pubXMLFileLst[i].TS_BB_BXX.BDH)
               {
                   if (pubXMLFileLst[i].IsVisible)
                   { 
                           IFGZ = "Y";
                   }
               }
           }
           return IFGZ;
       }
       /// <summary>
       /// Returns the smaller value rounded to two places as text, and s2 on a tie; decimal
       /// Math.Round rounds halves to even, so 2.345 and 9 give "2.34".
       /// </summary>
       private string MinData(decimal s1, decimal s2)
       {
           if (s1 >= s2)
           {
               return System.Math.Round(s2, 2).ToString();
           }
           else
           {
             return System.Math.Round(s1, 2).ToString();
           }
       }
       /// <summary>
       /// Returns false only when both times are present and the start is later than the end; a
       /// missing start, a missing end, both missing, or a parse error that is logged all give
       /// true.
       /// </summary>
       private bool BijiaoTime(string kssj, string jssj)//开始时间 结束时间
       {
           try
           {
               bool Flag = true;
               if (!string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
               {
                   DateTime dtKssj = Convert.ToDateTime(TS_DataConvert.GetDatetimeFromCellText2(kssj));
                   DateTime dtJssj = Convert.ToDateTime(TS_DataConvert.GetDatetimeFromCellText2(jssj));
                   if (dtKssj > dtJssj)
                   {
                       Flag = false;
                   }
                   else
                   {
                       Flag = true;
                   }
               }
               else if (string.IsNullOrEmpty(kssj) && string.IsNullOrEmpty(jssj))
               {
                   Flag = true;
               }
               else if (string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
               {
                   Flag = true;
               }
               return Flag;
           }
           catch (Exception err)
           {
               Log.Error("比较时间"+err);
               return true;
           }
       }
       /// <summary>
       /// Only an uppercase E selects Float parsing, so "1.5E3" becomes 1500; other text goes
       /// through Convert.ToDecimal with the current culture.
       /// </summary>
       private decimal ChangeDataToD(string strData) 
       {
           decimal DatasToD = 0.0M;
           if (strData.Contains("E"))
           {
               DatasToD = Convert.ToDecimal(decimal.Parse(strData.ToString(), System.Globalization.NumberStyles.Float));
           }
           else
           {
               DatasToD = Convert.ToDecimal(strData);
           }
           return DatasToD;
       
       }
       #endregion


       #endregion

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit dispose, before the
            // base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTS_SD_B_YJN));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbExtrSvr = new System.Windows.Forms.ToolStripButton();
            this.tsbExtract = new System.Windows.Forms.ToolStripButton();
            this.tsbAddLine = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteLine = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbDeclare = new System.Windows.Forms.ToolStripButton();
            this.tsbFeedback = new System.Windows.Forms.ToolStripButton();
            this.tsbFormula = new System.Windows.Forms.ToolStripButton();
            this.tsbTBSM = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.tsbFullScreen = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.scTBSM = new System.Windows.Forms.SplitContainer();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.tcInfo = new System.Windows.Forms.TabControl();
            this.tpTBSM = new System.Windows.Forms.TabPage();
            this.txtTBSM = new System.Windows.Forms.TextBox();
            this.tpBXX = new System.Windows.Forms.TabPage();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.colOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTS_BB_BXXBSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsMust = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsSaved = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpSHJG = new System.Windows.Forms.TabPage();
            this.dgvSHJG = new System.Windows.Forms.DataGridView();
            this.colResultBSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultLC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultSHGX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultGZMS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scTBSM)).BeginInit();
            this.scTBSM.Panel1.SuspendLayout();
            this.scTBSM.Panel2.SuspendLayout();
            this.scTBSM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            this.tcInfo.SuspendLayout();
            this.tpTBSM.SuspendLayout();
            this.tpBXX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.tpSHJG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSHJG)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSelect,
            this.tsbExtrSvr,
            this.tsbExtract,
            this.tsbAddLine,
            this.tsbDeleteLine,
            this.tsbClear,
            this.tsbSave,
            this.tsbDeclare,
            this.tsbFeedback,
            this.tsbFormula,
            this.tsbTBSM,
            this.tsbPrint,
            this.tsbExport,
            this.tsbFullScreen});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1010, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSelect
            // 
            this.tsbSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelect.Image")));
            this.tsbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new System.Drawing.Size(77, 24);
            this.tsbSelect.Text = "选择报表";
            this.tsbSelect.Click += new System.EventHandler(this.tsbSelect_Click);
            // 
            // tsbExtrSvr
            // 
            this.tsbExtrSvr.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._34;
            this.tsbExtrSvr.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExtrSvr.Name = "tsbExtrSvr";
            this.tsbExtrSvr.Size = new System.Drawing.Size(77, 24);
            this.tsbExtrSvr.Text = "提取上期";
            this.tsbExtrSvr.Click += new System.EventHandler(this.tsbExtrSvr_Click);
            // 
            // tsbExtract
            // 
            this.tsbExtract.Image = ((System.Drawing.Image)(resources.GetObject("tsbExtract.Image")));
            this.tsbExtract.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExtract.Name = "tsbExtract";
            this.tsbExtract.Size = new System.Drawing.Size(77, 24);
            this.tsbExtract.Text = "提取表间";
            this.tsbExtract.Click += new System.EventHandler(this.tsbExtract_Click);
            // 
            // tsbAddLine
            // 
            this.tsbAddLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddLine.Image")));
            this.tsbAddLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddLine.Name = "tsbAddLine";
            this.tsbAddLine.Size = new System.Drawing.Size(65, 24);
            this.tsbAddLine.Text = "增加行";
            // 
            // tsbDeleteLine
            // 
            this.tsbDeleteLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteLine.Image")));
            this.tsbDeleteLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteLine.Name = "tsbDeleteLine";
            this.tsbDeleteLine.Size = new System.Drawing.Size(65, 24);
            this.tsbDeleteLine.Text = "删除行";
            this.tsbDeleteLine.Click += new System.EventHandler(this.tsbDeleteLine_Click);
            // 
            // tsbClear
            // 
            this.tsbClear.Image = ((System.Drawing.Image)(resources.GetObject("tsbClear.Image")));
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(53, 24);
            this.tsbClear.Text = "重填";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(53, 24);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbDeclare
            // 
            this.tsbDeclare.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeclare.Image")));
            this.tsbDeclare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeclare.Name = "tsbDeclare";
            this.tsbDeclare.Size = new System.Drawing.Size(53, 24);
            this.tsbDeclare.Text = "申报";
            this.tsbDeclare.Click += new System.EventHandler(this.tsbDeclare_Click);
            // 
            // tsbFeedback
            // 
            this.tsbFeedback.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeedback.Image")));
            this.tsbFeedback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeedback.Name = "tsbFeedback";
            this.tsbFeedback.Size = new System.Drawing.Size(53, 24);
            this.tsbFeedback.Text = "反馈";
            this.tsbFeedback.Click += new System.EventHandler(this.tsbFeedback_Click);
            // 
            // tsbFormula
            // 
            this.tsbFormula.Checked = true;
            this.tsbFormula.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbFormula.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources.Formula;
            this.tsbFormula.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFormula.Name = "tsbFormula";
            this.tsbFormula.Size = new System.Drawing.Size(77, 24);
            this.tsbFormula.Text = "公式校验";
            this.tsbFormula.Visible = false;
            this.tsbFormula.CheckedChanged += new System.EventHandler(this.tsbFormula_CheckedChanged);
            this.tsbFormula.Click += new System.EventHandler(this.tsbFormula_Click);
            // 
            // tsbTBSM
            // 
            this.tsbTBSM.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._15;
            this.tsbTBSM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTBSM.Name = "tsbTBSM";
            this.tsbTBSM.Size = new System.Drawing.Size(77, 24);
            this.tsbTBSM.Text = "填报说明";
            this.tsbTBSM.Click += new System.EventHandler(this.tsbTBSM_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(59, 24);
            this.tsbPrint.Text = "打印 ";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbExport
            // 
            this.tsbExport.Image = ((System.Drawing.Image)(resources.GetObject("tsbExport.Image")));
            this.tsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new System.Drawing.Size(53, 24);
            this.tsbExport.Text = "导出";
            this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
            // 
            // tsbFullScreen
            // 
            this.tsbFullScreen.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._29;
            this.tsbFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFullScreen.Name = "tsbFullScreen";
            this.tsbFullScreen.Size = new System.Drawing.Size(53, 24);
            this.tsbFullScreen.Text = "全屏";
            this.tsbFullScreen.Click += new System.EventHandler(this.tsbFullScreen_Click);
            // 
            // scTBSM
            // 
            this.scTBSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTBSM.Location = new System.Drawing.Point(0, 27);
            this.scTBSM.Name = "scTBSM";
            this.scTBSM.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scTBSM.Panel1
            // 
            this.scTBSM.Panel1.Controls.Add(this.fpSpread1);
            // 
            // scTBSM.Panel2
            // 
            this.scTBSM.Panel2.Controls.Add(this.tcInfo);
            this.scTBSM.Size = new System.Drawing.Size(1010, 575);
            this.scTBSM.SplitterDistance = 325;
            this.scTBSM.TabIndex = 19;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, 运输发票, Row 0, Column 0, ";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(1010, 325);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.TabStripRatio = 0.8D;
            this.fpSpread1.DialogKey += new FarPoint.Win.Spread.DialogKeyEventHandler(this.fpSpread1_DialogKey);
            this.fpSpread1.SheetTabClick += new FarPoint.Win.Spread.SheetTabClickEventHandler(this.fpSpread1_SheetTabClick);
            this.fpSpread1.ActiveSheetChanged += new System.EventHandler(this.fpSpread1_ActiveSheetChanged);
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_EditChange);
            // 
            // tcInfo
            // 
            this.tcInfo.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tcInfo.Controls.Add(this.tpTBSM);
            this.tcInfo.Controls.Add(this.tpBXX);
            this.tcInfo.Controls.Add(this.tpSHJG);
            this.tcInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcInfo.Location = new System.Drawing.Point(0, 0);
            this.tcInfo.Name = "tcInfo";
            this.tcInfo.SelectedIndex = 0;
            this.tcInfo.Size = new System.Drawing.Size(1010, 246);
            this.tcInfo.TabIndex = 2;
            // 
            // tpTBSM
            // 
            this.tpTBSM.Controls.Add(this.txtTBSM);
            this.tpTBSM.Location = new System.Drawing.Point(4, 4);
            this.tpTBSM.Name = "tpTBSM";
            this.tpTBSM.Padding = new System.Windows.Forms.Padding(3);
            this.tpTBSM.Size = new System.Drawing.Size(1002, 220);
            this.tpTBSM.TabIndex = 0;
            this.tpTBSM.Text = "填报说明";
            this.tpTBSM.UseVisualStyleBackColor = true;
            // 
            // txtTBSM
            // 
            this.txtTBSM.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTBSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTBSM.Location = new System.Drawing.Point(3, 3);
            this.txtTBSM.Multiline = true;
            this.txtTBSM.Name = "txtTBSM";
            this.txtTBSM.ReadOnly = true;
            this.txtTBSM.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTBSM.Size = new System.Drawing.Size(996, 214);
            this.txtTBSM.TabIndex = 0;
            // 
            // tpBXX
            // 
            this.tpBXX.Controls.Add(this.dgvBXX);
            this.tpBXX.Location = new System.Drawing.Point(4, 4);
            this.tpBXX.Name = "tpBXX";
            this.tpBXX.Padding = new System.Windows.Forms.Padding(3);
            this.tpBXX.Size = new System.Drawing.Size(1002, 220);
            this.tpBXX.TabIndex = 2;
            this.tpBXX.Text = "表信息";
            this.tpBXX.UseVisualStyleBackColor = true;
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            this.dgvBXX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOrderNo,
            this.colTS_BB_BXXBSM,
            this.colIsMust,
            this.colIsSaved});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(3, 3);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new System.Drawing.Size(996, 214);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            // 
            // colOrderNo
            // 
            this.colOrderNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colOrderNo.DataPropertyName = "OrderNo";
            this.colOrderNo.HeaderText = "序号";
            this.colOrderNo.Name = "colOrderNo";
            this.colOrderNo.ReadOnly = true;
            this.colOrderNo.Width = 54;
            // 
            // colTS_BB_BXXBSM
            // 
            this.colTS_BB_BXXBSM.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colTS_BB_BXXBSM.DataPropertyName = "TS_BB_BXX.BSM";
            this.colTS_BB_BXXBSM.HeaderText = "报表名称";
            this.colTS_BB_BXXBSM.Name = "colTS_BB_BXXBSM";
            this.colTS_BB_BXXBSM.ReadOnly = true;
            this.colTS_BB_BXXBSM.Width = 78;
            // 
            // colIsMust
            // 
            this.colIsMust.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsMust.HeaderText = "是否必填表";
            this.colIsMust.Name = "colIsMust";
            this.colIsMust.ReadOnly = true;
            this.colIsMust.Width = 90;
            // 
            // colIsSaved
            // 
            this.colIsSaved.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsSaved.HeaderText = "是否已保存";
            this.colIsSaved.Name = "colIsSaved";
            this.colIsSaved.ReadOnly = true;
            this.colIsSaved.Width = 90;
            // 
            // tpSHJG
            // 
            this.tpSHJG.Controls.Add(this.dgvSHJG);
            this.tpSHJG.Location = new System.Drawing.Point(4, 4);
            this.tpSHJG.Name = "tpSHJG";
            this.tpSHJG.Padding = new System.Windows.Forms.Padding(3);
            this.tpSHJG.Size = new System.Drawing.Size(1002, 220);
            this.tpSHJG.TabIndex = 1;
            this.tpSHJG.Text = "审核结果";
            this.tpSHJG.UseVisualStyleBackColor = true;
            // 
            // dgvSHJG
            // 
            this.dgvSHJG.AllowUserToAddRows = false;
            this.dgvSHJG.AllowUserToDeleteRows = false;
            this.dgvSHJG.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgvSHJG.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            this.dgvSHJG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSHJG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colResultBSM,
            this.colResultLC,
            this.colResultSHGX,
            this.colResultGZMS});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSHJG.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSHJG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSHJG.Location = new System.Drawing.Point(3, 3);
            this.dgvSHJG.MultiSelect = false;
            this.dgvSHJG.Name = "dgvSHJG";
            this.dgvSHJG.ReadOnly = true;
            this.dgvSHJG.RowTemplate.Height = 23;
            this.dgvSHJG.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSHJG.Size = new System.Drawing.Size(996, 214);
            this.dgvSHJG.TabIndex = 30;
            // 
            // colResultBSM
            // 
            this.colResultBSM.DataPropertyName = "BSM";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colResultBSM.DefaultCellStyle = dataGridViewCellStyle2;
            this.colResultBSM.HeaderText = "报表名称";
            this.colResultBSM.Name = "colResultBSM";
            this.colResultBSM.ReadOnly = true;
            this.colResultBSM.Width = 133;
            // 
            // colResultLC
            // 
            this.colResultLC.DataPropertyName = "LC";
            this.colResultLC.HeaderText = "栏次";
            this.colResultLC.Name = "colResultLC";
            this.colResultLC.ReadOnly = true;
            this.colResultLC.Width = 60;
            // 
            // colResultSHGX
            // 
            this.colResultSHGX.DataPropertyName = "SHGX";
            this.colResultSHGX.HeaderText = "审核关系";
            this.colResultSHGX.Name = "colResultSHGX";
            this.colResultSHGX.ReadOnly = true;
            this.colResultSHGX.Width = 80;
            // 
            // colResultGZMS
            // 
            this.colResultGZMS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colResultGZMS.DataPropertyName = "GZMS";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colResultGZMS.DefaultCellStyle = dataGridViewCellStyle3;
            this.colResultGZMS.HeaderText = "公式";
            this.colResultGZMS.Name = "colResultGZMS";
            this.colResultGZMS.ReadOnly = true;
            // 
            // frmTS_SD_B_YJN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1010, 602);
            this.Controls.Add(this.scTBSM);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTS_SD_B_YJN";
            this.Text = "所得税季报";
            this.Load += new System.EventHandler(this.frmTS_SD_B_YJN_Load);
            this.Shown += new System.EventHandler(this.frmTS_SD_B_YJN_Shown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.frmTS_SD_B_YJN_PreviewKeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.scTBSM.Panel1.ResumeLayout(false);
            this.scTBSM.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scTBSM)).EndInit();
            this.scTBSM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            this.tcInfo.ResumeLayout(false);
            this.tpTBSM.ResumeLayout(false);
            this.tpTBSM.PerformLayout();
            this.tpBXX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.tpSHJG.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSHJG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
   }
}
