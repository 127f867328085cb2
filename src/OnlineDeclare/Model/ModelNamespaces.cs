// Namespaces that the OnlineDeclare forms import (using directives) but take no type from.
namespace Pelbevio.eTax.OnlineDeclare.Model.Common
{
}

namespace Pelbevio.eTax.OnlineDeclare.Model.DsMain
{
}

namespace Pelbevio.eTax.OnlineDeclare.Model.Entity
{
}

namespace Pelbevio.eTax.OnlineDeclare.Model.Excel
{
}

namespace Pelbevio.eTax.OnlineDeclare.Model.ExceptXml
{
}

namespace Pelbevio.eTax.OnlineDeclare.Model.Exchange
{
}

namespace Pelbevio.eTax.OnlineDeclare.Model.SB.SBB09
{
}

namespace Pelbevio.eTax.OnlineDeclare.Model.SB.SBCW
{
}

namespace Pelbevio.eTax.OnlineDeclare.Model.SB.SCJG
{
}

namespace Pelbevio.eTax.OnlineDeclare.Model.SBZB.Spread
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
