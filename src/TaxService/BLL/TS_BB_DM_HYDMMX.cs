/*
 * Reads TS_BB_DM_HYDMMX records through a data-access object of the same name. It can return one
 * record by code, the full list, or a list for a filter string. The filtered path works
 * differently from the others: the data layer returns a DataSet, and this class converts that
 * DataSet's first table row by row using the data layer's DataRowToModel.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_BB_DM_HYDMMX
    /// </summary>
    public class TS_BB_DM_HYDMMX : ITS_BB_DM_HYDMMX
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_BB_DM_HYDMMX dal = new Pelbevio.eTax.TaxService.DataAccess.TS_BB_DM_HYDMMX();
        public TS_BB_DM_HYDMMX()
        { }
        public Pelbevio.eTax.TaxService.Model.TS_BB_DM_HYDMMX GetModel(string DM)
        {
            return dal.GetModel(DM);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_BB_DM_HYDMMX> GetModelList(string strWhere)
        {
            // The filter string goes to GetList as given, and only Tables[0] of the result is
            // used.
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_BB_DM_HYDMMX> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_BB_DM_HYDMMX> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_BB_DM_HYDMMX>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_BB_DM_HYDMMX model = dal.DataRowToModel(dt.Rows[n]);
                // A row mapped to null is left out, so the list can be shorter than the row count.
                // A table with no rows gives an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public List<Pelbevio.eTax.TaxService.Model.TS_BB_DM_HYDMMX> GetModelListAll()
        {
            return dal.GetModelListAll();
        }
    }
}
