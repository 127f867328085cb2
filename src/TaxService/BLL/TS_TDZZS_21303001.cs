/*
 * Passes deletes and reads of TS_TDZZS_21303001 records, keyed by BXH and LC, to a data-access
 * object. Batch replacement goes the same way. Filtered query rows become a model list through a
 * private loop.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_TDZZS_21303001
    /// </summary>
    public class TS_TDZZS_21303001 : ITS_TDZZS_21303001
    {
        /// <summary>
        /// Created once per instance, so every call on one instance shares this data-access object.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_TDZZS_21303001 dal = new Pelbevio.eTax.TaxService.DataAccess.TS_TDZZS_21303001();
        public TS_TDZZS_21303001()
        { }
        public bool Delete(int BXH, int LC)
        {
            // Returns the data-access result unchanged.
            return dal.Delete(BXH, LC);
        }
        public Pelbevio.eTax.TaxService.Model.TS_TDZZS_21303001 GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_TDZZS_21303001> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the DataSet is read, so GetList must return at least one
            // table.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_TDZZS_21303001> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_TDZZS_21303001> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_TDZZS_21303001>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_TDZZS_21303001 model = dal.DataRowToModel(dt.Rows[n]);
                // Rows that DataRowToModel maps to null are dropped, so 3 rows with one null give
                // 2 models, and an empty table gives an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_TDZZS_21303001> lst)
        {
            // The data-access result is not used, and true is returned whenever this call does not
            // throw.
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }
    }
}
