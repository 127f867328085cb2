/*
 * Reads HYDMMX records through a same-named DAL object. GetModel returns the DAL's single match
 * for a DM code as is. GetModelListAll converts the first table of the DAL's full DataSet into
 * models via DataTableToList, which relies on the DAL's DataRowToModel for each row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_DM_HYDMMX
    /// </summary>
    public class OD_BB_DM_HYDMMX : IOD_BB_DM_HYDMMX
    {
        /// <summary>
        /// Created with the BLL object and shared by both lookups.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_HYDMMX dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_HYDMMX();

        public OD_BB_DM_HYDMMX()
        {
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HYDMMX GetModel(string DM)
        {
            return dal.GetModel(DM);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HYDMMX> GetModelListAll()
        {
            DataSet ds = dal.GetModelListAll();
            // Requires at least one table in the DataSet; Tables[0] throws otherwise.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Null models are skipped and order follows the table; zero rows return an empty, non-null
        /// list.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HYDMMX> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HYDMMX> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HYDMMX>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HYDMMX model = dal.DataRowToModel(dt.Rows[n]);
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
