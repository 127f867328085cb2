/*
 * Business-layer front for TS_TZGG records: Add one, GetModel by a string ID, or read a list
 * narrowed by strWhere. Add and GetModel pass through to the data-access object; the list read
 * turns its first table into models.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_TZGG
    /// </summary>
    public class TS_TZGG : ITS_TZGG
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_TZGG dal = new Pelbevio.eTax.TaxService.DataAccess.TS_TZGG();
        public TS_TZGG()
        { }
        public bool Add(Pelbevio.eTax.TaxService.Model.TS_TZGG model)
        {
            // Whatever boolean the data layer gives back is returned as is.
            return dal.Add(model);
        }
        public Pelbevio.eTax.TaxService.Model.TS_TZGG GetModel(string ID)
        {
            return dal.GetModel(ID);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_TZGG> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Depends on GetList returning a DataSet holding at least one table.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_TZGG> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_TZGG> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_TZGG>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_TZGG model = dal.DataRowToModel(dt.Rows[n]);
                // Null results from row mapping are dropped rather than added.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
