// Namespaces that the OnlineDeclare forms import (using directives) but take no type from.
namespace Pelbevio.eTax.OnlineDeclare.Model.SB.SBB09
{
}

namespace Pelbevio.eTax.OnlineDeclare.Model.SD
{
}

namespace Pelbevio.eTax.OnlineDeclare.Model.SoftParam
{
}

namespace Pelbevio.eTax.OnlineDeclare.Model.SQL.SqlHelper
{
}

namespace Pelbevio.eTax.OnlineDeclare.Model.SBZB.Spread
{
}
