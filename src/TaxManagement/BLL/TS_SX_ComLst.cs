/*
 * Business-layer pass-through for TS_SX_ComLst records, offering lookup by type and code, lookup
 * by type, name and Ss, and a list by type and Ss. Every method forwards its arguments in the same
 * order to a single DAL instance and returns that result unchanged.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.TaxManagement.DAL;
using Pelbevio.eTax.TaxManagement.Model;
namespace Pelbevio.eTax.TaxManagement.BLL
{
    /// <summary>
    /// TS_SX_ComLst
    /// </summary>
    public class TS_SX_ComLst
    {
        private readonly Pelbevio.eTax.TaxManagement.DAL.TS_SX_ComLst dal = new Pelbevio.eTax.TaxManagement.DAL.TS_SX_ComLst();
        public TS_SX_ComLst()
        { }
        #region  Method
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Pelbevio.eTax.TaxManagement.Model.TS_SX_ComLst GetModel(string Type, string Code)
        {

            return dal.GetModel(Type, Code);
        }

        /// <summary>
        /// 根据名称 获得数据实体
        /// </summary>
        public Pelbevio.eTax.TaxManagement.Model.TS_SX_ComLst GetModelByName(string Type, string Name, string Ss)
        {

            // Unlike GetModel, this lookup also hands Ss to the DAL, so the same Type and Name
            // with different Ss values may return different records.
            return dal.GetModelByName(Type, Name, Ss);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxManagement.Model.TS_SX_ComLst> GetModelList(string Type, string Ss)
        {
            return dal.GetModelList(Type, Ss);
        }
        #endregion  Method
    }
}
