/*
 * Read-only business-layer wrapper. It takes a filter string to a data-access object of the same
 * name and converts the returned DataSet's first table into a list of typed models, row by row.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_CS_GY_GLB_ZSPM
    /// </summary>
    public class TS_CS_GY_GLB_ZSPM : ITS_CS_GY_GLB_ZSPM
    {
        /// <summary>
        /// Readonly and built with the instance, so it is shared by all calls on that instance.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_CS_GY_GLB_ZSPM dal = new Pelbevio.eTax.TaxService.DataAccess.TS_CS_GY_GLB_ZSPM();
        public TS_CS_GY_GLB_ZSPM()
        { }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_CS_GY_GLB_ZSPM> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table is read; a result with no tables throws an index error here.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_CS_GY_GLB_ZSPM> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_CS_GY_GLB_ZSPM> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_CS_GY_GLB_ZSPM>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_CS_GY_GLB_ZSPM model = dal.DataRowToModel(dt.Rows[n]);
                // A null from the row mapper is not added, so the list can be shorter than the
                // table, and an empty table yields an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
