using System.Data;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    /// <summary>
    /// 查询结果显示到列表视图（各发票种类的显示类的基类）
    /// </summary>
    public abstract class DataShowInListView
    {
        /// <summary>
        /// 统计结果显示到列表视图
        /// </summary>
        public abstract void ListViewStaticalShow(DBListView livSearch, DataSet ds, string strUser, OV_Enum_Invoice invoice);
    }
}
