/*
 * Declares an empty model type in this namespace that has no members yet.
 */
namespace Pelbevio.eTax.Fpyy.Model
{
    public class FP_BuyModel
    {
    }
}
