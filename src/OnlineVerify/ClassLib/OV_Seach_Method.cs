/*
 * Defines the column layouts of the search list views. Each method sets whether rows show check
 * boxes and appends headed, fixed-width columns to the given ListView. No method removes existing
 * columns. A column's position is the sub-item index that row data must use, so inserting or
 * moving a column shifts every later value. OV_Search_ZZ uses these layouts unchanged, and
 * OV_Search_YS overrides only DetailedTable.
 */
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public class OV_Seach_Method
    {
        /// <summary>
        /// 统计表字段
        /// </summary>
        /// <param name="livSearch"></param>
        public void StatisticalTableFormat(ListView livSearch)
        {
            // The statistics view has no check boxes. Its five columns receive the user name, the
            // label, the count and two totals that ListViewStaticalShow writes for each row.
            livSearch.CheckBoxes = false;
            livSearch.Columns.Add("用户名", 100, HorizontalAlignment.Left);
            livSearch.Columns.Add("统计类型", 100, HorizontalAlignment.Left);
            livSearch.Columns.Add("张数", 100, HorizontalAlignment.Left);
            livSearch.Columns.Add("金额", 100, HorizontalAlignment.Left);
            livSearch.Columns.Add("税额", 100, HorizontalAlignment.Left);
        }
        /// <summary>
        /// 明细表字段
        /// </summary>
        /// <param name="livSearch"></param>
        public virtual void DetailedTable(ListView livSearch)
        {
            // This virtual layout has 27 columns, and OV_Search_ZZ uses it as is for the detail
            // list. With check boxes on, the row's box sits in the first column, 选中, so the actual
            // values start at 序号.
            livSearch.CheckBoxes = true;
            livSearch.Columns.Add("选中", 40, HorizontalAlignment.Left);
            livSearch.Columns.Add("序号", 40, HorizontalAlignment.Left);
            livSearch.Columns.Add("操作员", 70, HorizontalAlignment.Left);
            livSearch.Columns.Add("发票代码", 100, HorizontalAlignment.Left);
            livSearch.Columns.Add("发票号码", 80, HorizontalAlignment.Left);
            livSearch.Columns.Add("开票日期", 100, HorizontalAlignment.Left);
            livSearch.Columns.Add("销货方税号", 160, HorizontalAlignment.Left);
            livSearch.Columns.Add("金额", 100, HorizontalAlignment.Left);
            livSearch.Columns.Add("税额", 90, HorizontalAlignment.Left);
            livSearch.Columns.Add("认证结果", 80, HorizontalAlignment.Left);
            livSearch.Columns.Add("索引号", 50, HorizontalAlignment.Left);
            livSearch.Columns.Add("购方税号", 160, HorizontalAlignment.Left);
            livSearch.Columns.Add("录入日期", 150, HorizontalAlignment.Left);
            livSearch.Columns.Add("认证日期", 100, HorizontalAlignment.Left);
            livSearch.Columns.Add("发票密文", 200, HorizontalAlignment.Left);
            // Width 0 keeps 图像路经 in the view but hidden. It still occupies its index, so its value
            // stays in each row without being shown.
            livSearch.Columns.Add("图像路经", 0, HorizontalAlignment.Left);
            livSearch.Columns.Add("汉字防伪", 50, HorizontalAlignment.Left);
            livSearch.Columns.Add("购方企业名称", 200, HorizontalAlignment.Left);
            livSearch.Columns.Add("销方企业名称", 200, HorizontalAlignment.Left);
            livSearch.Columns.Add("发票批次", 10, HorizontalAlignment.Left);
            livSearch.Columns.Add("税率", 50, HorizontalAlignment.Left);
            livSearch.Columns.Add("机器编号", 50, HorizontalAlignment.Left);
            livSearch.Columns.Add("密钥体系", 10, HorizontalAlignment.Left);
            livSearch.Columns.Add("汉字防伪及销货清单标识", 50, HorizontalAlignment.Left);
            livSearch.Columns.Add("清单页号", 20, HorizontalAlignment.Left);
            livSearch.Columns.Add("汉字防伪错误", 50, HorizontalAlignment.Left);
            livSearch.Columns.Add("物品行数", 20, HorizontalAlignment.Left);
        }
        /// <summary>
        /// 问题票表字段
        /// </summary>
        /// <param name="livSearch"></param>
        public void ProblemTable(ListView livSearch)
        {
            // Problem invoice rows get check boxes and five centred columns. This is the only
            // layout here that centres its text.
            livSearch.CheckBoxes = true;
            livSearch.Columns.Add("选中", 40, HorizontalAlignment.Center);
            livSearch.Columns.Add("序号", 40, HorizontalAlignment.Center);
            livSearch.Columns.Add("用户名", 60, HorizontalAlignment.Center);
            livSearch.Columns.Add("录入日期", 150, HorizontalAlignment.Center);
            livSearch.Columns.Add("文件名", 80, HorizontalAlignment.Center);
        }
        /// <summary>
        /// 运输发票明细表字段
        /// </summary>
        /// <param name="livSearch"></param>
        public void DetailedYSTable(ListView livSearch)
        {
            // These 24 columns follow the same order as the values ListViewDetailedShow puts into
            // each freight row. That row starts with an empty string under 选中 and the running
            // number under 序号. Adding or moving a column here requires the same change in that row
            // array.
            livSearch.CheckBoxes = true;
            livSearch.Columns.Add("选中", 40, HorizontalAlignment.Left);
            livSearch.Columns.Add("序号", 40, HorizontalAlignment.Left);
            livSearch.Columns.Add("操作员", 70, HorizontalAlignment.Left);
            livSearch.Columns.Add("索引号", 50, HorizontalAlignment.Left);
            livSearch.Columns.Add("发票代码", 100, HorizontalAlignment.Left);
            livSearch.Columns.Add("发票号码", 80, HorizontalAlignment.Left);
            livSearch.Columns.Add("认证结果", 80, HorizontalAlignment.Left);
            livSearch.Columns.Add("认证结果说明", 160, HorizontalAlignment.Left);
            livSearch.Columns.Add("认证日期", 100, HorizontalAlignment.Left);
            livSearch.Columns.Add("开票种类", 80, HorizontalAlignment.Left);
            livSearch.Columns.Add("运费小计/金额/价税合计", 100, HorizontalAlignment.Left);
            livSearch.Columns.Add("扣缴税额/税额", 90, HorizontalAlignment.Left);
            livSearch.Columns.Add("开票日期", 100, HorizontalAlignment.Left);
            livSearch.Columns.Add("录入日期", 150, HorizontalAlignment.Left);
            livSearch.Columns.Add("税控码", 200, HorizontalAlignment.Left);
            livSearch.Columns.Add("收货纳识/组织机构代码", 160, HorizontalAlignment.Left);
            livSearch.Columns.Add("发货纳识", 160, HorizontalAlignment.Left);
            livSearch.Columns.Add("承运纳识/机动车纳税人识别号", 160, HorizontalAlignment.Left);
            livSearch.Columns.Add("税务机关代码", 100, HorizontalAlignment.Left);
            livSearch.Columns.Add("机器编号", 100, HorizontalAlignment.Left);
            livSearch.Columns.Add("实受票方纳识", 160, HorizontalAlignment.Left);
            livSearch.Columns.Add("代开单位/机动车识别代号", 160, HorizontalAlignment.Left);
            livSearch.Columns.Add("图片名称", 100, HorizontalAlignment.Left);
            livSearch.Columns.Add("税率", 100, HorizontalAlignment.Left);
        }
    }
}
