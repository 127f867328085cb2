/*
 * Implements the ITA_DL_Info business-logic contract for agent declaration records; each method
 * returns a fixed result without reading its argument or keeping any state, so calls can come in
 * any order.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.TaxAgent.IBLL;
using Pelbevio.eTax.TaxAgent.Model;


namespace Pelbevio.eTax.TaxAgent.BLLWCF
{
    /// <summary>
    /// 托收银行代理申报信息表(关于代理单位的申报信息)的业务逻辑层
    /// </summary>
    public class TA_DL_Info : ITA_DL_Info
    {

        #region 增加-更新-删除 

        /// <summary>
        /// Returns true for any model, even null, since the argument is never read.
        /// </summary>
        public bool Add(Model.TA_DL_Info model)
        {
            try
            {
                return true;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        public bool Update(Model.TA_DL_Info model)
        {           
            try
            {
                return true;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// NSRSBH is unused; success is reported whether or not such a record exists.
        /// </summary>
        public bool Delete(string NSRSBH)
        {      
            try
            {
                return true;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion 增加-更新-删除 

        #region 获取数据


        public bool TA_Init()
        {
            try
            {
                return true;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion 获取数据

        #region 检索
        /// <summary>
        /// Returns null for every ID, so callers must handle a null model.
        /// </summary>
        public Model.TA_DL_Info GetModel(string ID)
        {
            try
            {
                return null;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Returns null rather than an empty list for any inWhere, so callers iterating the result
        /// need a null check.
        /// </summary>
        public List<Model.TA_DL_Info> GetModelList(string inWhere)
        {
            try
            {
                return null;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion 检索

    }
}
