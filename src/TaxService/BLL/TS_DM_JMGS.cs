/*
 * Fetches records through a private data-access object and turns query results into typed lists.
 * GetModelList gets a DataSet, and DataTableToList maps each row of its first table through that
 * same object.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_DM_JMGS
    /// </summary>
    public class TS_DM_JMGS : ITS_DM_JMGS
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_DM_JMGS dal = new Pelbevio.eTax.TaxService.DataAccess.TS_DM_JMGS();
        public TS_DM_JMGS()
        { }
        public Pelbevio.eTax.TaxService.Model.TS_DM_JMGS GetModel(string DM)
        {
            return dal.GetModel(DM);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_DM_JMGS> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is read, so a DataSet with no tables makes this indexer throw instead
            // of giving an empty list.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_DM_JMGS> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_DM_JMGS> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_DM_JMGS>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_DM_JMGS model = dal.DataRowToModel(dt.Rows[n]);
                // Rows the mapper returns as null are dropped. For example, three rows with one
                // unmappable row give a two-item list, and an empty table gives an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
