/*
 * Declares two void update methods, one taking a single string and one taking three strings.
 */
namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public interface IViewState
    {
        void UpdateState(string inYzpzzldm);
        void UpdateStategd(string inYzpzzldm,string gdsbz,string ZsxmDm);
    }
}
