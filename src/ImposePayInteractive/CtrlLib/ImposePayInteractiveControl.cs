/*
 * Declares an empty class with no members, state or behavior.
 */
namespace Pelbevio.eTax.ImposePayInteractive.CtrlLib
{
    public class ImposePayInteractiveControl
    {
    }
}
