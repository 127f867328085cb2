/*
 * Passes deletes, reads and batch replacement of TS_TDSYS_TEMP records, all keyed by strings, to a
 * data-access object. Filtered query rows become a model list through a private loop.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_TDSYS_TEMP
    /// </summary>
    public class TS_TDSYS_TEMP : ITS_TDSYS_TEMP
    {
        /// <summary>
        /// Created once per instance, so every call on one instance shares this data-access object.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_TDSYS_TEMP dal = new Pelbevio.eTax.TaxService.DataAccess.TS_TDSYS_TEMP();
        public TS_TDSYS_TEMP()
        { }
        /// <summary>
        /// Deletes by syuuid and ssny only, while GetModel also takes nsrsbh.
        /// </summary>
        public bool Delete(string syuuid, string ssny)
        {
            return dal.Delete(syuuid, ssny);
        }
        public Pelbevio.eTax.TaxService.Model.TS_TDSYS_TEMP GetModel(string nsrsbh, string syuuid, string ssny)
        {
            return dal.GetModel(nsrsbh, syuuid, ssny);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_TDSYS_TEMP> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the DataSet is read, so GetList must return at least one
            // table.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_TDSYS_TEMP> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_TDSYS_TEMP> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_TDSYS_TEMP>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_TDSYS_TEMP model = dal.DataRowToModel(dt.Rows[n]);
                // Rows that DataRowToModel maps to null are dropped, so 3 rows with one null give
                // 2 models, and an empty table gives an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(string nsrsbh, List<Pelbevio.eTax.TaxService.Model.TS_TDSYS_TEMP> lst)
        {
            // Batch replacement is keyed by nsrsbh alone, and true is returned whenever the call
            // does not throw.
            dal.DeleteAddTran(nsrsbh, lst);
            return true;
        }
    }
}
