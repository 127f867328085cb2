/*
 * Reads records through a private data-access object, turns query results into typed lists, and
 * forwards a batch replace of models to the same object.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_DM_TDDWSE
    /// </summary>
    public class TS_DM_TDDWSE : ITS_DM_TDDWSE
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_DM_TDDWSE dal = new Pelbevio.eTax.TaxService.DataAccess.TS_DM_TDDWSE();
        public TS_DM_TDDWSE()
        { }
        public Pelbevio.eTax.TaxService.Model.TS_DM_TDDWSE GetModel(string DM)
        {
            return dal.GetModel(DM);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_DM_TDDWSE> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is read, so a DataSet with no tables makes this indexer throw.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_DM_TDDWSE> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_DM_TDDWSE> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_DM_TDDWSE>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_DM_TDDWSE model = dal.DataRowToModel(dt.Rows[n]);
                // Rows mapped to null are skipped, so the result can hold fewer items than the
                // table has rows.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(List<Pelbevio.eTax.TaxService.Model.TS_DM_TDDWSE> lst)
        {
            // The list goes to the data-access layer unchanged. This method returns true whenever
            // that call returns, so a failure reaches the caller only as an exception.
            dal.DeleteAddTran(lst);
            return true;
        }
    }
}
