/*
 * Gives the freight invoice search its own DetailedTable. It uses the same 24 headers as the base
 * DetailedYSTable, but in a different order.
 */
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public class OV_Search_YS : OV_Seach_Method
    {
        /// <summary>
        /// CreatListView calls DetailedYSTable, not this override, for the freight detail list.
        /// This order applies only where DetailedTable is called on an OV_Search_YS. Compared with
        /// DetailedYSTable, 认证日期 comes after 录入日期 and 认证结果说明 sits just before 税率. A row must
        /// therefore be built for whichever of the two orders the view received.
        /// </summary>
        public override void DetailedTable(ListView livSearch)
        {
            livSearch.CheckBoxes = true;
            livSearch.Columns.Add("选中", 40, HorizontalAlignment.Left);
            livSearch.Columns.Add("序号", 40, HorizontalAlignment.Left);
            livSearch.Columns.Add("操作员", 70, HorizontalAlignment.Left);
            livSearch.Columns.Add("索引号", 50, HorizontalAlignment.Left);
            livSearch.Columns.Add("发票代码", 100, HorizontalAlignment.Left);
            livSearch.Columns.Add("发票号码", 80, HorizontalAlignment.Left);
            livSearch.Columns.Add("认证结果", 80, HorizontalAlignment.Left);
            livSearch.Columns.Add("开票种类", 80, HorizontalAlignment.Left);
            livSearch.Columns.Add("运费小计/金额/价税合计", 100, HorizontalAlignment.Left);
            livSearch.Columns.Add("扣缴税额/税额", 90, HorizontalAlignment.Left);
            livSearch.Columns.Add("开票日期", 100, HorizontalAlignment.Left);
            livSearch.Columns.Add("录入日期", 150, HorizontalAlignment.Left);
            livSearch.Columns.Add("认证日期", 100, HorizontalAlignment.Left);
            livSearch.Columns.Add("税控码", 200, HorizontalAlignment.Left);
            livSearch.Columns.Add("收货纳识/组织机构代码", 160, HorizontalAlignment.Left);
            livSearch.Columns.Add("发货纳识", 160, HorizontalAlignment.Left);
            livSearch.Columns.Add("承运纳识/机动车纳税人识别号", 160, HorizontalAlignment.Left);
            livSearch.Columns.Add("税务机关代码", 100, HorizontalAlignment.Left);
            livSearch.Columns.Add("机器编号", 100, HorizontalAlignment.Left);
            livSearch.Columns.Add("实受票方纳识", 160, HorizontalAlignment.Left);
            livSearch.Columns.Add("代开单位/机动车识别代号", 160, HorizontalAlignment.Left);
            livSearch.Columns.Add("图片名称", 100, HorizontalAlignment.Left);
            livSearch.Columns.Add("认证结果说明", 160, HorizontalAlignment.Left);
            livSearch.Columns.Add("税率", 100, HorizontalAlignment.Left);
        }
    }
}
