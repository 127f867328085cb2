/*
 * Read-only business-layer class for OD_ZZXGM_YBSB_YSXW3ZSL records. GetModelList asks a DAL
 * object of the same name for a DataSet and passes its first table to DataTableToList, which has
 * that same DAL turn each row into a model. The class has no write method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZZXGM_YBSB_YSXW3ZSL
    /// </summary>
    public class OD_ZZXGM_YBSB_YSXW3ZSL : IOD_ZZXGM_YBSB_YSXW3ZSL
    {
        /// <summary>
        /// Created per BLL instance and used for both the query and the row mapping.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZXGM_YBSB_YSXW3ZSL dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZXGM_YBSB_YSXW3ZSL();

        public OD_ZZXGM_YBSB_YSXW3ZSL()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_YSXW3ZSL> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table is converted; a DataSet with no tables makes this indexer
            // throw.
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_YSXW3ZSL> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_YSXW3ZSL> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_YSXW3ZSL>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_YSXW3ZSL model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows that map to null are left out, so 4 rows with one null result give 3
                    // models. Zero rows give an empty list, never null.
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
    }
}
