/*
 * Builds a form with an FpSpread sheet above a tab control holding a read-only instructions box, a
 * table-list grid and an audit-result grid, and wires toolbar clicks and sheet events to handlers.
 * The constructor first copies monthly or quarterly period strings, a period number and a
 * periods-per-year divisor from OD_SB_Date, chosen by the enum it receives, and only then builds
 * the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
	public partial class frmOD_SD_A_YJ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
	{
		private string pubSQ = string.Empty;

		private string pubSQL = string.Empty;

		private string pubSQP = string.Empty;

		private string pubSQLast = string.Empty;

		private string pubSQSpanString = string.Empty;

		private int pubMMOrSSInt = 1;

		private EnumMonthSeasonYear pubMonthSeasonYear = EnumMonthSeasonYear.MonthSeasonYear_Year;

		private decimal pubDivde = new decimal(0);

		private string row8QJBL = "0.00";

		/// <summary>
		/// Starts as an empty list, so callers can add to it or enumerate it without a null check.
		/// </summary>
		private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();

		private IContainer components = null;

		public bool bIsClickSheet = false;

		/// <summary>
		/// Only Month and Season set the period fields. Any other value keeps the defaults: empty
		/// strings, pubMMOrSSInt 1 and pubDivde 0, so dividing by pubDivde would throw.
		/// </summary>
		public frmOD_SD_A_YJ(EnumMonthSeasonYear inMonthSeasonYear)
		{
			pubMonthSeasonYear = inMonthSeasonYear;
			if (pubMonthSeasonYear == EnumMonthSeasonYear.MonthSeasonYear_Month)
			{
				pubSQ = OD_SB_Date.MonthString;
				pubSQL = OD_SB_Date.MonthStringL;
				pubSQP = OD_SB_Date.MonthStringP;
				pubSQLast = OD_SB_Date.MonthStringLast;
				pubSQSpanString = OD_SB_Date.MonthSpanString;
				// These values are read once, here, so later changes to OD_SB_Date do not reach an
				// existing form.
				pubMMOrSSInt = OD_SB_Date.MonthMonthInt;
				// The divisor is the number of periods in a year: 12 for a monthly return.
				pubDivde = 12m;
			}
			else if (pubMonthSeasonYear == EnumMonthSeasonYear.MonthSeasonYear_Season)
			{
				pubSQ = OD_SB_Date.SeasonString;
				pubSQL = OD_SB_Date.SeasonStringL;
				pubSQP = OD_SB_Date.SeasonStringP;
				pubSQLast = OD_SB_Date.SeasonStringLast;
				pubSQSpanString = OD_SB_Date.SeasonSpanString;
				pubMMOrSSInt = OD_SB_Date.SeasonSeasonInt;
				// A quarterly return has 4 periods per year.
				pubDivde = 4m;
			}
			InitializeComponent();
		}

		private bool GetNowMonthjb()
		{
			try
			{
				// True only in January, April, July and October, the first month of each quarter.
				// For example, May gives false.
				if (DateTime.Now.Month == 1 || DateTime.Now.Month == 4 || DateTime.Now.Month == 7 || DateTime.Now.Month == 10)
				{
					return true;
				}
				return false;
			}
			catch (Exception ex)
			{
				// An exception is logged and reported as false, the same answer as for a month
				// that does not start a quarter.
				Pelbevio.eTax.Common.Utility.Log.Error(ex);
				return false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components stays null unless the designer created any, so the null check is required
			// before disposing it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each container is suspended, and each ISupportInitialize control enters BeginInit,
		/// before children and properties are set. The matching ResumeLayout and EndInit calls at
		/// the end apply layout once, so any new control must be added inside that bracket.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmOD_SD_A_YJ));
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			toolStrip1 = new ToolStrip();
			tsbSelect = new ToolStripButton();
			tsbGetData = new ToolStripButton();
			tsbExtract = new ToolStripButton();
			tsbAddLine = new ToolStripButton();
			tsbDeleteLine = new ToolStripButton();
			tsbTQMBKS = new ToolStripButton();
			tsbClear = new ToolStripButton();
			tsbSave = new ToolStripButton();
			tsbDeclare = new ToolStripButton();
			gzsbDeclare_Click = new ToolStripButton();
			tsbFeedback = new ToolStripButton();
			tsbFormula = new ToolStripButton();
			tsbTBSM = new ToolStripButton();
			tsbPrint = new ToolStripButton();
			tsbExport = new ToolStripButton();
			tsbFullScreen = new ToolStripButton();
			saveFileDialog1 = new SaveFileDialog();
			scTBSM = new SplitContainer();
			fpSpread1 = new FpSpread();
			tcInfo = new TabControl();
			tpTBSM = new TabPage();
			txtTBSM = new TextBox();
			tpBXX = new TabPage();
			dgvBXX = new DataGridView();
			colOrderNo = new DataGridViewTextBoxColumn();
			colOD_BB_BXXBSM = new DataGridViewTextBoxColumn();
			colIsMust = new DataGridViewTextBoxColumn();
			colIsSaved = new DataGridViewTextBoxColumn();
			tpSHJG = new TabPage();
			dgvSHJG = new DataGridView();
			colResultBSM = new DataGridViewTextBoxColumn();
			colResultLC = new DataGridViewTextBoxColumn();
			colResultSHGX = new DataGridViewTextBoxColumn();
			colResultGZMS = new DataGridViewTextBoxColumn();
			toolStrip1.SuspendLayout();
			((ISupportInitialize)scTBSM).BeginInit();
			scTBSM.Panel1.SuspendLayout();
			scTBSM.Panel2.SuspendLayout();
			scTBSM.SuspendLayout();
			((ISupportInitialize)fpSpread1).BeginInit();
			tcInfo.SuspendLayout();
			tpTBSM.SuspendLayout();
			tpBXX.SuspendLayout();
			((ISupportInitialize)dgvBXX).BeginInit();
			tpSHJG.SuspendLayout();
			((ISupportInitialize)dgvSHJG).BeginInit();
			SuspendLayout();
			toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
			toolStrip1.ImageScalingSize = new Size(20, 20);
			toolStrip1.Items.AddRange(new ToolStripItem[]
			{
				tsbSelect,
				tsbGetData,
				tsbExtract,
				tsbAddLine,
				tsbDeleteLine,
				tsbTQMBKS,
				tsbClear,
				tsbSave,
				tsbDeclare,
				gzsbDeclare_Click,
				tsbFeedback,
				tsbFormula,
				tsbTBSM,
				tsbPrint,
				tsbExport,
				tsbFullScreen
			});
			toolStrip1.Location = new Point(0, 0);
			toolStrip1.Name = "toolStrip1";
			toolStrip1.Size = new Size(951, 27);
			toolStrip1.TabIndex = 0;
			toolStrip1.Text = "toolStrip1";
			tsbSelect.Image = (Image)componentResourceManager.GetObject("tsbSelect.Image");
			tsbSelect.ImageTransparentColor = Color.Magenta;
			tsbSelect.Name = "tsbSelect";
			tsbSelect.Size = new Size(80, 24);
			tsbSelect.Text = "选择报表";
			tsbSelect.Click += new EventHandler(tsbSelect_Click);
			tsbGetData.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources.记账取数1;
			tsbGetData.ImageTransparentColor = Color.Magenta;
			tsbGetData.Name = "tsbGetData";
			tsbGetData.Size = new Size(80, 24);
			tsbGetData.Text = "记账取数";
			tsbExtract.Image = (Image)componentResourceManager.GetObject("tsbExtract.Image");
			tsbExtract.ImageTransparentColor = Color.Magenta;
			tsbExtract.Name = "tsbExtract";
			tsbExtract.Size = new Size(80, 24);
			tsbExtract.Text = "提取表间";
			tsbExtract.Click += new EventHandler(tsbExtract_Click);
			tsbAddLine.Image = (Image)componentResourceManager.GetObject("tsbAddLine.Image");
			tsbAddLine.ImageTransparentColor = Color.Magenta;
			tsbAddLine.Name = "tsbAddLine";
			tsbAddLine.Size = new Size(68, 24);
			tsbAddLine.Text = "增加行";
			tsbAddLine.Click += new EventHandler(tsbAddLine_Click);
			tsbDeleteLine.Image = (Image)componentResourceManager.GetObject("tsbDeleteLine.Image");
			tsbDeleteLine.ImageTransparentColor = Color.Magenta;
			tsbDeleteLine.Name = "tsbDeleteLine";
			tsbDeleteLine.Size = new Size(68, 24);
			tsbDeleteLine.Text = "删除行";
			tsbDeleteLine.Click += new EventHandler(tsbDeleteLine_Click);
			tsbTQMBKS.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._34;
			tsbTQMBKS.ImageTransparentColor = Color.Magenta;
			tsbTQMBKS.Name = "tsbTQMBKS";
			tsbTQMBKS.Size = new Size(128, 24);
			tsbTQMBKS.Text = "提取本地弥补亏损";
			tsbTQMBKS.Click += new EventHandler(tsbTQMBKS_Click);
			tsbClear.Image = (Image)componentResourceManager.GetObject("tsbClear.Image");
			tsbClear.ImageTransparentColor = Color.Magenta;
			tsbClear.Name = "tsbClear";
			tsbClear.Size = new Size(56, 24);
			tsbClear.Text = "重填";
			tsbClear.Click += new EventHandler(tsbClear_Click);
			tsbSave.Image = (Image)componentResourceManager.GetObject("tsbSave.Image");
			tsbSave.ImageTransparentColor = Color.Magenta;
			tsbSave.Name = "tsbSave";
			tsbSave.Size = new Size(56, 24);
			tsbSave.Text = "保存";
			tsbSave.Click += new EventHandler(tsbSave_Click);
			tsbDeclare.Image = (Image)componentResourceManager.GetObject("tsbDeclare.Image");
			tsbDeclare.ImageTransparentColor = Color.Magenta;
			tsbDeclare.Name = "tsbDeclare";
			tsbDeclare.Size = new Size(56, 24);
			tsbDeclare.Text = "申报";
			tsbDeclare.Click += new EventHandler(tsbDeclare_Click);
			gzsbDeclare_Click.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._10;
			gzsbDeclare_Click.ImageTransparentColor = Color.Magenta;
			gzsbDeclare_Click.Name = "gzsbDeclare_Click";
			gzsbDeclare_Click.Size = new Size(80, 24);
			gzsbDeclare_Click.Text = "更正申报";
			gzsbDeclare_Click.Click += new EventHandler(gzsbDeclare_Click_Click);
			tsbFeedback.Image = (Image)componentResourceManager.GetObject("tsbFeedback.Image");
			tsbFeedback.ImageTransparentColor = Color.Magenta;
			tsbFeedback.Name = "tsbFeedback";
			tsbFeedback.Size = new Size(56, 24);
			tsbFeedback.Text = "反馈";
			tsbFeedback.Click += new EventHandler(tsbFeedback_Click);
			tsbFormula.Checked = true;
			tsbFormula.CheckState = CheckState.Checked;
			tsbFormula.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources.Formula;
			tsbFormula.ImageTransparentColor = Color.Magenta;
			tsbFormula.Name = "tsbFormula";
			tsbFormula.Size = new Size(80, 24);
			tsbFormula.Text = "公式校验";
			tsbFormula.Visible = false;
			tsbFormula.CheckedChanged += new EventHandler(tsbFormula_CheckedChanged);
			tsbFormula.Click += new EventHandler(tsbFormula_Click);
			tsbTBSM.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._15;
			tsbTBSM.ImageTransparentColor = Color.Magenta;
			tsbTBSM.Name = "tsbTBSM";
			tsbTBSM.Size = new Size(80, 24);
			tsbTBSM.Text = "填报说明";
			tsbTBSM.Click += new EventHandler(tsbTBSM_Click);
			tsbPrint.Image = (Image)componentResourceManager.GetObject("tsbPrint.Image");
			tsbPrint.ImageTransparentColor = Color.Magenta;
			tsbPrint.Name = "tsbPrint";
			tsbPrint.Size = new Size(56, 24);
			tsbPrint.Text = "打印";
			tsbPrint.Click += new EventHandler(tsbPrint_Click);
			tsbExport.Image = (Image)componentResourceManager.GetObject("tsbExport.Image");
			tsbExport.ImageTransparentColor = Color.Magenta;
			tsbExport.Name = "tsbExport";
			tsbExport.Size = new Size(56, 24);
			tsbExport.Text = "导出";
			tsbExport.Click += new EventHandler(tsbExport_Click);
			tsbFullScreen.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._29;
			tsbFullScreen.ImageTransparentColor = Color.Magenta;
			tsbFullScreen.Name = "tsbFullScreen";
			tsbFullScreen.Size = new Size(56, 24);
			tsbFullScreen.Text = "全屏";
			tsbFullScreen.Click += new EventHandler(tsbFullScreen_Click);
			scTBSM.Dock = DockStyle.Fill;
			scTBSM.Location = new Point(0, 27);
			scTBSM.Name = "scTBSM";
			scTBSM.Orientation = Orientation.Horizontal;
			scTBSM.Panel1.Controls.Add(fpSpread1);
			scTBSM.Panel2.Controls.Add(tcInfo);
			scTBSM.Size = new Size(951, 575);
			scTBSM.SplitterDistance = 324;
			scTBSM.TabIndex = 20;
			fpSpread1.AccessibleDescription = "fpSpread1, 运输发票, Row 0, Column 0, ";
			fpSpread1.Dock = DockStyle.Fill;
			fpSpread1.Location = new Point(0, 0);
			fpSpread1.Name = "fpSpread1";
			fpSpread1.Size = new Size(951, 324);
			fpSpread1.TabIndex = 0;
			fpSpread1.TabStripRatio = 0.8;
			fpSpread1.DialogKey += new DialogKeyEventHandler(fpSpread1_DialogKey);
			fpSpread1.SheetTabClick += new SheetTabClickEventHandler(fpSpread1_SheetTabClick);
			fpSpread1.ActiveSheetChanged += new EventHandler(fpSpread1_ActiveSheetChanged);
			fpSpread1.Change += new ChangeEventHandler(fpSpread1_Change);
			fpSpread1.LeaveCell += new LeaveCellEventHandler(fpSpread1_LeaveCell);
			fpSpread1.CellClick += new CellClickEventHandler(fpSpread1_CellClick);
			fpSpread1.EditChange += new EditorNotifyEventHandler(fpSpread1_EditChange);
			tcInfo.Alignment = TabAlignment.Bottom;
			tcInfo.Controls.Add(tpTBSM);
			tcInfo.Controls.Add(tpBXX);
			tcInfo.Controls.Add(tpSHJG);
			tcInfo.Dock = DockStyle.Fill;
			tcInfo.Location = new Point(0, 0);
			tcInfo.Name = "tcInfo";
			tcInfo.SelectedIndex = 0;
			tcInfo.Size = new Size(951, 247);
			tcInfo.TabIndex = 2;
			tpTBSM.Controls.Add(txtTBSM);
			tpTBSM.Location = new Point(4, 4);
			tpTBSM.Name = "tpTBSM";
			tpTBSM.Padding = new Padding(3);
			tpTBSM.Size = new Size(943, 221);
			tpTBSM.TabIndex = 0;
			tpTBSM.Text = "填报说明";
			tpTBSM.UseVisualStyleBackColor = true;
			txtTBSM.BackColor = Color.WhiteSmoke;
			txtTBSM.Dock = DockStyle.Fill;
			txtTBSM.Location = new Point(3, 3);
			txtTBSM.Multiline = true;
			txtTBSM.Name = "txtTBSM";
			txtTBSM.ReadOnly = true;
			txtTBSM.ScrollBars = ScrollBars.Vertical;
			txtTBSM.Size = new Size(937, 215);
			txtTBSM.TabIndex = 0;
			tpBXX.Controls.Add(dgvBXX);
			tpBXX.Location = new Point(4, 4);
			tpBXX.Name = "tpBXX";
			tpBXX.Padding = new Padding(3);
			tpBXX.Size = new Size(943, 221);
			tpBXX.TabIndex = 2;
			tpBXX.Text = "表信息";
			tpBXX.UseVisualStyleBackColor = true;
			dgvBXX.AllowUserToAddRows = false;
			dgvBXX.AllowUserToDeleteRows = false;
			dgvBXX.BackgroundColor = Color.FromArgb(181, 203, 227);
			dgvBXX.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvBXX.Columns.AddRange(new DataGridViewColumn[]
			{
				colOrderNo,
				colOD_BB_BXXBSM,
				colIsMust,
				colIsSaved
			});
			dgvBXX.Dock = DockStyle.Fill;
			dgvBXX.Location = new Point(3, 3);
			dgvBXX.MultiSelect = false;
			dgvBXX.Name = "dgvBXX";
			dgvBXX.ReadOnly = true;
			dgvBXX.RowTemplate.Height = 23;
			dgvBXX.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvBXX.Size = new Size(937, 215);
			dgvBXX.TabIndex = 30;
			dgvBXX.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvBXX_DataBindingComplete);
			colOrderNo.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			colOrderNo.DataPropertyName = "OrderNo";
			colOrderNo.HeaderText = "序号";
			colOrderNo.Name = "colOrderNo";
			colOrderNo.ReadOnly = true;
			colOrderNo.Width = 54;
			colOD_BB_BXXBSM.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			colOD_BB_BXXBSM.DataPropertyName = "OD_BB_BXX.BSM";
			colOD_BB_BXXBSM.HeaderText = "报表名称";
			colOD_BB_BXXBSM.Name = "colOD_BB_BXXBSM";
			colOD_BB_BXXBSM.ReadOnly = true;
			colOD_BB_BXXBSM.Width = 78;
			colIsMust.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			colIsMust.HeaderText = "是否必填表";
			colIsMust.Name = "colIsMust";
			colIsMust.ReadOnly = true;
			colIsMust.Width = 90;
			colIsSaved.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			colIsSaved.HeaderText = "是否已保存";
			colIsSaved.Name = "colIsSaved";
			colIsSaved.ReadOnly = true;
			colIsSaved.Width = 90;
			tpSHJG.Controls.Add(dgvSHJG);
			tpSHJG.Location = new Point(4, 4);
			tpSHJG.Name = "tpSHJG";
			tpSHJG.Padding = new Padding(3);
			tpSHJG.Size = new Size(943, 221);
			tpSHJG.TabIndex = 1;
			tpSHJG.Text = "审核结果";
			tpSHJG.UseVisualStyleBackColor = true;
			dgvSHJG.AllowUserToAddRows = false;
			dgvSHJG.AllowUserToDeleteRows = false;
			dgvSHJG.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
			dgvSHJG.BackgroundColor = Color.FromArgb(181, 203, 227);
			dgvSHJG.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvSHJG.Columns.AddRange(new DataGridViewColumn[]
			{
				colResultBSM,
				colResultLC,
				colResultSHGX,
				colResultGZMS
			});
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = SystemColors.Window;
			dataGridViewCellStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			dataGridViewCellStyle.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			dgvSHJG.DefaultCellStyle = dataGridViewCellStyle;
			dgvSHJG.Dock = DockStyle.Fill;
			dgvSHJG.Location = new Point(3, 3);
			dgvSHJG.MultiSelect = false;
			dgvSHJG.Name = "dgvSHJG";
			dgvSHJG.ReadOnly = true;
			dgvSHJG.RowTemplate.Height = 23;
			dgvSHJG.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvSHJG.Size = new Size(937, 215);
			dgvSHJG.TabIndex = 30;
			colResultBSM.DataPropertyName = "BSM";
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			colResultBSM.DefaultCellStyle = dataGridViewCellStyle2;
			colResultBSM.HeaderText = "报表名称";
			colResultBSM.Name = "colResultBSM";
			colResultBSM.ReadOnly = true;
			colResultBSM.Width = 133;
			colResultLC.DataPropertyName = "LC";
			colResultLC.HeaderText = "栏次";
			colResultLC.Name = "colResultLC";
			colResultLC.ReadOnly = true;
			colResultLC.Width = 60;
			colResultSHGX.DataPropertyName = "SHGX";
			colResultSHGX.HeaderText = "审核关系";
			colResultSHGX.Name = "colResultSHGX";
			colResultSHGX.ReadOnly = true;
			colResultSHGX.Width = 80;
			colResultGZMS.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			colResultGZMS.DataPropertyName = "GZMS";
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			colResultGZMS.DefaultCellStyle = dataGridViewCellStyle3;
			colResultGZMS.HeaderText = "公式";
			colResultGZMS.Name = "colResultGZMS";
			colResultGZMS.ReadOnly = true;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			ClientSize = new Size(951, 602);
			Controls.Add(scTBSM);
			Controls.Add(toolStrip1);
			Name = "frmOD_SD_A_YJ";
			Text = "frmOD_SD_A_YJ";
			Load += new EventHandler(frmOD_SD_A_YJ_Load);
			Shown += new EventHandler(frmOD_SD_A_YJ_Shown);
			PreviewKeyDown += new PreviewKeyDownEventHandler(frmOD_SD_A_YJ_PreviewKeyDown);
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			scTBSM.Panel1.ResumeLayout(false);
			scTBSM.Panel2.ResumeLayout(false);
			((ISupportInitialize)scTBSM).EndInit();
			scTBSM.ResumeLayout(false);
			((ISupportInitialize)fpSpread1).EndInit();
			tcInfo.ResumeLayout(false);
			tpTBSM.ResumeLayout(false);
			tpTBSM.PerformLayout();
			tpBXX.ResumeLayout(false);
			((ISupportInitialize)dgvBXX).EndInit();
			tpSHJG.ResumeLayout(false);
			((ISupportInitialize)dgvSHJG).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
