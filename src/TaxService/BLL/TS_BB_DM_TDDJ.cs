/*
 * Reads TS_BB_DM_TDDJ records through a matching data-access object, either as one record by code
 * or as a list for a filter string. For the list, the data layer returns a DataSet, and
 * DataTableToList turns its first table into models one row at a time.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_BB_DM_TDDJ
    /// </summary>
    public class TS_BB_DM_TDDJ : ITS_BB_DM_TDDJ
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_BB_DM_TDDJ dal = new Pelbevio.eTax.TaxService.DataAccess.TS_BB_DM_TDDJ();
        public TS_BB_DM_TDDJ()
        { }
        public Pelbevio.eTax.TaxService.Model.TS_BB_DM_TDDJ GetModel(string DM)
        {
            return dal.GetModel(DM);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_BB_DM_TDDJ> GetModelList(string strWhere)
        {
            // The filter string is passed to GetList unchanged, and any tables after the first are
            // ignored.
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_BB_DM_TDDJ> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_BB_DM_TDDJ> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_BB_DM_TDDJ>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_BB_DM_TDDJ model = dal.DataRowToModel(dt.Rows[n]);
                // A null from DataRowToModel drops that row, so four rows with one null give three
                // models.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
