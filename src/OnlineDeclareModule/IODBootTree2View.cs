/*
 * Contract for a view that opens views by command name and lists which are shown.
 */
namespace Pelbevio.eTax.OnlineDeclareModule
{
    using System.Collections.Generic;

    public interface IODBootTree2View
    {
        void ShowViewByCmdName(string inCmdName);

        List<string> GetViewShowed();
    }
}
