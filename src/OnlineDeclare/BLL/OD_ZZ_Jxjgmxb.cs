/*
 * Read-only business-layer class: it queries the DAL class of the same name by filter and maps the
 * rows to typed models, with no write methods of its own. GetModelList fetches, and
 * DataTableToList maps each row through the DAL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZZ_Jxjgmxb
    /// </summary>
    public class OD_ZZ_Jxjgmxb : IOD_ZZ_Jxjgmxb
    {
        /// <summary>
        /// One DAL object per instance, shared by both methods and never replaced.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZ_Jxjgmxb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZ_Jxjgmxb();

        public OD_ZZ_Jxjgmxb()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Jxjgmxb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The filter goes to the DAL unchanged, and only the first table of the DataSet is
            // converted.
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Jxjgmxb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Jxjgmxb> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Jxjgmxb>();
            int rowsCount = dt.Rows.Count;
            // An empty table skips the loop and yields an empty list rather than null.
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Jxjgmxb model = dal.DataRowToModel(dt.Rows[n]);
                    // A null model drops its row, so four rows with one null give three models in
                    // row order.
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
