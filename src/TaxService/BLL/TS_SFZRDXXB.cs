/*
 * Passes filtered queries and batch replacement of TS_SFZRDXXB records, keyed by the string DJXH,
 * to a data-access object. It has no single-record delete or lookup. Query rows become models
 * through a private loop.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_SFZRDXXB
    /// </summary>
    public class TS_SFZRDXXB : ITS_SFZRDXXB
    {
        /// <summary>
        /// Created once per instance, so every call on one instance shares this data-access object.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_SFZRDXXB dal = new Pelbevio.eTax.TaxService.DataAccess.TS_SFZRDXXB();
        public TS_SFZRDXXB()
        { }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_SFZRDXXB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the DataSet is read, so GetList must return at least one
            // table.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_SFZRDXXB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_SFZRDXXB> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_SFZRDXXB>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_SFZRDXXB model = dal.DataRowToModel(dt.Rows[n]);
                // A null from DataRowToModel skips that row, so the list can hold fewer models
                // than there are rows, and it is empty rather than null for an empty table.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(string DJXH, List<Pelbevio.eTax.TaxService.Model.TS_SFZRDXXB> lst)
        {
            // True is returned whenever the data-access call does not throw, because its result is
            // not checked.
            dal.DeleteAddTran(DJXH, lst);
            return true;
        }
    }
}
