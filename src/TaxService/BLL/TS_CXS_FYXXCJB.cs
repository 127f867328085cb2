/*
 * Forwards TS_CXS_FYXXCJB requests to its data-access class. Deletion and lookup use a string
 * fyxxuuid. DeleteAddTran also carries a second string, lx, alongside the key and model list.
 * GetModelList turns the first table of a filtered DataSet into models and drops rows that map to
 * null.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_CXS_FYXXCJB
    /// </summary>
    public class TS_CXS_FYXXCJB : ITS_CXS_FYXXCJB
    {
        /// <summary>
        /// Made when the BLL object is created and reused by every method on that object.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_CXS_FYXXCJB dal = new Pelbevio.eTax.TaxService.DataAccess.TS_CXS_FYXXCJB();
        public TS_CXS_FYXXCJB()
        { }
        public bool Delete(string fyxxuuid)
        {
            // Passes the data layer's boolean back unchanged.
            return dal.Delete(fyxxuuid);
        }
        public Pelbevio.eTax.TaxService.Model.TS_CXS_FYXXCJB GetModel(string fyxxuuid)
        {
            return dal.GetModel(fyxxuuid);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_CXS_FYXXCJB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Reads only Tables[0] of the DataSet.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_CXS_FYXXCJB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_CXS_FYXXCJB> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_CXS_FYXXCJB>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_CXS_FYXXCJB model = dal.DataRowToModel(dt.Rows[n]);
                // Rows that map to null are left out. For example, 4 rows with 1 null give 3
                // models, and an empty table gives an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(string fyxxuuid, string lx, List<Pelbevio.eTax.TaxService.Model.TS_CXS_FYXXCJB> lst)
        {
            dal.DeleteAddTran(fyxxuuid, lx, lst);
            // Both strings and the list go down in the order received. The result is true unless
            // the call throws.
            return true;
        }
    }
}
