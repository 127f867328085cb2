/*
 * Business-layer pass-through for TS_BB_DM_HYDMMX records: each method forwards its argument
 * unchanged to one DAL instance and returns the DAL's result without checking or altering it, so
 * null or empty input is handled only as the DAL handles it.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxManagement.DAL;
using Pelbevio.eTax.TaxManagement.Model;
namespace Pelbevio.eTax.TaxManagement.BLL
{
    /// <summary>
    /// TS_BB_DM_HYDMMX
    /// </summary>
    public class TS_BB_DM_HYDMMX
    {
        /// <summary>
        /// Created once per business object and shared by both methods; the class holds no other
        /// state.
        /// </summary>
        private readonly Pelbevio.eTax.TaxManagement.DAL.TS_BB_DM_HYDMMX dal = new Pelbevio.eTax.TaxManagement.DAL.TS_BB_DM_HYDMMX();
        public TS_BB_DM_HYDMMX()
        { }
        #region  Method
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Pelbevio.eTax.TaxManagement.Model.TS_BB_DM_HYDMMX GetModel(string DM)
        {

            return dal.GetModel(DM);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxManagement.Model.TS_BB_DM_HYDMMX> GetModelList(string strWhere)
        {
            return dal.GetModelList(strWhere);
        }

        #endregion  Method
    }
}
