/*
 * Declares four operation names; their values run 0–3 in declaration order.
 */
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
    public enum EnumTS_YYS_20302002
    {
        Delete,
        GetModel,
        GetModelList,
        DeleteAddTran
    }
}
