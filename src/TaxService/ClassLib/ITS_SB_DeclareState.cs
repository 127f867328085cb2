/*
 * Declares a single parameterless operation with no return value, UpdateSBState, which
 * implementing types supply.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    public interface ITS_SB_DeclareState
    {
        void UpdateSBState();
    }
}
