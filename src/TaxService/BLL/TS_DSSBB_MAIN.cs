/*
 * Passes add, delete, update and fetch calls straight to a private data-access object and returns
 * its answers, while list queries are turned from a DataSet into typed models. Delete has two
 * overloads, one taking BXH alone and one taking BXH with LC. DeleteAddTran takes a BXH plus an
 * IList of models in a single call.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_DSSBB_MAIN
    /// </summary>
    public class TS_DSSBB_MAIN : ITS_DSSBB_MAIN
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_DSSBB_MAIN dal = new Pelbevio.eTax.TaxService.DataAccess.TS_DSSBB_MAIN();
        public TS_DSSBB_MAIN()
        { }
        public bool Add(Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN model)
        {
            return dal.Add(model);
        }
        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }
        public bool Delete(int BXH, int LC)
        {
            return dal.Delete(BXH, LC);
        }
        public bool Update(Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN model)
        {
            return dal.Update(model);
        }
        public Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the DataSet is mapped; with no tables the indexer throws.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN model = dal.DataRowToModel(dt.Rows[n]);
                // Null mappings are left out, so an empty table or rows that all map to null give
                // an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(int inBXH, IList<Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN> lst)
        {
            // Returns true once the data-access call returns, so the boolean shows only that
            // nothing was thrown.
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }
    }
}
