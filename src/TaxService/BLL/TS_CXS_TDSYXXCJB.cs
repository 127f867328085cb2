/*
 * Delegates TS_CXS_TDSYXXCJB access to its data-access class, keyed by a string syuuid. Delete
 * returns the data layer's result, and GetModel returns its model. GetModelList maps the first
 * table of a filtered DataSet into models, skipping nulls. DeleteAddTran forwards the key, a
 * second string lx and the model list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_CXS_TDSYXXCJB
    /// </summary>
    public class TS_CXS_TDSYXXCJB : ITS_CXS_TDSYXXCJB
    {
        /// <summary>
        /// One data-access instance per BLL object, created with it and shared by all methods.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_CXS_TDSYXXCJB dal = new Pelbevio.eTax.TaxService.DataAccess.TS_CXS_TDSYXXCJB();
        public TS_CXS_TDSYXXCJB()
        { }
        public bool Delete(string syuuid)
        {
            // Returns the data layer's own success value for this syuuid.
            return dal.Delete(syuuid);
        }
        public Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYXXCJB GetModel(string syuuid)
        {
            return dal.GetModel(syuuid);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYXXCJB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Tables after the first one are not used.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYXXCJB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYXXCJB> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYXXCJB>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYXXCJB model = dal.DataRowToModel(dt.Rows[n]);
                // A row whose mapping is null is dropped. For example, 3 rows with 0 nulls give 3
                // models, and 1 null gives 2.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(string syuuid, string lx, List<Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYXXCJB> lst)
        {
            dal.DeleteAddTran(syuuid, lx, lst);
            // Passes syuuid, lx and lst through in that order and returns true if no exception is
            // thrown.
            return true;
        }
    }
}
