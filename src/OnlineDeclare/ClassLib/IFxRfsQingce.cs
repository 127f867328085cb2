/*
 * Declares one parameterless void refresh method for implementing classes to supply.
 */
namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public interface IFxRfsQingce
    {
        void RefreshQc();
    }
}
