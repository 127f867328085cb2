/*
 * Reads country records through a same-named DAL object. GetModelListAll fetches every record as a
 * DataSet and converts its first table into models, while GetModelMC returns whatever single model
 * the DAL finds for a GJMC value. Row-to-model mapping is left to the DAL's DataRowToModel, so
 * mapping rules live there and not in this class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_DM_Country
    /// </summary>
    public class OD_BB_DM_Country : IOD_BB_DM_Country
    {
        /// <summary>
        /// One DAL instance per BLL object, shared by all methods.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_Country dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_Country();

        public OD_BB_DM_Country()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Country> GetModelListAll()
        {
            DataSet ds = dal.GetModelListAll();
            // Only the first table of the DataSet is read; a DataSet with no tables makes
            // Tables[0] throw.
            return DataTableToList(ds.Tables[0]);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Country GetModelMC(string GJMC)
        {
            return dal.GetModelMC(GJMC);
        }

        /// <summary>
        /// Rows are mapped in order and null mappings are skipped, so an empty table or one whose
        /// rows all map to null yields an empty list.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Country> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Country> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Country>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Country model = dal.DataRowToModel(dt.Rows[n]);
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
