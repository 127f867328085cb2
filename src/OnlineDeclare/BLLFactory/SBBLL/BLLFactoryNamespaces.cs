// Namespace that an OnlineDeclare form imports (using directive) but takes no type from.
namespace Pelbevio.eTax.OnlineDeclare.BLLFactory.SBBLL
{
}
