using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 申报清册共用对象：清册列表和显示清册的窗体（刷新清册时按 IFxRfsQingce 调用）
    /// </summary>
    public static class FxObjTemp
    {
        /// <summary>
        /// 申报清册
        /// </summary>
        public static List<FxSbqcxx> pubFxSbqcxx = new List<FxSbqcxx>();

        /// <summary>
        /// 当前显示清册的窗体
        /// </summary>
        public static Form FrmQingce;

        /// <summary>
        /// 欢迎页（显示清册时）
        /// </summary>
        public static Control FrmWelcome;
    }
}
