/*
 * Returns OD_SD_A_N_107013 rows as Model objects for IOD_SD_A_N_107013 callers. GetModelList has
 * the DAL run the filter, takes the first table of the DataSet and lets DataTableToList map each
 * row through that same DAL, keeping table order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SD_A_N_107013
    /// </summary>
    public class OD_SD_A_N_107013 : IOD_SD_A_N_107013
    {
        /// <summary>
        /// Single DAL instance owned by this object, used for both the query and the row mapping.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_A_N_107013 dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_A_N_107013();

        public OD_SD_A_N_107013()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107013> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table counts; an empty table collection makes this index throw.
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107013> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107013> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107013>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107013 model = dal.DataRowToModel(dt.Rows[n]);
                    // Skipping null results means the list can have fewer entries than rows; for
                    // zero rows the loop is bypassed and an empty list comes back.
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
