/*
 * Contract for DeclarationInfo records. Add returns a long and Delete takes a long BXH, while
 * lookups go by DJXH, SZLB and SSSQ, optionally narrowed by XMDM.
 */
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
	/// <summary>
	/// 接口抽象层:ITS_SB_SBXX
	/// </summary>
	public interface ITS_SB_SBXX
	{
		#region  BasicMethod

        long Add(DeclarationInfo obj);

        bool Delete(long BXH);

        bool Update(DeclarationInfo sbxx);

        DeclarationInfo GetModel(string DJXH, string SZLB, string SSSQ);

        DeclarationInfo GetModel(string DJXH, string SZLB, string SSSQ, string XMDM);

        /// <summary>
        /// Takes BXH as a string, unlike Delete, which takes a long.
        /// </summary>
        DeclarationInfo GetModelQJLSH(string BXH);

        List<DeclarationInfo> GetModelList(string strWhere);

        /// <summary>
        /// Returns a DataSet rather than model objects, keyed by taxpayer identifier, period and a
        /// TS_BB_BXX list.
        /// </summary>
        DataSet GetDataSetByBxxLst(string Nsrsbh,List<TS_BB_BXX> bmclst, string SSSQ);
        #endregion  BasicMethod
    }
}
