using System;
using System.Xml;
using System.Windows.Forms;
using FarPoint.Win.Spread;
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
        /// 明细增加行：在表尾前增加一行，格式取上一明细行
        /// </summary>
        private void AddLinePTFPJCCX()
        {
            SheetView view = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            view.AddRows(cj_count1, 1);
            view.CopyRange(cj_count1 - 1, 0, cj_count1, 0, 1, view.ColumnCount, false);
            for (int i = 0; i <= view.ColumnCount - 1; i++)
            {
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
