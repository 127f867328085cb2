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

        /// <summary>
        /// Returns a long rather than bool, which the caller can use as the BXH that Delete takes.
        /// </summary>
        long Add(TS_SB_SBXX obj);

        /// <summary>
        /// Takes a long BXH, while the row tables here use int BXH.
        /// </summary>
        bool Delete(long BXH);

        bool Update(TS_SB_SBXX sbxx);

        /// <summary>
        /// Matches by DJXH, SZLB and SSSQ; the overload below narrows it further by XMDM.
        /// </summary>
        TS_SB_SBXX GetModel(string DJXH, string SZLB, string SSSQ);

        TS_SB_SBXX GetModel(string DJXH, string SZLB, string SSSQ, string XMDM);

        /// <summary>
        /// Takes BXH as a string here, unlike Delete, which takes a long.
        /// </summary>
        TS_SB_SBXX GetModelQJLSH(string BXH);

        List<TS_SB_SBXX> GetModelList(string strWhere);

        /// <summary>
        /// Builds one DataSet from several tables, one per TS_BB_BXX entry, for one Nsrsbh and
        /// SSSQ.
        /// </summary>
        DataSet GetDataSetByBxxLst(string Nsrsbh,List<TS_BB_BXX> bmclst, string SSSQ);
        #endregion  BasicMethod
    }
}
