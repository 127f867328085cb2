/*
 * Holds one object in a static property shared by all code in the process, where each set replaces
 * the previous value.
 */
namespace Pelbevio.eTax.Fpyy.ClassLib
{
    /// <summary>
    /// 当前承载窗体的视图；视图实现IViewLoad时，ComMethod.FrmLoad通过它加载子窗体，否则直接显示子窗体
    /// </summary>
    public static class ViewObject
    {
        public static object Temp { get; set; }
    }
}
