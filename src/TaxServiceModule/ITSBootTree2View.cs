/*
 * View contract: show a page by command name, list pages already shown.
 */
using System.Collections.Generic;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    ///  表示层接口
    /// </summary>
    public interface ITSBootTree2View
    {
        void ShowViewByCmdName(string inCmdName);
        List<string> GetViewShowed();
    }
}
