/*
 * Contract for a view that opens screens from a command name.
 */
namespace Pelbevio.eTax.SystemSettingModule
{
    public interface ISSBootTreeView
    {
        void ShowViewByCmdName(string inCmdName);
    }
}
