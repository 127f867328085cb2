/*
 * Declares a contract for showing a view chosen by command name.
 */
namespace Pelbevio.eTax.OnlineVerifyModule
{
    public interface IOVBootTreeView
    {
        void ShowViewByCmdName(string inCmdName);
    }
}
