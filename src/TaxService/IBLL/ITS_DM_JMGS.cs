/*
 * Declares read-only access to TS_DM_JMGS records, one by the string DM or a list through a filter
 * string.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    public interface ITS_DM_JMGS
    {

        Pelbevio.eTax.TaxService.Model.TS_DM_JMGS GetModel(string DM);

        List<Pelbevio.eTax.TaxService.Model.TS_DM_JMGS> GetModelList(string strWhere);
    }
}
