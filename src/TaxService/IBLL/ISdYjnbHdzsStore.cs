/*
 * Contract for a store of TS_SD_YJNB_HDZS rows, reached by an int BXH with LC added to pick one
 * row, or by a filter string for lists.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    public interface ITS_SD_YJNB_HDZS
    {
        /// <summary>
        /// 删除一批数据
        /// </summary>
        bool Delete(int BXH);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Pelbevio.eTax.TaxService.Model.TS_SD_YJNB_HDZS GetModel(int BXH,int LC);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        List<Pelbevio.eTax.TaxService.Model.TS_SD_YJNB_HDZS> GetModelList(string strWhere);
        
        /// <summary>
        /// Keys on BXH alone and takes the rows as a list.
        /// </summary>
        bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_SD_YJNB_HDZS> lst);
    }
}
