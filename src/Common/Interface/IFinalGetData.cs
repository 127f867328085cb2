namespace Pelbevio.eTax.Common.Interface
{
    /// <summary>
    /// 申报表最终取数：单元格改变后重新触发表内计算。
    /// </summary>
    public interface IFinalGetData
    {
        /// <summary>
        /// 触发指定单元格的改变事件
        /// </summary>
        void changeEventTrigger(int row, int col);
    }
}
