/*
 * Forwards single deletes and queries for OD_ZZ_GDZCB records to the matching data-access class,
 * and turns the first table of each query's DataSet into a list of models.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZZ_GDZCB
    /// </summary>
    public class OD_ZZ_GDZCB : IOD_ZZ_GDZCB
    {
        /// <summary>
        /// One data-access instance is created with this object and shared by every method below.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZ_GDZCB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZ_GDZCB();

        public OD_ZZ_GDZCB()
        {
        }

        public bool Delete(int BXH)
        {
            // The data layer's result is returned as is.
            return dal.Delete(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_GDZCB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // strWhere reaches the data layer unchanged, and only Tables[0] of the result is read.
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_GDZCB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_GDZCB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_GDZCB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_GDZCB model = dal.DataRowToModel(dt.Rows[n]);
                    // Null models are skipped, so three rows with the middle one null give two
                    // models in row order; no rows give an empty list, never null.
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
