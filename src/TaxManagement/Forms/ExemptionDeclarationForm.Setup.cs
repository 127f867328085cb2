/*
 * Collects the exemption setup from an initialization dialog, then opens the filing and attachment
 * templates and fills the header and the first detail row. When the dialog is not confirmed, the
 * save, add-line and delete-line buttons are disabled and no template is opened. The three
 * location methods record row markers: cj_count for the first detail row, cj_count1 for the first
 * footer row and cj_count2 for the active row. Adding and deleting rows read these markers, so the
 * markers are only as current as the last location call.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 纳税人减免备案
    /// </summary>
    public partial class ExemptionDeclarationForm : Form
    {
        /// <summary>征收项目代码</summary>
        public string TaxItemCode = "";
        /// <summary>受理事项代码</summary>
        public string ls_slsxdm = "";
        /// <summary>受理事项名称</summary>
        public string ls_slsxmc = "";
        /// <summary>减免性质代码（为空或超过10位时不固定减免政策）</summary>
        public string lss_JMXZDMBZ = "";
        /// <summary>减免征类型代码</summary>
        public string ReliefCategoryCode = "";
        /// <summary>减免类型代码</summary>
        public string ReliefTypeCode = "";
        /// <summary>减免方式代码</summary>
        public string ReliefMethodCode = "";
        /// <summary>减征比例、减征额度、减征幅度</summary>
        public string lss_JZSL = "";
        public string lss_JZED = "";
        public string lss_JZFZ = "";
        public string ls_xml = "";

        private string ReliefCategoryName = "";
        private string ReliefTypeName = "";
        private string ReliefMethodName = "";
        private string lss_SSJMXZMC = "";
        private string lss_YXRQQ = "";
        private string lss_YXRQZ = "";
        private string lss_JMXZDL = "";
        private string lss_JMXZDLMC = "";
        private string lss_JMXZXL = "";
        private string lss_JMXZXLMC = "";
        private string ls_zsxmDm = "";
        private string ls_zspmDm = "";
        private string ls_jmqxq = "";
        private string ls_jmqxz = "";
        private string ls_jmsspsxDm = "";
        private string ls_jmzlxDm = "";
        private string ls_qddybscjysrrq = "";
        /// <summary>
        /// Shown sets these to detail row 6, column 6 before FillExemptionCategory, then moves one
        /// column right before FillExemptionSubcategory.
        /// </summary>
        private int li_row = 0;
        private int li_col = 0;
        private int cj_count = 0;
        private int cj_count1 = 0;
        private int cj_count2 = 0;
        private XmlDocument xmlDoc = new XmlDocument();

        /// <summary>
        /// 构造函数
        /// </summary>
        public ExemptionDeclarationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 先做减免税备案初始化（征收项目、受理事项及其减免性质、减免征类型、减免类型、减免方式、减征比例/额度/幅度），
        /// 未初始化则不能备案；然后打开备案表与附列资料表，填表头和第一条明细的事项、税种及固定的减免政策和类型
        /// </summary>
        private void frmSX_JMSBN_Shown(object sender, EventArgs e)
        {
            TaxReliefFilingInitForm frm = new TaxReliefFilingInitForm();
            frm.ShowDialog();
            // Proceeds only when ls_ycts is "1" and both the levy project code and the filing item
            // code are non-empty.
            if (frm.ls_ycts != "1" || frm.levyProjectCode == "" || frm.filingItemCode == "")
            {
                tsbSave.Enabled = false;
                tsbAddLine.Enabled = false;
                tsbDeleteLine.Enabled = false;
                return;
            }
            TaxItemCode = frm.levyProjectCode;
            ls_slsxdm = frm.filingItemCode;
            ls_slsxmc = frm.filingItemName;
            lss_JMXZDMBZ = frm.reliefNatureCodeList;
            ReliefCategoryCode = frm.reliefTypeCode;
            ReliefTypeCode = frm.reliefKindCode;
            ReliefMethodCode = frm.reliefMethodCode;
            lss_JZSL = frm.reliefRate;
            lss_JZED = frm.reliefAmount;
            lss_JZFZ = frm.reliefBasis;

            string path = Application.StartupPath + "\\TaxManagement\\BBBY\\JMSBN";
            fpSpread1.Open(System.IO.Path.Combine(path, "SSSX_JMSBN.xml"));
            fpSpread2.Open(System.IO.Path.Combine(path, "SSSX_JMSBN_FLZL.xml"));
            Sys_Comp comp = PublicInfo.Sys_Comp;
            SheetView view = fpSpread1.ActiveSheet;
            view.Cells[1, 1].Text = comp.NSRSBH;
            view.Cells[1, 7].Text = comp.NSRMC;
            view.Cells[2, 1].Text = DateTime.Now.Year.ToString();
            view.Cells[4, 1].Text = DateTime.Now.ToString("yyyy-MM-dd");
            // The second-to-last row holds the filing date in column 6, separate from the header
            // date in row 4.
            view.Cells[view.RowCount - 2, 6].Text = DateTime.Now.ToString("yyyy-MM-dd");
            // Columns 0 and 1 show the names in Value and keep the codes in Tag.
            view.Cells[6, 0].Value = ls_slsxmc;
            view.Cells[6, 0].Tag = ls_slsxdm;
            view.Cells[6, 1].Value = frm.levyProjectName;
            view.Cells[6, 1].Tag = TaxItemCode;

            LoadExemptionPolicy();
            // The exemption category and subcategory are filled only when the dialog supplied a
            // category code.
            if (frm.reliefCategoryCode != "")
            {
                li_row = 6;
                li_col = 6;
                lss_JMXZDL = frm.reliefCategoryCode;
                lss_JMXZXL = frm.reliefSubcategoryCode;
                FillExemptionCategory();
                li_col++;
                FillExemptionSubcategory();
            }
            LoadReliefCategory();
            LoadReliefType();
            LoadReliefMethod();
        }

        /// <summary>
        /// 定位：第一条明细行（表头占前6行）
        /// </summary>
        private void location()
        {
            cj_count = 6;
        }

        /// <summary>
        /// 定位：表尾第一行（最后三行为表尾）
        /// </summary>
        private void location1()
        {
            // For example, RowCount 10 gives 7, so the footer occupies rows 7 to 9.
            cj_count1 = fpSpread1.ActiveSheet.RowCount - 3;
        }

        /// <summary>
        /// 定位：当前选中行
        /// </summary>
        private void location2()
        {
            cj_count2 = fpSpread1.ActiveSheet.ActiveRowIndex;
        }

        /// <summary>
        /// 明细增加行：在表尾前增加一行，格式取上一明细行；事项、税种和初始化固定的（灰底）减免类型随行带下，其余清空
        /// </summary>
        private void AddLinePTFPJCCX()
        {
            SheetView view = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            // Inserting at cj_count1 pushes the footer down, so the new row becomes the last
            // detail row. The footer then starts at cj_count1 + 1 until location1 runs again.
            view.AddRows(cj_count1, 1);
            // Copies the row above across every column, formatting included, so the new row gets
            // the same cell types and fixed values.
            view.CopyRange(cj_count1 - 1, 0, cj_count1, 0, 1, view.ColumnCount, false);
            // Columns 0 and 1, the item and tax type, are always kept. From column 2, cells with
            // the gray 238,238,238 background hold the fixed relief values and survive, while
            // every other cell is cleared.
            for (int i = 2; i <= view.ColumnCount - 1; i++)
            {
                if (view.Cells[cj_count1, i].BackColor != System.Drawing.Color.FromArgb(238, 238, 238))
                    view.Cells[cj_count1, i].Text = "";
            }
            view.Cells[cj_count1, 0].Row.Height = view.Cells[cj_count1 - 1, 0].Row.Height;
        }

        /// <summary>
        /// 明细删除行：只删明细行，至少保留一行
        /// </summary>
        private void DeleteLinePTFPJCCX()
        {
            SheetView view = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            // The active row must lie in the detail range, and more than one detail row must
            // exist. For example, cj_count 6 and cj_count1 8 allow row 7 to be removed, but with
            // cj_count1 7 the single remaining row is refused.
            if (cj_count2 >= cj_count && cj_count2 < cj_count1 && cj_count1 - cj_count > 1)
            {
                view.RemoveRows(cj_count2, 1);
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
            }
        }
    }
}
