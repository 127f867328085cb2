using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 表单说明
    /// </summary>
    public interface ITS_BB_TBSM
    {
        /// <summary>
        /// 取得表单说明
        /// </summary>
        /// <param name="BDH"></param>
        /// <returns></returns>
        TS_BB_TBSM GetModel(int BDH);
    }
}
