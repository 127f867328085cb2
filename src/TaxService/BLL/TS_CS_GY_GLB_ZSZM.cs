/*
 * Read-only business-layer wrapper. It passes a filter string to a data-access object of the same
 * name and maps each row of the first returned table into a typed model list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_CS_GY_GLB_ZSZM
    /// </summary>
    public class TS_CS_GY_GLB_ZSZM : ITS_CS_GY_GLB_ZSZM
    {
        /// <summary>
        /// Created once with the instance and never reassigned.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_CS_GY_GLB_ZSZM dal = new Pelbevio.eTax.TaxService.DataAccess.TS_CS_GY_GLB_ZSZM();
        public TS_CS_GY_GLB_ZSZM()
        { }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_CS_GY_GLB_ZSZM> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Depends on the DataSet holding at least one table, since only index 0 is read.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_CS_GY_GLB_ZSZM> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_CS_GY_GLB_ZSZM> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_CS_GY_GLB_ZSZM>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_CS_GY_GLB_ZSZM model = dal.DataRowToModel(dt.Rows[n]);
                // Rows mapped to null are left out, so two rows with one null result give a list
                // of one; no rows give an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
