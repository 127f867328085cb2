// Namespaces that the OnlineDeclare forms import (using directives) but take no type from.
namespace Pelbevio.eTax.OnlineDeclare.IBLL.S2_SB_InComeTax
{
}

namespace Pelbevio.eTax.OnlineDeclare.IBLL.SBBLL
{
}

namespace Pelbevio.eTax.OnlineDeclare.IBLL.ZB_InComTax
{
}
