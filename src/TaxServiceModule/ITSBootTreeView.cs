/*
 * Same contract as ITSBootTree2View: switch pages by command name, list shown pages.
 */
using System.Collections.Generic;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    ///  表示层接口
    /// </summary>
    public interface ITSBootTreeView
    {
        void ShowViewByCmdName(string inCmdName);//通过表现层的按钮名称来切换页面
        List<string> GetViewShowed();
    }
}
