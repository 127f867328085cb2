/*
 * Gives callers TS_CXS_CZJZSYMXB operations by delegating to its data-access class. A string
 * czsyuuid keys Delete, GetModel and DeleteAddTran. Add and Delete pass the data layer's boolean
 * back up. GetModelList maps the first table of a filtered DataSet to models, leaving out null
 * rows.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_CXS_CZJZSYMXB
    /// </summary>
    public class TS_CXS_CZJZSYMXB : ITS_CXS_CZJZSYMXB
    {
        /// <summary>
        /// One data-access object per BLL instance, created at construction and used by all
        /// methods.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_CXS_CZJZSYMXB dal = new Pelbevio.eTax.TaxService.DataAccess.TS_CXS_CZJZSYMXB();
        public TS_CXS_CZJZSYMXB()
        { }
        public bool Delete(string czsyuuid)
        {
            // Returns exactly what the data-layer Delete reports for this key.
            return dal.Delete(czsyuuid);
        }
        public bool Add(Pelbevio.eTax.TaxService.Model.TS_CXS_CZJZSYMXB model)
        {
            // Forwards the model and returns the data layer's success flag directly.
            return dal.Add(model);
        }
        public Pelbevio.eTax.TaxService.Model.TS_CXS_CZJZSYMXB GetModel(string czsyuuid)
        {
            return dal.GetModel(czsyuuid);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_CXS_CZJZSYMXB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the returned DataSet is converted.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_CXS_CZJZSYMXB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_CXS_CZJZSYMXB> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_CXS_CZJZSYMXB>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_CXS_CZJZSYMXB model = dal.DataRowToModel(dt.Rows[n]);
                // A null model from a row is skipped. For example, 5 rows with 2 nulls give 3
                // entries, and no rows give an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(string czsyuuid, List<Pelbevio.eTax.TaxService.Model.TS_CXS_CZJZSYMXB> lst)
        {
            dal.DeleteAddTran(czsyuuid, lst);
            // Returns true whenever the forwarded call does not throw, whatever the data layer
            // did.
            return true;
        }
    }
}
