using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 城建税、附加更正：显示局端返回的主表、申报表和受理信息（由 frmTS_SB_GZ 填入）
    /// </summary>
    public partial class WageDeclarationForm
    {
        /// <summary>
        /// 应征凭证种类代码
        /// </summary>
        public string ls_yzpzzl_dm = "";

        public WageDeclarationForm()
        {
            InitializeComponent();
        }

        private void WageDeclarationForm_Load(object sender, EventArgs e)
        {
            FillSheet(fpSpread1_Sheet1, lst_zb);
            FillSheet(fpSpread1_Sheet2, lst_sbb);
            FillSheet(fpSpread1_Sheet3, lst_bw);
            UpdateSBState();
        }

        /// <summary>
        /// 每个对象一行，每个公共属性一列，列头为属性名
        /// </summary>
        private static void FillSheet<T>(SheetView sheet, List<T> rows)
        {
            PropertyInfo[] props = typeof(T).GetProperties();
            sheet.ColumnCount = props.Length;
            sheet.RowCount = rows == null ? 0 : rows.Count;
            for (int c = 0; c < props.Length; c++)
            {
                sheet.ColumnHeader.Cells[0, c].Text = props[c].Name;
            }
            for (int r = 0; r < sheet.RowCount; r++)
            {
                for (int c = 0; c < props.Length; c++)
                {
                    object val = props[c].GetValue(rows[r], null);
                    sheet.Cells[r, c].Text = val == null ? "" : val.ToString();
                }
            }
        }

        #region IFormState 成员

        /// <summary>
        /// 表格只读，没有未保存的数据
        /// </summary>
        public bool IsEditing()
        {
            return false;
        }

        #endregion

        #region ITS_SB_DeclareState 成员

        /// <summary>
        /// 显示所更正申报的凭证种类和申报日期
        /// </summary>
        public void UpdateSBState()
        {
            stateCode = ls_yzpzzl_dm;
            stateText = "";
            if (lst_public != null && lst_public.Count > 0)
            {
                stateText = lst_public[0].pzzlmc + " " + lst_public[0].sbrq;
            }
            this.Text = "更正申报 " + stateText;
        }

        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbExtract = new System.Windows.Forms.ToolStripButton();
            this.tsbAddLine = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteLine = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbDeclare = new System.Windows.Forms.ToolStripButton();
            this.tsbFeedback = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.tsbTBSM = new System.Windows.Forms.ToolStripButton();
            this.tsbFormula = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelImport = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelDownload = new System.Windows.Forms.ToolStripButton();
            this.tsbFullScreen = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpSpread1_Sheet2 = new FarPoint.Win.Spread.SheetView();
            this.fpSpread1_Sheet3 = new FarPoint.Win.Spread.SheetView();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1：更正页面只查看，编辑类按钮不显示
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPrint,
            this.tsbExport,
            this.tsbFullScreen});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(800, 25);
            this.toolStrip1.TabIndex = 0;
            this.tsbExtract.Text = "提取";
            this.tsbAddLine.Text = "增行";
            this.tsbDeleteLine.Text = "删行";
            this.tsbClear.Text = "清空";
            this.tsbSave.Text = "保存";
            this.tsbDeclare.Text = "申报";
            this.tsbFeedback.Text = "反馈";
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Text = "打印";
            this.tsbSelect.Text = "选择";
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Text = "导出";
            this.tsbTBSM.Text = "填表说明";
            this.tsbFormula.Text = "公式";
            this.tsbExcelImport.Text = "Excel导入";
            this.tsbExcelDownload.Text = "Excel下载";
            this.tsbFullScreen.Name = "tsbFullScreen";
            this.tsbFullScreen.Text = "全屏";
            // 
            // fpSpread1
            // 
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 25);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(800, 475);
            this.fpSpread1.TabIndex = 1;
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1,
            this.fpSpread1_Sheet2,
            this.fpSpread1_Sheet3});
            this.fpSpread1_Sheet1.SheetName = "主表";
            this.fpSpread1_Sheet1.Protect = true;
            this.fpSpread1_Sheet2.SheetName = "申报表";
            this.fpSpread1_Sheet2.Protect = true;
            this.fpSpread1_Sheet3.SheetName = "受理信息";
            this.fpSpread1_Sheet3.Protect = true;
            // 
            // WageDeclarationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "WageDeclarationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "更正申报";
            this.Load += new System.EventHandler(this.WageDeclarationForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
