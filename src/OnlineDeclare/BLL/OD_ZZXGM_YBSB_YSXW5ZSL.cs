/*
 * Read-only business-layer class for OD_ZZXGM_YBSB_YSXW5ZSL records. GetModelList gets a DataSet
 * from a DAL object of the same name, and DataTableToList turns its first table into models by
 * calling that DAL's DataRowToModel for each row. The class has no write method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZZXGM_YBSB_YSXW5ZSL
    /// </summary>
    public class OD_ZZXGM_YBSB_YSXW5ZSL : IOD_ZZXGM_YBSB_YSXW5ZSL
    {
        /// <summary>
        /// One DAL object per BLL instance, shared by the query and the mapping.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZXGM_YBSB_YSXW5ZSL dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZXGM_YBSB_YSXW5ZSL();

        public OD_ZZXGM_YBSB_YSXW5ZSL()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_YSXW5ZSL> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Table 0 is the only one read, and a DataSet with no tables makes this indexer throw.
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_YSXW5ZSL> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_YSXW5ZSL> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_YSXW5ZSL>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_YSXW5ZSL model = dal.DataRowToModel(dt.Rows[n]);
                    // A null model from the DAL is skipped, so 2 rows with one null result give
                    // one model. An empty table gives an empty list.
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
