/*
 * Contract for a store of TS_SD_YJA_FZJG_HZNSFZJGFPB2 rows, reached by an int BXH with LC added to
 * pick one row, or by a caller-built filter string when a list is wanted.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 接口表 分支机构预缴申报表A类附报事项说明及资料-分支机构
    /// </summary>
    public interface ITS_SD_YJA_FZJG_HZNSFZJGFPB2
    {
        /// <summary>
        /// 删除一批数据
        /// </summary>
        bool Delete(int BXH);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Pelbevio.eTax.TaxService.Model.TS_SD_YJA_FZJG_HZNSFZJGFPB2 GetModel(int BXH,int LC);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        List<Pelbevio.eTax.TaxService.Model.TS_SD_YJA_FZJG_HZNSFZJGFPB2> GetModelList(string strWhere);
        
        /// <summary>
        /// Keys on BXH alone, as Delete does, and takes all the rows as one list.
        /// </summary>
        bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_SD_YJA_FZJG_HZNSFZJGFPB2> lst);
    }
}
