/*
 * Declares one parameterless void update method that implementing classes provide.
 */
namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public interface IOD_SB_DeclareState
    {
        void UpdateSBState();
    }
}
